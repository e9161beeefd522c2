/*
 * Shows one day of a week view: a heading with the weekday name and date, and a list built from
 * full absence and day-info lists by keeping only the entries for this day's date. The control
 * never changes or stores data itself: double-click, the delete menu, drops and heading clicks
 * each become an event that carries the absence or the date for the owner to handle. Datum and
 * Wochentag each only rebuild the heading and are not checked against each other. The list is
 * filtered once per absenzenlistesetzen call, so set Datum first and call it again after changing
 * Datum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using lehrerabsenzen.labs_klassen;
using kalendercontrols.cm_absenzen;

namespace kalendercontrols
{
	/// <summary>
	/// Ein Tag der Wochenliste: Wochentag und Datum als Kopf, darunter die Absenzen und die
	/// Tagesinfos dieses Datums.
	/// </summary>
	public class ctrl_tagesliste : UserControl
	{
		private DateTime datum;
		private DayOfWeek wochentag;
		/// <summary>
		/// Where the mouse was last pressed; MouseMove centres the drag-start rectangle on it.
		/// </summary>
		private Point ziehstart;

		public DateTime Datum
		{
			get { return datum; }
			set
			{
				datum = value;
				kopfsetzen();
			}
		}

		public DayOfWeek Wochentag
		{
			get { return wochentag; }
			set
			{
				wochentag = value;
				kopfsetzen();
			}
		}

		/// <summary>
		/// Raised with this day control and its date when the heading is clicked.
		/// </summary>
		public delegate void TiHandler(ctrl_tagesliste wl, DateTime e);
		public event TiHandler TIRequest;

		public class AbsenzEventArgs : EventArgs
		{
			private readonly absenz absenz;

			public AbsenzEventArgs(absenz absenz)
			{
				this.absenz = absenz;
			}

			public absenz Absenz
			{
				get { return absenz; }
			}
		}

		public delegate void AbsenzEventHandler(object sender, AbsenzEventArgs e);

		public event AbsenzEventHandler AbsenzCopyRequest;

		protected virtual void OnAbsenzCopyRequest(absenz absenz)
		{
			// Copying the delegate to a local first keeps a subscriber that unsubscribes between
			// the null check and the call from causing a NullReferenceException.
			AbsenzEventHandler handler = AbsenzCopyRequest;
			handler?.Invoke(this, new AbsenzEventArgs(absenz));
		}

		public event AbsenzEventHandler AbsenzDelRequest;

		protected virtual void OnAbsenzDelRequest(absenz absenz)
		{
			AbsenzEventHandler handler = AbsenzDelRequest;
			handler?.Invoke(this, new AbsenzEventArgs(absenz));
		}

		public event AbsenzEventHandler AbsenzEditRequest;

		protected virtual void OnAbsenzEditRequest(absenz absenz)
		{
			AbsenzEventHandler handler = AbsenzEditRequest;
			handler?.Invoke(this, new AbsenzEventArgs(absenz));
		}

		public event AbsenzEventHandler NewAbsenzDropRequest;

		protected virtual void OnNewAbsenzDropRequest(absenz absenz)
		{
			AbsenzEventHandler handler = NewAbsenzDropRequest;
			handler?.Invoke(this, new AbsenzEventArgs(absenz));
		}

		public ctrl_tagesliste()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Alle Tage bekommen die vollen Listen; dieser zeigt nur, was auf sein Datum fällt. Eine
		/// Liste null zeigt nichts.
		/// </summary>
		public void absenzenlistesetzen(List<absenz> absenzenliste, List<tagesinfo> tagesinfoliste)
		{
			lb_eintraege.Items.Clear();
			if (absenzenliste != null)
			{
				foreach (absenz ab in absenzenliste)
				{
					if (ab.tagbetroffen(datum))
						lb_eintraege.Items.Add(ab);
				}
			}
			if (tagesinfoliste != null)
			{
				foreach (tagesinfo ti in tagesinfoliste)
				{
					// Only the date parts are compared, so a day info with a time of day still
					// shows.
					if (ti.Datum.Date == datum.Date)
						lb_eintraege.Items.Add(ti);
				}
			}
		}

		private void kopfsetzen()
		{
			lbl_kopf.Text = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(wochentag) + ", " + datum.ToShortDateString();
		}

		private void lbl_kopf_Click(object sender, EventArgs e)
		{
			TIRequest?.Invoke(this, datum);
		}

		private void lb_eintraege_DoubleClick(object sender, EventArgs e)
		{
			// Day infos in the list raise no edit request.
			if (lb_eintraege.SelectedItem is absenz)
				OnAbsenzEditRequest((absenz)lb_eintraege.SelectedItem);
		}

		/// <summary>
		/// Wählt den Eintrag unter der Maus. Rechts gibt es für eine Absenz das Kontextmenü mit ihr
		/// als Tag, links merkt sich die Stelle für das Ziehen.
		/// </summary>
		private void lb_eintraege_MouseDown(object sender, MouseEventArgs e)
		{
			// A click below the last entry gives ListBox.NoMatches (-1), which clears the
			// selection, so no menu is attached.
			lb_eintraege.SelectedIndex = lb_eintraege.IndexFromPoint(e.Location);
			ziehstart = e.Location;
			// Cleared on every press so a menu built for an earlier absence never appears over a
			// day info or an empty spot.
			lb_eintraege.ContextMenu = null;
			if (e.Button == MouseButtons.Right && lb_eintraege.SelectedItem is absenz)
			{
				ContextMenu cm = absenzen_contextmenu.cm_absenzen();
				cm.Tag = lb_eintraege.SelectedItem;
				// The menu's own click handler from absenzen_contextmenu is still attached and
				// runs first; this one raises AbsenzDelRequest with the absence stored in Tag.
				cm.MenuItems[0].Click += mi_loeschen_Click;
				lb_eintraege.ContextMenu = cm;
			}
		}

		private void mi_loeschen_Click(object sender, EventArgs e)
		{
			OnAbsenzDelRequest((absenz)((MenuItem)sender).Parent.Tag);
		}

		/// <summary>
		/// Gezogen wird erst, wenn die Maus mit gedrückter linker Taste ein Stück bewegt wurde, damit
		/// Klick und Doppelklick bleiben.
		/// </summary>
		private void lb_eintraege_MouseMove(object sender, MouseEventArgs e)
		{
			// Example: with a 4×4 DragSize and a press at (10,10), the rectangle is (8,8,4,4) and
			// covers x and y 8 to 11, so moving to (12,10) starts the drag.
			Rectangle ruhe = new Rectangle(ziehstart.X - SystemInformation.DragSize.Width / 2,
				ziehstart.Y - SystemInformation.DragSize.Height / 2, SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
			if (e.Button == MouseButtons.Left && !ruhe.Contains(e.Location) && lb_eintraege.SelectedItem is absenz)
				lb_eintraege.DoDragDrop(lb_eintraege.SelectedItem, DragDropEffects.Copy);
		}

		private void lb_eintraege_DragEnter(object sender, DragEventArgs e)
		{
			// Only absence objects are accepted; anything else shows the no-drop cursor and is not
			// dropped.
			if (e.Data.GetDataPresent(typeof(absenz))) e.Effect = DragDropEffects.Copy;
			else e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Eine neue Absenz bekommt dieses Datum als Datum und einzigen Termin. Eine gespeicherte
		/// Absenz von einem anderen Tag wird für diesen Tag als neue Absenz kopiert.
		/// </summary>
		private void lb_eintraege_DragDrop(object sender, DragEventArgs e)
		{
			absenz ab = (absenz)e.Data.GetData(typeof(absenz));
			// The dropped object itself is changed: its date and its appointment list are replaced
			// before the event is raised.
			if (ab.Istneu)
			{
				ab.Datum = datum;
				ab.Terminliste = new List<termine> { new termine(0, datum) };
				OnNewAbsenzDropRequest(ab);
			}
			else if (!ab.tagbetroffen(datum))
			{
				// A copy for a day the absence already covers is skipped, so dropping on one of
				// its own days does nothing.
				absenz kopie = new absenz(true, ab.Art, ab.Lehrer, datum, ab.Bemerkung, ab.S1, ab.S2, ab.S3, ab.S4,
					ab.S5, ab.S6, ab.S7, ab.S8, ab.S9, ab.S10, ab.S11, ab.S12);
				kopie.Terminliste.Add(new termine(0, datum));
				OnAbsenzCopyRequest(kopie);
			}
		}

		private void InitializeComponent()
		{
			this.lbl_kopf = new System.Windows.Forms.Label();
			this.lb_eintraege = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lbl_kopf
			// 
			this.lbl_kopf.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.lbl_kopf.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_kopf.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.lbl_kopf.Name = "lbl_kopf";
			this.lbl_kopf.Size = new System.Drawing.Size(295, 18);
			this.lbl_kopf.TabIndex = 0;
			this.lbl_kopf.Click += new System.EventHandler(this.lbl_kopf_Click);
			// 
			// lb_eintraege
			// 
			this.lb_eintraege.AllowDrop = true;
			this.lb_eintraege.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lb_eintraege.IntegralHeight = false;
			this.lb_eintraege.Name = "lb_eintraege";
			this.lb_eintraege.TabIndex = 1;
			this.lb_eintraege.DoubleClick += new System.EventHandler(this.lb_eintraege_DoubleClick);
			this.lb_eintraege.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_eintraege_MouseDown);
			this.lb_eintraege.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_eintraege_MouseMove);
			this.lb_eintraege.DragEnter += new System.Windows.Forms.DragEventHandler(this.lb_eintraege_DragEnter);
			this.lb_eintraege.DragDrop += new System.Windows.Forms.DragEventHandler(this.lb_eintraege_DragDrop);
			// 
			// ctrl_tagesliste
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.lb_eintraege);
			this.Controls.Add(this.lbl_kopf);
			this.Name = "ctrl_tagesliste";
			this.Size = new System.Drawing.Size(295, 152);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lbl_kopf;
		private System.Windows.Forms.ListBox lb_eintraege;
	}
}
