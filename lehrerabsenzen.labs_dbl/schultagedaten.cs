/*
 * Keeps the school weekdays in einstellungen.schultageliste in step with tbl_schultage, whose rows
 * are keyed 0 to 6 for Monday to Sunday and carry a boolean istschule. schultageeinlesen rebuilds
 * the list from the table, and schultagespeichern writes the list back to all seven rows, so
 * reading right after saving yields the same set of days. Both methods open and close the shared
 * connection einstellungen.con, so neither may run while it is already open.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using lehrerabsenzen.labs_klassen;

namespace lehrerabsenzen.labs_dbl
{
    public static class schultagedaten
    {
        public static void schultageeinlesen() {
            // ORDER BY schultage_id puts the days into the list Monday first.
            string sql = @"SELECT schultage_id,istschule from tbl_schultage order by schultage_id";
            OleDbCommand command = new OleDbCommand(sql, einstellungen.con);
            command.Connection.Open();
            OleDbDataReader reader = command.ExecuteReader();
            // The list is cleared only after the query has started, so an exception in
            // ExecuteReader leaves the old list in place; days whose istschule is false then
            // simply stay absent.
            einstellungen.schultageliste.Clear();
            while(reader.Read()){
                // The id is mapped by hand instead of cast, because DayOfWeek counts from Sunday
                // as 0 while the table uses 0 for Monday; an id outside 0 to 6 adds nothing.
                if((bool)reader[1] && (int)reader[0]==0){
                    einstellungen.schultageliste.Add(DayOfWeek.Monday);
                }
                if ((bool)reader[1] && (int)reader[0] == 1)
                {
                    einstellungen.schultageliste.Add(DayOfWeek.Tuesday);
                }
                if ((bool)reader[1] && (int)reader[0] == 2)
                {
                    einstellungen.schultageliste.Add(DayOfWeek.Wednesday);
                }
                if ((bool)reader[1] && (int)reader[0] == 3)
                {
                    einstellungen.schultageliste.Add(DayOfWeek.Thursday);
                }
                if ((bool)reader[1] && (int)reader[0] == 4)
                {
                    einstellungen.schultageliste.Add(DayOfWeek.Friday);
                }
                if ((bool)reader[1] && (int)reader[0] == 5)
                {
                    einstellungen.schultageliste.Add(DayOfWeek.Saturday);
                }
                if ((bool)reader[1] && (int)reader[0] == 6)
                {
                    einstellungen.schultageliste.Add(DayOfWeek.Sunday);
                }
            }
            reader.Close();
            command.Connection.Close();
        }


        public static void schultagespeichern() {
            string sql = @"UPDATE tbl_schultage SET  istschule = ? WHERE (tbl_schultage.schultage_id = ?)";
            OleDbConnection connection = einstellungen.con;
            // The shared connection must be closed on entry, because Open on an already open
            // OleDbConnection throws.
            connection.Open();
            // Erzeugen einer Command-Instanz und Zuordnen zur Verbindung.
            OleDbCommand updcommand = connection.CreateCommand();
            // Erzeugen eines Transaction-Elements und Initialisieren
            OleDbTransaction updtrans = connection.BeginTransaction();

            // Zuordnen des Transaction-Elements zur Command-Instanz
            updcommand.Transaction = updtrans;
            // One command with two positional ? placeholders: istschule is added first and the day
            // id second, matching the SQL order; the parameter names play no part.
            updcommand.CommandText = sql;
            // Every day is written: istschule tells whether the list contains that day, so a day
            // taken out of the list is stored as no school day.
            {
                updcommand.Parameters.Clear();
                updcommand.Parameters.AddWithValue("istschule", einstellungen.schultageliste.Contains(DayOfWeek.Monday));
                // Example: with the list holding Monday and Friday, rows 0 and 4 get true and the
                // other five get false.
                updcommand.Parameters.AddWithValue("schultae_id", 0);
                updcommand.ExecuteNonQuery();
              
            }
            {
                updcommand.Parameters.Clear();
                updcommand.Parameters.AddWithValue("istschule", einstellungen.schultageliste.Contains(DayOfWeek.Tuesday));
                updcommand.Parameters.AddWithValue("schultae_id", 1);
                updcommand.ExecuteNonQuery();

            }

            {
                updcommand.Parameters.Clear();
                updcommand.Parameters.AddWithValue("istschule", einstellungen.schultageliste.Contains(DayOfWeek.Wednesday));
                updcommand.Parameters.AddWithValue("schultae_id", 2);
                updcommand.ExecuteNonQuery();

            }
            {
                updcommand.Parameters.Clear();
                updcommand.Parameters.AddWithValue("istschule", einstellungen.schultageliste.Contains(DayOfWeek.Thursday));
                updcommand.Parameters.AddWithValue("schultae_id", 3);
                updcommand.ExecuteNonQuery();

            }

            {
                updcommand.Parameters.Clear();
                updcommand.Parameters.AddWithValue("istschule", einstellungen.schultageliste.Contains(DayOfWeek.Friday));
                updcommand.Parameters.AddWithValue("schultae_id", 4);
                updcommand.ExecuteNonQuery();

            }

            {
                updcommand.Parameters.Clear();
                updcommand.Parameters.AddWithValue("istschule", einstellungen.schultageliste.Contains(DayOfWeek.Saturday));
                updcommand.Parameters.AddWithValue("schultae_id", 5);
                updcommand.ExecuteNonQuery();

            }

            {
                updcommand.Parameters.Clear();
                updcommand.Parameters.AddWithValue("istschule", einstellungen.schultageliste.Contains(DayOfWeek.Sunday));
                updcommand.Parameters.AddWithValue("schultae_id", 6);
                updcommand.ExecuteNonQuery();

            }
            // All seven updates belong to one transaction and are committed together only after
            // the last one has run.
            updtrans.Commit();

            connection.Close();


        }
    }
}
