/*
 * Reads and saves daily notes in tbl_tagesinfo through the shared connection einstellungen.con,
 * opening and closing it around each statement. Dates are always stored and queried without their
 * time of day, so a note saved for any moment of a day is found again by any other moment of the
 * same day. Saving decides between insert and update from the note's Istneu and Changed flags.
 */
using System;
using System.Collections.Generic;

using System.Data.OleDb;
using lehrerabsenzen.labs_klassen;



namespace lehrerabsenzen.labs_dbl
{
    public static class tagesinfodaten
    {
        /// <summary>
        /// Returns the notes for one day in ID order; the time part of _datum is dropped to match
        /// the dates as stored.
        /// </summary>
        public static List<tagesinfo> tagesinfoliste(DateTime _datum)
        {
            List<tagesinfo> erg = new List<tagesinfo>();

            string abfrage = "SELECT ID, datum, information FROM tbl_tagesinfo WHERE (datum = ?) ORDER BY ID";
            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("datum", _datum.Date);
            
            comm.Connection.Open();
            OleDbDataReader dr = comm.ExecuteReader();
            while (dr.Read())
            {
                tagesinfo tag = new tagesinfo((int)dr[0], (DateTime)dr[1], dr[2].ToString());
                erg.Add(tag);
            }
            comm.Connection.Close();


            return erg;
        }

        /// <summary>
        /// Returns every note of all days, in ID order.
        /// </summary>
        public static List<tagesinfo> tagesinfoliste()
        {
            List<tagesinfo> erg = new List<tagesinfo>();

            string abfrage = "SELECT ID, datum, information FROM tbl_tagesinfo  ORDER BY ID";
            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Parameters.Clear();
            
            comm.Connection.Open();
            OleDbDataReader dr = comm.ExecuteReader();
            while (dr.Read())
            {
                tagesinfo tag = new tagesinfo((int)dr[0], (DateTime)dr[1], dr[2].ToString());
                erg.Add(tag);
            }
            comm.Connection.Close();


            return erg;
        }

        /// <summary>
        /// Deletes by ID only; the other fields of _tagesinfo are ignored.
        /// </summary>
        public static void tagesinfo_loeschen(tagesinfo _tagesinfo)
        {
            string abfrage = "DELETE FROM tbl_tagesinfo WHERE (tbl_tagesinfo.ID = ?)";
            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("id", _tagesinfo.Id);

            comm.Connection.Open();
            comm.ExecuteNonQuery();
            comm.Connection.Close();
        }


        /// <summary>
        /// A new note is inserted with its date and text; an existing note is written only when
        /// Changed is set, and otherwise nothing happens.
        /// </summary>
        public static void tagesinfo_speichern(tagesinfo _tagesinfo)
        {
            if (_tagesinfo.Istneu)
            {
                string abfrage = "INSERT INTO tbl_tagesinfo( datum, information) VALUES ( ?, ?)";
                OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
                comm.Parameters.Clear();
                comm.Parameters.AddWithValue("datum", _tagesinfo.Datum.Date);
                comm.Parameters.AddWithValue("information", _tagesinfo.Text);

                comm.Connection.Open();
                comm.ExecuteNonQuery();
                comm.Connection.Close();

            }
            else if (!_tagesinfo.Istneu && _tagesinfo.Changed)
            {
                // Only the text is updated, so an existing note keeps its original date.
                string abfrage = "UPDATE tbl_tagesinfo SET information = ? WHERE (tbl_tagesinfo.ID = ?)";
                OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
                comm.Parameters.Clear();
                comm.Parameters.AddWithValue("information", _tagesinfo.Text);
                comm.Parameters.AddWithValue("ID", _tagesinfo.Id);

                comm.Connection.Open();
                comm.ExecuteNonQuery();
                comm.Connection.Close();
            }
        }
    }
}
