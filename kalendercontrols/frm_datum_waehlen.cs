/*
 * Shows a modal date-picker dialog: datumwaehlen loads the given date into the picker, shows the
 * form and returns the chosen date. OK and Abbrechen carry DialogResult and are the accept and
 * cancel buttons, so Enter and Escape also close it.
 */
using System;
using System.Windows.Forms;

namespace kalendercontrols
{
	/// <summary>
	/// Kleiner Dialog, in dem ein Datum gewählt wird.
	/// </summary>
	public class frm_datum_waehlen : Form
	{
		private DateTimePicker dtp_datum;
		private Button btn_ok;
		private Button btn_abbrechen;

		public frm_datum_waehlen()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Öffnet den Dialog auf dem Datum und gibt das gewählte Datum ohne Uhrzeit zurück; beim
		/// Abbrechen das übergebene.
		/// </summary>
		public DateTime datumwaehlen(DateTime datum)
		{
			dtp_datum.Value = datum;
			if (ShowDialog() == DialogResult.OK)
			{
				return dtp_datum.Value.Date;
			}
			// On cancel the argument comes back unchanged, time included, unlike the OK branch,
			// which strips it.
			return datum;
		}

		private void InitializeComponent()
		{
			this.dtp_datum = new System.Windows.Forms.DateTimePicker();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_abbrechen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dtp_datum
			// 
			this.dtp_datum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtp_datum.Location = new System.Drawing.Point(9, 12);
			this.dtp_datum.Name = "dtp_datum";
			this.dtp_datum.Size = new System.Drawing.Size(166, 20);
			this.dtp_datum.TabIndex = 0;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(9, 45);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(80, 25);
			this.btn_ok.TabIndex = 1;
			this.btn_ok.Text = "OK";
			// 
			// btn_abbrechen
			// 
			this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_abbrechen.Location = new System.Drawing.Point(95, 45);
			this.btn_abbrechen.Name = "btn_abbrechen";
			this.btn_abbrechen.Size = new System.Drawing.Size(80, 25);
			this.btn_abbrechen.TabIndex = 2;
			this.btn_abbrechen.Text = "Abbrechen";
			// 
			// frm_datum_waehlen
			// 
			this.AcceptButton = this.btn_ok;
			this.CancelButton = this.btn_abbrechen;
			this.ClientSize = new System.Drawing.Size(185, 80);
			this.Controls.Add(this.dtp_datum);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_abbrechen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_datum_waehlen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Datum wählen";
			this.ResumeLayout(false);
		}
	}
}
