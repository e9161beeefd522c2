using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lehrerabsenzen.Frm_Absenzen
{
    public partial class frm_mehrtaegige_loeschen : Form
    {
        public frm_mehrtaegige_loeschen()
        {
            InitializeComponent();
        }

        private labs_klassen.absenz absenz;
        private BindingSource bs1;
        /// <summary>
        /// No stays the result unless a delete button sets OK, so closing with Alt+F4 reports
        /// nothing deleted.
        /// </summary>
        private DialogResult dr = DialogResult.No;

        private void frm_mehrtaegige_loeschen_Load(object sender, EventArgs e)
        {
           
        }

        public DialogResult mehrtaegige_loeschen_pruefen(labs_klassen.absenz _absenz)
        {
            absenz = _absenz;
            bs1 = new BindingSource(absenz.Terminliste , "Datum");
            foreach (labs_klassen.termine termin in absenz.Terminliste)
            {
                clb_termine.Items.Add(termin);
            }
            ShowDialog();
            // ShowDialog blocks until the form is closed, so dr holds the choice of the button that
            // closed it, or No.
            return dr;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // No tells the caller nothing was deleted or changed.
            dr = DialogResult.No;
            Close();
        }

        private void btn_alle_loeschen_Click(object sender, EventArgs e)
        {
            labs_dbl.absenzendaten.deleteabsenz(absenz);
            dr = DialogResult.OK;
            Close();
        }

        private void btn_markierte_loeschen_Click(object sender, EventArgs e)
        {
            // Removes the same termine objects that were added to the list box, so only the ticked
            // days leave Terminliste.
            foreach (labs_klassen.termine termin in clb_termine.CheckedItems)
            {
                absenz.Terminliste.Remove(termin);
            }
            // If every day was ticked, no days remain, so the whole absence is deleted instead of
            // saved empty.
            if (absenz.Terminliste.Count > 0)
            { 
                labs_dbl.absenzendaten.updateabsenz(absenz);
            }
            else
            {
                labs_dbl.absenzendaten.deleteabsenz(absenz);
            }
            dr = DialogResult.OK;
            Close();
        }
    }
}
