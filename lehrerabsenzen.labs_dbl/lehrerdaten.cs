/*
 * Loads, creates, changes and deletes teacher rows in tbl_lehrer through the shared connection
 * einstellungen.con, opening and closing it around each statement. Each teacher is mapped field by
 * field to a lehrer object; the service type is stored only as its ID and turned back into an
 * object through dienstartdaten when read. Parameters are bound by position, so their order must
 * follow the "?" placeholders in each statement.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;

using lehrerabsenzen.labs_klassen;

namespace lehrerabsenzen.labs_dbl
{
    public static class lehrerdaten
    {
        /// <summary>
        /// Returns all teachers sorted by last name, then first name; the finally block closes the
        /// connection even if reading fails.
        /// </summary>
        public static List<lehrer> lehrerliste()
        {
            List<lehrer> erg = new List<lehrer>();

            string abfrage = "SELECT ID, nachname, vorname, kuerzel, dienstart_id, weiblich  FROM tbl_lehrer ORDER BY nachname, vorname";
           
            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            
            comm.Connection.Open();
            try
            {
                OleDbDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    lehrer l = new lehrer();
                    l.Id = (int)dr[0];
                    l.Nachname = dr[1].ToString();
                    l.Vorname = dr[2].ToString();
                    l.Kuerzel = dr[3].ToString();
                    // The stored service type ID is resolved to an object while the reader is
                    // still open.
                    l.Dienstart = dienstartdaten.getdienstart((int)dr[4]);
                    // The bit column is not null, which the schema update ensures, so the direct
                    // cast to bool is valid.
                    l.Weiblich = (bool)dr[5];

                    erg.Add(l);
                }
            }
            finally
            {
                comm.Connection.Close();
            }

            return erg;
        }

        /// <summary>
        /// The ID is assigned by the database and is not written back into _lehrer.
        /// </summary>
        public static void createlehrer(lehrer _lehrer)
        {
            string abfrage = "INSERT INTO tbl_lehrer (nachname, vorname, kuerzel, dienstart_id, weiblich) VALUES (?, ?, ?, ?,?)";

            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Parameters.Add(new OleDbParameter("nachname", _lehrer.Nachname));
            comm.Parameters.Add(new OleDbParameter("vorname", _lehrer.Vorname));
            comm.Parameters.Add(new OleDbParameter("kuerzel", _lehrer.Kuerzel));
            // Only the ID of the service type is stored, so _lehrer.Dienstart must be set.
            comm.Parameters.Add(new OleDbParameter("dienstart_id", _lehrer.Dienstart.Id));
            comm.Parameters.Add(new OleDbParameter("weiblich", _lehrer.Weiblich));

            comm.Connection.Open();
            comm.ExecuteNonQuery();
            comm.Connection.Close();
        }

        public static void updatelehrer(lehrer _lehrer)
        {
            string abfrage = "UPDATE tbl_lehrer SET nachname = ?, vorname = ?, kuerzel = ?, dienstart_id = ?, weiblich=? WHERE (ID = ?)";

            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Parameters.Add(new OleDbParameter("nachname", _lehrer.Nachname));
            comm.Parameters.Add(new OleDbParameter("vorname", _lehrer.Vorname));
            comm.Parameters.Add(new OleDbParameter("kuerzel", _lehrer.Kuerzel));
            comm.Parameters.Add(new OleDbParameter("dienstart_id", _lehrer.Dienstart.Id));
            comm.Parameters.Add(new OleDbParameter("weiblich",_lehrer.Weiblich));
            // The ID comes last because it fills the placeholder in the WHERE clause.
            comm.Parameters.Add(new OleDbParameter("lehrerid", _lehrer.Id));

            comm.Connection.Open();
            comm.ExecuteNonQuery();
            comm.Connection.Close();
        }

        /// <summary>
        /// Only _lehrer.Id is used; a missing ID removes no rows.
        /// </summary>
        public static void deletelehrer(lehrer _lehrer)
        {
            string abfrage = "delete from tbl_lehrer where ID=?";

            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Parameters.Add(new OleDbParameter("Lehrerid", _lehrer.Id));

            comm.Connection.Open();
            comm.ExecuteNonQuery();
            comm.Connection.Close();
        }
    }
}
