/*
 * Stores the settings for the personnel statistics in two tables through the shared connection
 * einstellungen.con. A selection is a set of pairs, each a context ID and a foreign ID. Reading
 * returns the foreign IDs for one context, and writing replaces the whole table within a
 * transaction. The period is held as exactly two date rows, context 0 for the start and context 1
 * for the end, which are read individually and rewritten together.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.OleDb;
using lehrerabsenzen.labs_klassen;

namespace lehrerabsenzen.labs_dbl
{
    public static class personalstatistikdaten
    {
        /// <summary>
        /// Returns every fremd_id stored for the given context, or an empty list if it has none.
        /// </summary>
        public static List<int> kontext_lesen(int kontext)
        {
            List<int> erg = new List<int>();

            string abfrage = "SELECT fremd_id FROM tbl_personalstatistik_auswahl WHERE (kontext_id = ?) ";
            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("kontext_id", kontext);
            
            comm.Connection.Open();
            OleDbDataReader dr = comm.ExecuteReader();
            while (dr.Read())
            {
                erg.Add(dr.GetInt32(0));
            }
            comm.Connection.Close();


            return erg;
        }

        /// <summary>
        /// Each array is read as [kontext_id, fremd_id]; only its first two elements are used.
        /// </summary>
        public static void kontexte_schreiben(List<int[]> kontextliste)
        {
            OleDbConnection con = einstellungen.con;
            con.Open();
            OleDbCommand comm = con.CreateCommand();
            OleDbTransaction trans = con.BeginTransaction();
            comm.Transaction = trans;


            // All existing pairs are deleted first, so the list replaces the selection for every
            // context, and an empty list leaves the table empty.
            string abfrage = "delete  FROM tbl_personalstatistik_auswahl  ";

            comm.CommandText = abfrage;
            comm.ExecuteNonQuery();

            foreach (int[] kontext in kontextliste)
            {
                comm.CommandText = "INSERT INTO tbl_personalstatistik_auswahl (kontext_id, fremd_id) VALUES (?, ?)";
                comm.Parameters.Clear();
                comm.Parameters.AddWithValue("kontext_id", kontext[0]);
                comm.Parameters.AddWithValue("fremd_id", kontext[1]);
                comm.ExecuteNonQuery();
            }

            // Deletion and inserts become visible together at the commit.
            trans.Commit();
            con.Close();
        }

        /// <summary>
        /// Returns [start, end] with times removed; each ExecuteScalar takes the first row of its
        /// context and expects a date there.
        /// </summary>
        public static DateTime[] termine_lesen()
        {
            DateTime[] erg = new DateTime[2];

            string abfrage = "SELECT datum FROM tbl_personalstatistik_termine WHERE (kontext_id = 0) ";
            OleDbCommand comm = new OleDbCommand(abfrage, einstellungen.con);
            comm.Connection.Open();
            DateTime ab = (DateTime)comm.ExecuteScalar();
            comm.CommandText = "SELECT datum FROM tbl_personalstatistik_termine WHERE (kontext_id = 1) ";
            DateTime bis = (DateTime)comm.ExecuteScalar();
            comm.Connection.Close();

            erg[0] = ab.Date;
            erg[1] = bis.Date;

            return erg;
        }

        /// <summary>
        /// Replaces both date rows so that exactly one row exists for each of context 0 and 1, as
        /// termine_lesen expects.
        /// </summary>
        public static void termine_schreiben(DateTime ab, DateTime bis)
        {
            OleDbConnection con = einstellungen.con;
            con.Open();
            OleDbCommand comm = con.CreateCommand();
            OleDbTransaction trans = con.BeginTransaction();
            comm.Transaction = trans;

            string abfrage = "delete  FROM tbl_personalstatistik_termine  ";

            comm.CommandText = abfrage;
            comm.ExecuteNonQuery();
            comm.CommandText = "INSERT INTO tbl_personalstatistik_termine (kontext_id, datum) VALUES (0, ?)";
            comm.Parameters.Clear();
            // The parameter name does not matter, since OleDb binds by position; the value is the
            // date without its time.
            comm.Parameters.AddWithValue("fremd_id", ab.Date);
            comm.ExecuteNonQuery();

            comm.CommandText = "INSERT INTO tbl_personalstatistik_termine (kontext_id, datum) VALUES (1, ?)";
            comm.Parameters.Clear();
            comm.Parameters.AddWithValue("fremd_id", bis.Date);
            comm.ExecuteNonQuery();


            trans.Commit();
            con.Close();

        }
    }
}
