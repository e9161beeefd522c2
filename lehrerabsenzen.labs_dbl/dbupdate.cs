/*
 * Brings the database schema up to date, using the version number stored in the row with id 0 of
 * table dbversion. If that table is missing, it is created with version 1. Each upgrade step runs
 * when the stored version is at or below its number, then raises the version by one, so the steps
 * chain: a version-1 database runs all three steps and ends at 4, while a version-3 database runs
 * only the last one. Every statement runs on one command within one transaction, which is
 * committed only after all steps have succeeded.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;

using lehrerabsenzen.labs_klassen;

namespace lehrerabsenzen.labs_dbl
{
    public static class dbupdate
    {
        public static void update()
        {
            OleDbConnection con = einstellungen.con;
            con.Open();
            try
            {
                OleDbCommand comm = con.CreateCommand();
                OleDbTransaction trans = con.BeginTransaction();
                comm.Transaction = trans;
                // Reading the table also tests whether it exists; the values are only written to
                // the console.
                comm.CommandText = "select * from dbversion";
                OleDbDataReader dr;
                try
                {
                    dr = comm.ExecuteReader();
                    while (dr.Read())
                    {
                        Console.WriteLine("{0}", dr.GetInt32(0));
                    }
                    dr.Close();
                }
                catch (OleDbException ex)
                {
                    // The missing table is recognised only by comparing the full provider error
                    // text, so any other wording is treated as a real error and thrown again.
                    if (ex.Message == "Das Microsoft Jet-Datenbankmodul findet die Eingangstabelle oder Abfrage 'dbversion' nicht. Stellen Sie sicher, dass sie existiert und der Name richtig eingegeben wurde.")
                    {
                        comm.CommandText = "create table dbversion (id AUTOINCREMENT, version int)";
                        comm.ExecuteNonQuery();
                        // The id is set explicitly to 0 because every later version query and
                        // update selects the row with id=0.
                        comm.CommandText = "insert into dbversion (id,version) values(0,1)";
                        comm.ExecuteNonQuery();
                    }
                    else
                    {
                        throw ex;
                    }
                }

            

                comm.CommandText = "select version from dbversion where id=0";
                int version = (int)comm.ExecuteScalar();

                if (version <= 1)
                {
                    // Version 1 to 2: adds a not-null bit column for gender to the teacher table
                    // and sets all existing teachers to 0, which lehrerdaten later reads as a
                    // bool.
                    comm.CommandText = "ALTER TABLE tbl_lehrer ADD weiblich bit not null ";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "UPDATE tbl_lehrer SET weiblich = 0";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "UPDATE dbversion SET version = 2 where id=0";
                    comm.ExecuteNonQuery();
                }

                if (version <= 2)
                {
                    // Version 2 to 3: adds the selection table and the date table used by
                    // personalstatistikdaten, and seeds one date row for each of context 0 and 1,
                    // which termine_lesen requires.
                    comm.CommandText = "CREATE TABLE tbl_personalstatistik_auswahl (ID AUTOINCREMENT , kontext_id int not null, fremd_id int not null )";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "CREATE TABLE tbl_personalstatistik_termine ( ID AUTOINCREMENT , kontext_id int not null, datum datetime not null)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "insert into  tbl_personalstatistik_termine (ID, kontext_id, datum ) values (0,0,#08/01/2011#)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "insert into  tbl_personalstatistik_termine (ID, kontext_id, datum ) values (1,1,#07/31/2012#)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "UPDATE dbversion SET version = 3 where id=0";
                    comm.ExecuteNonQuery();

                }

                if (version <= 3)
                {
                    // Version 3 to 4: adds tbl_schultage with seven rows, schultage_id 0 to 6,
                    // each with istschule set to 1.
                    comm.CommandText = "CREATE TABLE tbl_schultage (ID AUTOINCREMENT , schultage_id int not null, istschule bit not null )";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "insert into  tbl_schultage (schultage_id, istschule ) values (0,1)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "insert into  tbl_schultage (schultage_id, istschule ) values (1,1)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "insert into  tbl_schultage (schultage_id, istschule ) values (2,1)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "insert into  tbl_schultage (schultage_id, istschule ) values (3,1)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "insert into  tbl_schultage (schultage_id, istschule ) values (4,1)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "insert into  tbl_schultage (schultage_id, istschule ) values (5,1)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "insert into  tbl_schultage (schultage_id, istschule ) values (6,1)";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "UPDATE dbversion SET version = 4 where id=0";
                    comm.ExecuteNonQuery();

                }
                // Reached only when no step has thrown; the finally block closes the shared
                // connection in either case.
                trans.Commit();
            }
            finally
            {
                con.Close();
            }
        }
    }
}
