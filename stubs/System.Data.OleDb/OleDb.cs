// Stand-in: Jet (Microsoft.Jet.OLEDB.4.0) läuft hier nicht, und System.Data.OleDb von Mono wirft
// "OleDb is not implemented". Diese Klassen tragen nur die Glieder, die labs_dbl und labs_klassen
// aufrufen, und geben die Arbeit an SQLite (Mono.Data.Sqlite) weiter. Die Datei lehrerabsenzen.mdb
// ist dabei eine SQLite-Datenbank. Das Jet-SQL der Aufrufer bleibt, wie es ist, und wird hier
// übersetzt: ?-Platzhalter nach Stelle, #mm/dd/yyyy#, @@Identity, LEN(), AUTOINCREMENT.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string datei;
        internal readonly SqliteConnection sqlite;

        /// <summary>
        /// Nur "Data Source" wird gelesen, mit \ als Trennzeichen; Provider und Passwort zählen nicht.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            foreach (string teil in connectionString.Split(';'))
            {
                string[] paar = teil.Split(new[] { '=' }, 2);
                if (paar.Length == 2 && paar[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    datei = paar[1].Trim().Replace('\\', '/');
            }
            sqlite = new SqliteConnection("Data Source=" + datei);
        }

        /// <summary>
        /// Wie Jet: eine fehlende Datei ist ein Fehler, es wird keine neue angelegt.
        /// </summary>
        public void Open()
        {
            if (!File.Exists(datei))
                throw new OleDbException("Die Datei '" + datei + "' konnte nicht gefunden werden.");
            sqlite.Open();
        }

        public void Close() { sqlite.Close(); }

        public OleDbCommand CreateCommand() { return new OleDbCommand(null, this); }

        public OleDbTransaction BeginTransaction() { return new OleDbTransaction(sqlite.BeginTransaction()); }
    }

    public class OleDbTransaction
    {
        internal readonly SqliteTransaction sqlite;

        internal OleDbTransaction(SqliteTransaction _sqlite) { sqlite = _sqlite; }

        public void Commit() { sqlite.Commit(); }
    }

    public class OleDbParameter
    {
        /// <summary>
        /// Der Name wird nicht gebraucht: gebunden wird nach der Stelle.
        /// </summary>
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    /// <summary>
    /// Die Namen zählen nicht: gebunden wird nach der Stelle des ?.
    /// </summary>
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter(name, value);
            Add(p);
            return p;
        }
    }

    public class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get { return parameters; } }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = befehl())
                return ausfuehren(() => c.ExecuteNonQuery());
        }

        /// <summary>
        /// Wie Jet: Zahlen kommen als Int32, ein leeres Ergebnis als null.
        /// </summary>
        public object ExecuteScalar()
        {
            using (SqliteCommand c = befehl())
                return OleDbDataReader.wert(ausfuehren(() => c.ExecuteScalar()));
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand c = befehl();
            return new OleDbDataReader(ausfuehren(() => c.ExecuteReader()));
        }

        /// <summary>
        /// Übersetzt das Jet-SQL und bindet die ersten Parameter an die ?-Platzhalter; übrige
        /// Parameter bleiben wie bei Jet ungenutzt.
        /// </summary>
        private SqliteCommand befehl()
        {
            string sql = CommandText;
            sql = Regex.Replace(sql, @"#(\d{1,2})/(\d{1,2})/(\d{4})#", m => "'" + new DateTime(int.Parse(m.Groups[3].Value),
                int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
            sql = Regex.Replace(sql, @"@@identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bLEN\s*\(", "LENGTH(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"([(,]\s*\w+)\s+AUTOINCREMENT\b", "$1 INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            // Jet füllt eine neue Spalte "bit not null" in vorhandenen Zeilen mit 0
            if (Regex.IsMatch(sql, @"^\s*ALTER\s+TABLE", RegexOptions.IgnoreCase))
                sql = Regex.Replace(sql, @"\bbit\s+not\s+null\b", "bit not null default 0", RegexOptions.IgnoreCase);

            SqliteCommand c = new SqliteCommand(sql, Connection.sqlite);
            if (Transaction != null)
                c.Transaction = Transaction.sqlite;
            int anzahl = sql.Split('?').Length - 1;
            if (anzahl > parameters.Count)
                throw new OleDbException("Für mindestens einen erforderlichen Parameter wurde kein Wert angegeben.");
            for (int i = 0; i < anzahl; i++)
                c.Parameters.Add(new SqliteParameter { Value = parameters[i].Value ?? DBNull.Value });
            return c;
        }

        /// <summary>
        /// Fehler von SQLite kommen als OleDbException; eine fehlende Tabelle mit Jets Meldung.
        /// </summary>
        private static T ausfuehren<T>(Func<T> aktion)
        {
            try
            {
                return aktion();
            }
            catch (SqliteException ex)
            {
                Match m = Regex.Match(ex.Message, @"no such table: (\S+)");
                if (m.Success)
                    throw new OleDbException("Das Microsoft Jet-Datenbankmodul findet die Eingangstabelle oder Abfrage '" + m.Groups[1].Value +
                        "' nicht. Stellen Sie sicher, dass sie existiert und der Name richtig eingegeben wurde.");
                throw new OleDbException(ex.Message);
            }
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader sqlite;

        internal OleDbDataReader(SqliteDataReader _sqlite) { sqlite = _sqlite; }

        public bool Read() { return sqlite.Read(); }

        public object this[int i] { get { return wert(sqlite.GetValue(i)); } }

        public int GetInt32(int i) { return (int)this[i]; }

        public void Close() { sqlite.Close(); }

        public void Dispose() { sqlite.Dispose(); }

        /// <summary>
        /// SQLite rechnet mit Int64, Jet gibt Int32 zurück.
        /// </summary>
        internal static object wert(object v)
        {
            if (v is long)
                return (int)(long)v;
            return v;
        }
    }

    public class OleDbException : Exception
    {
        public OleDbException(string message) : base(message) { }
    }
}
