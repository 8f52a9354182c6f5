using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model;
using Xunit;

namespace ObsaTra.Tests
{
    public class AssistantAndLogTests
    {
        private static void Answer(FrmAssitence assistant, params string[] answers)
        {
            TableLayoutPanel table = Ui.Field<TableLayoutPanel>(assistant, "tableLayoutPanel1");
            List<Control> boxes = table.Controls.Cast<Control>().Where(c => c is TextBox || c is ComboBox).OrderBy(c => table.GetRow(c)).ToList();
            for (int i = 0; i < answers.Length; i++)
            {
                if (answers[i] == null) continue;
                if (boxes[i] is ComboBox comboBox) comboBox.SelectedItem = answers[i];
                else boxes[i].Text = answers[i];
            }
            Ui.Click(assistant, "btnNext");
        }

        private static string[] ShownLogTexts(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[4].Value)).ToArray();
        }

        private static object ScaleDoorValveId(string moduleDb)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + moduleDb + ";Version=3"))
            using (SQLiteCommand command = new SQLiteCommand("SELECT valveId FROM ScaleDoors WHERE id = 7", connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void AssistantMakesAndOpensTheConfigurationItWasAnswered()
        {
            string folder = Configurations.NewFolder();
            Ui.WhenShown<FrmAssitence>(a =>
            {
                Answer(a, folder);
                Answer(a, "Bar");
                Answer(a, "SSA16");
                Answer(a, "2", "3");
                Answer(a, "Theke");
                Answer(a, "Terrasse");
                Answer(a, "en");
            });

            Ui.SaveFirstSetUpWhenShown();
            Ui.SaveFirstSetUpWhenShown();
            Assert.True(DialogHelper.NewConfigurationAssistant(null));

            string file = Path.Combine(folder, "Bar." + DialogHelper.GetNewestVersion() + ".ssc");
            Assert.True(File.Exists(file));
            Assert.Equal(file, DataLoaderFactory.Instance.FullPath);
            Assert.Equal(new[] { "3 Theke", "4 Terrasse" }, DataLoaderFactory.Instance.GetModuls().Select(m => m.Number + " " + m.Description));
            Assert.Equal("en", DataLoaderFactory.Instance.GetActModule().Language);
            Assert.All(new short[] { 3, 4 }, n => Assert.Contains(DataLoaderFactory.Instance.GetDataLoader().GetLockCtl().GetReservoir().GetSmartProducts(n), l => l.IsMainLockOfModule()));
        }

        [Fact]
        public void AssistantOfOneModuleSurvivesSaveAndPreviousOnTheModuleTab()
        {
            string folder = Configurations.NewFolder();
            Exception failure = null;
            Ui.WhenShown<FrmAssitence>(a =>
            {
                Answer(a, folder);
                Answer(a, "Bar");
                Answer(a, "SSA16");
                Answer(a, "1", "3");
                TabControl tabs = Ui.Field<TabControl>(a, "tcAssistence");
                tabs.SelectedTab = Ui.Field<TabPage>(a, "tabPageStep03");
                try
                {
                    Ui.Click(a, "btnSave");
                    Ui.Click(a, "btnPrev");
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                tabs.SelectedTab = Ui.Field<TabPage>(a, "tabPageStep04");
                Answer(a, "en");
            });

            Ui.SaveFirstSetUpWhenShown();
            Assert.True(DialogHelper.NewConfigurationAssistant(null));
            Assert.Null(failure);
            Assert.Equal(new short[] { 3 }, DataLoaderFactory.Instance.GetModuls().Select(m => m.Number));
        }

        [Fact]
        public void LogFormShowsTheProgramLogAndItsLevelFilterHidesLowerLevels()
        {
            Configurations.CreateAndOpen();
            string mark = Guid.NewGuid().ToString("N");
            LogWriter.Instance.Log(MessageType.INFO, "info " + mark);
            LogWriter.Instance.Log(MessageType.WARNING, "warning " + mark);
            LogWriter.Instance.Log(MessageType.ERROR, "error " + mark);

            using (LogForm logForm = new LogForm())
            {
                logForm.Show();
                DataGridView grid = Ui.Field<DataGridView>(logForm, "dgvLog");
                string[] all = ShownLogTexts(grid);
                Ui.Field<ComboBox>(logForm, "cmbxLogLevel").SelectedItem = "Warnung";
                string[] warnings = ShownLogTexts(grid);
                logForm.Close();

                Assert.Contains(all, t => t.EndsWith("info " + mark));
                Assert.Contains(all, t => t.EndsWith("warning " + mark));
                Assert.Contains(all, t => t.EndsWith("error " + mark));
                Assert.DoesNotContain(warnings, t => t.EndsWith("info " + mark));
                Assert.Contains(warnings, t => t.EndsWith("warning " + mark));
                Assert.Contains(warnings, t => t.EndsWith("error " + mark));
            }
        }

        [Fact]
        public void ImportantNotesListAConfigurationFaultAndTheirFixRepairsIt()
        {
            Configurations.CreateAndOpen();
            string moduleDb = Configurations.AddScaleDoorWithMissingValve();
            int before = LogWriter.Instance.GetMessageSnap().Count;
            DataLoaderFactory.Instance.GetDataLoader().GetScaleDoorCtl(true);
            List<SscErrorAndSolution> snap = LogWriter.Instance.GetMessageSnap();
            Assert.Equal(before + 1, snap.Count);

            string problem = null, solution = null;
            Ui.WhenShown<ErrorAndFixesForm>(f =>
            {
                VScrollBar scrollBar = Ui.Field<VScrollBar>(f, "errorScrollBar");
                scrollBar.Value = snap.Count;
                typeof(ErrorAndFixesForm).GetMethod("ErrorScrollBar_Scroll", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { scrollBar, new ScrollEventArgs(ScrollEventType.EndScroll, snap.Count) });
                problem = Ui.Field<Label>(f, "lblProblem").Text;
                solution = Ui.Field<Label>(f, "lblSolution").Text;
                Ui.Click(f, "btnSolveProblem");
                Ui.Click(f, "btnExit");
            });
            new ErrorAndFixesForm(LogWriter.Instance.GetMessageSnap()).ShowDialog();

            Assert.Contains("ScaleDoorCtl.SetValve", problem);
            Assert.Contains("UPDATE ScaleDoors SET valveId = NULL WHERE valveId =999", solution);
            Assert.Equal(DBNull.Value, ScaleDoorValveId(moduleDb));
            Assert.True(snap[snap.Count - 1].Isfixed);
        }

        [Fact]
        public void InfoAndImportantNoteListOnlyTheOpenConfigurationsErrorsOnce()
        {
            string clean = Configurations.CreateAndOpen();
            Configurations.CreateAndOpen();
            Configurations.AddScaleDoorWithMissingValve();
            string faulty = Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "ConfigGlobal.sqlite");
            MainWindow.Run(frmMain =>
            {
                using (Ui.AnswerMessageBoxes(DialogResult.No))
                {
                    Func<string, string[]> openAndList = file =>
                    {
                        Ui.FileDialogWhenShown(file);
                        Ui.Click(frmMain, "mniOpenConfiguration");
                        Ui.Click(frmMain, "mniInfo");
                        string report = Ui.Field<TextBox>(Ui.Field<SmartUserControl>(frmMain, "actUserControl"), "tbInfoText").Text;
                        string counter = null;
                        Ui.WhenShown<ErrorAndFixesForm>(f => { counter = Ui.Field<Label>(f, "lblCounter").Text; Ui.Click(f, "btnExit"); });
                        Ui.Click(frmMain, "mniImportantNote");
                        return new[] { (report.Split(new[] { "ScaleDoorCtl.SetValve" }, StringSplitOptions.None).Length - 1).ToString(), counter };
                    };

                    Assert.Equal(new[] { "1", "1 / 1" }, openAndList(faulty));
                    Ui.Click(frmMain, "mniCloseConfiguration");
                    Assert.Equal(new[] { "0", "" }, openAndList(clean));
                    Assert.Equal(new[] { "1", "1 / 1" }, openAndList(faulty));
                }
            });
        }
    }
}
