using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace lehrerabsenzen
{
    namespace labs_dbl
    {
        /// <summary>
        /// Klasse zum Umgang mit der Datenbank bezüglich der Dienstarten
        /// </summary>
        /// <remarks>
        /// Instanzen von dieser Klasse können nicht erzeugt werden.
        /// </remarks>
        public static class dienstartdaten
        {


            /// <summary>
            /// Methode zum Erstellen eines Dictionary mit allen Dienstarten
            /// </summary>
            /// <returns>A Dictionary (int, String) mit allen Dienstarten und ihrer IDs als Key</returns>
            /// <remarks>
            /// Diese Methode mit Hilfe der Klasse labs_klassen.einstellungen.con (Datenbankanbindung) ein
            /// Dictionary erstellt, dessen Keys die ID der Dienstart ist und als Value ihre Bezeichnung hat.
            /// </remarks>
            public static Dictionary<int, string> getdienstartdict()
            {
                Dictionary<int, string> dict = new Dictionary<int, string>();
                string cmdstr = "SELECT ID, dienstart from tbl_dienstart";
                OleDbCommand cmd = new OleDbCommand(cmdstr, labs_klassen.einstellungen.con);
                // The shared connection must be closed on entry, because Open on an already open
                // connection throws InvalidOperationException.
                cmd.Connection.Open();
                OleDbDataReader cmdrdr = cmd.ExecuteReader();
                while (cmdrdr.Read())
                {
                    // Add throws ArgumentException on a duplicate ID. The cast requires the ID
                    // column to hold a 32-bit integer. A DBNull name becomes an empty string.
                    dict.Add((Int32)cmdrdr[0], cmdrdr[1].ToString());
                }

                cmd.Connection.Close();
                return dict;
            }

            /// <summary>
            /// Methode zum Erstellen einer Liste mit allen Dienstarten
            /// </summary>
            /// <returns>A Liste von labs_klasse.dienstart mit allen Dienstarten</returns>
            /// <remarks>
            /// Diese Methode mit Hilfe der Klasse labs_klassen.einstellungen.con (Datenbankanbindung) eine
            /// Liste erstellt, deren Instanzen der Klasse labs_klassen.dienstart angehören
            /// </remarks>
            public static List<labs_klassen.dienstart> getdienstartlist()
            {
                List<labs_klassen.dienstart> liste = new List<labs_klassen.dienstart>();
                string cmdstr = "SELECT ID, dienstart from tbl_dienstart";
                OleDbCommand cmd = new OleDbCommand(cmdstr, labs_klassen.einstellungen.con);
                cmd.Connection.Open();
                OleDbDataReader cmdrdr = cmd.ExecuteReader();
                while (cmdrdr.Read())
                {
                    // This has the same rules as the dictionary version: the ID must be Int32, and
                    // a DBNull name becomes an empty string.
                    labs_klassen.dienstart d = new labs_klassen.dienstart((Int32)cmdrdr[0], cmdrdr[1].ToString());
                    liste.Add(d);
                }
                cmd.Connection.Close();
                return liste;
            }

            /// <summary>
            /// Methode zum Erststellen einer Instanz der Klasse labs_klassen.dienstart,
            /// deren ID uebergeben wird.
            /// </summary>
            /// <param name="ID">ID der gewuenschten Dienstart</param>
            /// <returns>labs_klassen.dienstart - Instanz mit der uebergebenen ID</returns>
            public static labs_klassen.dienstart getdienstart(int ID)
            {
                // This reads the cached dictionary in einstellungen.Dienstartdict, not the
                // database, so entries changed since that dictionary was filled are not seen. An
                // ID that is not in the dictionary throws KeyNotFoundException.
                labs_klassen.dienstart d = new labs_klassen.dienstart(ID, lehrerabsenzen.labs_klassen.einstellungen.Dienstartdict[ID]);
                return d;
            }


            /// <summary>
            /// Loeschen des Eintrags mit der uebergebenen ID
            /// </summary>
            /// <param name="id">ID des zu loeschender Eintrags</param>
            public static void delete_dienstart(int id)
            {
                // ID 0 is the "unbekannt" fallback that other rows are reassigned to, so it must
                // never be deleted.
                if (id != 0)
                {
                    string cmdstr = "DELETE FROM tbl_dienstart WHERE (tbl_dienstart.ID = ?)";
                    OleDbCommand cmd = new OleDbCommand(cmdstr, labs_klassen.einstellungen.con);
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("ID", id);
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();

                    // The statement text is swapped while the parameter added above stays bound,
                    // so the single "?" here again receives the deleted ID. Staff who had that
                    // type are moved to 0, the protected "unbekannt" entry, so no teacher points
                    // at a removed type.
                    cmd.CommandText =
                        "UPDATE tbl_lehrer SET dienstart_id = 0 WHERE (tbl_lehrer.dienstart_id = ?)";
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
                else MessageBox.Show("Die Dienstart \"unbekannt\" darf nicht gelöscht werden!");
            }

            /// <summary>
            /// Methode zum Erstellen einer neuen Dienstart
            /// </summary>
            /// <param name="Art">Bezeichnung der Dienstart</param>
            public static void create_dienstart(string Art)
            {
                // Only the name is inserted, so the database assigns the ID. The same name can be
                // added more than once.
                string cmdstr = "INSERT INTO tbl_dienstart  (dienstart) VALUES (?)";
                OleDbCommand cmd = new OleDbCommand(cmdstr, labs_klassen.einstellungen.con);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("dienstart", Art);
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }

            /// <summary>
            /// Methode zum Bearbeiten einer Dienstart
            /// </summary>
            /// <param name="id">ID der zu bearbeitenden Dienstart</param>
            /// <param name="Art">Die neue Bezeichnung</param>
            public static void edit_dienstart(int id, string Art)
            {
                // ID 0 ("unbekannt") keeps its name. Any other ID that matches no row changes
                // nothing and raises no error.
                if (id != 0)
                {
                    string cmdstr = "UPDATE tbl_dienstart SET dienstart = ? WHERE (ID = ?)";
                    OleDbCommand cmd = new OleDbCommand(cmdstr, labs_klassen.einstellungen.con);
                    cmd.Parameters.Clear();
                    // OleDb binds "?" by position, not by name, so the name must be added before
                    // the ID to match the order in the statement.
                    cmd.Parameters.AddWithValue("dienstart", Art);
                    cmd.Parameters.AddWithValue("ID", id);
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
                else MessageBox.Show("Die Dienstart \"unbekannt\" darf nicht berbeitet werden!");
            }
        }

    }
}
