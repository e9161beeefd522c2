/*
 * Lets the user choose the school days of the week with seven checkboxes. On load, each box shows
 * whether the shared einstellungen.schultageliste contains its day. Saving rebuilds that list from
 * the checked boxes, calls schultagedaten.schultagespeichern and disposes the form. Cancel
 * disposes the form without touching the list.
 */
using lehrerabsenzen.labs_klassen;
using lehrerabsenzen.labs_dbl;
using System;
using System.Linq;
using System.Windows.Forms;

namespace lehrerabsenzen.Frm_Schultage
{
    public partial class frm_Schultage : Form
    {
        public frm_Schultage()
        {
            InitializeComponent();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Clearing first drops unchecked days and keeps any day from being added twice. The
            // list is rebuilt in Monday-to-Sunday order, so checking Mo and Fr gives [Monday,
            // Friday].
            einstellungen.schultageliste.Clear();

            if(chk_mo.Checked)
            {
                einstellungen.schultageliste.Add(DayOfWeek.Monday);
            }
            if(chk_di.Checked)
            { 
                einstellungen.schultageliste.Add(DayOfWeek.Tuesday);
            }
            if(chk_mi.Checked)
            {
                einstellungen.schultageliste.Add(DayOfWeek.Wednesday);
            }
            if(chk_do.Checked)
            {
                einstellungen.schultageliste.Add(DayOfWeek.Thursday);
            }
            if(chk_fr.Checked)
            {
                einstellungen.schultageliste.Add(DayOfWeek.Friday);
            }
            if(chk_sa.Checked)
            {
                einstellungen.schultageliste.Add(DayOfWeek.Saturday);
            }
            if(chk_so.Checked)
            {
                einstellungen.schultageliste.Add(DayOfWeek.Sunday);
            }

            // The save is called only after all seven checks have rebuilt the list.
            schultagedaten.schultagespeichern();
            this.Dispose();
        }

        private void frm_Schultage_Load(object sender, EventArgs e)
        {
            // Each box is set from the shared list on every load, so the form always opens with
            // the current selection.
            chk_mo.Checked = einstellungen.schultageliste.Contains(DayOfWeek.Monday);
            chk_di.Checked = einstellungen.schultageliste.Contains(DayOfWeek.Tuesday);
            chk_mi.Checked = einstellungen.schultageliste.Contains(DayOfWeek.Wednesday);
            chk_do.Checked = einstellungen.schultageliste.Contains(DayOfWeek.Thursday);
            chk_fr.Checked = einstellungen.schultageliste.Contains(DayOfWeek.Friday);
            chk_sa.Checked = einstellungen.schultageliste.Contains(DayOfWeek.Saturday);
            chk_so.Checked = einstellungen.schultageliste.Contains(DayOfWeek.Sunday);
        }
    }
}
