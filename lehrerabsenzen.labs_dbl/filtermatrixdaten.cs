/*
 * Loads filter matrices from tbl_filtermatrix, along with their teacher, Dienstart and Absenzenart
 * selections from three link tables, through the connection held in einstellungen.con. It also
 * writes an edited list of them back. getfiltermatrixliste_alt and getfiltermatrixliste build the
 * same filtermatrix objects. The first runs the three link queries for each row while the main
 * reader is still open; the second reads all main rows first, then runs each link query once per
 * matrix on one reused command. filtermatrixliste_speichern calls getfiltermatrixliste for the
 * stored state, then deletes, inserts or updates rows so the tables match the given list, using
 * idid pairs to diff the link tables. Each of the three static methods opens the connection itself
 * and closes it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using lehrerabsenzen.filter;
using lehrerabsenzen.labs_klassen;
using lehrerabsenzen.hilfsmethoden;

namespace lehrerabsenzen.labs_dbl
{
    /// <summary>
    /// Pair of integers; filtermatrixliste_speichern stores a link-table row's own ID in Id1 and
    /// the teacher, Absenzenart or Dienstart ID that row points to in Id2.
    /// </summary>
    internal class idid
    {
        private int id1;
        public int Id1
        {
            get { return id1; }
            set { id1 = value; }
        }
        private int id2;
        public int Id2
        {
            get { return id2; }
            set { id2 = value; }
        }

        public idid(int _id1, int _id2)
        {
            this.id1 = _id1;
            this.id2 = _id2;
        }
    }

    /// <summary>
    /// Holds no fields; all state lives in the database and in the connection taken from
    /// einstellungen.con.
    /// </summary>
    public static class filtermatrixdaten
    {
        /// <summary>
        /// Returns one filtermatrix per row of tbl_filtermatrix, each with its Terminfilter and its
        /// teacher, Dienstart and Absenzenart lists filled in. The three link queries run inside
        /// the outer read loop on the same connection while reader is still open on the current
        /// row. An empty table gives an empty list, and teachers are ordered by nachname, vorname
        /// and weiblich.
        /// </summary>
        public static List<filtermatrix> getfiltermatrixliste_alt()
        {
                List<filtermatrix> result = new List<filtermatrix>();

                string sqlStr_fm = "SELECT ID, Bezeichung, Beschreibung, terminfilteraktiv, absenzenartfilteraktiv, " + 
                                "dienstartfilteraktiv, lehrerfilteraktiv, termin_von, termin_bis FROM tbl_filtermatrix";

                // The link commands below borrow this connection through cmd.Connection instead of
                // opening their own.
                OleDbCommand cmd = new OleDbCommand(sqlStr_fm, einstellungen.con);
                // Opened outside the try: if Open throws, the finally block is never reached and
                // there is nothing to close.
                cmd.Connection.Open();
                try
                {

                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    filtermatrix fm = new filtermatrix();
                    // Columns are read by position, so the indexes must follow the column order of
                    // the SELECT above; the casts expect ID to be an integer and the four aktiv
                    // columns to be booleans.
                    fm.Id = (int)reader[0];
                    fm.Bezeichnung = reader[1].ToString();
                    fm.Beschreibung = reader[2].ToString();
                    fm.Terminfilter_aktiv = (bool)reader[3];
                    fm.Absenzenartfilter_aktiv = (bool)reader[4];
                    fm.Dienstartfilter_aktiv = (bool)reader[5];
                    fm.Lehrerfilter_aktiv = (bool)reader[6];

                    // Unboxing DBNull.Value to DateTime? would throw, so each of the four NULL
                    // combinations of termin_von and termin_bis gets its own branch, and a NULL
                    // side becomes null. For example, termin_von NULL with termin_bis set lands in
                    // the second branch and yields terminfilter(null, bis).
                    if (!reader[7].Equals(System.Convert.DBNull) && !reader[8].Equals(System.Convert.DBNull))
                    {
                        fm.Terminfilter = new terminfilter((DateTime?)reader[7], (DateTime?)reader[8]);
                    }
                    else 
                        if (reader[7].Equals(System.Convert.DBNull) && !reader[8].Equals(System.Convert.DBNull))
                        {
                            fm.Terminfilter = new terminfilter(null, (DateTime?)reader[8]);
                        }
                        else
                            if (!reader[7].Equals(System.Convert.DBNull) && reader[8].Equals(System.Convert.DBNull))
                            {
                                fm.Terminfilter = new terminfilter((DateTime?)reader[7], null);
                            }
                            else
                            {
                                fm.Terminfilter = new terminfilter(null, null);
                            }
                    //lehrerfilter holen

                    string sqlStr_lf = "SELECT tbl_filtermatrix_lehrer.id_filtermatrix, tbl_filtermatrix_lehrer.id_lehrer,\r\n" +
                                    "tbl_lehrer.ID, tbl_lehrer.nachname, tbl_lehrer.vorname, tbl_lehrer.kuerzel, \r\n" +
                                    "tbl_lehrer.dienstart_id, tbl_dienstart.dienstart, tbl_lehrer.weiblich FROM\r\n" +
                                    "((tbl_filtermatrix_lehrer INNER JOIN \r\n" +
                                    "tbl_lehrer ON tbl_filtermatrix_lehrer.id_lehrer = tbl_lehrer.ID) INNER JOIN\r\n" +
                                    "tbl_dienstart ON tbl_lehrer.dienstart_id = tbl_dienstart.ID) WHERE\r\n" +
                                    "(tbl_filtermatrix_lehrer.id_filtermatrix = ?)\r\n" +
                                    "ORDER BY tbl_lehrer.nachname, tbl_lehrer.vorname, tbl_lehrer.weiblich";

                    // Runs on the connection opened above, so this command needs no Open or Close
                    // of its own.
                    OleDbCommand cmd_lf = new OleDbCommand(sqlStr_lf, cmd.Connection);
                    // OleDb binds parameters by position to the ? placeholders; the name given
                    // here plays no part in binding.
                    cmd_lf.Parameters.AddWithValue("fm_id", fm.Id);

                    OleDbDataReader reader_lf = cmd_lf.ExecuteReader();
                    List<lehrer> Liste_Lehrer = new List<lehrer>();
                    lehrer l;
                    while (reader_lf.Read())
                    {
                        // Index 1 is id_lehrer, equal to tbl_lehrer.ID through the join; after it
                        // come nachname, vorname, kuerzel, a dienstart built from dienstart_id and
                        // its name, and weiblich. Index 2 is not read.
                        l = new lehrer((int)reader_lf[1], reader_lf[3].ToString(), reader_lf[4].ToString(), reader_lf[5].ToString(),
                        new dienstart((int)reader_lf[6], reader_lf[7].ToString()), (bool)reader_lf[8]);
                        
                        Liste_Lehrer.Add(l);
                    }
                    // Closed before the Dienstart query of this same iteration is executed on the
                    // connection.
                    reader_lf.Close();
                    // The same list instance is passed to the filter constructor and stored as
                    // Lehrerliste.
                    fm.Lehrerfilter = new lehrerfilter(Liste_Lehrer);
                    fm.Lehrerliste = Liste_Lehrer;

                    //dienstartfilter holen
                    string sqlStr_df = "SELECT tbl_filtermatrix_dienstart.id_filtermatrix, \r\n" +
                                    "tbl_filtermatrix_dienstart.id_dienstart, tbl_dienstart.dienstart\r\n" +
                                    "FROM (tbl_filtermatrix_dienstart INNER JOIN\r\n" +
                                    "tbl_dienstart ON tbl_filtermatrix_dienstart.id_dienstart = tbl_dienstart.ID)\r\n" +
                                    "WHERE        (tbl_filtermatrix_dienstart.id_filtermatrix = ?) ORDER BY tbl_dienstart.dienstart";

                    OleDbCommand cmd_df = new OleDbCommand(sqlStr_df, cmd.Connection);
                    cmd_df.Parameters.AddWithValue("fm_id", fm.Id);

                    // Executed while the outer reader is still positioned on the current matrix
                    // row.
                    OleDbDataReader reader_df = cmd_df.ExecuteReader();
                    List<dienstart> Liste_Dienstart = new List<dienstart>();
                    dienstart dn;
                    while (reader_df.Read())
                    {
                        // Column 1 is id_dienstart and column 2 the name joined from
                        // tbl_dienstart.
                        dn = new dienstart((int)reader_df[1],  reader_df[2].ToString());

                        Liste_Dienstart.Add(dn);
                    }
                    reader_df.Close();
                    fm.Dienstartfilter = new dienstartfilter(Liste_Dienstart);
                    fm.Dienstartliste = Liste_Dienstart;

                    //Absenzenartfilter holen
                    string sqlStr_af = "SELECT tbl_filtermatrix_absenzenart.id_filtermatrix, \r\n" +
                                    "tbl_filtermatrix_absenzenart.id_absenzenart, tbl_absenzenart.art\r\n" +
                                    "FROM (tbl_filtermatrix_absenzenart INNER JOIN \r\n" +
                                    "tbl_absenzenart ON tbl_filtermatrix_absenzenart.id_absenzenart = tbl_absenzenart.ID)\r\n" +
                                    "WHERE (tbl_filtermatrix_absenzenart.id_filtermatrix = ?)\r\n" +
                                    "ORDER BY tbl_absenzenart.art";

                    OleDbCommand cmd_af = new OleDbCommand(sqlStr_af, cmd.Connection);
                    cmd_af.Parameters.AddWithValue("fm_id", fm.Id);

                    OleDbDataReader reader_af = cmd_af.ExecuteReader();
                    List<absenzenart> Liste_Absenzenart = new List<absenzenart>();
                    while (reader_af.Read())
                    {
                        // Column 1 is id_absenzenart and column 2 the art text joined from
                        // tbl_absenzenart.
                        absenzenart aa = new absenzenart((int)reader_af[1],  reader_af[2].ToString());
                        
                        Liste_Absenzenart.Add(aa);
                    }
                    reader_af.Close();
                    fm.Absenzenartfilter = new absenzenartfilter(Liste_Absenzenart);
                    fm.Absenzenartliste = Liste_Absenzenart;


                    // Added only after all three link lists are set, so every returned matrix is
                    // complete.
                    result.Add(fm);
                }

                reader.Close();
                }
                finally
                {
                    // Runs even when a query or a cast throws, so the connection is not left open
                    // for the next caller.
                    cmd.Connection.Close();
                }

                return result;
        }


        /// <summary>
        /// Produces the same objects as getfiltermatrixliste_alt in two phases: first all
        /// tbl_filtermatrix rows are read and the reader is closed, then one command object is
        /// reused for the teacher, Dienstart and Absenzenart queries, each once per matrix. Here
        /// teachers are ordered by nachname and vorname only. filtermatrixliste_speichern relies on
        /// this method for the stored state.
        /// </summary>
        public static List<filtermatrix> getfiltermatrixliste()
        {
            List<filtermatrix> result = new List<filtermatrix>();

            string sqlStr_fm = "SELECT ID, Bezeichung, Beschreibung, terminfilteraktiv, absenzenartfilteraktiv, " +
                            "dienstartfilteraktiv, lehrerfilteraktiv, termin_von, termin_bis FROM tbl_filtermatrix";

            OleDbCommand cmd = new OleDbCommand(sqlStr_fm, einstellungen.con);
            cmd.Connection.Open();
            try
            {

            // The reader variable is reassigned for every link query below, and each reader must
            // be closed before cmd is executed again.
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                filtermatrix fm = new filtermatrix();
                fm.Id = (int)reader[0];
                fm.Bezeichnung = reader[1].ToString();
                fm.Beschreibung = reader[2].ToString();
                fm.Terminfilter_aktiv = (bool)reader[3];
                fm.Absenzenartfilter_aktiv = (bool)reader[4];
                fm.Dienstartfilter_aktiv = (bool)reader[5];
                fm.Lehrerfilter_aktiv = (bool)reader[6];

                // Same four-way NULL handling of termin_von and termin_bis as in
                // getfiltermatrixliste_alt.
                if (!reader[7].Equals(System.Convert.DBNull) && !reader[8].Equals(System.Convert.DBNull))
                {
                    fm.Terminfilter = new terminfilter((DateTime?)reader[7], (DateTime?)reader[8]);
                }
                else
                    if (reader[7].Equals(System.Convert.DBNull) && !reader[8].Equals(System.Convert.DBNull))
                    {
                        fm.Terminfilter = new terminfilter(null, (DateTime?)reader[8]);
                    }
                    else
                        if (!reader[7].Equals(System.Convert.DBNull) && reader[8].Equals(System.Convert.DBNull))
                        {
                            fm.Terminfilter = new terminfilter((DateTime?)reader[7], null);
                        }
                        else
                        {
                            fm.Terminfilter = new terminfilter(null, null);
                        }

                result.Add(fm);
            }
            // Closed before cmd receives a new CommandText and is executed again.
            reader.Close();

            //filtermatrix objekt befüllen mit Filterobjekten

            //Lehrerfilter
                    string sqlStr_lf = "SELECT tbl_filtermatrix_lehrer.id_filtermatrix, tbl_filtermatrix_lehrer.id_lehrer,\r\n" +
                                    "tbl_lehrer.ID, tbl_lehrer.nachname, tbl_lehrer.vorname, tbl_lehrer.kuerzel, \r\n" +
                                    "tbl_lehrer.dienstart_id, tbl_dienstart.dienstart, tbl_lehrer.weiblich FROM\r\n" +
                                    "((tbl_filtermatrix_lehrer INNER JOIN \r\n" +
                                    "tbl_lehrer ON tbl_filtermatrix_lehrer.id_lehrer = tbl_lehrer.ID) INNER JOIN\r\n" +
                                    "tbl_dienstart ON tbl_lehrer.dienstart_id = tbl_dienstart.ID) WHERE\r\n" +
                                    "(tbl_filtermatrix_lehrer.id_filtermatrix = ?)\r\n" +
                                    "ORDER BY tbl_lehrer.nachname, tbl_lehrer.vorname";

                    // From here on cmd carries the link queries: its text is replaced once per
                    // link table, while the loops below only swap the single parameter.
                    cmd.CommandText = sqlStr_lf;

                    // result is complete at this point, so every matrix costs one round trip per
                    // link table; with 4 matrices that makes 1 main query plus 12 link queries.
                    foreach (filtermatrix fm in result)
                    {
                        // Without Clear, the previous matrix's ID would stay as the first
                        // parameter and fill the single ? by position.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("fm_id", fm.Id);

                        // Each pass opens a new reader on the same cmd and closes it before the
                        // next pass.
                        reader = cmd.ExecuteReader();
                        List<lehrer> Liste_Lehrer = new List<lehrer>();
                        lehrer l;
                        while (reader.Read())
                        {
                            // Same column mapping as in getfiltermatrixliste_alt; index 2
                            // (tbl_lehrer.ID) is skipped in favour of id_lehrer.
                            l = new lehrer((int)reader[1], reader[3].ToString(), reader[4].ToString(), reader[5].ToString(),
                            new dienstart((int)reader[6], reader[7].ToString()), (bool)reader[8]);

                            Liste_Lehrer.Add(l);
                        }
                        reader.Close();
                        fm.Lehrerfilter = new lehrerfilter(Liste_Lehrer);
                        fm.Lehrerliste = Liste_Lehrer;
                    }

                    //dienstartfilter
                    string sqlStr_df = "SELECT tbl_filtermatrix_dienstart.id_filtermatrix, \r\n" +
                                    "tbl_filtermatrix_dienstart.id_dienstart, tbl_dienstart.dienstart\r\n" +
                                    "FROM (tbl_filtermatrix_dienstart INNER JOIN\r\n" +
                                    "tbl_dienstart ON tbl_filtermatrix_dienstart.id_dienstart = tbl_dienstart.ID)\r\n" +
                                    "WHERE        (tbl_filtermatrix_dienstart.id_filtermatrix = ?) ORDER BY tbl_dienstart.dienstart";
                    
                    // Second pass over result, this time filling Dienstartfilter and
                    // Dienstartliste.
                    cmd.CommandText = sqlStr_df;

                    foreach (filtermatrix fm in result)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("fm_id", fm.Id);

                        reader = cmd.ExecuteReader();
                        List<dienstart> Liste_Dienstart = new List<dienstart>();
                        dienstart dn;
                        while (reader.Read())
                        {
                            dn = new dienstart((int)reader[1],  reader[2].ToString());

                            Liste_Dienstart.Add(dn);
                        }
                        reader.Close();
                        fm.Dienstartfilter = new dienstartfilter(Liste_Dienstart);
                        fm.Dienstartliste = Liste_Dienstart;
                    }

                    //absenzenartfilter
                    string sqlStr_af = "SELECT tbl_filtermatrix_absenzenart.id_filtermatrix, \r\n" +
                                    "tbl_filtermatrix_absenzenart.id_absenzenart, tbl_absenzenart.art\r\n" +
                                    "FROM (tbl_filtermatrix_absenzenart INNER JOIN \r\n" +
                                    "tbl_absenzenart ON tbl_filtermatrix_absenzenart.id_absenzenart = tbl_absenzenart.ID)\r\n" +
                                    "WHERE (tbl_filtermatrix_absenzenart.id_filtermatrix = ?)\r\n" +
                                    "ORDER BY tbl_absenzenart.art";

                    // Third pass over result, filling Absenzenartfilter and Absenzenartliste.
                    cmd.CommandText = sqlStr_af;

                    foreach (filtermatrix fm in result)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("fm_id", fm.Id);

                        reader = cmd.ExecuteReader();
                        List<absenzenart> Liste_Absenzenart = new List<absenzenart>();
                        while (reader.Read())
                        {
                            absenzenart aa = new absenzenart((int)reader[1],  reader[2].ToString());
                        
                            Liste_Absenzenart.Add(aa);
                        }
                        reader.Close();
                        fm.Absenzenartfilter = new absenzenartfilter(Liste_Absenzenart);
                        fm.Absenzenartliste = Liste_Absenzenart;
                    }


            }
            finally
            {
                // Closes the connection even if a query or cast throws.
                cmd.Connection.Close();
            }

            return result;
        }



        /// <summary>
        /// Makes the database match _filtermatrixliste. Stored matrices missing from the list are
        /// deleted with their link rows, and new ones are inserted with their links and get their
        /// new ID written back into the object. All others are updated, with their link rows
        /// synchronised. Which entries count as present is decided by List.Contains, i.e. by
        /// filtermatrix equality. Statements run one by one without a transaction, so those already
        /// executed stay applied if a later one throws.
        /// </summary>
        public static void filtermatrixliste_speichern(List<filtermatrix> _filtermatrixliste)
        {
            // Loaded before conn.Open because getfiltermatrixliste opens and closes
            // einstellungen.con on its own.
            List<filtermatrix> db_fml = getfiltermatrixliste();
            OleDbConnection conn = einstellungen.con;
            conn.Open();
            try
            {

            foreach (filtermatrix fm1 in db_fml)
            {
                // List.Contains uses filtermatrix's Equals, so a stored matrix is deleted when no
                // entry of the given list is equal to it.
                if (!_filtermatrixliste.Contains(fm1))  //filtermatrix wurde in der aktuellen Liste gelöscht
                {
                    string sqlStr = "DELETE FROM tbl_filtermatrix WHERE (tbl_filtermatrix.ID = ?)";
                    OleDbCommand cmd_d = new OleDbCommand(sqlStr, conn);
                    // This one parameter stays on cmd_d for the three following DELETEs, whose
                    // single ? binds to the same fm1.Id by position.
                    cmd_d.Parameters.AddWithValue("fm_id", fm1.Id);
                    cmd_d.ExecuteNonQuery();
                    sqlStr = "DELETE FROM tbl_filtermatrix_absenzenart WHERE (tbl_filtermatrix_absenzenart.id_filtermatrix = ?)";
                    cmd_d.CommandText = sqlStr;
                    cmd_d.ExecuteNonQuery();
                    sqlStr = "DELETE FROM tbl_filtermatrix_dienstart WHERE (tbl_filtermatrix_dienstart.id_filtermatrix = ?)";
                    cmd_d.CommandText = sqlStr;
                    cmd_d.ExecuteNonQuery();
                    sqlStr = "DELETE FROM tbl_filtermatrix_lehrer WHERE (tbl_filtermatrix_lehrer.id_filtermatrix = ?)";
                    cmd_d.CommandText = sqlStr;
                    cmd_d.ExecuteNonQuery();
                }
            }
            // Second pass over the given list: each entry is either inserted as new or updated in
            // place.
            foreach (filtermatrix fm2 in _filtermatrixliste)
            {
                // Entries not equal to any stored matrix are inserted; the else branch updates the
                // rest.
                if (!db_fml.Contains(fm2))  //filtermatrix ist in der aktuellen Liste neu hinzugekommen
                {
                    string sqlStr = "INSERT INTO tbl_filtermatrix\r\n" +
                                    "(Bezeichung, Beschreibung, terminfilteraktiv, absenzenartfilteraktiv, \r\n" +
                                    "dienstartfilteraktiv, lehrerfilteraktiv, termin_von, termin_bis)\r\n" +
                                    "VALUES\r\n" +
                                    "(?, ?, ?, ?, ?, ?, ?, ?)";
                    OleDbCommand cmd_n = new OleDbCommand(sqlStr, conn);
                    // Parameters are added in the order of the eight ? placeholders; OleDb ignores
                    // the names given.
                    cmd_n.Parameters.AddWithValue("Bezeichnung", fm2.Bezeichnung);
                    cmd_n.Parameters.AddWithValue("Beschreibung", fm2.Beschreibung);
                    cmd_n.Parameters.AddWithValue("terminfilteraktiv", fm2.Terminfilter_aktiv);
                    cmd_n.Parameters.AddWithValue("absenzenartdilteraktiv", fm2.Absenzenartfilter_aktiv);
                    cmd_n.Parameters.AddWithValue("dienstartfilteraktiv", fm2.Dienstartfilter_aktiv);
                    cmd_n.Parameters.AddWithValue("lehrerfilteraktiv", fm2.Lehrerfilter_aktiv);
                    // A null Von boxes to a null object, so ?? sends DBNull.Value and the column
                    // is stored as NULL; Terminfilter itself must not be null, or reading Von
                    // throws.
                    cmd_n.Parameters.AddWithValue("termin_von", ((object)fm2.Terminfilter.Von) ?? DBNull.Value);
                    cmd_n.Parameters.AddWithValue("termin_bis", ((object)fm2.Terminfilter.Bis) ?? DBNull.Value);
                    cmd_n.ExecuteNonQuery();

                    // Issued on the same connection right after the INSERT, so @@identity returns
                    // the autonumber just assigned to the new tbl_filtermatrix row.
                    cmd_n.CommandText = "select @@identity";
                    int new_id = (int)cmd_n.ExecuteScalar();
                    // Written back so the link inserts below reference the new row and the
                    // caller's object now carries its database ID.
                    fm2.Id = new_id;

                    foreach (lehrer le in fm2.Lehrerliste)
                    {
                        // Parameters are cleared and re-added in the column order of this
                        // statement, because OleDb binds them by position.
                        cmd_n.CommandText = "INSERT INTO tbl_filtermatrix_lehrer (id_lehrer, id_filtermatrix) VALUES (?,?)";
                        cmd_n.Parameters.Clear();
                        cmd_n.Parameters.AddWithValue("id_lehrer", le.Id);
                        cmd_n.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                        cmd_n.ExecuteNonQuery();
                    }

                    foreach (absenzenart aa in fm2.Absenzenartliste)
                    {
                        // This table's column list starts with id_filtermatrix, so that ID is
                        // added first here, unlike the teacher and Dienstart inserts.
                        cmd_n.CommandText = "INSERT INTO tbl_filtermatrix_absenzenart (id_filtermatrix, id_absenzenart) VALUES (?,?)";
                        cmd_n.Parameters.Clear();
                        cmd_n.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                        cmd_n.Parameters.AddWithValue("id_absenzenart", aa.Id);
                        cmd_n.ExecuteNonQuery();
                    }

                    foreach (dienstart dn in fm2.Dienstartliste)
                    {
                        cmd_n.CommandText = "INSERT INTO tbl_filtermatrix_dienstart (id_dienstart, id_filtermatrix) VALUES (?,?)";
                        cmd_n.Parameters.Clear();
                        cmd_n.Parameters.AddWithValue("id_dienstart", dn.Id);
                        cmd_n.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                        cmd_n.ExecuteNonQuery();
                    }                   
                }
                else  //filtermatrix kommt bereits vor - geänderte Werte werden in der DB ersetzt
                {                    
                    // Stored matrix: its main row is overwritten with the current values, then
                    // each link table is diffed against the matching list by referenced ID.
                    string sqlStr_u = "UPDATE tbl_filtermatrix\r\n" +
                                    "SET Bezeichung = ?, Beschreibung = ?, terminfilteraktiv = ?, absenzenartfilteraktiv = ?, \r\n" +
                                    "dienstartfilteraktiv = ?, lehrerfilteraktiv = ?, termin_von = ?, termin_bis = ?\r\n" +
                                    "WHERE (tbl_filtermatrix.ID = ?)";
                    OleDbCommand cmd_u = new OleDbCommand(sqlStr_u, conn);
                    cmd_u.Parameters.AddWithValue("Bezeichnung", fm2.Bezeichnung);
                    cmd_u.Parameters.AddWithValue("Beschreibung", fm2.Beschreibung);
                    cmd_u.Parameters.AddWithValue("terminfilteraktiv", fm2.Terminfilter_aktiv);
                    cmd_u.Parameters.AddWithValue("absenzenartdilteraktiv", fm2.Absenzenartfilter_aktiv);
                    cmd_u.Parameters.AddWithValue("dienstartfilteraktiv", fm2.Dienstartfilter_aktiv);
                    cmd_u.Parameters.AddWithValue("lehrerfilteraktiv", fm2.Lehrerfilter_aktiv);
                    cmd_u.Parameters.AddWithValue("termin_von", ((object)fm2.Terminfilter.Von) ?? DBNull.Value);
                    cmd_u.Parameters.AddWithValue("termin_bis", ((object)fm2.Terminfilter.Bis) ?? DBNull.Value);

                    // Added last because it fills the ninth ?, the one in the WHERE clause.
                    cmd_u.Parameters.AddWithValue("ID", fm2.Id);
                    cmd_u.ExecuteNonQuery();

                    //*****Lehrer


                    //Liste aller Lehrer-ids in der filtermatrix Tabelle Lehrer mit der aktuellen filtermatrix.ID
                    List<idid> lid_tmp_fm = new List<idid>();

                    // Reads the existing link rows as (row ID, id_lehrer) pairs; the row ID is
                    // what the DELETE below targets.
                    cmd_u.CommandText = "SELECT ID, id_lehrer FROM tbl_filtermatrix_lehrer WHERE (id_filtermatrix = ?) ";
                    cmd_u.Parameters.Clear();
                    cmd_u.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                    OleDbDataReader reader_u = cmd_u.ExecuteReader();

                    while (reader_u.Read())
                    {
                        lid_tmp_fm.Add(new idid(reader_u.GetInt32(0), reader_u.GetInt32(1)));
                    }
                    // Disposed before cmd_u is given the DELETE and INSERT statements that follow.
                    reader_u.Dispose();

                    //Überprüfung: gibt es lehrer in der aktuell geöffneten Filtermatrix, die nicht mehr in der Liste aller verwendeten Lehrer in der Filtermatrix ist (lehrerfilter)
                    foreach (idid lid in lid_tmp_fm)
                    {
                        // Worked example: with stored pairs (10,3) and (11,5) and Lehrerliste IDs
                        // 5 and 7, row 10 is deleted here, teacher 7 is inserted below and teacher
                        // 5 is left untouched.
                        bool loesch = true;
                        foreach (lehrer le1 in fm2.Lehrerliste)
                        {
                            if (le1.Id == lid.Id2)
                            {
                                loesch = false;
                            }
                        }
                        if (loesch)
                        {
                            cmd_u.CommandText = "DELETE FROM tbl_filtermatrix_lehrer WHERE (tbl_filtermatrix_lehrer.ID = ?)";
                            cmd_u.Parameters.Clear();
                            // Deletes by the link row's own ID (Id1), so exactly that one row
                            // goes.
                            cmd_u.Parameters.AddWithValue("id_filtermatrix_lehrer", lid.Id1);
                            cmd_u.ExecuteNonQuery();

                        }
                    }

                    // Inserts each teacher whose ID is absent from the stored pairs; lid_tmp_fm is
                    // not refreshed by these inserts and still reflects the table as read above.
                    foreach (lehrer le2 in fm2.Lehrerliste)
                    {
                        bool einfuege = true;
                        // With no stored rows, the else branch inserts every teacher; both
                        // branches issue the same INSERT, and the Count check only separates the
                        // empty case.
                        if (lid_tmp_fm.Count > 0)
                        {
                            foreach (idid id in lid_tmp_fm)
                            {
                                if (id.Id2 == le2.Id)
                                {
                                    einfuege = false;
                                }
                            }
                            if (einfuege)
                            {
                                cmd_u.CommandText = "INSERT INTO tbl_filtermatrix_lehrer (id_lehrer, id_filtermatrix) VALUES (?,?)";
                                cmd_u.Parameters.Clear();
                                cmd_u.Parameters.AddWithValue("id_lehrer", le2.Id);
                                cmd_u.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                                cmd_u.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            cmd_u.CommandText = "INSERT INTO tbl_filtermatrix_lehrer (id_lehrer, id_filtermatrix) VALUES (?,?)";
                            cmd_u.Parameters.Clear();
                            cmd_u.Parameters.AddWithValue("id_lehrer", le2.Id);
                            cmd_u.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                            cmd_u.ExecuteNonQuery();
                        }
                    }

                    //*****Absenzenarten
                    //Liste aller Absenzenart-ids in der filtermatrix Tabelle Absenzenart mit der aktuellen filtermatrix.ID
                    List<idid> abid_tmp_fm = new List<idid>();

                    // Same read, delete and insert diff for Absenzenarten, matching on
                    // id_absenzenart.
                    cmd_u.CommandText = "SELECT ID, id_absenzenart FROM tbl_filtermatrix_absenzenart WHERE (id_filtermatrix = ?)";
                    cmd_u.Parameters.Clear();
                    cmd_u.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                    reader_u = cmd_u.ExecuteReader();

                    while (reader_u.Read())
                    {
                        abid_tmp_fm.Add(new idid(reader_u.GetInt32(0), reader_u.GetInt32(1)));
                    }
                    reader_u.Dispose();

                    //Überprüfung: gibt es absenzenarten in der aktuell geöffneten Filtermatrix, die nicht mehr in der Liste aller verwendeten absenzenarten in der Filtermatrix ist (absenzenartfilter)
                    foreach (idid aid in abid_tmp_fm)
                    {
                        bool loesch_aa = true;
                        foreach (absenzenart aa1 in fm2.Absenzenartliste)
                        {
                            if (aa1.Id == aid.Id2)
                            {
                                loesch_aa = false;
                            }
                        }
                        if (loesch_aa)
                        {
                            cmd_u.CommandText = "DELETE FROM tbl_filtermatrix_absenzenart WHERE (tbl_filtermatrix_absenzenart.ID = ?)";
                            cmd_u.Parameters.Clear();
                            // Id1 is the link row's own ID, so only this row is removed.
                            cmd_u.Parameters.AddWithValue("id_filtermatrix_absenzenart", aid.Id1);
                            cmd_u.ExecuteNonQuery();

                        }
                    }

                    foreach (absenzenart aa2 in fm2.Absenzenartliste)
                    {
                        bool einfuege_aa = true;
                        if (abid_tmp_fm.Count > 0)
                        {
                            foreach (idid ida in abid_tmp_fm)
                            {
                                if (ida.Id2 == aa2.Id)
                                {
                                    einfuege_aa = false;
                                }
                            }
                            if (einfuege_aa)
                            {
                                // The column list here starts with id_absenzenart, so the
                                // parameters are added in that order.
                                cmd_u.CommandText = "INSERT INTO tbl_filtermatrix_absenzenart (id_absenzenart,id_filtermatrix ) VALUES (?,?)";
                                cmd_u.Parameters.Clear();
                                cmd_u.Parameters.AddWithValue("id_absenzenart", aa2.Id);
                                cmd_u.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                                cmd_u.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            cmd_u.CommandText = "INSERT INTO tbl_filtermatrix_absenzenart (id_absenzenart,id_filtermatrix ) VALUES (?,?)";
                            cmd_u.Parameters.Clear();
                            cmd_u.Parameters.AddWithValue("id_absenzenart", aa2.Id);
                            cmd_u.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                            cmd_u.ExecuteNonQuery();
                        }
                    }

                    //*****Dienstarten
                    //Liste aller Dienstart-ids in der filtermatrix Tabelle Dienstart mit der aktuellen filtermatrix.ID
                    List<idid> dnid_tmp_fm = new List<idid>();

                    // Same diff for Dienstarten, matching on id_dienstart.
                    cmd_u.CommandText = "SELECT ID, id_dienstart FROM tbl_filtermatrix_dienstart WHERE (id_filtermatrix = ?)";
                    cmd_u.Parameters.Clear();
                    cmd_u.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                    reader_u = cmd_u.ExecuteReader();

                    while (reader_u.Read())
                    {
                        dnid_tmp_fm.Add(new idid(reader_u.GetInt32(0), reader_u.GetInt32(1)));
                    }
                    reader_u.Dispose();

                    //Überprüfung: gibt es dienstarten in der aktuell geöffneten Filtermatrix, die nicht mehr in der Liste aller verwendeten Dienstarten in der Filtermatrix ist (dienstartfilter)
                    foreach (idid did in dnid_tmp_fm)
                    {
                        bool loesch_dn = true;
                        foreach (dienstart dn1 in fm2.Dienstartliste)
                        {
                            if (dn1.Id == did.Id2)
                            {
                                loesch_dn = false;
                            }
                        }
                        if (loesch_dn)
                        {
                            cmd_u.CommandText = "DELETE FROM tbl_filtermatrix_dienstart WHERE (tbl_filtermatrix_dienstart.ID = ?)";
                            cmd_u.Parameters.Clear();
                            // Id1 is the link row's own ID, so only this row is removed.
                            cmd_u.Parameters.AddWithValue("id_tbl_filtermatrix_dienstart", did.Id1);
                            cmd_u.ExecuteNonQuery();
                        }
                    }

                    foreach (dienstart dn2 in fm2.Dienstartliste)
                    {
                        bool einfuege_dn = true;
                        if (dnid_tmp_fm.Count > 0)
                        {
                            foreach (idid idd in dnid_tmp_fm)
                            {
                                if (idd.Id2 == dn2.Id)
                                {
                                    einfuege_dn = false;
                                }
                            }
                            if (einfuege_dn)
                            {
                                // id_dienstart comes first in this column list, matching the order
                                // the parameters are added.
                                cmd_u.CommandText = "INSERT INTO tbl_filtermatrix_dienstart (id_dienstart, id_filtermatrix) VALUES (?,?)";
                                cmd_u.Parameters.Clear();
                                cmd_u.Parameters.AddWithValue("id_dienstart", dn2.Id);
                                cmd_u.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                                cmd_u.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            cmd_u.CommandText = "INSERT INTO tbl_filtermatrix_dienstart (id_dienstart, id_filtermatrix) VALUES (?,?)";
                            cmd_u.Parameters.Clear();
                            cmd_u.Parameters.AddWithValue("id_dienstart", dn2.Id);
                            cmd_u.Parameters.AddWithValue("id_filtermatrix", fm2.Id);
                            cmd_u.ExecuteNonQuery();
                        }
                    }  
                }
            }
            }
            finally
            {
                // Closes the connection even when a statement throws part-way through the save.
                conn.Close();
            }
        }

        
    }
}
