/*
 * Shows one week of absences as seven day lists, Monday to Sunday, under a toolbar for paging
 * through weeks. The field montag holds the displayed week's Monday. Every navigation button
 * changes it, rewrites the toolbar label and then hands the absence list on again. Assigning
 * Absenzenliste dates all seven day controls from montag and passes each of them the same absence
 * and day-info lists. Copy, delete, edit, drop and day-info requests from any day control are
 * raised again from this control, with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using lehrerabsenzen.labs_klassen;
using System.Globalization;
using kalendercontrols.cm_absenzen;
using kalendercontrols.Properties;

namespace kalendercontrols
{
	public class ctrl_wochenliste : UserControl
	{
		/// <summary>
		/// Holds the list as last assigned through Absenzenliste; until then it is null, and
		/// navigation passes that null on to the day controls.
		/// </summary>
		private List<absenz> absenzenliste;
		/// <summary>
		/// Set only by datumsfilter, which makes it the same reference as absenzenliste.
		/// </summary>
		private List<absenz> filterliste;
		private List<tagesinfo> tagesinfoliste;

		/// <summary>
		/// Setting this does not refresh the day controls; the new list reaches them only at the
		/// next Absenzenliste assignment or week change, so set it before Absenzenliste.
		/// </summary>
		public List<tagesinfo> Tagesinfoliste { get => tagesinfoliste; set => tagesinfoliste = value; }

		public delegate void TiHandler(ctrl_wochenliste wl, DateTime e);
		/// <summary>
		/// Raised with the date that a day control reported through its TIRequest, with this week
		/// control as sender.
		/// </summary>
		public event TiHandler OnTiClick;

		/// <summary>
		/// Carries the absenz of a copy, delete, edit or drop request; handlers below unwrap
		/// ctrl_tagesliste.AbsenzEventArgs and wrap the same absenz in this type.
		/// </summary>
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

		/// <summary>
		/// Each On... method raises its event with this control as sender and a new
		/// AbsenzEventArgs; with no subscribers nothing happens.
		/// </summary>
		protected virtual void OnAbsenzCopyRequest(absenz absenz)
		{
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


		public List<absenz> Absenzenliste
		{
			get { return absenzenliste; }
			// Stores the list and redistributes it at once, so the day controls always show the
			// newest assignment.
			set
			{
				absenzenliste = value;
				gefilterte_absenzen_an_tagescontrols_weitergeben();
			}
		}

		/// <summary>
		/// Re-dates all seven day controls from montag, refreshes filterliste, and then gives every
		/// day control the same filterliste and tagesinfoliste.
		/// </summary>
		private void gefilterte_absenzen_an_tagescontrols_weitergeben()
		{
			//zuerst müssen die Daten der Kalendertage gesetzt werden
			//bevor die Absenzenliste gesetzt wird, damit die Absenzen im richtigen Tag liegen,
			//wenn die Woche mit vorwärts/rückwärts weitergeschaltet wird
			ctrl_tag_mo.Datum = montag;	
			// Each further day is montag.Date plus its offset, so Tuesday is +1 and Sunday +6.
			ctrl_tag_di.Datum = montag.Date.AddDays(1);
			ctrl_tag_mi.Datum = montag.Date.AddDays(2);
			ctrl_tag_do.Datum = montag.Date.AddDays(3);
			ctrl_tag_fr.Datum = montag.Date.AddDays(4);
			ctrl_tag_sa.Datum = montag.Date.AddDays(5);
			ctrl_tag_so.Datum = montag.Date.AddDays(6);
			// Must run before the hand-out, because filterliste is only refreshed here.
			datumsfilter();
			ctrl_tag_mo.absenzenlistesetzen(filterliste, tagesinfoliste);
			ctrl_tag_di.absenzenlistesetzen(filterliste, tagesinfoliste);
			ctrl_tag_mi.absenzenlistesetzen(filterliste, tagesinfoliste);
			ctrl_tag_do.absenzenlistesetzen(filterliste, tagesinfoliste);
			ctrl_tag_fr.absenzenlistesetzen(filterliste, tagesinfoliste);
			ctrl_tag_sa.absenzenlistesetzen(filterliste, tagesinfoliste);
			ctrl_tag_so.absenzenlistesetzen(filterliste, tagesinfoliste);
		}

		/// <summary>
		/// Steps back by the distance from Monday, so a Thursday goes back 3 days. A Monday comes
		/// back unchanged, time of day included; the other cases come back truncated to midnight.
		/// </summary>
		private DateTime montagfinden(DateTime ausgangsdatum)
		{
			switch (ausgangsdatum.DayOfWeek)
			{
				case DayOfWeek.Monday: return ausgangsdatum;
				case DayOfWeek.Tuesday: return ausgangsdatum.Date.AddDays(-1);
				case DayOfWeek.Wednesday: return ausgangsdatum.Date.AddDays(-2);
				case DayOfWeek.Thursday: return ausgangsdatum.Date.AddDays(-3);
				case DayOfWeek.Friday: return ausgangsdatum.Date.AddDays(-4);
				case DayOfWeek.Saturday: return ausgangsdatum.Date.AddDays(-5);
				case DayOfWeek.Sunday: return ausgangsdatum.Date.AddDays(-6);
				default: return DateTime.Now.Date;
			}
		}

		/// <summary>
		/// Uses the current culture's week rule and first weekday, so the shown week number follows
		/// the machine's regional settings.
		/// </summary>
		private int getkw(DateTime datum)
		{
			CultureInfo ci = CultureInfo.CurrentCulture;
			return ci.Calendar.GetWeekOfYear(datum, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek);
		}
		/// <summary>
		/// Formats "Monday - Sunday (KW n)" in the culture's short date format; every change of
		/// montag calls it before redistributing.
		/// </summary>
		private void labelsetzen()
		{
			int kw = getkw(montag);
			string sonntag = montag.Date.AddDays(6).ToShortDateString(); 
			lbl_info.Text = montag.ToShortDateString()+" - "+ sonntag +" (KW "+kw.ToString()+")";
		}

		/// <summary>
		/// The displayed week's Monday, shared by labelsetzen, the distribution and all navigation
		/// handlers.
		/// </summary>
		private DateTime montag;

		/// <summary>
		/// montag is set before InitializeComponent, and the subscriptions must come after it
		/// because the day controls are created there. All seven controls share one handler per
		/// event, so the forwarded event does not tell which day raised it. The day dates keep
		/// their designer value until Absenzenliste is first assigned.
		/// </summary>
		public ctrl_wochenliste()
		{
			montag = montagfinden(DateTime.Now.Date);
			InitializeComponent();
			ctrl_tag_mo.AbsenzCopyRequest += ctrl_tag_AbsenzCopyRequest;
			ctrl_tag_di.AbsenzCopyRequest += ctrl_tag_AbsenzCopyRequest;
			ctrl_tag_mi.AbsenzCopyRequest += ctrl_tag_AbsenzCopyRequest;
			ctrl_tag_do.AbsenzCopyRequest += ctrl_tag_AbsenzCopyRequest;
			ctrl_tag_fr.AbsenzCopyRequest += ctrl_tag_AbsenzCopyRequest;
			ctrl_tag_sa.AbsenzCopyRequest += ctrl_tag_AbsenzCopyRequest;
			ctrl_tag_so.AbsenzCopyRequest += ctrl_tag_AbsenzCopyRequest;

			ctrl_tag_mo.AbsenzDelRequest += ctrl_tag_AbsenzDelRequest;
			ctrl_tag_di.AbsenzDelRequest += ctrl_tag_AbsenzDelRequest;
			ctrl_tag_mi.AbsenzDelRequest += ctrl_tag_AbsenzDelRequest;
			ctrl_tag_do.AbsenzDelRequest += ctrl_tag_AbsenzDelRequest;
			ctrl_tag_fr.AbsenzDelRequest += ctrl_tag_AbsenzDelRequest;
			ctrl_tag_sa.AbsenzDelRequest += ctrl_tag_AbsenzDelRequest;
			ctrl_tag_so.AbsenzDelRequest += ctrl_tag_AbsenzDelRequest;

			ctrl_tag_mo.AbsenzEditRequest += ctrl_tag_AbsenzEditRequest;
			ctrl_tag_di.AbsenzEditRequest += ctrl_tag_AbsenzEditRequest;
			ctrl_tag_mi.AbsenzEditRequest += ctrl_tag_AbsenzEditRequest;
			ctrl_tag_do.AbsenzEditRequest += ctrl_tag_AbsenzEditRequest;
			ctrl_tag_fr.AbsenzEditRequest += ctrl_tag_AbsenzEditRequest;
			ctrl_tag_sa.AbsenzEditRequest += ctrl_tag_AbsenzEditRequest;
			ctrl_tag_so.AbsenzEditRequest += ctrl_tag_AbsenzEditRequest;

			ctrl_tag_mo.NewAbsenzDropRequest += ctrl_tag_NewAbsenzDropRequest;
			ctrl_tag_di.NewAbsenzDropRequest += ctrl_tag_NewAbsenzDropRequest;
			ctrl_tag_mi.NewAbsenzDropRequest += ctrl_tag_NewAbsenzDropRequest;
			ctrl_tag_do.NewAbsenzDropRequest += ctrl_tag_NewAbsenzDropRequest;
			ctrl_tag_fr.NewAbsenzDropRequest += ctrl_tag_NewAbsenzDropRequest;
			ctrl_tag_sa.NewAbsenzDropRequest += ctrl_tag_NewAbsenzDropRequest;
			ctrl_tag_so.NewAbsenzDropRequest += ctrl_tag_NewAbsenzDropRequest;

			ctrl_tag_mo.TIRequest += ctrl_tag_TIRequest;
			ctrl_tag_di.TIRequest += ctrl_tag_TIRequest;
			ctrl_tag_mi.TIRequest += ctrl_tag_TIRequest;
			ctrl_tag_do.TIRequest += ctrl_tag_TIRequest;
			ctrl_tag_fr.TIRequest += ctrl_tag_TIRequest;
			ctrl_tag_sa.TIRequest += ctrl_tag_TIRequest;
			ctrl_tag_so.TIRequest += ctrl_tag_TIRequest;
			labelsetzen();
		}

		private void ctrl_tag_NewAbsenzDropRequest(object sender, ctrl_tagesliste.AbsenzEventArgs e)
		{
			OnNewAbsenzDropRequest(e.Absenz);
		}

		/// <summary>
		/// The originating day control is dropped; subscribers of OnTiClick only get this control
		/// and the date.
		/// </summary>
		private void ctrl_tag_TIRequest(ctrl_tagesliste wl, DateTime e)
		{
			OnTiClick?.Invoke(this, e);
		}

		private void ctrl_tag_AbsenzCopyRequest(object sender, ctrl_tagesliste.AbsenzEventArgs e)
		{
			OnAbsenzCopyRequest(e.Absenz);
		}

		private void ctrl_tag_AbsenzDelRequest(object sender, ctrl_tagesliste.AbsenzEventArgs e)
		{
			OnAbsenzDelRequest(e.Absenz);
		}

		private void ctrl_tag_AbsenzEditRequest(object sender, ctrl_tagesliste.AbsenzEventArgs e)
		{
			OnAbsenzEditRequest(e.Absenz);
		}

		/// <summary>
		/// Does not narrow by date: the full list reference is handed to every day control.
		/// </summary>
		private void datumsfilter()
		{
			filterliste = absenzenliste;
		}

		/// <summary>
		/// montag changes first, because both the label and the redistribution read it.
		/// </summary>
		private void btn_wochezurueck_Click(object sender, EventArgs e)
		{
			montag = montag.Date.AddDays(-7);
			labelsetzen(); 
			gefilterte_absenzen_an_tagescontrols_weitergeben();
		}

		private void btn_wocheweiter_Click(object sender, EventArgs e)
		{
			montag = montag.Date.AddDays(7);
			labelsetzen(); 
			gefilterte_absenzen_an_tagescontrols_weitergeben();
		}

		/// <summary>
		/// Returns to the week containing today, the same way the constructor starts.
		/// </summary>
		private void btn_heute_Click(object sender, EventArgs e)
		{
			montag = montagfinden(DateTime.Now.Date);
			labelsetzen();
			gefilterte_absenzen_an_tagescontrols_weitergeben();
		}

		private void ctrl_wochenliste_SizeChanged(object sender, EventArgs e)
		{
			// Both values come from the whole control, toolbar included, with integer division. At
			// the designer size 653x545: mitte 181 and mitteX 326, so Monday to Friday get height
			// 171, Saturday and Sunday 80, and every width 321.
			var mitte = this.Size.Height / 3;           //ausgangsgröße der oberen Tagescontrols
			var mitteX = this.Size.Width / 2;           //ausgangsgröße der oberen Tagescontrols
			ctrl_tag_mo.Height = mitte - 10;
			ctrl_tag_di.Height = mitte - 10;
			ctrl_tag_mi.Height = mitte - 10;
			ctrl_tag_do.Height = mitte - 10;
			ctrl_tag_fr.Height = mitte - 10;
			// Saturday and Sunday share one slot, each half as tall as a weekday.
			ctrl_tag_sa.Height = mitte / 2 - 10;
			ctrl_tag_so.Height = mitte / 2 - 10;

			// Tops are chained: Wednesday follows Tuesday and Sunday follows Saturday, so this
			// order matters. Monday and Thursday keep their tops, and each step is mitte - 5 (176
			// at the designer size).
			ctrl_tag_di.Location = new Point(ctrl_tag_di.Location.X, ctrl_tag_mo.Location.Y + mitte - 5);
			ctrl_tag_mi.Location = new Point(ctrl_tag_mi.Location.X, ctrl_tag_di.Location.Y + mitte - 5);
			ctrl_tag_fr.Location = new Point(ctrl_tag_fr.Location.X, ctrl_tag_do.Location.Y + mitte - 5);
			ctrl_tag_sa.Location = new Point(ctrl_tag_sa.Location.X, ctrl_tag_fr.Location.Y + mitte - 5);
			ctrl_tag_so.Location = new Point(ctrl_tag_so.Location.X, ctrl_tag_sa.Location.Y + mitte / 2 - 5);

			ctrl_tag_mo.Width = mitteX - 5;
			ctrl_tag_di.Width = mitteX - 5;
			ctrl_tag_mi.Width = mitteX - 5;
			ctrl_tag_do.Width = mitteX - 5;
			ctrl_tag_fr.Width = mitteX - 5;
			ctrl_tag_sa.Width = mitteX - 5;
			ctrl_tag_so.Width = mitteX - 5;

			// Thursday to Sunday form the right column, mitteX to the right of Monday.
			ctrl_tag_do.Location = new Point(ctrl_tag_mo.Location.X + mitteX, ctrl_tag_do.Location.Y);
			ctrl_tag_fr.Location = new Point(ctrl_tag_mo.Location.X + mitteX, ctrl_tag_fr.Location.Y);
			ctrl_tag_sa.Location = new Point(ctrl_tag_mo.Location.X + mitteX, ctrl_tag_sa.Location.Y);
			ctrl_tag_so.Location = new Point(ctrl_tag_mo.Location.X + mitteX, ctrl_tag_so.Location.Y);
		}

		private void ctrl_tag_di_NewAbsenzDropRequest(object sender, ctrl_tagesliste.AbsenzEventArgs e)
		{
			OnNewAbsenzDropRequest(e.Absenz);
		}

		/// <summary>
		/// The dialog starts at the current Monday, and whatever date it returns is moved back to
		/// its week's Monday.
		/// </summary>
		private void btn_gehezudatum_Click(object sender, EventArgs e)
		{
			frm_datum_waehlen dialog = new frm_datum_waehlen();
			DateTime gewaehlt = dialog.datumwaehlen(montag);

			montag = montagfinden(gewaehlt);
			labelsetzen();
			gefilterte_absenzen_an_tagescontrols_weitergeben();
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the components container only when disposing and when it exists, then lets the
		/// base class release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar and the two-column grid of day controls. It also wires the button
		/// Click and SizeChanged handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btn_wochezurueck = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.lbl_info = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_wocheweiter = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_gehezudatum = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_heute = new System.Windows.Forms.ToolStripButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ctrl_tag_so = new kalendercontrols.ctrl_tagesliste();
			this.ctrl_tag_sa = new kalendercontrols.ctrl_tagesliste();
			this.ctrl_tag_fr = new kalendercontrols.ctrl_tagesliste();
			this.ctrl_tag_do = new kalendercontrols.ctrl_tagesliste();
			this.ctrl_tag_mi = new kalendercontrols.ctrl_tagesliste();
			this.ctrl_tag_di = new kalendercontrols.ctrl_tagesliste();
			this.ctrl_tag_mo = new kalendercontrols.ctrl_tagesliste();
			this.toolStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btn_wochezurueck,
			this.toolStripSeparator2,
			this.lbl_info,
			this.toolStripSeparator3,
			this.btn_wocheweiter,
			this.toolStripSeparator1,
			this.btn_gehezudatum,
			this.toolStripSeparator4,
			this.btn_heute});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(653, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btn_wochezurueck
			// 
			this.btn_wochezurueck.Image = Resources.DataContainer_MovePreviousHS;
			this.btn_wochezurueck.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_wochezurueck.Name = "btn_wochezurueck";
			this.btn_wochezurueck.Size = new System.Drawing.Size(117, 22);
			this.btn_wochezurueck.Text = "vorherige Woche";
			this.btn_wochezurueck.Click += new System.EventHandler(this.btn_wochezurueck_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// lbl_info
			// 
			this.lbl_info.Name = "lbl_info";
			this.lbl_info.Size = new System.Drawing.Size(86, 22);
			this.lbl_info.Text = "toolStripLabel1";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// btn_wocheweiter
			// 
			this.btn_wocheweiter.Image = Resources.DataContainer_MoveNextHS;
			this.btn_wocheweiter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_wocheweiter.Name = "btn_wocheweiter";
			this.btn_wocheweiter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btn_wocheweiter.Size = new System.Drawing.Size(108, 22);
			this.btn_wocheweiter.Text = "nächste Woche";
			this.btn_wocheweiter.Click += new System.EventHandler(this.btn_wocheweiter_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btn_gehezudatum
			// 
			this.btn_gehezudatum.Image = Resources.Calendar_scheduleHS;
			this.btn_gehezudatum.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_gehezudatum.Name = "btn_gehezudatum";
			this.btn_gehezudatum.Size = new System.Drawing.Size(104, 22);
			this.btn_gehezudatum.Text = "Datum wählen";
			this.btn_gehezudatum.Click += new System.EventHandler(this.btn_gehezudatum_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// btn_heute
			// 
			this.btn_heute.Image = Resources.Calendar_scheduleHS;
			this.btn_heute.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_heute.Name = "btn_heute";
			this.btn_heute.Size = new System.Drawing.Size(59, 22);
			this.btn_heute.Text = "Heute";
			this.btn_heute.Click += new System.EventHandler(this.btn_heute_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ctrl_tag_so);
			this.panel1.Controls.Add(this.ctrl_tag_sa);
			this.panel1.Controls.Add(this.ctrl_tag_fr);
			this.panel1.Controls.Add(this.ctrl_tag_do);
			this.panel1.Controls.Add(this.ctrl_tag_mi);
			this.panel1.Controls.Add(this.ctrl_tag_di);
			this.panel1.Controls.Add(this.ctrl_tag_mo);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.MinimumSize = new System.Drawing.Size(640, 480);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(653, 520);
			this.panel1.TabIndex = 8;
			// 
			// ctrl_tag_so
			// 
			this.ctrl_tag_so.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrl_tag_so.Datum = new System.DateTime(((long)(0)));
			this.ctrl_tag_so.Location = new System.Drawing.Point(320, 400);
			this.ctrl_tag_so.Name = "ctrl_tag_so";
			this.ctrl_tag_so.Size = new System.Drawing.Size(295, 89);
			this.ctrl_tag_so.TabIndex = 7;
			this.ctrl_tag_so.Wochentag = System.DayOfWeek.Sunday;
			// 
			// ctrl_tag_sa
			// 
			this.ctrl_tag_sa.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrl_tag_sa.Datum = new System.DateTime(((long)(0)));
			this.ctrl_tag_sa.Location = new System.Drawing.Point(320, 319);
			this.ctrl_tag_sa.Name = "ctrl_tag_sa";
			this.ctrl_tag_sa.Size = new System.Drawing.Size(295, 86);
			this.ctrl_tag_sa.TabIndex = 6;
			this.ctrl_tag_sa.Wochentag = System.DayOfWeek.Saturday;
			// 
			// ctrl_tag_fr
			// 
			this.ctrl_tag_fr.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrl_tag_fr.Datum = new System.DateTime(((long)(0)));
			this.ctrl_tag_fr.Location = new System.Drawing.Point(320, 161);
			this.ctrl_tag_fr.Name = "ctrl_tag_fr";
			this.ctrl_tag_fr.Size = new System.Drawing.Size(295, 152);
			this.ctrl_tag_fr.TabIndex = 5;
			this.ctrl_tag_fr.Wochentag = System.DayOfWeek.Friday;
			// 
			// ctrl_tag_do
			// 
			this.ctrl_tag_do.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.ctrl_tag_do.Datum = new System.DateTime(((long)(0)));
			this.ctrl_tag_do.Location = new System.Drawing.Point(320, 0);
			this.ctrl_tag_do.Name = "ctrl_tag_do";
			this.ctrl_tag_do.Size = new System.Drawing.Size(295, 152);
			this.ctrl_tag_do.TabIndex = 4;
			this.ctrl_tag_do.Wochentag = System.DayOfWeek.Thursday;
			// 
			// ctrl_tag_mi
			// 
			this.ctrl_tag_mi.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ctrl_tag_mi.Datum = new System.DateTime(((long)(0)));
			this.ctrl_tag_mi.Location = new System.Drawing.Point(0, 319);
			this.ctrl_tag_mi.Name = "ctrl_tag_mi";
			this.ctrl_tag_mi.Size = new System.Drawing.Size(295, 152);
			this.ctrl_tag_mi.TabIndex = 3;
			this.ctrl_tag_mi.Wochentag = System.DayOfWeek.Wednesday;
			// 
			// ctrl_tag_di
			// 
			this.ctrl_tag_di.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ctrl_tag_di.Datum = new System.DateTime(((long)(0)));
			this.ctrl_tag_di.Location = new System.Drawing.Point(0, 161);
			this.ctrl_tag_di.Name = "ctrl_tag_di";
			this.ctrl_tag_di.Size = new System.Drawing.Size(295, 152);
			this.ctrl_tag_di.TabIndex = 2;
			this.ctrl_tag_di.Wochentag = System.DayOfWeek.Tuesday;
			// 
			// ctrl_tag_mo
			// 
			this.ctrl_tag_mo.Datum = new System.DateTime(((long)(0)));
			this.ctrl_tag_mo.Location = new System.Drawing.Point(0, 0);
			this.ctrl_tag_mo.Name = "ctrl_tag_mo";
			this.ctrl_tag_mo.Size = new System.Drawing.Size(295, 152);
			this.ctrl_tag_mo.TabIndex = 1;
			this.ctrl_tag_mo.Wochentag = System.DayOfWeek.Monday;
			// 
			// ctrl_wochenliste
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "ctrl_wochenliste";
			this.Size = new System.Drawing.Size(653, 545);
			this.SizeChanged += new System.EventHandler(this.ctrl_wochenliste_SizeChanged);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btn_wochezurueck;
		private System.Windows.Forms.ToolStripLabel lbl_info;
		private System.Windows.Forms.ToolStripButton btn_wocheweiter;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btn_gehezudatum;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// Monday to Wednesday form the left column; Thursday to Sunday form the right one.
		/// </summary>
		private ctrl_tagesliste ctrl_tag_mo;
		private ctrl_tagesliste ctrl_tag_di;
		private ctrl_tagesliste ctrl_tag_mi;
		private ctrl_tagesliste ctrl_tag_do;
		private ctrl_tagesliste ctrl_tag_fr;
		private ctrl_tagesliste ctrl_tag_sa;
		private ctrl_tagesliste ctrl_tag_so;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btn_heute;
		private System.Windows.Forms.Panel panel1;
	}
}
