/*
 * Lets the user assign each dienstart to one of six groups (lb_a13, lb_a12 and lb_a8 under Beamte,
 * lb_e13, lb_e12 and lb_e8 under Arbeitnehmer) and choose absenzenart entries, both by drag and
 * drop, then builds a nine-row statistic for a date range. The List fields are the model: every
 * drag handler changes a list and then calls datasources_setzen, which re-sorts all lists and
 * refreshes the listboxes through their BindingSources. btn_bericht_Click filters freshly read
 * absences by date, absence type and each group, counts them through two geschlechtfilter
 * instances, fills dataTable1 and starts the report, whose RenderCompleted handler opens the
 * preview on its own thread. button1_Click saves the group assignments and dates, and
 * kontexte_lesen restores them while the form is constructed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lehrerabsenzen.labs_dbl;
using lehrerabsenzen.labs_klassen;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using lehrerabsenzen.filter;

namespace lehrerabsenzen.Auswertungen
{
    public partial class frm_fehlzeiten_d_s_Personals : Form
    {
        #region Listen

        #region verfuegbare Dienstarten

        /// <summary> Verfügbare Dienstarten
        /// </summary>
        List<dienstart> daliste = dienstartdaten.getdienstartlist();

        /// <summary> Zuordnung zu Dienstaltersklasse A13
        /// </summary>
        List<dienstart> daliste_a13 = new List<dienstart>();

        /// <summary> Zuordnung zu Dienstaltersklasse A12
        /// </summary>
        List<dienstart> daliste_a12 = new List<dienstart>();

        /// <summary> Zuordnung zu Dienstaltersklasse A8
        /// </summary>
        List<dienstart> daliste_a8 = new List<dienstart>();

        /// <summary> Zuordnung zu Dienstaltersklasse E13
        /// </summary>
        List<dienstart> daliste_e13 = new List<dienstart>();

        /// <summary> Zuordnung zu Dienstaltersklasse E12
        /// </summary>
        List<dienstart> daliste_e12 = new List<dienstart>();

        /// <summary> Zuordnung zu Dienstaltersklasse E8
        /// </summary>
        List<dienstart> daliste_e8 = new List<dienstart>();

        #endregion

        #region verfuegbare Absenzenarten

        /// <summary> Verfügbare Absenzenarten
        /// </summary>
        List<absenzenart> aaliste_rest = absenzenartdaten.getabsenzenartlist();

        /// <summary> Auswahl Absenzenarten
        /// </summary>
        List<absenzenart> aaliste_auswahl = new List<absenzenart>();

        #endregion

        #region alle Absenzen

        /// <summary> Verfügbare Absenzen
        /// </summary>
        List<absenz> absenzenliste = absenzendaten.absenzenliste();

        #endregion

        #region BindingSources

        // BindingSources zur Anbindung der Listen an die Listboxen

        BindingSource bs_rest = new BindingSource();
        /// <summary>
        /// Each BindingSource wraps exactly one of the List fields from the constructor on. The
        /// listboxes bind to these and not to the lists, so datasources_setzen can refresh them
        /// with ResetBindings after a list changes.
        /// </summary>
        BindingSource bs_a13 = new BindingSource();
        BindingSource bs_a12 = new BindingSource();
        BindingSource bs_a8 = new BindingSource();
        BindingSource bs_e13 = new BindingSource();
        BindingSource bs_e12 = new BindingSource();
        BindingSource bs_e8 = new BindingSource();

        /// <summary>
        /// These two carry absenzenart objects. Their listboxes accept only that type, so entries
        /// cannot be dragged between the Dienstarten and Absenzenarten boxes.
        /// </summary>
        BindingSource bs_aa_rest = new BindingSource();
        BindingSource bs_aa_auswahl = new BindingSource();

        #endregion
        #endregion

        /// <summary>
        /// Setup order: sort, restore the saved selection, connect lists to BindingSources, then
        /// bind and sort once more.
        /// </summary>
        public frm_fehlzeiten_d_s_Personals()
        {
            // This must come first: kontexte_lesen writes dtp_von and dtp_bis, and
            // datasources_setzen assigns listbox DataSource properties, and both need the controls
            // created here. The list fields are already filled by their initializers, which run
            // before this body.
            InitializeComponent();
            // The lists are sorted first. kontexte_lesen then moves items with Add, before the
            // BindingSources see the lists, and datasources_setzen sorts again.
            listen_sortieren();             

            // ausgewählte Kontexte füllen, die in den letzten Sitzungen eingegeben wurden         
            kontexte_lesen();

            // BindingSources mit den Listen verbinden

            bs_rest.DataSource = daliste;
            // Assigned after kontexte_lesen, so the lists already hold the restored assignments
            // when the BindingSources first read them.
            bs_a13.DataSource = daliste_a13;
            bs_a12.DataSource = daliste_a12;
            bs_a8.DataSource = daliste_a8;
            bs_e13.DataSource = daliste_e13;
            bs_e12.DataSource = daliste_e12;
            bs_e8.DataSource = daliste_e8;    

            bs_aa_rest.DataSource = aaliste_rest;
            bs_aa_auswahl.DataSource = aaliste_auswahl;

            // BindingSources an die Listboxen anbinden
            datasources_setzen();
        }

        /// <summary>
        /// Listen sortieren
        /// </summary>
        private void listen_sortieren()
        {
            // On the first call from the constructor the six group lists and aaliste_auswahl are
            // still empty, so only daliste and aaliste_rest change. Later calls come through
            // datasources_setzen after a drop has appended an item at the end of a list.
            daliste.Sort(dienstart.ArtComparison);
            daliste_a13.Sort(dienstart.ArtComparison);
            daliste_a12.Sort(dienstart.ArtComparison);
            daliste_a8.Sort(dienstart.ArtComparison);
            daliste_e13.Sort(dienstart.ArtComparison);
            daliste_e12.Sort(dienstart.ArtComparison);
            daliste_e8.Sort(dienstart.ArtComparison);
            aaliste_rest.Sort(absenzenart.ArtComparison);
            aaliste_auswahl.Sort(absenzenart.ArtComparison); 
        }

        private void datasources_setzen()
        {
            // Sorting before the reset keeps every listbox in the same order as its list. The
            // MouseDown handlers rely on this when they pass a listbox index to RemoveAt.
            listen_sortieren();

            lb_rest.DataSource = bs_rest;
            lb_a13.DataSource = bs_a13;
            lb_a12.DataSource = bs_a12;
            lb_a8.DataSource = bs_a8;

            lb_e13.DataSource = bs_e13;
            lb_e12.DataSource = bs_e12;
            lb_e8.DataSource = bs_e8;

            lb_aa_rest.DataSource = bs_aa_rest;
            lb_aa_auswahl.DataSource = bs_aa_auswahl;

            // List<T> raises no change notifications, so after Add, RemoveAt or Sort a
            // BindingSource would keep showing stale items. ResetBindings(true) makes it re-read
            // the whole list, including its structure.
            bs_rest.ResetBindings(true);
            bs_a13.ResetBindings(true);
            bs_a12.ResetBindings(true);
            bs_a8.ResetBindings(true);

            bs_e13.ResetBindings(true);
            bs_e12.ResetBindings(true);
            bs_e8.ResetBindings(true);

            bs_aa_auswahl.ResetBindings(true);
            bs_aa_rest.ResetBindings(true);

        }

        

        /// <summary>
        /// Left empty; all setup, including restoring the saved selection, runs in the constructor
        /// before the form can be shown.
        /// </summary>
        private void frm_fehlzeiten_d_s_Personals_Load(object sender, EventArgs e)
        {
           
        }

        #region Drag_Drop_Die_A13


        /// <summary>
        /// Drop target for the A13 list. The dienstart placed by the source's DoDragDrop is
        /// appended at the end, and datasources_setzen then sorts it into place.
        /// </summary>
        private void lb_a13_DragDrop(object sender, DragEventArgs e)
        {
            // Add may run inside the source list's DoDragDrop or, under Mono, after it has
            // returned. Both handlers therefore rebind after their own change.
            daliste_a13.Add((dienstart)e.Data.GetData(typeof(dienstart)));
            datasources_setzen();
        }

        /// <summary>
        /// Starts a move drag from the unassigned list. A press on empty space below the last item
        /// gives no valid index and starts nothing.
        /// </summary>
        private void lb_rest_MouseDown(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns ListBox.NoMatches (-1) when no item is under the cursor,
            // which the range check rejects.
            int pos = lb_rest.IndexFromPoint(e.X, e.Y);
            if (pos >= 0 && pos < lb_rest.Items.Count)
            {
                // DoDragDrop blocks until the drop ends and returns the effect set by the target's
                // DragEnter: Move on any listbox that accepts dienstart, None when the item is
                // released outside or over a list that rejects the type. With None the item stays
                // in daliste.
                DragDropEffects dde1 = lb_rest.DoDragDrop(
                    lb_rest.Items[pos],
                    DragDropEffects.Move);
                if (dde1 == DragDropEffects.Move)
                {
                    // RemoveAt uses the listbox index as the list index. This holds because each
                    // BindingSource shows its List in list order and the list is re-sorted before
                    // every rebind. The drop target's DragDrop may run before or after this
                    // removal and rebinds itself. A drop back onto the same list adds the item a
                    // second time, sorted next to the first, so one entry stays either way.
                    daliste.RemoveAt(pos);
                    datasources_setzen();
                }
            }    
        }

        /// <summary>
        /// Only a dienstart payload may land here. Any other data, such as an absenzenart from the
        /// absence lists, gets None, and the source handler then keeps its item.
        /// </summary>
        private void lb_a13_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(dienstart))) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }

        #endregion

        #region Drag_Drop_Die_A12

        /// <summary>
        /// Same as lb_a13_DragDrop, appending to daliste_a12.
        /// </summary>
        private void lb_a12_DragDrop(object sender, DragEventArgs e)
        {
            daliste_a12.Add((dienstart)e.Data.GetData(typeof(dienstart)));
            datasources_setzen();
        }

        /// <summary>
        /// Same dienstart-only rule as lb_a13_DragEnter.
        /// </summary>
        private void lb_a12_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(dienstart))) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }

        #endregion

        #region Drag_Drop_Die_A8

        /// <summary>
        /// Same as lb_a13_DragDrop, appending to daliste_a8.
        /// </summary>
        private void lb_a8_DragDrop(object sender, DragEventArgs e)
        {
            daliste_a8.Add((dienstart)e.Data.GetData(typeof(dienstart)));
            datasources_setzen();
        }

        private void lb_a8_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(dienstart))) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }

        #endregion

        #region Drag_Drop_Die_AL

        /// <summary>
        /// Dropping back onto lb_rest returns a dienstart to daliste, which no group filter in
        /// btn_bericht_Click uses and button1_Click does not save, so the item is then counted in
        /// no group.
        /// </summary>
        private void lb_rest_DragDrop(object sender, DragEventArgs e)
        {
            daliste.Add((dienstart)e.Data.GetData(typeof(dienstart)));
            datasources_setzen();
        }

        private void lb_rest_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(dienstart))) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }

        #endregion

        #region Drag_Drop_Alle_Listen_A13

        /// <summary>
        /// Same drag-out logic as lb_rest_MouseDown, removing from daliste_a13 only after the
        /// target reported Move. The rule about listbox index and list index explained there holds
        /// for every group list.
        /// </summary>
        private void lb_a13_MouseDown(object sender, MouseEventArgs e)
        {
            int pos = lb_a13.IndexFromPoint(e.X, e.Y);
            if (pos >= 0 && pos < lb_a13.Items.Count)
            {
                DragDropEffects dde1 = lb_a13.DoDragDrop(
                    lb_a13.Items[pos],
                    DragDropEffects.Move);
                if (dde1 == DragDropEffects.Move)
                {
                    daliste_a13.RemoveAt(pos);
                    datasources_setzen();
                }
            }    
        }

        /// <summary>
        /// Same as lb_a13_MouseDown, for daliste_a12.
        /// </summary>
        private void lb_a12_MouseDown(object sender, MouseEventArgs e)
        {
            int pos = lb_a12.IndexFromPoint(e.X, e.Y);
            if (pos >= 0 && pos < lb_a12.Items.Count)
            {
                DragDropEffects dde1 = lb_a12.DoDragDrop(
                    lb_a12.Items[pos],
                    DragDropEffects.Move);
                if (dde1 == DragDropEffects.Move)
                {
                    daliste_a12.RemoveAt(pos);
                    datasources_setzen();
                }
            }    
        }

        private void lb_a8_MouseDown(object sender, MouseEventArgs e)
        {
            int pos = lb_a8.IndexFromPoint(e.X, e.Y);
            if (pos >= 0 && pos < lb_a8.Items.Count)
            {
                DragDropEffects dde1 = lb_a8.DoDragDrop(
                    lb_a8.Items[pos],
                    DragDropEffects.Move);
                if (dde1 == DragDropEffects.Move)
                {
                    daliste_a8.RemoveAt(pos);
                    datasources_setzen();
                }
            }    
        }

        /// <summary>
        /// The three Arbeitnehmer lists follow the same pattern, each removing from its own list.
        /// </summary>
        private void lb_e13_MouseDown(object sender, MouseEventArgs e)
        {
            int pos = lb_e13.IndexFromPoint(e.X, e.Y);
            if (pos >= 0 && pos < lb_e13.Items.Count)
            {
                DragDropEffects dde1 = lb_e13.DoDragDrop(
                    lb_e13.Items[pos],
                    DragDropEffects.Move);
                if (dde1 == DragDropEffects.Move)
                {
                    daliste_e13.RemoveAt(pos);
                    datasources_setzen();
                }
            }    


        }

        private void lb_e12_MouseDown(object sender, MouseEventArgs e)
        {
            int pos = lb_e12.IndexFromPoint(e.X, e.Y);
            if (pos >= 0 && pos < lb_e12.Items.Count)
            {
                DragDropEffects dde1 = lb_e12.DoDragDrop(
                    lb_e12.Items[pos],
                    DragDropEffects.Move);
                if (dde1 == DragDropEffects.Move)
                {
                    daliste_e12.RemoveAt(pos);
                    datasources_setzen();
                }
            }    
        }

        private void lb_e8_MouseDown(object sender, MouseEventArgs e)
        {
            int pos = lb_e8.IndexFromPoint(e.X, e.Y);
            if (pos >= 0 && pos < lb_e8.Items.Count)
            {
                DragDropEffects dde1 = lb_e8.DoDragDrop(
                    lb_e8.Items[pos],
                    DragDropEffects.Move);
                if (dde1 == DragDropEffects.Move)
                {
                    daliste_e8.RemoveAt(pos);
                    datasources_setzen();
                }
            }    
        }


        #endregion

        #region Drag_Drop_A13_E

        private void lb_e13_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(dienstart))) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }

        private void lb_e12_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(dienstart))) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }

        private void lb_e8_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(dienstart))) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// E-group drops append to daliste_e13, whose counts later fill the Arbeitnehmer columns of
        /// the statistic.
        /// </summary>
        private void lb_e13_DragDrop(object sender, DragEventArgs e)
        {
            daliste_e13.Add((dienstart)e.Data.GetData(typeof(dienstart)));
            datasources_setzen();
        }

        private void lb_e12_DragDrop(object sender, DragEventArgs e)
        {
            daliste_e12.Add((dienstart)e.Data.GetData(typeof(dienstart)));
            datasources_setzen();
        }

        private void lb_e8_DragDrop(object sender, DragEventArgs e)
        {
            daliste_e8.Add((dienstart)e.Data.GetData(typeof(dienstart)));
            datasources_setzen();
        }

        #endregion

  
        #region Drag_and_Drop_Absenzart

        /// <summary>
        /// Unlike the dienstart handlers, these two read the listbox from sender. Each is wired to
        /// only one listbox, this one to lb_aa_rest, so pos still belongs to the matching list.
        /// </summary>
        private void lb_aa_rest_MouseDown(object sender, MouseEventArgs e)
        {
            int pos = ((ListBox)sender).IndexFromPoint(e.X, e.Y);
            if (pos >= 0 && pos < ((ListBox)sender).Items.Count)
            {
                DragDropEffects dde1 = ((ListBox)sender).DoDragDrop(
                    ((ListBox)sender).Items[pos],
                    DragDropEffects.Move);
                if (dde1 == DragDropEffects.Move)
                {
                    // Removing from aaliste_rest after a Move completes the transfer. aaliste_rest
                    // is never passed to a filter; only aaliste_auswahl is.
                    aaliste_rest.RemoveAt(pos);
                    datasources_setzen();
                }
            }                    
        }

        /// <summary>
        /// Only absenzenart data is accepted here, so dienstart items cannot enter the absence
        /// lists.
        /// </summary>
        private void lb_aa_rest_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(absenzenart))) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }

        private void lb_aa_rest_DragDrop(object sender, DragEventArgs e)
        {
            aaliste_rest.Add((absenzenart)e.Data.GetData(typeof(absenzenart)));
            datasources_setzen();
        }

        /// <summary>
        /// Items in aaliste_auswahl are the ones handed to absenzenartfilter in btn_bericht_Click
        /// and saved under context 6 in button1_Click.
        /// </summary>
        private void lb_aa_auswahl_DragDrop(object sender, DragEventArgs e)
        {
            aaliste_auswahl.Add((absenzenart)e.Data.GetData(typeof(absenzenart)));
            datasources_setzen();
        }

        private void lb_aa_auswahl_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(absenzenart))) e.Effect = DragDropEffects.Move;
            else e.Effect = DragDropEffects.None;
        }

        private void lb_aa_auswahl_MouseDown(object sender, MouseEventArgs e)
        {
            int pos = ((ListBox)sender).IndexFromPoint(e.X, e.Y);
            if (pos >= 0 && pos < ((ListBox)sender).Items.Count)
            {
                DragDropEffects dde1 = ((ListBox)sender).DoDragDrop(
                    ((ListBox)sender).Items[pos],
                    DragDropEffects.Move);
                if (dde1 == DragDropEffects.Move)
                {
                    aaliste_auswahl.RemoveAt(pos);
                    datasources_setzen();
                }
            }                    
        }

        #endregion

        /// <summary>
        /// Erstellt den Bericht Personalstatistik
        /// </summary>
        private void btn_bericht_Click(object sender, EventArgs e)
        {
            // Clearing first keeps repeated clicks from stacking a second set of nine rows under
            // the old ones.
            dataSet1.Tables[0].Rows.Clear();

            // Filter erstellen      
            // terminfilter setzen
            terminfilter tf_termin = new terminfilter(dtp_von.Value.Date, dtp_bis.Value.Date);
            // absenzenartfilter setzen
            absenzenartfilter af_art = new absenzenartfilter(aaliste_auswahl);

            // filter ausführen; die Absenzen werden frisch gelesen, weil terminfilter ihre
            // Terminlisten auf den Zeitraum kürzt
            absenzenliste = absenzendaten.absenzenliste();
            // Filter order: the date filter works on the complete list, the absence-type filter on
            // its result, and each group filter below on aliste2, so every group sees the same
            // date and type restriction.
            List<absenz> aliste1 = tf_termin.filtern(absenzenliste);
            List<absenz> aliste2 = af_art.filtern(aliste1);

            // gef_w is built with true and gef_m with false. gef_w counts go into the weiblich
            // columns (index 2 and 5) and gef_m counts into the männlich columns (index 1 and 4).
            geschlechtfilter gef_w = new geschlechtfilter(true);
            geschlechtfilter gef_m = new geschlechtfilter(false);

            // One filter per group, each applied to the full aliste2 and not to what an earlier
            // group left over, so the groups are counted independently of each other.
            dienstartfilter df_a13 = new dienstartfilter(daliste_a13);

            List<absenz> aliste3_a13 = df_a13.filtern(aliste2);

            // Six counts per group: Kurzzeit, Langzeit and Sonstige, each for both
            // geschlechtfilter instances. Which absences fall in each category is decided inside
            // geschlechtfilter.
            int a13beam_kurz_m = gef_m.auszaehlen_kurzzeit(aliste3_a13);
            int a13beam_kurz_w = gef_w.auszaehlen_kurzzeit(aliste3_a13);
            int a13beam_lang_m = gef_m.auszaehlen_langzeit(aliste3_a13);
            int a13beam_lang_w = gef_w.auszaehlen_langzeit(aliste3_a13);
            int a13beam_sons_m = gef_m.auszaehlen_sonstige(aliste3_a13);
            int a13beam_sons_w = gef_w.auszaehlen_sonstige(aliste3_a13);

            dienstartfilter df_a12 = new dienstartfilter(daliste_a12);

            List<absenz> aliste3_a12 = df_a12.filtern(aliste2);

            int a12beam_kurz_m = gef_m.auszaehlen_kurzzeit(aliste3_a12);
            int a12beam_kurz_w = gef_w.auszaehlen_kurzzeit(aliste3_a12);
            int a12beam_lang_m = gef_m.auszaehlen_langzeit(aliste3_a12);
            int a12beam_lang_w = gef_w.auszaehlen_langzeit(aliste3_a12);
            int a12beam_sons_m = gef_m.auszaehlen_sonstige(aliste3_a12);
            int a12beam_sons_w = gef_w.auszaehlen_sonstige(aliste3_a12);

            dienstartfilter df_a8 = new dienstartfilter(daliste_a8);

            List<absenz> aliste3_a8 = df_a8.filtern(aliste2);

            int a8beam_kurz_m = gef_m.auszaehlen_kurzzeit(aliste3_a8);
            int a8beam_kurz_w = gef_w.auszaehlen_kurzzeit(aliste3_a8);
            int a8beam_lang_m = gef_m.auszaehlen_langzeit(aliste3_a8);
            int a8beam_lang_w = gef_w.auszaehlen_langzeit(aliste3_a8);
            int a8beam_sons_m = gef_m.auszaehlen_sonstige(aliste3_a8);
            int a8beam_sons_w = gef_w.auszaehlen_sonstige(aliste3_a8);

            // The e13, e12 and e8 counts fill the Arbeitnehmer columns (index 4 and 5) in the same
            // rows as the matching A groups.
            dienstartfilter df_e13 = new dienstartfilter(daliste_e13);

            List<absenz> aliste3_e13 = df_e13.filtern(aliste2);

            int e13beam_kurz_m = gef_m.auszaehlen_kurzzeit(aliste3_e13);
            int e13beam_kurz_w = gef_w.auszaehlen_kurzzeit(aliste3_e13);
            int e13beam_lang_m = gef_m.auszaehlen_langzeit(aliste3_e13);
            int e13beam_lang_w = gef_w.auszaehlen_langzeit(aliste3_e13);
            int e13beam_sons_m = gef_m.auszaehlen_sonstige(aliste3_e13);
            int e13beam_sons_w = gef_w.auszaehlen_sonstige(aliste3_e13);

            dienstartfilter df_e12 = new dienstartfilter(daliste_e12);

            List<absenz> aliste3_e12 = df_e12.filtern(aliste2);

            int e12beam_kurz_m = gef_m.auszaehlen_kurzzeit(aliste3_e12);
            int e12beam_kurz_w = gef_w.auszaehlen_kurzzeit(aliste3_e12);
            int e12beam_lang_m = gef_m.auszaehlen_langzeit(aliste3_e12);
            int e12beam_lang_w = gef_w.auszaehlen_langzeit(aliste3_e12);
            int e12beam_sons_m = gef_m.auszaehlen_sonstige(aliste3_e12);
            int e12beam_sons_w = gef_w.auszaehlen_sonstige(aliste3_e12);

            dienstartfilter df_e8 = new dienstartfilter(daliste_e8);

            List<absenz> aliste3_e8 = df_e8.filtern(aliste2);

            int e8beam_kurz_m = gef_m.auszaehlen_kurzzeit(aliste3_e8);
            int e8beam_kurz_w = gef_w.auszaehlen_kurzzeit(aliste3_e8);
            int e8beam_lang_m = gef_m.auszaehlen_langzeit(aliste3_e8);
            int e8beam_lang_w = gef_w.auszaehlen_langzeit(aliste3_e8);
            int e8beam_sons_m = gef_m.auszaehlen_sonstige(aliste3_e8);
            int e8beam_sons_w = gef_w.auszaehlen_sonstige(aliste3_e8);

            // Ergebnisse ins Dataset schreiben
            DataRow r1 = dataSet1.Tables[0].NewRow();

            // Column 0 is the row caption. Only indexes 1, 2, 4 and 5 are set; the rest are the
            // expression columns Column4, Column7, Column8, Column9 and Column10, which the
            // designer marks ReadOnly and the table computes. Example: 2 and 3 Beamte with 1 and 4
            // Arbeitnehmer give Column4 = 5, Column7 = 5, Column8 = 3, Column9 = 7 and Column10 =
            // 10.
            r1[0] = "A13 / E13  Kurzzeit";
            r1[1] = a13beam_kurz_m;
            r1[2] = a13beam_kurz_w;
            r1[4] = e13beam_kurz_m;
            r1[5] = e13beam_kurz_w;

            // Rows are added in A13, A12, A8 order with Kurzzeit, Langzeit and Sonstige inside
            // each, which is the order the grid lists them.
            dataSet1.Tables[0].Rows.Add(r1);


            DataRow r2 = dataSet1.Tables[0].NewRow();

            r2[0] = "A13 / E13  Langzeit";
            r2[1] = a13beam_lang_m;
            r2[2] = a13beam_lang_w;
            r2[4] = e13beam_lang_m;
            r2[5] = e13beam_lang_w;

            dataSet1.Tables[0].Rows.Add(r2);


            DataRow r3 = dataSet1.Tables[0].NewRow();

            r3[0] = "A13 / E13  Sonstige";
            r3[1] = a13beam_sons_m;
            r3[2] = a13beam_sons_w;
            r3[4] = e13beam_sons_m;
            r3[5] = e13beam_sons_w;

            dataSet1.Tables[0].Rows.Add(r3);


            DataRow r4 = dataSet1.Tables[0].NewRow();

            r4[0] = "A12 / E12  Kurzzeit";
            r4[1] = a12beam_kurz_m;
            r4[2] = a12beam_kurz_w;
            r4[4] = e12beam_kurz_m;
            r4[5] = e12beam_kurz_w;

            dataSet1.Tables[0].Rows.Add(r4);


            DataRow r5 = dataSet1.Tables[0].NewRow();

            r5[0] = "A12 / E12  Langzeit";
            r5[1] = a12beam_lang_m;
            r5[2] = a12beam_lang_w;
            r5[4] = e12beam_lang_m;
            r5[5] = e12beam_lang_w;

            dataSet1.Tables[0].Rows.Add(r5);


            DataRow r6 = dataSet1.Tables[0].NewRow();

            r6[0] = "A12 / E12  Sonstige";
            r6[1] = a12beam_sons_m;
            r6[2] = a12beam_sons_w;
            r6[4] = e12beam_sons_m;
            r6[5] = e12beam_sons_w;

            dataSet1.Tables[0].Rows.Add(r6);


            DataRow r7 = dataSet1.Tables[0].NewRow();

            r7[0] = "A8 / E8  Kurzzeit";
            r7[1] = a8beam_kurz_m;
            r7[2] = a8beam_kurz_w;
            r7[4] = e8beam_kurz_m;
            r7[5] = e8beam_kurz_w;

            dataSet1.Tables[0].Rows.Add(r7);


            DataRow r8 = dataSet1.Tables[0].NewRow();

            r8[0] = "A8 / E8  Langzeit";
            r8[1] = a8beam_lang_m;
            r8[2] = a8beam_lang_w;
            r8[4] = e8beam_lang_m;
            r8[5] = e8beam_lang_w;

            dataSet1.Tables[0].Rows.Add(r8);


            DataRow r9 = dataSet1.Tables[0].NewRow();

            r9[0] = "A8 / E8  Sonstige";
            r9[1] = a8beam_sons_m;
            r9[2] = a8beam_sons_w;
            r9[4] = e8beam_sons_m;
            r9[5] = e8beam_sons_w;

            dataSet1.Tables[0].Rows.Add(r9);

            // The designer bound the grid to dataSet1 with AutoGenerateColumns off and no columns
            // of its own. Switching to the table with generation on creates one grid column per
            // table column, in table order.
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.DataSource = dataSet1.Tables[0];

            // The loop indexes grid columns by table column index, which holds because the
            // generated columns follow the table's ten columns in order. It swaps the Column1 to
            // Column10 headers for the designer captions and widens column 0 for the row caption.
            for (int i = 0; i < dataSet1.Tables[0].Columns.Count; i++)
            {
                dataGridView1.Columns[i].HeaderText = dataSet1.Tables[0].Columns[i].Caption;
                if (i == 0) dataGridView1.Columns[i].Width = 100;
                else dataGridView1.Columns[i].Width = 50;
            }

            // Removing before adding keeps exactly one subscription however often the button is
            // clicked, since removing a handler that is not attached does nothing; otherwise each
            // click would add one more preview. The report reads dataTable1 through the data
            // source the designer registered as statistik.
            inlineReportSlot1.RenderCompleted -= new EventHandler(inlineReportSlot1_RenderCompleted);
            inlineReportSlot1.RenderCompleted += new EventHandler(inlineReportSlot1_RenderCompleted);

            // Nun den rpt ausführen
            inlineReportSlot1.Prepare();

        }

        /// <summary>
        /// Sets up the preview toolbar: designer, find, open and refresh are hidden, export and
        /// save stay available, and the window opens maximized. Static because it only touches the
        /// form passed in.
        /// </summary>
        private static void vieweranpassen(PreviewForm previewForm)
        {
            previewForm.ReportViewer.ShowDesigner = false;
            previewForm.ReportViewer.ShowExport = true;
            previewForm.ReportViewer.ShowFind = false;
            previewForm.ReportViewer.ShowOpen = false;
            previewForm.ReportViewer.ShowRefresh = false;
            previewForm.ReportViewer.ShowSave = true;
            previewForm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Opens the preview on a new thread set to STA, the apartment state Windows Forms needs
        /// for a thread that shows UI. The thread is not a background thread, so an open preview
        /// keeps the process running with its own message loop from ShowDialog.
        /// </summary>
        private void inlineReportSlot1_RenderCompleted(object sender, System.EventArgs e)
        {
            System.Threading.Thread newThread;

            newThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.vorschauzeigen));
            newThread.SetApartmentState(System.Threading.ApartmentState.STA);
            newThread.Start();
        }

        private void vorschauzeigen()
        {
            // Sleep(0) only yields the rest of the time slice before the preview is built.
            System.Threading.Thread.Sleep(0);
            // The using block disposes the preview once ShowDialog returns, that is when the user
            // closes it.
            using (PreviewForm vorschau = new PreviewForm(this.inlineReportSlot1))
            {
                vieweranpassen(vorschau);
                vorschau.ShowDialog();
            }
        }


        /// <summary>
        /// Schließt die Form
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Aktuelle Daten in Kontext speichern
            List<int[]> lstart = new List<int[]>();
            // Each saved entry is a pair {context, Id}: 0 to 2 for the A13, A12 and A8 lists, 3 to
            // 5 for E13, E12 and E8, and 6 for the selected absence types. kontexte_lesen reads
            // the same numbers back, so both must stay in step. daliste and aaliste_rest are not
            // saved; they are rebuilt as whatever is left over.
            foreach (dienstart d1 in daliste_a13)
            {
                lstart.Add(new int[] { 0, d1.Id });
            }

            foreach (dienstart d2 in daliste_a12)
            {
                lstart.Add(new int[] { 1, d2.Id });
            }

            foreach (dienstart d3 in daliste_a8)
            {
                lstart.Add(new int[] { 2, d3.Id });
            }
            foreach (dienstart d4 in daliste_e13)
            {
                lstart.Add(new int[] { 3, d4.Id });
            }

            foreach (dienstart d5 in daliste_e12)
            {
                lstart.Add(new int[] { 4, d5.Id });
            }

            foreach (dienstart d6 in daliste_e8)
            {
                lstart.Add(new int[] { 5, d6.Id });
            }

            foreach (absenzenart d9 in aaliste_auswahl)
            {
                lstart.Add(new int[] { 6, d9.Id });
            }

            // Group assignments and dates are written only in this handler, so closing the window
            // through its title bar keeps the values from the last time Schließen was used.
            personalstatistikdaten.kontexte_schreiben(lstart);

            // Termine schreiben
            // Both dates are stored without the time of day, as in the report filter.
            personalstatistikdaten.termine_schreiben(dtp_von.Value.Date, dtp_bis.Value.Date);

            // Und jetzt die Form schließen
            this.Dispose();
            
        }

        /// <summary>
        /// Kontexte lesen
        /// </summary>
        public void kontexte_lesen()
        {
            // Dienstarten

            List<int> lint = personalstatistikdaten.kontext_lesen(0);

            // Moves each dienstart whose Id was saved under context 0 from daliste to daliste_a13.
            // An Id with no match in daliste is skipped, such as one that getdienstartlist no
            // longer returns.
            foreach (int z in lint)
            {

                //Konzeptiven Kontext lesen

                dienstart gefunden = daliste.Find(delegate(dienstart da)
                    {
                        return da.Id == z;
                    });
                if (gefunden != null)
                {
                    daliste_a13.Add(gefunden);
                    // Once removed from daliste the item cannot be found by a later context, so an
                    // Id saved under two contexts ends up only in the first one read, A13 before
                    // A12 and so on.
                    daliste.Remove(gefunden);
                }

            }

            // Contexts 1 to 5 repeat the same move for A12, A8, E13, E12 and E8, each searching
            // only what is still left in daliste.
            lint = personalstatistikdaten.kontext_lesen(1);

            foreach (int z in lint)
            {

                //Konzeptiven Kontext lesen

                dienstart gefunden = daliste.Find(delegate(dienstart da)
                {
                    return da.Id == z;
                });
                if (gefunden != null)
                {
                    daliste_a12.Add(gefunden);
                    daliste.Remove(gefunden);
                }

            }

            lint = personalstatistikdaten.kontext_lesen(2);

            foreach (int z in lint)
            {

                //Konzeptiven Kontext lesen

                dienstart gefunden = daliste.Find(delegate(dienstart da)
                {
                    return da.Id == z;
                });
                if (gefunden != null)
                {
                    daliste_a8.Add(gefunden);
                    daliste.Remove(gefunden);
                }

            }

            lint = personalstatistikdaten.kontext_lesen(3);

            foreach (int z in lint)
            {

                //Konzeptiven Kontext lesen

                dienstart gefunden = daliste.Find(delegate(dienstart da)
                {
                    return da.Id == z;
                });
                if (gefunden != null)
                {
                    daliste_e13.Add(gefunden);
                    daliste.Remove(gefunden);
                }

            }

            lint = personalstatistikdaten.kontext_lesen(4);

            foreach (int z in lint)
            {

                //Konzeptiven Kontext lesen

                dienstart gefunden = daliste.Find(delegate(dienstart da)
                {
                    return da.Id == z;
                });
                if (gefunden != null)
                {
                    daliste_e12.Add(gefunden);
                    daliste.Remove(gefunden);
                }

            }

            lint = personalstatistikdaten.kontext_lesen(5);

            foreach (int z in lint)
            {

                //Konzeptiven Kontext lesen

                dienstart gefunden = daliste.Find(delegate(dienstart da)
                {
                    return da.Id == z;
                });
                if (gefunden != null)
                {
                    daliste_e8.Add(gefunden);
                    daliste.Remove(gefunden);
                }

            }

            // Absenzenarten

            lint = personalstatistikdaten.kontext_lesen(6);

            // Absence types follow the same pattern, moving from aaliste_rest to aaliste_auswahl.
            foreach (int z in lint)
            {

                //Konzeptiven Kontext lesen

                absenzenart gefunden = aaliste_rest.Find(delegate(absenzenart da)
                {
                    return da.Id == z;
                });
                if (gefunden != null)
                {
                    aaliste_auswahl.Add(gefunden);
                    aaliste_rest.Remove(gefunden);
                }

            }

            // Termine

            DateTime[] termine = personalstatistikdaten.termine_lesen();

            // termine_lesen has to supply at least two dates, von first. A DateTimePicker throws
            // when a value lies outside its MinDate and MaxDate, which here would stop the
            // constructor.
            dtp_von.Value = termine[0];
            dtp_bis.Value = termine[1];

            

        }

        
    }
}
