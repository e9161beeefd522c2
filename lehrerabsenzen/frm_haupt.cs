/*
 * Main window that hosts the week control wl_woche under a menu. When the week control raises a
 * delete, copy or drop event, the handler writes through absenzendaten and then calls
 * anzeige_aktualisieren. That method reloads the type dictionaries in einstellungen and hands
 * fresh absence and day-info lists to wl_woche. Menu items open modal dialogs through
 * dialogzeigen, which refreshes the same way once the dialog returns. The copy and drop events are
 * wired to one shared create handler.
 */
using System;
using System.Windows.Forms;
using kalendercontrols;
using lehrerabsenzen.Auswertungen;
using lehrerabsenzen.Frm_Absenzen;
using lehrerabsenzen.Frm_Absenzenarten;
using lehrerabsenzen.Frm_Schultage;
using lehrerabsenzen.labs_dbl;
using lehrerabsenzen.labs_klassen;

namespace lehrerabsenzen
{
    /// <summary>
    /// Hauptfenster: die Woche mit ihren Absenzen und Tagesinfos, dazu das Menü mit den Dialogen.
    /// </summary>
    public class frm_haupt : Form
    {
        public frm_haupt()
        {
            InitializeComponent();
            // The first load runs after InitializeComponent because wl_woche only exists from then
            // on.
            anzeige_aktualisieren();
        }

        /// <summary>
        /// Liest die Wörterbücher, die der Absenzenarten-Dialog ändert, und die Woche neu ein.
        /// </summary>
        private void anzeige_aktualisieren()
        {
            // The dictionaries are reloaded before the lists are assigned, so that changes made in
            // the dialogs become visible.
            einstellungen.Absenzenartdict = absenzenartdaten.getabsenzenartdict();
            einstellungen.Dienstartdict = dienstartdaten.getdienstartdict();
            wl_woche.Tagesinfoliste = tagesinfodaten.tagesinfoliste();
            wl_woche.Absenzenliste = absenzendaten.absenzenliste();
        }

        private void wl_woche_AbsenzDelRequest(object sender, ctrl_wochenliste.AbsenzEventArgs e)
        {
            // Multi-day absences are handed to a separate dialog, which decides what gets deleted.
            // Single-day ones are deleted directly. Either way the view is reloaded afterwards.
            if (e.Absenz.Mehrtaegig)
            {
                new frm_mehrtaegige_loeschen().mehrtaegige_loeschen_pruefen(e.Absenz);
            }
            else
            {
                absenzendaten.deleteabsenz(e.Absenz);
            }
            anzeige_aktualisieren();
        }

        /// <summary>
        /// Kopien und neu abgelegte Absenzen werden gespeichert.
        /// </summary>
        private void wl_woche_AbsenzCreateRequest(object sender, ctrl_wochenliste.AbsenzEventArgs e)
        {
            // This handler serves both AbsenzCopyRequest and NewAbsenzDropRequest, so both create
            // a new record.
            absenzendaten.createabsenz(e.Absenz);
            anzeige_aktualisieren();
        }

        private void mi_schultage_Click(object sender, EventArgs e)
        {
            dialogzeigen(new frm_Schultage());
        }

        private void mi_absenzenarten_Click(object sender, EventArgs e)
        {
            dialogzeigen(new frm_absenzenarten_bearbeiten());
        }

        private void mi_personalstatistik_Click(object sender, EventArgs e)
        {
            dialogzeigen(new frm_fehlzeiten_d_s_Personals());
        }

        /// <summary>
        /// Die Dialoge schließen sich mit Dispose(); Mono gibt das Hauptfenster danach nicht von
        /// selbst wieder frei.
        /// </summary>
        private void dialogzeigen(Form dialog)
        {
            dialog.ShowDialog();
            this.Enabled = true;
            // The view is reloaded after every dialog, whatever its result, because a dialog may
            // have changed types or school days.
            anzeige_aktualisieren();
        }

        private void InitializeComponent()
        {
            this.ms_haupt = new System.Windows.Forms.MenuStrip();
            this.mi_schultage = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_absenzenarten = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_personalstatistik = new System.Windows.Forms.ToolStripMenuItem();
            this.wl_woche = new kalendercontrols.ctrl_wochenliste();
            this.ms_haupt.SuspendLayout();
            this.SuspendLayout();
            // 
            // ms_haupt
            // 
            this.ms_haupt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_schultage,
            this.mi_absenzenarten,
            this.mi_personalstatistik});
            this.ms_haupt.Name = "ms_haupt";
            this.ms_haupt.TabIndex = 0;
            // 
            // mi_schultage
            // 
            this.mi_schultage.Name = "mi_schultage";
            this.mi_schultage.Text = "Schultage";
            this.mi_schultage.Click += new System.EventHandler(this.mi_schultage_Click);
            // 
            // mi_absenzenarten
            // 
            this.mi_absenzenarten.Name = "mi_absenzenarten";
            this.mi_absenzenarten.Text = "Absenzenarten";
            this.mi_absenzenarten.Click += new System.EventHandler(this.mi_absenzenarten_Click);
            // 
            // mi_personalstatistik
            // 
            this.mi_personalstatistik.Name = "mi_personalstatistik";
            this.mi_personalstatistik.Text = "Personalstatistik";
            this.mi_personalstatistik.Click += new System.EventHandler(this.mi_personalstatistik_Click);
            // 
            // wl_woche
            // 
            this.wl_woche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wl_woche.Name = "wl_woche";
            this.wl_woche.TabIndex = 1;
            this.wl_woche.AbsenzDelRequest += new kalendercontrols.ctrl_wochenliste.AbsenzEventHandler(this.wl_woche_AbsenzDelRequest);
            this.wl_woche.AbsenzCopyRequest += new kalendercontrols.ctrl_wochenliste.AbsenzEventHandler(this.wl_woche_AbsenzCreateRequest);
            this.wl_woche.NewAbsenzDropRequest += new kalendercontrols.ctrl_wochenliste.AbsenzEventHandler(this.wl_woche_AbsenzCreateRequest);
            // 
            // frm_haupt
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.wl_woche);
            this.Controls.Add(this.ms_haupt);
            this.MainMenuStrip = this.ms_haupt;
            this.Name = "frm_haupt";
            this.Text = "Lehrerabsenzen";
            this.ms_haupt.ResumeLayout(false);
            this.ms_haupt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip ms_haupt;
        private System.Windows.Forms.ToolStripMenuItem mi_schultage;
        private System.Windows.Forms.ToolStripMenuItem mi_absenzenarten;
        private System.Windows.Forms.ToolStripMenuItem mi_personalstatistik;
        private kalendercontrols.ctrl_wochenliste wl_woche;
    }
}
