/*
 * xUnit tests for the data classes, run against a test database that testdb.neu recreates at the
 * start of each test. Each test writes through the data classes, reads back and checks the round
 * trip. Most tests also check edge cases such as fallback ids, date-only matching and replacement
 * on save. The tests share the static einstellungen, so a test reloads its dictionaries itself
 * after changing types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using lehrerabsenzen.filter;
using lehrerabsenzen.labs_dbl;
using lehrerabsenzen.labs_klassen;
using Xunit;

namespace lehrerabsenzen.tests
{
    public class dbltests
    {
        /// <summary>
        /// Builds a day of one fixed month at midnight, so comparisons are against whole dates.
        /// </summary>
        static DateTime d(int tag) { return new DateTime(2024, 3, tag); }

        /// <summary>
        /// Resets the database and returns the seeded teachers. The teacher test shows two
        /// teachers, Adam and Zeller, sorted by surname.
        /// </summary>
        static List<lehrer> grunddaten()
        {
            testdb.neu();
            return testdb.grunddaten();
        }

        [Fact]
        public void dbupdate_bringt_version1_auf_version4()
        {
            testdb.neu(false);
            // The row is inserted before the update, so the migration must give existing teachers
            // a value for Weiblich; the test expects false.
            testdb.sql("INSERT INTO tbl_lehrer (nachname, vorname, kuerzel, dienstart_id) VALUES ('Alt', 'Anna', 'AA', 0)");
            dbupdate.update();
            Assert.Equal(4, testdb.sql("select version from dbversion where id=0"));
            einstellungen.Dienstartdict = dienstartdaten.getdienstartdict();
            Assert.False(lehrerdaten.lehrerliste().Single().Weiblich);
            // The test expects the migration to seed exactly two term dates and one school-day row
            // per DayOfWeek value, seven in all.
            Assert.Equal(new[] { new DateTime(2011, 8, 1), new DateTime(2012, 7, 31) }, personalstatistikdaten.termine_lesen());
            schultagedaten.schultageeinlesen();
            Assert.Equal(7, einstellungen.schultageliste.Count);

            // A second update must change nothing: the version stays 4 and no seeded rows are
            // duplicated.
            dbupdate.update();
            Assert.Equal(4, testdb.sql("select version from dbversion where id=0"));
            Assert.Equal(7, testdb.sql("select count(*) from tbl_schultage"));
            Assert.Equal(2, testdb.sql("select count(*) from tbl_personalstatistik_termine"));
        }

        [Fact]
        public void absenz_anlegen_lesen_aendern_loeschen()
        {
            lehrer l = grunddaten()[0];
            // The dates are passed out of order, and the test expects them to be read back sorted
            // as 1, 2, 3.
            absenz ab = testdb.neueabsenz(l, 1, d(3), d(1), d(2));
            absenzendaten.createabsenz(ab);
            // This single-day absence is the contrast for Mehrtaegig, and it is the one row left
            // after the delete.
            absenzendaten.createabsenz(testdb.neueabsenz(l, 1, d(10)));
            // createabsenz writes the new id back into the absence and into each term's Absenz_id.
            Assert.NotEqual(0, ab.Id);
            Assert.All(ab.Terminliste, t => Assert.Equal(ab.Id, t.Absenz_id));

            List<absenz> liste = absenzendaten.absenzenliste();
            absenz gelesen = liste[0];
            Assert.Equal(ab.Id, gelesen.Id);
            Assert.Equal(new[] { d(1), d(2), d(3) }, gelesen.Terminliste.Select(t => t.Datum));
            Assert.True(gelesen.Mehrtaegig);
            Assert.False(liste[1].Mehrtaegig);

            // updateabsenz replaces the stored date set: dropping day 1 and adding day 5 gives 2,
            // 3, 5.
            gelesen.Terminliste.RemoveAt(0);
            gelesen.Terminliste.Add(new termine(gelesen.Id, d(5)));
            absenzendaten.updateabsenz(gelesen);
            Assert.Equal(new[] { d(2), d(3), d(5) }, absenzendaten.absenzenliste()[0].Terminliste.Select(t => t.Datum));

            // The lookup finds day 3 inside the absence but reports day 4, which lies in the gap
            // before day 5, as not existing.
            Assert.Equal(ab.Id, absenzendaten.existiert_absenz_mit_datum_und_lehrer(l, d(3), absenzendaten.absenzenliste()).Absenz.Id);
            Assert.False(absenzendaten.existiert_absenz_mit_datum_und_lehrer(l, d(4), absenzendaten.absenzenliste()).Existiert);

            absenzendaten.deleteabsenz(gelesen);
            Assert.Single(absenzendaten.absenzenliste());
            // Terms are stored one row each in tbl_tage, so only the row for the day-10 absence
            // remains.
            Assert.Equal(1, testdb.sql("select count(*) from tbl_tage"));
        }

        [Fact]
        public void absenzenart_anlegen_aendern_loeschen()
        {
            lehrer l = grunddaten()[0];
            absenzenartdaten.create_absenzenart("Fortbildung");
            int id = absenzenartdaten.getabsenzenartlist().Single(a => a.Art == "Fortbildung").Id;
            absenzenartdaten.edit_absenzenart(id, "Dienstreise");
            einstellungen.Absenzenartdict = absenzenartdaten.getabsenzenartdict();
            Assert.Equal("Dienstreise", einstellungen.Absenzenartdict[id]);
            absenzendaten.createabsenz(testdb.neueabsenz(l, id, d(1)));

            // Deleting a type that is in use moves its absences to type 0. A lookup of the deleted
            // id then gives an object with id 999999, not null.
            absenzenartdaten.delete_absenzenart(id);
            einstellungen.Absenzenartdict = absenzenartdaten.getabsenzenartdict();
            Assert.Equal(new[] { 0, 1 }, absenzenartdaten.getabsenzenartlist().Select(a => a.Id));
            Assert.Equal(0, absenzendaten.absenzenliste().Single().Art.Id);
            Assert.Equal(999999, absenzenartdaten.getabsenzenart(id).Id);
        }

        [Fact]
        public void dienstart_anlegen_aendern_loeschen()
        {
            grunddaten();
            dienstartdaten.create_dienstart("E12");
            int id = dienstartdaten.getdienstartlist().Single(a => a.Art == "E12").Id;
            dienstartdaten.edit_dienstart(id, "E13");
            einstellungen.Dienstartdict = dienstartdaten.getdienstartdict();
            Assert.Equal("E13", einstellungen.Dienstartdict[id]);
            lehrer l = lehrerdaten.lehrerliste()[0];
            // The teacher is given the new type before the delete, so that the delete has a
            // dependent row to reassign to type 0.
            l.Dienstart = dienstartdaten.getdienstart(id);
            lehrerdaten.updatelehrer(l);

            dienstartdaten.delete_dienstart(id);
            einstellungen.Dienstartdict = dienstartdaten.getdienstartdict();
            Assert.Equal(new[] { 0, 1 }, dienstartdaten.getdienstartlist().Select(a => a.Id));
            Assert.Equal(0, lehrerdaten.lehrerliste()[0].Dienstart.Id);
        }

        [Fact]
        public void lehrer_anlegen_lesen_aendern_loeschen()
        {
            List<lehrer> liste = grunddaten();
            // The list is sorted by surname, so renaming Zeller to Aaron moves that teacher from
            // index 1 to index 0.
            Assert.Equal(new[] { "Adam", "Zeller" }, liste.Select(l => l.Nachname));
            Assert.Equal("A13", liste[1].Dienstart.Art);
            Assert.True(liste[1].Weiblich);

            liste[1].Nachname = "Aaron";
            liste[1].Weiblich = false;
            lehrerdaten.updatelehrer(liste[1]);
            liste = lehrerdaten.lehrerliste();
            Assert.Equal("Aaron", liste[0].Nachname);
            Assert.False(liste[0].Weiblich);

            lehrerdaten.deletelehrer(liste[0]);
            Assert.Equal("Adam", lehrerdaten.lehrerliste().Single().Nachname);
        }

        [Fact]
        public void benutzer_passwort_und_rechte()
        {
            testdb.neu();
            userdaten.createuser(new user(true, "Admin", 0, true, false, true));
            user u = userdaten.userliste().Single();
            // A new user has no password: the stored hash is empty, and checking against ""
            // succeeds, since pwhash maps "" to "".
            Assert.True(userdaten.istpwleer(u.Userid));
            Assert.True(userdaten.checkpwd(u.Userid, ""));

            Assert.True(userdaten.changepwd(u.Userid, "geheim"));
            Assert.False(userdaten.istpwleer(u.Userid));
            Assert.True(userdaten.checkpwd(u.Userid, "geheim"));
            // The password check is case-sensitive, while username_isnew below treats "admin" as
            // taken by "Admin".
            Assert.False(userdaten.checkpwd(u.Userid, "Geheim"));

            Assert.False(userdaten.username_isnew("admin"));
            Assert.True(userdaten.username_isnew("Gast"));

            u.Admin = false;
            userdaten.updateuser(u);
            Assert.False(userdaten.userliste().Single().Admin);
            userdaten.deleteuser(u);
            Assert.Empty(userdaten.userliste());
        }

        [Fact]
        public void tagesinfo_speichern_aendern_loeschen()
        {
            testdb.neu();
            // The stored time is 10:00, yet the lookup by midnight of the same day finds it, so
            // the query matches by day. The overload without an argument returns all entries.
            tagesinfodaten.tagesinfo_speichern(new tagesinfo(d(1).AddHours(10), "Wandertag"));
            tagesinfo t = tagesinfodaten.tagesinfoliste(d(1)).Single();
            Assert.Equal("Wandertag", t.Text);
            Assert.Empty(tagesinfodaten.tagesinfoliste(d(2)));
            Assert.Single(tagesinfodaten.tagesinfoliste());

            t.Text = "Sportfest";
            // Saving an entry that already exists updates it, which is why the list below still
            // holds a single entry.
            tagesinfodaten.tagesinfo_speichern(t);
            Assert.Equal("Sportfest", tagesinfodaten.tagesinfoliste().Single().Text);

            tagesinfodaten.tagesinfo_loeschen(t);
            Assert.Empty(tagesinfodaten.tagesinfoliste());
        }

        [Fact]
        public void schultage_ohne_samstag_speichern()
        {
            testdb.neu();
            schultagedaten.schultageeinlesen();
            einstellungen.schultageliste.Remove(DayOfWeek.Saturday);
            // Saving replaces the stored set, so rereading yields six days without Saturday.
            schultagedaten.schultagespeichern();
            schultagedaten.schultageeinlesen();
            Assert.Equal(6, einstellungen.schultageliste.Count);
            Assert.DoesNotContain(DayOfWeek.Saturday, einstellungen.schultageliste);
        }

        [Fact]
        public void personalstatistik_kontexte_und_termine()
        {
            testdb.neu();
            // Each pair is stored as key and value, and kontext_lesen(key) returns the values for
            // that key in order. An unused key gives an empty result.
            personalstatistikdaten.kontexte_schreiben(new List<int[]> { new[] { 0, 3 }, new[] { 0, 4 }, new[] { 6, 1 } });
            Assert.Equal(new[] { 3, 4 }, personalstatistikdaten.kontext_lesen(0));
            Assert.Equal(new[] { 1 }, personalstatistikdaten.kontext_lesen(6));
            Assert.Empty(personalstatistikdaten.kontext_lesen(2));

            // The end date carries 12:00 but is read back at midnight, so only the date is kept.
            personalstatistikdaten.termine_schreiben(d(1), d(30).AddHours(12));
            Assert.Equal(new[] { d(1), d(30) }, personalstatistikdaten.termine_lesen());
        }

        [Fact]
        public void filtermatrix_speichern_laden_aendern_loeschen()
        {
            List<lehrer> lehrer = grunddaten();
            // Berg sorts between Adam and Zeller, so the reread list has indexes 0 Adam, 1 Berg, 2
            // Zeller.
            lehrerdaten.createlehrer(new lehrer(true, 0, "Berg", "Carl", "BC", lehrer[0].Dienstart, false));
            lehrer = lehrerdaten.lehrerliste();
            filtermatrix fm = new filtermatrix();
            fm.Bezeichnung = "Kollegium";
            fm.Beschreibung = "ab März";
            fm.Terminfilter_aktiv = true;
            fm.Lehrerliste = new List<lehrer> { lehrer[0], lehrer[1] };
            fm.Absenzenartliste = absenzenartdaten.getabsenzenartlist();
            fm.Dienstartliste = dienstartdaten.getdienstartlist();
            // An open upper bound, Bis set to null, must survive the round trip as null.
            fm.Terminfilter = new terminfilter(d(1), null);
            filtermatrixdaten.filtermatrixliste_speichern(new List<filtermatrix> { fm });

            filtermatrix gelesen = filtermatrixdaten.getfiltermatrixliste().Single();
            Assert.Equal("Kollegium", gelesen.Bezeichnung);
            Assert.True(gelesen.Terminfilter_aktiv);
            Assert.Equal(d(1), gelesen.Terminfilter.Von);
            Assert.Null(gelesen.Terminfilter.Bis);
            Assert.Equal(new[] { "Adam", "Berg" }, gelesen.Lehrerliste.Select(l => l.Nachname));
            Assert.Equal(2, gelesen.Absenzenartliste.Count);
            Assert.Equal(2, gelesen.Dienstartliste.Count);

            gelesen.Lehrerliste = new List<lehrer> { lehrer[1], lehrer[2] };
            // Saving replaces the matrix's teacher links rather than adding to them, so the result
            // is Berg and Zeller only.
            filtermatrixdaten.filtermatrixliste_speichern(new List<filtermatrix> { gelesen });
            Assert.Equal(new[] { "Berg", "Zeller" }, filtermatrixdaten.getfiltermatrixliste().Single().Lehrerliste.Select(l => l.Nachname));

            // An empty list deletes every matrix, and the sum below checks that all three link
            // tables are emptied with them.
            filtermatrixdaten.filtermatrixliste_speichern(new List<filtermatrix>());
            Assert.Empty(filtermatrixdaten.getfiltermatrixliste());
            Assert.Equal(0, testdb.sql("select (select count(*) from tbl_filtermatrix_lehrer) + (select count(*) from tbl_filtermatrix_absenzenart)"
                + " + (select count(*) from tbl_filtermatrix_dienstart)"));
        }

        [Fact]
        public void dbpfad_schreiben_und_lesen()
        {
            // The path returned by testdb.neu becomes Progpfad, where dbpfadschreiben creates
            // dbpfad.xml. Dbpfad is cleared to null before rereading, so the assertion can only
            // pass on the value read back from the file.
            einstellungen.Progpfad = testdb.neu(false);
            einstellungen.Dbpfad = @"D:\Schule\Daten";
            einstellungen.dbpfadschreiben();
            einstellungen.Dbpfad = null;
            einstellungen.dbpfadlesen();
            Assert.Equal(@"D:\Schule\Daten", einstellungen.Dbpfad);
            Assert.True(File.Exists(Path.Combine(einstellungen.Progpfad, "dbpfad.xml")));
        }
    }
}
