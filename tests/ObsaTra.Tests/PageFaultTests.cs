using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.Templates;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using Xunit;

namespace ObsaTra.Tests
{
    /// <summary>
    /// Pages that failed from the start on a new configuration (RCS products, code-cap
    /// devices, composite settings) and the first set-up of a new module.
    /// </summary>
    public class PageFaultTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        /// <summary>Selects the navigation entry (after another one, so its page is made anew) and returns its page.</summary>
        private static SmartUserControl Open(FrmMain frmMain, FormConnectorEnum entry)
        {
            TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
            navigation.SelectedNode = navigation.Nodes.Find(FormConnectorEnum.USER.ToString(), true).Single();
            navigation.SelectedNode = navigation.Nodes.Find(entry.ToString(), true).Single();
            Application.DoEvents();
            return Ui.Field<SmartUserControl>(frmMain, "actUserControl");
        }

        private static void Click(SmartUserControl page, string button)
        {
            Ui.Click(page.GetButtomControl(), button);
            Application.DoEvents();
        }

        private static string HeaderInfo(SmartUserControl page) => ((UcHeader)page.GetTopControl()).GetToolTipText();

        /// <summary>Answers every message box with the given answer (while the timer lives) and notes its text.</summary>
        private static Timer AnswerMessageBoxes(DialogResult answer, List<string> shown)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add(Ui.Field<object>(box, "msgbox_text")?.ToString() ?? box.Text);
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            return timer;
        }

        private static void NewRcsProduct(SmartUserControl page, string name, string plu)
        {
            Click(page, "btnNewEntry");
            Ui.Field<TextBox>(page, "edtName").Text = name;
            Ui.Field<TextBox>(page, "edtPlu").Text = plu;
            Ui.Field<Button>(page, "btnAddRcdProduct").PerformClick();
            Click(page, "btnSave");
        }

        [Fact]
        public void RcsProductsAreMadeEditedAndDeletedAndADuplicatePluIsReported()
        {
            List<string> shown = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnNewConfiguration())
                {
                    NewRcsProduct(Open(frmMain, FormConnectorEnum.RCS_PRODUCT), "900 Korn", "900");
                    NewRcsProduct(Open(frmMain, FormConnectorEnum.RCS_PRODUCT), "901 Weizen", "901");

                    SmartUserControl page = Open(frmMain, FormConnectorEnum.RCS_PRODUCT);
                    Assert.Equal("900 Korn", Ui.Field<TextBox>(page, "edtName").Text);
                    Ui.Field<TextBox>(page, "edtName").Text = "900 Korn hell";
                    Click(page, "btnSave");

                    page = Open(frmMain, FormConnectorEnum.RCS_PRODUCT);
                    Assert.Equal("900 Korn hell", Ui.Field<TextBox>(page, "edtName").Text);
                    using (AnswerMessageBoxes(DialogResult.Yes, shown))
                    {
                        Click(page, "btnDelete");
                    }
                    Assert.NotEmpty(shown);

                    shown.Clear();
                    using (AnswerMessageBoxes(DialogResult.No, shown))
                    {
                        NewRcsProduct(Open(frmMain, FormConnectorEnum.RCS_PRODUCT), "902 Doppel", "901");
                        Assert.Contains(Ausgabetexte.Error_Plu_AlreadyExist, shown.Single());
                        page = Open(frmMain, FormConnectorEnum.RCS_PRODUCT);
                    }

                    Assert.IsType<UcRcdProduct>(page);
                    Assert.Equal("901 Weizen", Ui.Field<TextBox>(page, "edtName").Text);
                    RcdArticle left = Assert.Single(Loader.GetRcdArticleCtl().LoadRcdArticles(DataLoaderFactory.Instance.GetActiveModuleNr()));
                    Assert.Equal("901 Weizen", left.DrinkArticle.Name);
                    Assert.Single(left.RcdProducts);
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
        }

        /// <summary>Adds a scanner or a valve through the "+" button of the code-cap page and saves it in its popup.</summary>
        private static void AddInPopup(SmartUserControl page, string button)
        {
            Ui.WhenShown<SscPopupForm>(popup =>
            {
                SmartUserControl part = popup.Controls.OfType<SmartUserControl>().Single();
                Ui.Click(part.GetButtomControl(), "btnSave");
            });
            Ui.Field<Button>(page, button).PerformClick();
        }

        [Fact]
        public void CodeCapDeviceWithoutScannerOrValveIsReportedAndTwoWithThemAreSaved()
        {
            List<string> shown = new List<string>();
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnNewConfiguration())
                {
                    CircuitBoard board = Loader.GetCircuitBoardCtl().NewCircuitBoard(CircuitBoardEnum.MULTI_KOMBI_12);
                    board.CanNode.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
                    board.CanNode.BusId = 33;
                    Assert.True(Loader.GetCircuitBoardCtl().Alter(board));

                    SmartUserControl page = Open(frmMain, FormConnectorEnum.CODE_CAP);
                    Click(page, "btnNewEntry");
                    Ui.Field<TextBox>(page, "edtDescription").Text = "Kappe ohne";
                    Click(page, "btnSave");
                    Assert.Contains(Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.Scanner), HeaderInfo(page));
                    Assert.Contains(Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.Valve), HeaderInfo(page));
                    Assert.Contains(Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.Assignment), HeaderInfo(page));
                    Assert.Empty(Loader.GetCodeCapDeviceCtl().GetReservoir().GetSmartProducts());

                    foreach (string description in new[] { "Kappe 1", "Kappe 2" })
                    {
                        using (AnswerMessageBoxes(DialogResult.No, shown))
                        {
                            page = Open(frmMain, FormConnectorEnum.CODE_CAP);
                        }
                        Click(page, "btnNewEntry");
                        Ui.Field<TextBox>(page, "edtDescription").Text = description;
                        AddInPopup(page, "cmdAddScanner");
                        AddInPopup(page, "cmdAddVentil");
                        ComboBox locks = Ui.Field<ComboBox>(page, "drpDisplaysAndMainLocks");
                        locks.SelectedItem = locks.Items.Cast<LockDisplayLock>().First(l => l.IsMainLock());
                        Click(page, "btnSave");
                    }

                    DataLoaderFactory.Instance.Reload();
                    List<CodeCapDevice> stored = Loader.GetCodeCapDeviceCtl().GetReservoir().GetSmartProducts();
                    Assert.Equal(new[] { "Kappe 1", "Kappe 2" }, stored.Select(x => x.Description).OrderBy(x => x));
                    Assert.Equal(2, stored.Select(x => x.Scanner.Id).Distinct().Count());
                    Assert.Equal(2, stored.Select(x => x.Valve.Id).Distinct().Count());
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
        }

        [Fact]
        public void CompositeSettingsReportAnInvalidIpInTheHeaderAndStoreAValidOne()
        {
            try
            {
                using (FrmMain frmMain = MainWindow.OpenOnNewConfiguration())
                {
                    string invalid = Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.IpAdresse);
                    SmartUserControl page = Open(frmMain, FormConnectorEnum.COMPOSITE_SETTINGS);
                    Ui.Field<TextBox>(page, "edtCompositeIp").Text = "300.1.1.1";
                    Click(page, "btnSave");
                    Assert.Contains(invalid, HeaderInfo(page));
                    Assert.NotEqual("300.1.1.1", Loader.GetKeyValueStoreCtl().GetValue("CompositeIp"));

                    Ui.Field<TextBox>(page, "edtCompositeIp").Text = "127.0.0.1";
                    Click(page, "btnSave");
                    Assert.DoesNotContain(invalid, HeaderInfo(page));
                    Assert.Equal("127.0.0.1", Loader.GetKeyValueStoreCtl().GetValue("CompositeIp"));
                    Assert.IsType<UcCompositeSettings>(Open(frmMain, FormConnectorEnum.COMPOSITE_SETTINGS));
                }
            }
            finally
            {
                ObsaTraConfig.Instance.ResetLoginLevel();
            }
        }

        /// <summary>The defaults the first-call set-up gives a module: a name, the main lock with user 63 as default user.</summary>
        private static void AssertFirstSetUp(short moduleNr)
        {
            Assert.False(string.IsNullOrEmpty(Loader.GetModuleCtl().GetModule(moduleNr).Name));
            Lock mainLock = Assert.Single(Loader.GetLockCtl().GetReservoir().GetSmartProducts(moduleNr).Where(l => l.IsMainLockOfModule()));
            Assert.Equal(63, mainLock.DefaultUser.Id);
        }

        [Fact]
        public void NewConfigurationAndNewModuleGetTheFirstSetUpOfTheirModule()
        {
            DataLoaderFactory.Instance.Close();
            ObsaTraConfig.Instance.LoadConfig();
            using (FrmMain frmMain = new FrmMain())
            {
                frmMain.Show();
                string folder = Configurations.NewFolder();
                Ui.WhenShown<NewConfigurationForm>(f => Configurations.FillNewConfigurationForm(f, folder, "erstes"));
                Ui.SaveFirstSetUpWhenShown();
                Ui.Click(frmMain, "mniNewConfiguration");
                short firstModule = DataLoaderFactory.Instance.GetActiveModuleNr();
                AssertFirstSetUp(firstModule);
                Assert.Equal(1000, Loader.GetUserCtl().GetReservoir().GetSmartProduct(new DBKey((short)0, 63), true).BillingGroup);

                Ui.WhenShown<NewModuleForm>(f =>
                {
                    Ui.Field<ComboBox>(f, "drpModulTemplate").SelectedItem = null;
                    f.BtnCreateModule.PerformClick();
                });
                Ui.SaveFirstSetUpWhenShown();
                Ui.Click(frmMain, "mniNewModule");
                short newModule = DataLoaderFactory.Instance.GetModuls().Select(m => m.Number).Single(n => n != firstModule);
                Assert.Equal(firstModule, DataLoaderFactory.Instance.GetActiveModuleNr());
                AssertFirstSetUp(newModule);
            }
        }
    }
}
