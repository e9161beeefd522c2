using System;
using System.Collections.Generic;
using System.Linq;
using lehrerabsenzen.labs_dbl;
using lehrerabsenzen.labs_klassen;
using Xunit;

namespace lehrerabsenzen.tests
{
    public class dbupdatetests
    {
        [Fact]
        public void version1_wird_auf_version4_gebracht()
        {
            testdb.neu(false);
            testdb.sql("INSERT INTO tbl_lehrer (nachname, vorname, kuerzel, dienstart_id) VALUES ('Alt', 'Anna', 'AA', 0)");
            dbupdate.update();
            Assert.Equal(4, testdb.sql("select version from dbversion where id=0"));
            einstellungen.Dienstartdict = dienstartdaten.getdienstartdict();
            Assert.False(lehrerdaten.lehrerliste().Single().Weiblich);
            Assert.Equal(new[] { new DateTime(2011, 8, 1), new DateTime(2012, 7, 31) }, personalstatistikdaten.termine_lesen());
            schultagedaten.schultageeinlesen();
            Assert.Equal(7, einstellungen.schultageliste.Count);

            dbupdate.update();
            Assert.Equal(4, testdb.sql("select version from dbversion where id=0"));
            Assert.Equal(7, testdb.sql("select count(*) from tbl_schultage"));
            Assert.Equal(2, testdb.sql("select count(*) from tbl_personalstatistik_termine"));
        }
    }
}
