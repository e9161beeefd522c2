/*
 * Reads teacher absences from tbl_absenzen joined with tbl_lehrer into absenz objects, each with
 * its list of days from tbl_tage, and writes, changes and deletes those rows again. Every database
 * method opens the shared connection einstellungen.con itself and closes it at the end, so the
 * methods must be called one after another and never while that connection is already open. An
 * absence's days live in tbl_tage keyed by id_absenz, so create, update and delete each touch both
 * tables, with the absence row handled first. All queries use OleDb positional ? placeholders, so
 * parameters bind by the order they are added, not by their names. The last method works only on
 * an in-memory list and makes no database call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lehrerabsenzen.labs_klassen;
using System.Data.OleDb;

namespace lehrerabsenzen.labs_dbl
{
    public static class absenzendaten
    {
        #region absenzen lesen
        /// <summary>
        /// Einlesen der Absenzen aus der Datenbank. Das Prozedere ist etwas komplizierter, damit die Termine auch gleich "sinnvoll" eingelesen werden
        /// </summary>
        /// <returns>Absenzenliste</returns>
        /// <remarks>siehe auch absenzenliste</remarks>
        public static List<absenz> absenzenliste_alt()
        {
            List<absenz> liste = new List<absenz>();
            // Column positions matter because the reader below reads by index: 0 ID, 1 teacher id,
            // 2 kind id, 3 date, 4 to 15 s1 to s12, 16 remark, 17 to 21 the teacher fields; adding
            // or reordering a column shifts every index.
            string abfrage = @"SELECT tbl_absenzen.ID, tbl_absenzen.id_lehrer, tbl_absenzen.id_absenzenart, tbl_absenzen.datum, 
                           tbl_absenzen.s1, tbl_absenzen.s2, tbl_absenzen.s3, tbl_absenzen.s4, tbl_absenzen.s5, tbl_absenzen.s6, 
                           tbl_absenzen.s7, tbl_absenzen.s8, tbl_absenzen.s9, tbl_absenzen.s10, tbl_absenzen.s11, tbl_absenzen.s12, 
                            tbl_absenzen.bemerkung, tbl_lehrer.nachname, tbl_lehrer.vorname, tbl_lehrer.kuerzel, 
                            tbl_lehrer.dienstart_id, tbl_lehrer.weiblich
                            FROM (tbl_absenzen INNER JOIN tbl_lehrer ON tbl_absenzen.id_lehrer = tbl_lehrer.ID)
                            ORDER BY tbl_absenzen.datum, tbl_lehrer.nachname, tbl_lehrer.vorname, tbl_lehrer.weiblich";
           
            // The connection is opened here and closed in the finally block, even when a cast or
            // query throws.
            OleDbCommand selectabsenzen = new OleDbCommand(abfrage, einstellungen.con);
            selectabsenzen.Connection.Open();
            try
            {
                // The direct casts require non-null columns of the matching type; a DBNull value
                // makes the cast throw InvalidCastException.
                OleDbDataReader reader = selectabsenzen.ExecuteReader();
                while (reader.Read())
                {
                    // A new lehrer is built for every row, so two absences of the same teacher
                    // hold separate objects; service type and absence kind are resolved from their
                    // ids by getdienstart and getabsenzenart.
                    lehrer _lehrer = new lehrer((int)reader[1], reader[17].ToString(), reader[18].ToString(), reader[19].ToString(), dienstartdaten.getdienstart((int)reader[20]), (bool)reader[21]);
                    absenz _absenz = new absenz((int)reader[0], absenzenartdaten.getabsenzenart((int)reader[2]), _lehrer, (DateTime)reader[3], reader[16].ToString(), (int)reader[4], (int)reader[5], (int)reader[6], (int)reader[7], (int)reader[8], (int)reader[9], (int)reader[10], (int)reader[11], (int)reader[12], (int)reader[13], (int)reader[14], (int)reader[15]);
                    string abfrage_termine = @"SELECT ID, datum FROM tbl_tage WHERE (id_absenz = ?) ORDER BY datum";
                    // The day query runs on the same connection once per absence, while the outer
                    // reader is still open.
                    OleDbCommand select_termine = new OleDbCommand(abfrage_termine, selectabsenzen.Connection);
                    select_termine.Parameters.Add(new OleDbParameter("id_absenz", _absenz.Id));
                    // Each absence gets a new list, and the query's ORDER BY datum puts its days
                    // in ascending date order.
                    _absenz.Terminliste = new List<termine>();
                    OleDbDataReader read_termine = select_termine.ExecuteReader();
                    while (read_termine.Read())
                    {
                        termine _termin = new termine();
                        _termin.Termin_id = (int)read_termine[0];
                        _termin.Datum = (DateTime)read_termine[1];
                        _termin.Absenz_id = _absenz.Id;
                        _absenz.Terminliste.Add(_termin);
                    }
                    read_termine.Close();
                     // Mehrtaegig is set only after the days are loaded; for example
                     // anzahl_fehltage 1 gives false and 3 gives true.
                     if (_absenz.anzahl_fehltage > 1)
                     {
                         _absenz.Mehrtaegig = true;
                     }
                     else
                     {
                         _absenz.Mehrtaegig = false;
                     }
                    liste.Add(_absenz);
                }
            }
            finally
            {
                selectabsenzen.Connection.Close();
            }
            return liste;
        }
        /// <summary>
        /// Einlesen der Absenzen aus der Datenbank.
        /// </summary>
        /// <returns>Absenzenliste</returns>
        /// <remarks>Das Einlesen erfolgt für jede Absenz extra. OleDb für C# erlaubt meines Wissens keine Mehrfachabfrage von zwei Tabellen aus der Datenbank</remarks>
        public static List<absenz> absenzenliste() {
            List<absenz> liste = new List<absenz>();
            // Same columns and indexes as absenzenliste_alt; only the sort no longer includes
            // weiblich.
            string abfrage = @"SELECT tbl_absenzen.ID, tbl_absenzen.id_lehrer, tbl_absenzen.id_absenzenart, tbl_absenzen.datum, 
                           tbl_absenzen.s1, tbl_absenzen.s2, tbl_absenzen.s3, tbl_absenzen.s4, tbl_absenzen.s5, tbl_absenzen.s6, 
                           tbl_absenzen.s7, tbl_absenzen.s8, tbl_absenzen.s9, tbl_absenzen.s10, tbl_absenzen.s11, tbl_absenzen.s12, 
                            tbl_absenzen.bemerkung, tbl_lehrer.nachname, tbl_lehrer.vorname, tbl_lehrer.kuerzel, 
                            tbl_lehrer.dienstart_id, tbl_lehrer.weiblich
                            FROM (tbl_absenzen INNER JOIN tbl_lehrer ON tbl_absenzen.id_lehrer = tbl_lehrer.ID)
                            ORDER BY tbl_absenzen.datum, tbl_lehrer.nachname, tbl_lehrer.vorname";
            OleDbCommand selectabsenzen = new OleDbCommand(abfrage, einstellungen.con);
            selectabsenzen.Connection.Open();
            try
            {
                // First pass: all absences are read before any day is queried, so only one reader
                // is open on the connection at a time.
                OleDbDataReader reader = selectabsenzen.ExecuteReader();
                while (reader.Read()) {
                
                    lehrer _lehrer = new lehrer((int)reader[1], reader[17].ToString(), reader[18].ToString(), reader[19].ToString(), dienstartdaten.getdienstart((int)reader[20]), (bool)reader[21]);
               
                    absenz _absenz = new absenz((int)reader[0], absenzenartdaten.getabsenzenart((int)reader[2]), _lehrer, (DateTime)reader[3], reader[16].ToString(), (int)reader[4], (int)reader[5], (int)reader[6], (int)reader[7], (int)reader[8], (int)reader[9], (int)reader[10], (int)reader[11], (int)reader[12], (int)reader[13],(int)reader[14], (int)reader[15]);

                    liste.Add(_absenz);
                }
                // The reader must be closed here, before the same command executes again.
                reader.Close();
                string abfrage_termine = @"SELECT ID, datum FROM tbl_tage WHERE (id_absenz = ?) ORDER BY datum";
                // The command object is reused for the day query; its text changes once and only
                // its single parameter changes per absence.
                selectabsenzen.CommandText = abfrage_termine;
                foreach (absenz _absenz in liste) {
                    // Clearing keeps exactly one value for the one ? placeholder; without it the
                    // parameter collection would grow by one with each absence.
                    selectabsenzen.Parameters.Clear();
                    selectabsenzen.Parameters.Add(new OleDbParameter("id_absenz", _absenz.Id));
                    _absenz.Terminliste = new List<termine>();
                    // An absence with no rows in tbl_tage keeps an empty, non-null Terminliste.
                    reader = selectabsenzen.ExecuteReader();
                    while (reader.Read())
                    {
                        termine _termin = new termine();
                        _termin.Termin_id = (int)reader[0];
                        _termin.Datum = (DateTime)reader[1];
                        _termin.Absenz_id = _absenz.Id;
                        _absenz.Terminliste.Add(_termin);
                    }
                    reader.Close();
                    //checken ob Mehrtägig
                    if (_absenz.anzahl_fehltage > 1)
                    {
                        _absenz.Mehrtaegig = true;
                    }
                    else {
                        _absenz.Mehrtaegig = false;
                    }
                }
            }
            finally
            {
                selectabsenzen.Connection.Close();
            }
            return liste;
        }
        #endregion

        #region absenzen schreiben
        /// <summary>
        /// Neue Absenz in die Datenbank schreiben. Die Terminliste wird in die Tabelle tbl_tage geschrieben.
        /// </summary>
        /// <param name="_absenz">neue Absenz</param>
        public static void createabsenz(absenz _absenz)
        {
            // ID is left out so the database assigns it; the sixteen ? placeholders take the
            // parameters below in the order they are added.
            string abfrage = @"INSERT INTO tbl_absenzen 
                        (id_lehrer, id_absenzenart, datum, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, bemerkung) 
                        VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            OleDbCommand command = new OleDbCommand(abfrage, einstellungen.con);
            // The order must match the column list: teacher, kind, date, s1 to s12, remark.
            command.Parameters.Add(new OleDbParameter("id_lehrer", _absenz.Lehrer.Id));
            command.Parameters.Add(new OleDbParameter("id_absenzenart", _absenz.Art.Id));
            command.Parameters.Add(new OleDbParameter("datum", _absenz.Datum));
            command.Parameters.Add(new OleDbParameter("s1", _absenz.S1));
            command.Parameters.Add(new OleDbParameter("s2", _absenz.S2));
            command.Parameters.Add(new OleDbParameter("s3", _absenz.S3));
            command.Parameters.Add(new OleDbParameter("s4", _absenz.S4));
            command.Parameters.Add(new OleDbParameter("s5", _absenz.S5));
            command.Parameters.Add(new OleDbParameter("s6", _absenz.S6));
            command.Parameters.Add(new OleDbParameter("s7", _absenz.S7));
            command.Parameters.Add(new OleDbParameter("s8", _absenz.S8));
            command.Parameters.Add(new OleDbParameter("s9", _absenz.S9));
            command.Parameters.Add(new OleDbParameter("s10", _absenz.S10));
            command.Parameters.Add(new OleDbParameter("s11", _absenz.S11));
            command.Parameters.Add(new OleDbParameter("s12", _absenz.S12));
            command.Parameters.Add(new OleDbParameter("bemerkung", _absenz.Bemerkung));
            // The shared connection must be closed on entry, because Open on an already open
            // OleDbConnection throws.
            command.Connection.Open();
            // inserted is true only if exactly one row was written; it gates the day inserts but
            // not the identity lookup.
            bool inserted = (1 == command.ExecuteNonQuery());
            // @@Identity returns the last autonumber generated on this connection, so it has to
            // run on the same open connection right after the insert.
            string abfrageID = "Select @@Identity";
            command.CommandText = abfrageID;
            int id = (int)command.ExecuteScalar();
            // The new id is written back into the caller's object and into every day entry, so the
            // object then matches its row and can be passed to updateabsenz or deleteabsenz.
            _absenz.Id = id;
            foreach (termine tm in _absenz.Terminliste) {
                tm.Absenz_id = id;
            }
            if (inserted) {
                string abfrage_termine = @"INSERT INTO tbl_tage (id_absenz, datum) VALUES (?, ?)";
                OleDbCommand commandtage = new OleDbCommand(abfrage_termine, command.Connection);
                foreach(termine tm in _absenz.Terminliste){
                     // Cleared for each day so that every insert carries exactly its two values.
                     commandtage.Parameters.Clear();
                     commandtage.Parameters.Add(new OleDbParameter("id_absenz", tm.Absenz_id));
                     // .Date cuts off the time, so a value at 14:30 is stored as midnight of the
                     // same day.
                     commandtage.Parameters.Add(new OleDbParameter("datum", tm.Datum.Date));
                     commandtage.ExecuteNonQuery();
                }
            }
            command.Connection.Close();
        }

        /// <summary>
        /// Absenz in der Datenbank ändern. Aus der Absenz kann die zugehörige Zeile identifiziert werden, weil die ID der Absenz in dieser enthalten ist.
        /// Das Aktualisieren der Absentage ist etwas schwieriger, weil der Selektiv verglichen werden muss. Vergl.
        /// </summary>
        /// <param name="_absenz">zu änderunde Absenz</param>
        /// <remarks>
        /// http://social.msdn.microsoft.com/Forums/de-DE/csharpgermanygeneralde/thread/1237afa8-a58b-48fc-964d-38fcba9ad3d1 
        /// </remarks>
        public static void updateabsenz(absenz _absenz)
        {
            // ID is the last placeholder, so the ID parameter has to be added last, after
            // bemerkung.
            string abfrage = @"UPDATE tbl_absenzen
                         SET id_lehrer = ?, id_absenzenart = ?, datum = ?, s1 = ?, s2 = ?, s3 = ?, s4 = ?, s5 = ?, s6 = ?, s7 = ?, s8 = ?, s9 = ?, s10 = ?, s11 = ?, s12 = ?, bemerkung = ?
                         WHERE (ID = ?)";

            OleDbCommand command = new OleDbCommand(abfrage, einstellungen.con);
            command.Parameters.Add(new OleDbParameter("id_lehrer", _absenz.Lehrer.Id));
            command.Parameters.Add(new OleDbParameter("id_absenzenart", _absenz.Art.Id));
            command.Parameters.Add(new OleDbParameter("datum", _absenz.Datum));
            command.Parameters.Add(new OleDbParameter("s1", _absenz.S1));
            command.Parameters.Add(new OleDbParameter("s2", _absenz.S2));
            command.Parameters.Add(new OleDbParameter("s3", _absenz.S3));
            command.Parameters.Add(new OleDbParameter("s4", _absenz.S4));
            command.Parameters.Add(new OleDbParameter("s5", _absenz.S5));
            command.Parameters.Add(new OleDbParameter("s6", _absenz.S6));
            command.Parameters.Add(new OleDbParameter("s7", _absenz.S7));
            command.Parameters.Add(new OleDbParameter("s8", _absenz.S8));
            command.Parameters.Add(new OleDbParameter("s9", _absenz.S9));
            command.Parameters.Add(new OleDbParameter("s10", _absenz.S10));
            command.Parameters.Add(new OleDbParameter("s11", _absenz.S11));
            command.Parameters.Add(new OleDbParameter("s12", _absenz.S12));
            command.Parameters.Add(new OleDbParameter("bemerkung", _absenz.Bemerkung));
            command.Parameters.Add(new OleDbParameter("ID", _absenz.Id));
            command.Connection.Open();
            // The days are synchronised only when exactly one row matched; with an unknown ID
            // nothing is changed and no error is raised.
            bool geschrieben = (1 == command.ExecuteNonQuery());
            if (geschrieben)
            {
                // The stored days are loaded to compare with the object's Terminliste; the
                // difference decides which rows are deleted and which are inserted.
                string termine_select = @"SELECT ID, datum FROM tbl_tage WHERE (id_absenz = ?) ORDER BY datum";
                OleDbCommand command_termine_select = new OleDbCommand(termine_select, command.Connection);
                command_termine_select.Parameters.Add(new OleDbParameter("id_absenz", _absenz.Id));
                List<termine> terminelistecheck = new List<termine>();
                OleDbDataReader reader = command_termine_select.ExecuteReader();
                while (reader.Read())
                {
                    termine terminwork = new termine();
                    terminwork.Absenz_id = _absenz.Id;
                    terminwork.Datum = (DateTime)reader[1];
                    terminwork.Termin_id = (int)reader[0];
                    terminelistecheck.Add(terminwork);
                }
                // The reader is disposed before command_termine_select is reused for the DELETE
                // and INSERT statements.
                reader.Dispose();
                string termine_delete = @"DELETE FROM tbl_tage WHERE (tbl_tage.ID = ?)";
                string termine_insert = @"INSERT INTO tbl_tage (id_absenz, datum) VALUES (?, ?)";
                // Stored days missing from the new list are deleted by their own row ID; Contains
                // uses the equality defined by termine, so what counts as the same day depends on
                // that type.
                foreach (termine terminquellliste in terminelistecheck)
                {
                    bool enthalten = _absenz.Terminliste.Contains(terminquellliste);
                    if (!enthalten)
                    {
                       
                        command_termine_select.CommandText = termine_delete;
                        command_termine_select.Parameters.Clear();
                        command_termine_select.Parameters.Add(new OleDbParameter("ID", terminquellliste.Termin_id));
                        command_termine_select.ExecuteNonQuery();
                        
                    }
                }
                       
                // Days in the new list that are not stored yet are inserted; for example stored
                // {A, B} and new {B, C} deletes A, inserts C and leaves B untouched.
                foreach (termine terminprobeliste in _absenz.Terminliste)
                {
                    bool enthalten = terminelistecheck.Contains(terminprobeliste);
                    if (!enthalten)
                    {
                        command_termine_select.CommandText = termine_insert;
                        command_termine_select.Parameters.Clear();
                        // Each entry's own Absenz_id is used rather than _absenz.Id, so new
                        // entries must already carry the absence id.
                        command_termine_select.Parameters.Add(new OleDbParameter("id_absenz", terminprobeliste.Absenz_id));
                        // Stored at midnight through .Date, as in createabsenz.
                        command_termine_select.Parameters.AddWithValue("datum", terminprobeliste.Datum.Date);
                        command_termine_select.ExecuteNonQuery();
                    }
                }   
            }
            command.Connection.Close();
        }

        /// <summary>
        /// Löschvorgang einer Absenz in der Datenbank. Ist die übergeben Absenz null, wird nichts weiter unternommen, d.h. nichts gelöscht.
        /// Die Absenz wird in der Tabelle tbl_absenzen und die zugehörigen Termine in der Tabelle tbl_tage gelöscht.
        /// </summary>
        /// <param name="_absenz">zu löschende Absenz</param>
        public static void deleteabsenz(absenz _absenz)
        {
            // A null argument returns without opening the connection.
            if(_absenz!=null){
                string loeschenabsenz = @"delete from tbl_absenzen where ID=?";
                OleDbCommand command = new OleDbCommand(loeschenabsenz, einstellungen.con);
                command.Parameters.Add(new OleDbParameter("ID", _absenz.Id));
                command.Connection.Open();
                command.ExecuteNonQuery();
                // The absence row is removed first, then all its days in one statement.
                string abfrage_termine = @"DELETE FROM tbl_tage WHERE (tbl_tage.id_absenz = ?)";
                command.CommandText = abfrage_termine;
                // The same command is reused, so clearing leaves only the single id_absenz value.
                command.Parameters.Clear();
                command.Parameters.Add(new OleDbParameter("id_absenz", _absenz.Id));
                command.ExecuteNonQuery();
                command.Connection.Close();
            }
        }

        #endregion
        #region diverse Funktionen
        /// <summary>
        /// Prüfen, ob eine Absenz für einen einen Lehrer und einem bestimmten Tag schon existiert.
        /// </summary>
        /// <param name="_lehrer">Lehrer</param>
        /// <param name="_datum">Datum</param>
        /// <param name="_absenzenliste">Absenzenliste aus der gesucht wird</param>
        /// <returns>Ergebnis der Suche (enthält Absenz und Bool-Variable)</returns>
        /// <remarks>absenz_exist ist ein neuer Datentyp, der in labs-klassen angelegt wird.</remarks>
        public static absenz_exist existiert_absenz_mit_datum_und_lehrer(lehrer _lehrer, DateTime _datum, List<absenz> _absenzenliste)
        {
            absenz_exist ae;
            // Only the passed list is filtered, with no database access: first by the one-element
            // teacher filter, then by a terminfilter whose start and end are both the given day.
            List<lehrer> lehrerfilterlist = new List<lehrer>();
            lehrerfilterlist.Add(_lehrer);
            filter.lehrerfilter filterlehrer= new filter.lehrerfilter(lehrerfilterlist);
            List<absenz> absenzlehrer = filterlehrer.filtern(_absenzenliste);
            filter.terminfilter filtertermin = new filter.terminfilter(_datum.Date, _datum.Date);
            List<absenz> absenztag = filtertermin.filtern(absenzlehrer);
            // Zero matches and more than one match both return false with a new empty absenz, so
            // the result alone cannot tell them apart; only the second case also writes "Daten
            // inkonsistent" to the console.
            if(absenztag.Count==0){
                ae=new absenz_exist(new absenz(),false);
            }else if(absenztag.Count==1){
                // Exactly one match returns that very absence object from the list.
                ae = new absenz_exist(absenztag[0], true);
            }
            else { 
                Console.WriteLine("Daten inkonsistent");
                ae = new absenz_exist(new absenz(),false);
            }
            return ae;

        }
        #endregion
     }
}
