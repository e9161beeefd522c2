/*
 * Reads and edits the absence types stored in tbl_absenzenart through the shared connection
 * einstellungen.con, which each method opens and closes again. Types can be loaded as an
 * ID-to-text dictionary or as a list of absenzenart objects. Single lookups go to the dictionary
 * in einstellungen.Absenzenartdict rather than the database. The type with ID 0 is kept: delete
 * and edit refuse it with a message box, and a deleted type's absences are moved onto it.
 */
using System.Collections.Generic;
using System.Linq;

using System.Data.OleDb;
using System.Windows.Forms;

using lehrerabsenzen.labs_klassen;

namespace lehrerabsenzen.labs_dbl
{
    public static class absenzenartdaten
    {
        /// <summary>
        /// Builds a map from each type's ID to its text; a duplicate ID in the table would make Add
        /// throw.
        /// </summary>
        public static Dictionary<int, string> getabsenzenartdict()
        {
            Dictionary<int, string> erg = new Dictionary<int, string>();

            string abfrage = "SELECT ID, art from tbl_absenzenart";
            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Connection.Open();
            OleDbDataReader dr = comm.ExecuteReader();
            while (dr.Read())
            {
                erg.Add((int)dr[0], dr[1].ToString());
            }
            comm.Connection.Close();


            return erg;
        }

        /// <summary>
        /// Same query as the dictionary version, but each row becomes an absenzenart object, in the
        /// order the database returns them.
        /// </summary>
        public static List<labs_klassen.absenzenart> getabsenzenartlist()
        {
            List<labs_klassen.absenzenart> erg = new List<labs_klassen.absenzenart>();

            string abfrage = "SELECT ID, art from tbl_absenzenart";
            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Connection.Open();
            OleDbDataReader dr = comm.ExecuteReader();
            while (dr.Read())
            {
                labs_klassen.absenzenart a = new labs_klassen.absenzenart((int)dr[0], dr[1].ToString());
                erg.Add(a);
            }
            comm.Connection.Close();


            return erg;
        }

        /// <summary>
        /// Looks the ID up in einstellungen.Absenzenartdict, not in the table, so it only finds
        /// types already in that dictionary.
        /// </summary>
        public static labs_klassen.absenzenart getabsenzenart(int ID)
        {
            absenzenart absart;
            try
            {
                absart = new absenzenart(ID, einstellungen.Absenzenartdict[ID]);
            }
            catch (KeyNotFoundException )
            {
                absart = new absenzenart(999999, "unbekannter Grund");
                
            }

            return absart;
        }

        public static void delete_absenzenart(int id)
        {
            // ID 0 is the protected "unbekannt" type; every other ID is deleted.
            if (id != 0)
            {
                string abfrage = "DELETE FROM tbl_absenzenart WHERE (tbl_absenzenart.ID = ?)";
                OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
                comm.Parameters.Clear();
                comm.Parameters.AddWithValue("ID", id);
                comm.Connection.Open();
                try
                {
                    // OleDb binds "?" placeholders by position, so the single ID parameter also
                    // fills the placeholder of the following UPDATE.
                    comm.ExecuteNonQuery();
                    // Absences that used the deleted type are moved to type 0, so none point to a
                    // missing ID.
                    comm.CommandText = "UPDATE tbl_absenzen SET id_absenzenart = 0 WHERE (tbl_absenzen.id_absenzenart = ?)";
                    comm.ExecuteNonQuery();
                }
                finally
                {
                    comm.Connection.Close();
                }
            }
            else
            {
                MessageBox.Show("Die Absenzenart \"unbekannt\" darf nicht gelöscht werden!");
            }
        }

        public static void create_absenzenart(string Art)
        {


            // Only the text is written; the ID comes from the table, and no new ID is returned.
            string abfrage = "INSERT INTO tbl_absenzenart (art) VALUES (?)";

            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);

            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("art", Art);

            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
            }
            finally
            {
                comm.Connection.Close();
            }
        }

        public static void edit_absenzenart(int id, string Art)
        {
            if (id != 0)
            {
                string abfrage = "UPDATE tbl_absenzenart SET art = ? WHERE (tbl_absenzenart.ID = ?)";

                OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);

                comm.Parameters.Clear();
                // Parameters are positional: the text must come first and the ID second, matching
                // the placeholders.
                comm.Parameters.AddWithValue("art", Art);
                comm.Parameters.AddWithValue("ID", id);
                comm.Connection.Open();
                try
                {
                    comm.ExecuteNonQuery();
                }
                finally
                {
                    comm.Connection.Close();
                }
            }
            else
            {
                MessageBox.Show("Die Absenzenart \"unbekannt\" darf nicht berbeitet werden!");
            }
        }


    }
}
