/*
 * Shows the program and database versions plus a multi-line report, and exports the report as a
 * text file. The constructor fills the labels, adds a bottom bar whose only visible button runs
 * SaveData, then attaches the form connector. Callers fill the report through SetInfoText.
 */
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Model;
using System.Linq;
using System.Reflection;

namespace ObsaTra.Formulare
{
	public partial class UcInfo : SmartUserControl
	{
		public UcInfo(FormConnector formConnector)
		{
			InitializeComponent();
			lblPgmVersion.Text = Ausgabetexte.Version;
			lblPgmVersionData.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			lblDBVersion.Text = Ausgabetexte.Database;
			lblDBVersionData.Text = DataLoaderFactory.Instance.GetVersion(false);
			lblPgmName.Text = Ausgabetexte.ProgramName;

			UcSaveExit ucSaveExit = new UcSaveExit(Ausgabetexte.Export);
			ucSaveExit.btnSave.Click += SaveData;
			// Only the export button stays visible; the exit button is hidden.
			ucSaveExit.SetExitVisible(false);
			SetButtomControl(ucSaveExit);

			SetFormConnector(formConnector);
		}

		internal void SetInfoText(System.Collections.Generic.List<string> infoText)
		{
			SetInfoText(infoText.ToArray());
		}

		internal void SetInfoText(string[] infoText)
		{
			tbInfoText.Lines = infoText;
			// Collapses the selection to the start so the new text is not shown highlighted.
			tbInfoText.Select(0, 0);
		}

		internal override bool DataChanged()
		{
			return true;
		}

		/// <summary>
		/// No record behind the page: discarding (unsaved-page guard, Escape) keeps the report.
		/// </summary>
		protected override SmartProduct LoadData()
		{
			return null;
		}

		protected override void UpdateData()
		{
		}

		public override bool SaveData()
		{
			return ExportDialogHelper.ExportTextFile("Textfile|*.txt", tbInfoText.Lines.ToList());
		}
	}
}
