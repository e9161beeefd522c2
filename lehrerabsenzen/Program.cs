using System;
using System.Windows.Forms;
using lehrerabsenzen.labs_dbl;
using lehrerabsenzen.labs_klassen;

namespace lehrerabsenzen
{
    public static class Program
    {
        /// <summary>
        /// Der Programmordner ist Progpfad; dort steht dbpfad.xml.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            einstellungen.Progpfad = Application.StartupPath;
            starten();
            Application.Run(new frm_haupt());
        }

        /// <summary>
        /// Liest dbpfad.xml aus Progpfad, bringt die Datenbank auf den neuesten Stand und liest
        /// Absenzenarten, Dienstarten und Schultage ein.
        /// </summary>
        public static void starten()
        {
            einstellungen.dbpfadlesen();
            dbupdate.update();
            einstellungen.Absenzenartdict = absenzenartdaten.getabsenzenartdict();
            einstellungen.Dienstartdict = dienstartdaten.getdienstartdict();
            schultagedaten.schultageeinlesen();
        }
    }
}
