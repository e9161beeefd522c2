using lehrerabsenzen.labs_klassen;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace lehrerabsenzen.Frm_Absenzenarten
{
    public partial class frm_absenzenarten_bearbeiten : Form
    {
        //Generic List für Absenzarten
        List<absenzenart> absartliste;

        public frm_absenzenarten_bearbeiten()
        {
            InitializeComponent();

            //Anzeige aktualisieren
            Anzeige_aktualisieren();
        }

        //Methode zum Aktualisieren der Anzeige
        private void Anzeige_aktualisieren()
        {
            //Absenzenartenliste aus Datenbank holen
            absartliste = labs_dbl.absenzenartdaten.getabsenzenartlist();

            //Datasource der Listbox setzen
            listBox1.DataSource = absartliste;
            // The bound Id is what SelectedValue returns, and the delete handler casts it to int.
            listBox1.DisplayMember = "Art";
            listBox1.ValueMember = "Id";
        }


        private void absenzenartLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Sicherheitsnachfrage
            DialogResult sicher = MessageBox.Show("Wollen Sie die ausgewählte Absenzenart wirklich löschen?", "Vorsicht!", MessageBoxButtons.YesNo,MessageBoxIcon.Warning);

            // The question is asked even without a selection; deleting needs both Yes and a
            // selected entry.
            if (sicher == DialogResult.Yes && listBox1.SelectedValue != null)
            {
                //Löschen
                labs_dbl.absenzenartdaten.delete_absenzenart((int)listBox1.SelectedValue);

                absartliste = labs_dbl.absenzenartdaten.getabsenzenartlist();

                //Anzeige aktualisieren
                Anzeige_aktualisieren();
            }

            DialogResult = DialogResult.None;
        }

        private void btn_close_Click(object sender, EventArgs e)
            {
            //Schließen
            this.Dispose();
        }

        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox lb = (ListBox)sender;
            // Selects the item under the pointer on any mouse button, so a right-click picks the
            // entry the context menu then acts on. Clicking empty space gives -1 and clears the
            // selection.
            lb.SelectedIndex = lb.IndexFromPoint(new Point(e.X,e.Y));
        }

        private void abenzenartBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Neues Formular
            frm_absenzenart_edit abs_edit = new frm_absenzenart_edit();
            //Gebe Formular die ausgewählte Absenzenart
            absenzenart abs = (absenzenart)listBox1.SelectedItem;
            //Methode zum Editieren. Wenn String nicht leer, update Absenzenart
             string edit = abs_edit.frm_absenzenart_alt(abs);
            // The name is changed only when the edit dialog returns a non-empty text.
            if (edit != string.Empty && edit != null)
                {
                //in DBL "Edit" mit ID der ausgewählten Artund dem neuen Namen
                labs_dbl.absenzenartdaten.edit_absenzenart(abs.Id, edit);
                }

            //Anzeigeaktualisieren
             Anzeige_aktualisieren();
            }

        private void btn_new_absart_Click(object sender, EventArgs e)
        {
            //Neues Formular
            frm_absenzenart_edit abs_edit = new frm_absenzenart_edit();
            //Methode zum Editieren. Wenn String nicht leer, Neue Absenzenart anlegen in DB
            string edit = abs_edit.frm_absenzenart_neu();

            // An empty return creates nothing; the list is reloaded either way.
            if (edit != string.Empty)
            {
                //in DBL "Neue Absenzenart erstellen" mit der ausgewählten Absenzenart
                labs_dbl.absenzenartdaten.create_absenzenart(edit);
            }

            //Anzeigeaktualisieren
            Anzeige_aktualisieren();
        }
        }
    }
