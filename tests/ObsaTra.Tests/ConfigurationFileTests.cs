using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Tar;
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.Templates;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using Xunit;

namespace ObsaTra.Tests
{
    public class ConfigurationFileTests
    {
        private static void AddArticle(int plu, string name)
        {
            Assert.True(DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().Insert(new DrinkArticle { Plu = plu, Name = name }));
        }

        private static string ArticleName(int plu)
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().GetArticleByPlu(plu)?.Name;
        }

        private static string[] TarEntries(string file)
        {
            using (Stream stream = new BZip2InputStream(File.OpenRead(file)))
            using (TarInputStream tar = new TarInputStream(stream, null))
            {
                return Enumerable.Range(0, int.MaxValue).Select(i => tar.GetNextEntry()).TakeWhile(e => e != null).Select(e => e.Name.Replace('\\', '/')).ToArray();
            }
        }

        [Fact]
        public void SavedEditIsThereAfterCloseAndOpen()
        {
            string file = Configurations.CreateAndOpen();
            AddArticle(11, "Weizen");

            Assert.True(DialogHelper.SaveConfiguration(null));
            DataLoaderFactory.Instance.Close();
            Assert.True(DataLoaderFactory.Instance.IsClosed());
            Assert.True(DialogHelper.OpenConfigurationFile(file));

            Assert.Equal("Weizen", ArticleName(11));
        }

        [Fact]
        public void SaveAsWritesASecondFileNamedByDateDescriptionUserNumber()
        {
            string file = Configurations.CreateAndOpen();
            string folder = Path.GetDirectoryName(file);
            Ui.WhenShown<SaveConfigDialog>(d =>
            {
                Ui.Field<TextBox>(d, "txtDate").Text = "2026-12-13";
                Ui.Field<TextBox>(d, "txtDescription").Text = "Bar";
                Ui.Field<TextBox>(d, "txtShortCode").Text = "jd";
                Ui.Field<TextBox>(d, "txtNumber").Text = "2";
                Ui.Field<TextBox>(d, "txtFilePath").Text = folder;
                Ui.Click(d, "btnSave");
            });

            Assert.True(DialogHelper.SaveConfigurationAs(null));

            string second = Path.Combine(folder, "2026-12-13_Bar_jd_2.66.ssc");
            Assert.True(File.Exists(file));
            Assert.True(File.Exists(second));
            Assert.Equal(second, DataLoaderFactory.Instance.FullPath);
            Assert.Equal("66", DataLoaderFactory.Instance.ReadObsaTraVersion(second));
        }

        [Fact]
        public void BackupLeavesOutUncheckedFilesAndIsRestored()
        {
            string file = Configurations.CreateAndOpen();
            AddArticle(12, "Radler");
            File.WriteAllText(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "TapJournal.sqlite"), "");
            string backup = Path.Combine(Path.GetDirectoryName(file), "backup.tar.bz2");
            Ui.WhenShown<FrmSaveFile>(f =>
            {
                Ui.Field<TextBox>(f, "edtFileName").Text = backup;
                f.btnExport.PerformClick();
            });

            Assert.True(DialogHelper.SaveBackup(null));

            string[] entries = TarEntries(backup);
            Assert.Contains(entries, e => e.EndsWith("var/obsatra/db/ConfigGlobal.sqlite"));
            Assert.Contains(entries, e => e.EndsWith("var/obsatra/db/ConfigModule.1.sqlite"));
            Assert.Contains(entries, e => e.EndsWith("var/obsatra/db/ConfigImages.sqlite"));
            Assert.DoesNotContain(entries, e => e.EndsWith("TapJournal.sqlite"));

            DataLoaderFactory.Instance.Close();
            Assert.True(DialogHelper.OpenConfigurationFile(backup));
            Assert.Equal("Radler", ArticleName(12));
        }

        [Fact]
        public void AnEmptyBackupNameIsReportedAndABackupWithANameStillWorks()
        {
            string file = Configurations.CreateAndOpen();
            string backup = Path.Combine(Path.GetDirectoryName(file), "named.tar.bz2");
            List<string> boxes = new List<string>();
            using (FrmMain frmMain = new FrmMain())
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            {
                Ui.WhenShown<FrmSaveFile>(f =>
                {
                    Ui.Field<TextBox>(f, "edtFileName").Text = "";
                    f.btnExport.PerformClick();
                });
                Ui.Click(frmMain, "mniSaveBackup");

                Assert.Equal(new[] { Ausgabetexte.Error }, boxes);
                Assert.False(Directory.Exists(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "Export")));

                Ui.WhenShown<FrmSaveFile>(f =>
                {
                    Ui.Field<TextBox>(f, "edtFileName").Text = backup;
                    f.btnExport.PerformClick();
                });
                Ui.Click(frmMain, "mniSaveBackup");
            }

            Assert.Single(boxes);
            Assert.Contains(TarEntries(backup), e => e.EndsWith("var/obsatra/db/ConfigGlobal.sqlite"));
        }

        [Fact]
        public void ConfigurationLeftInTheTempFolderIsReopened()
        {
            Configurations.CreateAndOpen();
            AddArticle(13, "Kellerbier");
            string tempFolder = DataLoaderFactory.Instance.GetTempFolder();
            DataLoaderFactory.Instance.Close();
            Ui.WhenShown<RestartForm>(r =>
            {
                ComboBox configs = Ui.Field<ComboBox>(r, "cmbxConfigs");
                configs.SelectedItem = Path.GetFileName(tempFolder);
                ListBox times = Ui.Field<ListBox>(r, "lstbxDateTime");
                // The new configuration's first folder and the one it was opened from may differ by a second.
                times.SelectedItem = times.Items.Cast<object>().Single(i => (string)i.GetType().GetMethod("GetFilePath").Invoke(i, null) == tempFolder);
                Ui.Click(r, "btnLoadConfig");
            });

            Assert.True(DialogHelper.ReopenConfiguration(null));

            Assert.Equal(tempFolder, DataLoaderFactory.Instance.GetTempFolder());
            Assert.Equal("Kellerbier", ArticleName(13));
        }

        [Fact]
        public void NewModuleIsAdded()
        {
            Configurations.CreateAndOpen();
            Ui.WhenShown<NewModuleForm>(f =>
            {
                ComboBox numbers = Ui.Field<ComboBox>(f, "drpNewModulNr");
                numbers.SelectedIndex = 0;
                Ui.Field<TextBox>(f, "edtNewModulName").Text = "Terrasse";
                f.BtnCreateModule.PerformClick();
            });

            Ui.SaveFirstSetUpWhenShown();
            Assert.True(DialogHelper.NewModule(null));

            Assert.Equal(2, DataLoaderFactory.Instance.GetModuls().Count);
            Assert.True(File.Exists(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "ConfigModule.2.sqlite")));
        }

        [Fact]
        public void SscExtensionCarriesTheVersionOnce()
        {
            Assert.Equal(Path.Combine("a", "bar.66.ssc"), FileUtilities.SetSscExtension(Path.Combine("a", "bar"), "66"));
            Assert.Equal(Path.Combine("a", "bar.66.ssc"), FileUtilities.SetSscExtension(Path.Combine("a", "bar.ssc"), "66"));
            Assert.Equal(Path.Combine("a", "bar.66.ssc"), FileUtilities.SetSscExtension(Path.Combine("a", "bar.66.ssc"), "66"));
        }
    }
}
