/*
 * Holds application-wide settings in static fields: the program and database folders, a user, a
 * lizenz object, two id-to-text dictionaries and the list of school days. The database folder is
 * read from or written to dbpfad.xml inside the program folder, so Progpfad has to be set before
 * dbpfadlesen or dbpfadschreiben. The con property then builds a connection to the database file
 * in the folder that was read.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using lehrerabsenzen.hilfsmethoden;

namespace lehrerabsenzen.labs_klassen
{
    public static class einstellungen
    {
        private static lizenz lizenz = null;
        private static string dbpfad;
        private static string progpfad;
        private static user benutzer;
        private static Dictionary<int,string> absenzenartdict;
        private static Dictionary<int,string> dienstartdict;
        
        public static void dbpfadlesen()
        {
            // If Progpfad is still null, the concatenation yields just '\dbpfad.xml'.
            dbpfad = lehrerabsenzen.hilfsmethoden.settingsxml.text_einlesen(progpfad + "\\dbpfad.xml").ToString();
        }
        public static void dbpfadschreiben()
        {
            lehrerabsenzen.hilfsmethoden.settingsxml.text_speichern(progpfad + "\\dbpfad.xml", dbpfad);
        }
        public static lizenz Lizenz
        {
            get { return lizenz; }
            set { lizenz = value; }
        }
        public static string Dbpfad
        {
            get { return dbpfad; }
            set { dbpfad = value; }
        }
        public static string Progpfad
        {
            get { return progpfad; }
            set { progpfad = value; }
        }
        /// <summary>
        /// Creates a new, unopened OleDbConnection on every read, for the Jet 4.0 provider and the
        /// file lehrerabsenzen.mdb inside Dbpfad; the caller opens and disposes it.
        /// </summary>
        public static OleDbConnection con
        {
            get
            {
                string constring = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;" +
                                  "Data Source={0};" +
                                  "Jet OLEDB:Database Password='<db-password>';",
                                  dbpfad + "\\lehrerabsenzen.mdb");
                OleDbConnection connection = new OleDbConnection(constring);
                return connection;
            }
        }
        public static user Benutzer
        {
            get { return benutzer; }
            set { benutzer = value; }
        }

        /// <summary>
        /// List<System.DayOfWeek> gibt die Wochentage an, die zu der Schulwoche zählen.
        /// </summary>
        public static List<System.DayOfWeek> schultageliste = new List<System.DayOfWeek>();

        /// <summary>
        /// Both dictionaries stay null until assigned; nothing in this class fills them.
        /// </summary>
        public static Dictionary<int, string> Absenzenartdict
        {
            get { return absenzenartdict; }
            set { absenzenartdict = value; }
        }
        public static Dictionary<int, string> Dienstartdict
        {
            get { return dienstartdict; }
            set { dienstartdict = value; }
        }
    }
}
