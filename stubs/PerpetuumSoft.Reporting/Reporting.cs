// Stand-in: PerpetuumSoft.Reporting ist ein kommerzieller Berichtsgenerator, den keine Registry
// anbietet. Hier stehen nur die Glieder, die frm_fehlzeiten_d_s_Personals benutzt. Es wird nichts
// gerendert: Prepare meldet RenderCompleted, und PreviewForm ist ein leeres Fenster.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;

namespace PerpetuumSoft.Reporting.Components
{
	/// <summary>
	/// Die Datenquellen des Berichts mit ihren Namen.
	/// </summary>
	public class ObjectPointerCollection
	{
		public ObjectPointerCollection(string[] names, object[] objects)
		{
		}
	}

	public class ReportSlot : Component
	{
	}

	public class InlineReportSlot : ReportSlot
	{
		public InlineReportSlot(IContainer container)
		{
			container.Add(this);
		}

		public string DocumentStream { get; set; }
		public string ReportName { get; set; }

		public event EventHandler RenderCompleted;

		public void Prepare()
		{
			RenderCompleted?.Invoke(this, EventArgs.Empty);
		}
	}

	public class ReportManager : Component
	{
		public ReportManager(IContainer container)
		{
			container.Add(this);
		}

		public ObjectPointerCollection DataSources { get; set; }
		public List<ReportSlot> Reports { get; } = new List<ReportSlot>();
	}
}

namespace PerpetuumSoft.Reporting.View
{
	public class ReportViewer
	{
		public bool ShowDesigner { get; set; }
		public bool ShowExport { get; set; }
		public bool ShowFind { get; set; }
		public bool ShowOpen { get; set; }
		public bool ShowRefresh { get; set; }
		public bool ShowSave { get; set; }
	}

	public class PreviewForm : Form
	{
		public PreviewForm(ReportSlot slot)
		{
			Text = "Vorschau";
			ReportViewer = new ReportViewer();
		}

		public ReportViewer ReportViewer { get; private set; }
	}
}
