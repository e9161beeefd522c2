using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using kalendercontrols;
using lehrerabsenzen.Auswertungen;
using lehrerabsenzen.Frm_Absenzen;
using lehrerabsenzen.Frm_Absenzenarten;
using lehrerabsenzen.Frm_Schultage;
using lehrerabsenzen.labs_dbl;
using lehrerabsenzen.labs_klassen;
using PerpetuumSoft.Reporting.View;
using Xunit;

namespace lehrerabsenzen.tests
{
    public class programmtests
    {
        /// <summary>
        /// Monday of the current week: Sunday (0) goes back (0+6)%7 = 6 days, Wednesday (3) goes
        /// back 2, Monday stays.
        /// </summary>
        static readonly DateTime montag = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));

        /// <summary>
        /// Wie der Programmstart: dbpfad.xml in Progpfad führt zu einer frischen Datenbank in
        /// Version 1.
        /// </summary>
        static void starten()
        {
            einstellungen.Progpfad = testdb.neu(false);
            einstellungen.dbpfadschreiben();
            // Clearing Dbpfad makes Program.starten read the path back from the dbpfad.xml just
            // written, as a real start does.
            einstellungen.Dbpfad = null;
            Program.starten();
        }

        static void menue(frm_haupt h, string eintrag)
        {
            dialog.finden<MenuStrip>(h, "ms_haupt").Items[eintrag].PerformClick();
        }

        static List<string> namen(Form f, string liste)
        {
            return dialog.finden<ListBox>(f, liste).Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        [Fact]
        public void start_bringt_die_datenbank_auf_version4_und_zeigt_die_woche()
        {
            starten();
            // Opening the version-1 database brings it to version 4.
            Assert.Equal(4, testdb.sql("select version from dbversion where id=0"));
            Assert.Equal(7, einstellungen.schultageliste.Count);
            lehrer l = testdb.grunddaten()[0];
            // Tuesday to Wednesday: one entry on each of those days, none on Monday.
            absenzendaten.createabsenz(testdb.neueabsenz(l, 1, montag.AddDays(1), montag.AddDays(2)));
            tagesinfodaten.tagesinfo_speichern(new tagesinfo(montag.AddDays(4), "Wandertag"));

            using (frm_haupt h = new frm_haupt())
            {
                h.Show();
                ctrl_wochenliste wl = dialog.finden<ctrl_wochenliste>(h, "wl_woche");
                Assert.Equal(montag, dialog.finden<ctrl_tagesliste>(wl, "ctrl_tag_mo").Datum);
                Assert.Empty(dialog.tagesliste(wl, "ctrl_tag_mo").Items);
                Assert.Single(dialog.tagesliste(wl, "ctrl_tag_di").Items);
                Assert.Single(dialog.tagesliste(wl, "ctrl_tag_mi").Items);
                Assert.Equal("Wandertag", dialog.tagesliste(wl, "ctrl_tag_fr").Items[0].ToString());
            }
        }

        [Fact]
        public void schultage_speichern_und_abbrechen()
        {
            starten();
            bool alle = false, samstag = true;
            using (frm_haupt h = new frm_haupt())
            {
                h.Show();
                // Each handler is set up before the click that opens its form and acts while that
                // form is shown.
                dialog.bedienen<frm_Schultage>(f =>
                {
                    alle = new[] { "chk_mo", "chk_di", "chk_mi", "chk_do", "chk_fr", "chk_sa", "chk_so" }.All(c => dialog.finden<CheckBox>(f, c).Checked);
                    dialog.finden<CheckBox>(f, "chk_sa").Checked = false;
                    dialog.finden<Button>(f, "btn_ok").PerformClick();
                });
                menue(h, "mi_schultage");
                // Reloads the settings so the saved school days are read back.
                Program.starten();
                Assert.DoesNotContain(DayOfWeek.Saturday, einstellungen.schultageliste);

                dialog.bedienen<frm_Schultage>(f =>
                {
                    samstag = dialog.finden<CheckBox>(f, "chk_sa").Checked;
                    dialog.finden<CheckBox>(f, "chk_mo").Checked = false;
                    dialog.finden<Button>(f, "btn_cancel").PerformClick();
                });
                menue(h, "mi_schultage");
                // After Cancel the main form is enabled again.
                Assert.True(h.Enabled);
            }
            // A further restart shows that Cancel stored nothing: Monday is still there and only
            // Saturday is missing, 7 - 1 = 6.
            Program.starten();
            Assert.True(alle);
            Assert.False(samstag);
            Assert.Equal(6, einstellungen.schultageliste.Count);
            Assert.Contains(DayOfWeek.Monday, einstellungen.schultageliste);
        }

        [Fact]
        public void absenzenarten_neu_bearbeiten_loeschen_und_unbekannt_geschuetzt()
        {
            starten();
            lehrer l = testdb.grunddaten()[0];
            absenzendaten.createabsenz(testdb.neueabsenz(l, 1, montag));
            List<string> vorher = null, nachher = null;
            int meldungen = 0;
            using (frm_haupt h = new frm_haupt())
            {
                h.Show();
                dialog.bedienen<frm_absenzenarten_bearbeiten>(f =>
                {
                    ListBox lb = dialog.finden<ListBox>(f, "listBox1");
                    Button neu = dialog.finden<Button>(f, "btn_new_absart");
                    Action<string, string, bool> bearbeiten = (eintrag, text, meldung) =>
                    {
                        dialog.bedienen<frm_absenzenart_edit>(e =>
                        {
                            dialog.finden<TextBox>(e, "txt_art").Text = text;
                            if (meldung)
                                dialog.antworten(DialogResult.OK, () => meldungen++);
                            e.AcceptButton.PerformClick();
                        });
                        if (eintrag == null) neu.PerformClick();
                        else lb.ContextMenuStrip.Items[eintrag].PerformClick();
                    };
                    vorher = namen(f, "listBox1");
                    bearbeiten(null, "Elternzeit", false);
                    // An empty name adds no entry, as the final list shows.
                    bearbeiten(null, "", false);
                    // Index 2 is the "Elternzeit" entry just added.
                    lb.SelectedIndex = 2;
                    bearbeiten("abenzenartBearbeitenToolStripMenuItem", "Mutterschutz", false);
                    lb.SelectedIndex = 0;
                    // "unbekannt" cannot be renamed; the message is answered and counted.
                    bearbeiten("abenzenartBearbeitenToolStripMenuItem", "Sonstiges", true);

                    lb.SelectedIndex = 1;
                    // "Krankheit" is still used by the absence, yet the deletion goes through;
                    // that absence ends up with type id 0.
                    dialog.antworten(DialogResult.Yes, null);
                    lb.ContextMenuStrip.Items["absenzenartLöschenToolStripMenuItem"].PerformClick();
                    lb.SelectedIndex = 0;
                    // Deleting "unbekannt" is confirmed with Yes, then refused with a message that
                    // is counted.
                    dialog.antworten(DialogResult.Yes, () => dialog.antworten(DialogResult.OK, () => meldungen++));
                    lb.ContextMenuStrip.Items["absenzenartLöschenToolStripMenuItem"].PerformClick();
                    // Rechtsklick ins Leere hebt die Auswahl auf; bearbeiten ändert dann nichts
                    dialog.ausloesen(lb, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, lb.Height - 5, 0));
                    lb.ContextMenuStrip.Items["abenzenartBearbeitenToolStripMenuItem"].PerformClick();
                    nachher = namen(f, "listBox1");
                    dialog.finden<Button>(f, "btn_close").PerformClick();
                });
                menue(h, "mi_absenzenarten");
            }
            Assert.Equal(new[] { "unbekannt", "Krankheit" }, vorher);
            Assert.Equal(new[] { "unbekannt", "Mutterschutz" }, nachher);
            // One message from renaming and one from deleting "unbekannt".
            Assert.Equal(2, meldungen);
            Assert.Equal(0, absenzendaten.absenzenliste().Single().Art.Id);
        }

        [Fact]
        public void absenzen_in_der_woche_loeschen_und_kopieren()
        {
            starten();
            lehrer l = testdb.grunddaten()[0];
            absenzendaten.createabsenz(testdb.neueabsenz(l, 1, montag));
            absenzendaten.createabsenz(testdb.neueabsenz(l, 1, montag.AddDays(1), montag.AddDays(2), montag.AddDays(3)));
            absenzendaten.createabsenz(testdb.neueabsenz(l, 1, montag.AddDays(4), montag.AddDays(5)));
            using (frm_haupt h = new frm_haupt())
            {
                h.Show();
                ctrl_wochenliste wl = dialog.finden<ctrl_wochenliste>(h, "wl_woche");
                Func<string, ContextMenu> menue_am = tag => dialog.rechtsklick(dialog.tagesliste(wl, tag), 0);
                Func<List<int>> tage = () => absenzendaten.absenzenliste().Select(a => a.anzahl_fehltage).ToList();

                // The one-day Monday absence is removed directly; the 3-day and 2-day ones are
                // left.
                menue_am("ctrl_tag_mo").MenuItems[0].PerformClick();
                Assert.Equal(new[] { 3, 2 }, tage());

                absenz freitag = (absenz)dialog.tagesliste(wl, "ctrl_tag_fr").Items[0];
                // Dropping Friday's absence on Monday copies it as a new one-day absence on that
                // date only; the original stays, giving 1, 3, 2.
                dialog.ausloesen(dialog.tagesliste(wl, "ctrl_tag_mo"), "OnDragDrop",
                    new DragEventArgs(new DataObject(freitag), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(montag, absenzendaten.absenzenliste()[0].Terminliste.Single().Datum);
                Assert.Single(dialog.tagesliste(wl, "ctrl_tag_mo").Items);

                // Cancel on the multi-day dialog leaves the 3-day absence unchanged.
                dialog.bedienen<frm_mehrtaegige_loeschen>(f => dialog.finden<Button>(f, "btn_cancel").PerformClick());
                menue_am("ctrl_tag_di").MenuItems[0].PerformClick();
                Assert.Equal(new[] { 1, 3, 2 }, tage());
                dialog.bedienen<frm_mehrtaegige_loeschen>(f =>
                {
                    // Checking the second date (Wednesday) removes just that day: 3 becomes 2.
                    dialog.finden<CheckedListBox>(f, "clb_termine").SetItemChecked(1, true);
                    dialog.finden<Button>(f, "btn_markierte_loeschen").PerformClick();
                });
                menue_am("ctrl_tag_di").MenuItems[0].PerformClick();
                Assert.Equal(new[] { 1, 2, 2 }, tage());
                Assert.Empty(dialog.tagesliste(wl, "ctrl_tag_mi").Items);
                dialog.bedienen<frm_mehrtaegige_loeschen>(f =>
                {
                    // With both remaining dates checked the absence loses all its days and
                    // disappears.
                    dialog.finden<CheckedListBox>(f, "clb_termine").SetItemChecked(0, true);
                    dialog.finden<CheckedListBox>(f, "clb_termine").SetItemChecked(1, true);
                    dialog.finden<Button>(f, "btn_markierte_loeschen").PerformClick();
                });
                menue_am("ctrl_tag_di").MenuItems[0].PerformClick();
                Assert.Equal(new[] { 1, 2 }, tage());
                // "Alle löschen" removes the whole Friday absence, both days.
                dialog.bedienen<frm_mehrtaegige_loeschen>(f => dialog.finden<Button>(f, "btn_alle_loeschen").PerformClick());
                menue_am("ctrl_tag_fr").MenuItems[0].PerformClick();
                Assert.Equal(new[] { 1 }, tage());
                // Only the Monday copy's day is left, so deleting absences also removes their rows
                // in tbl_tage.
                Assert.Equal(1, testdb.sql("select count(*) from tbl_tage"));
            }
        }

        /// <summary>
        /// Erstellt den Bericht, schließt die Vorschau und gibt je Zeile die Tage Beamte m/w und
        /// Arbeitnehmer m/w zurück.
        /// </summary>
        static List<int[]> bericht(Form f)
        {
            dialog.finden<Button>(f, "btn_bericht").PerformClick();
            Stopwatch uhr = Stopwatch.StartNew();
            PreviewForm vorschau = null;
            // Polls for up to 10 s, pumping messages with DoEvents, until the preview exists, has
            // a handle and is visible; Invoke needs the handle, so closing any earlier would
            // throw.
            while (uhr.ElapsedMilliseconds < 10000 && (vorschau == null || !vorschau.IsHandleCreated || !vorschau.Visible))
            {
                vorschau = Application.OpenForms.OfType<PreviewForm>().FirstOrDefault();
                Application.DoEvents();
            }
            vorschau.Invoke(new MethodInvoker(vorschau.Close));
            DataTable t = (DataTable)dialog.finden<DataGridView>(f, "dataGridView1").DataSource;
            // Columns 1, 2, 4 and 5 hold Beamte m/w and Arbeitnehmer m/w; the cells must hold int,
            // or the cast throws.
            return t.Rows.Cast<DataRow>().Select(r => new[] { (int)r[1], (int)r[2], (int)r[4], (int)r[5] }).ToList();
        }

        [Fact]
        public void personalstatistik_bericht_und_gespeicherte_auswahl()
        {
            starten();
            List<lehrer> l = testdb.grunddaten();
            dienstartdaten.create_dienstart("E13");
            absenzenartdaten.create_absenzenart("Fortbildung");
            // Both dictionaries are reloaded so the form sees the new "E13" and "Fortbildung".
            einstellungen.Absenzenartdict = absenzenartdaten.getabsenzenartdict();
            einstellungen.Dienstartdict = dienstartdaten.getdienstartdict();
            lehrerdaten.createlehrer(new lehrer(true, 0, "Berg", "Carl", "BC", dienstartdaten.getdienstart(2), false));
            lehrer berg = lehrerdaten.lehrerliste()[1];
            DateTime jan = new DateTime(2025, 1, 1);
            // tage(ab, anzahl) gives anzahl consecutive dates from jan + ab; tage(0, 2) is 1 and 2
            // January.
            Func<int, int, DateTime[]> tage = (ab, anzahl) => Enumerable.Range(ab, anzahl).Select(i => jan.AddDays(i)).ToArray();
            absenzendaten.createabsenz(testdb.neueabsenz(l[1], 1, tage(0, 2)));     // Zeller, A13 w: 2 Tage
            absenzendaten.createabsenz(testdb.neueabsenz(l[0], 1, tage(0, 5)));     // Adam, A13 m: 5 Tage
            absenzendaten.createabsenz(testdb.neueabsenz(l[0], 1, tage(31, 30)));   // Adam: 30 Tage im Februar
            absenzendaten.createabsenz(testdb.neueabsenz(berg, 1, tage(2, 1)));     // Berg, E13 m: 1 Tag
            absenzendaten.createabsenz(testdb.neueabsenz(berg, 2, tage(3, 1)));     // Fortbildung zählt nicht
            // beide Listen "nicht berücksichtigt" sind beim Öffnen leer
            personalstatistikdaten.kontexte_schreiben(new List<int[]> { new[] { 0, 1 }, new[] { 3, 2 }, new[] { 5, 0 },
                new[] { 6, 0 }, new[] { 6, 1 }, new[] { 6, 2 } });
            // These dates prefill the pickers; von reads back as 1 January.
            personalstatistikdaten.termine_schreiben(jan, jan.AddDays(1));

            List<string> a13 = null, e13 = null, auswahl = null, rest = null, a12 = null;
            List<int[]> eng = null, weit = null, nochmal = null;
            DateTime von = DateTime.MinValue, bis = DateTime.MinValue;
            using (frm_haupt h = new frm_haupt())
            {
                h.Show();
                dialog.bedienen<frm_fehlzeiten_d_s_Personals>(f =>
                {
                    a13 = namen(f, "lb_a13");
                    e13 = namen(f, "lb_e13");
                    auswahl = namen(f, "lb_aa_auswahl");
                    rest = namen(f, "lb_rest").Concat(namen(f, "lb_aa_rest")).ToList();
                    // Moving "Fortbildung", the first selected type, out of the selection keeps
                    // Berg's Fortbildung day out of every report.
                    dialog.ziehen(dialog.finden<ListBox>(f, "lb_aa_auswahl"), 0, dialog.finden<ListBox>(f, "lb_aa_rest"));
                    von = dialog.finden<DateTimePicker>(f, "dtp_von").Value;
                    eng = bericht(f);
                    dialog.finden<DateTimePicker>(f, "dtp_bis").Value = new DateTime(2025, 3, 31);
                    weit = bericht(f);
                    nochmal = bericht(f);
                    dialog.ziehen(dialog.finden<ListBox>(f, "lb_e13"), 0, dialog.finden<ListBox>(f, "lb_a12"));
                    // button1 stores the moved "E13" and the end date; the second opening reads
                    // both back.
                    dialog.finden<Button>(f, "button1").PerformClick();
                });
                menue(h, "mi_personalstatistik");
                dialog.bedienen<frm_fehlzeiten_d_s_Personals>(f =>
                {
                    a12 = namen(f, "lb_a12");
                    bis = dialog.finden<DateTimePicker>(f, "dtp_bis").Value;
                    dialog.finden<Button>(f, "button1").PerformClick();
                });
                menue(h, "mi_personalstatistik");
            }
            Assert.Equal(new[] { "A13" }, a13);
            Assert.Equal(new[] { "E13" }, e13);
            Assert.Equal(new[] { "Fortbildung", "Krankheit", "unbekannt" }, auswahl);
            Assert.Empty(rest);
            Assert.Equal(jan, von);
            Assert.Equal(9, eng.Count);
            // Only 1 and 2 January fall in the first range, so Adam and Zeller count 2 days each.
            Assert.Equal(new[] { 2, 2, 0, 0 }, eng[0]);
            // With the range to 31 March the days spread across rows: Zeller's 2 and Berg's 1 in
            // row 0, the 30-day block in row 1, Adam's 5 in row 2.
            Assert.Equal(new[] { 0, 2, 1, 0 }, weit[0]);
            Assert.Equal(new[] { 30, 0, 0, 0 }, weit[1]);
            Assert.Equal(new[] { 5, 0, 0, 0 }, weit[2]);
            // A second run over the same range gives the same rows, so reports do not accumulate.
            Assert.Equal(weit, nochmal);
            Assert.Equal(new[] { "E13" }, a12);
            Assert.Equal(new DateTime(2025, 3, 31), bis);
            Assert.Empty(personalstatistikdaten.kontext_lesen(3));
            // Of 0, 1 and 2 written for context 6, only 0 and 1 remain after the drag and save.
            Assert.Equal(new[] { 0, 1 }, personalstatistikdaten.kontext_lesen(6).OrderBy(i => i));
        }
    }
}
