using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Formulare.Templates;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using Xunit;

namespace ObsaTra.Tests
{
    public class CanBusTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        private static short Module => DataLoaderFactory.Instance.GetActiveModuleNr();

        private static CircuitBoard AddBoard(CircuitBoardEnum kind, int busId, short? moduleNr = null)
        {
            CircuitBoardCtl circuitBoardCtl = Loader.GetCircuitBoardCtl();
            CircuitBoard board = circuitBoardCtl.NewCircuitBoard(kind);
            board.CanNode.ModuleNr = moduleNr ?? Module;
            board.CanNode.BusId = busId;
            Assert.True(circuitBoardCtl.Alter(board));
            return circuitBoardCtl.GetCircuitBoard(Loader.GetCanNodeCtl().GetCanNodeByBus(board.CanNode.ModuleNr, busId), false);
        }

        private static Valve AddValve(CanNode canNode, int number)
        {
            Valve valve = new Valve(canNode.ModuleNr) { Name = "V" + number, Number = number, Type = ValveTypeEnum.MIX };
            valve.SetCanNode(canNode);
            Assert.True(Loader.GetValveCtl().Insert(valve));
            return valve;
        }

        private static bool HasError(SmartProductCtl ctl, SmartProduct smartProduct)
        {
            SscMessage errors = new SscMessage();
            ctl.Validate(smartProduct, ref errors, false);
            return errors.HasError();
        }

        [Fact]
        public void CanNodePageCreatesABoardThatReadsBack()
        {
            Configurations.CreateAndOpen();
            UcCanNode page = new UcCanNode(new FormConnector(FormConnectorEnum.CAN_NODE_NO_DISPLAY), null);
            page.AddNewEntry(null, EventArgs.Empty);
            ComboBox kind = Ui.Field<ComboBox>(page, "drpCircuitBoard");
            kind.SelectedItem = kind.Items.Cast<SelectorItem>().Single(x => x.Id == (int)CircuitBoardEnum.MULTI_KOMBI_12);
            int busId = (int)Ui.Field<ComboBox>(page, "drpBusId").SelectedItem;
            Ui.Field<TextBox>(page, "edtDescription").Text = "Keller";
            page.SaveData(null, EventArgs.Empty);

            DataLoaderFactory.Instance.Reload();
            CanNode stored = Loader.GetCanNodeCtl().GetCanNodeByBus(busId);
            Assert.Equal("Keller", stored.Description);
            Assert.Equal(CircuitBoardEnum.MULTI_KOMBI_12, Loader.GetCircuitBoardCtl().GetCircuitBoard(stored, false).CircuitBoardEnum);
        }

        [Fact]
        public void ValvePageCreatesAValveOnTheBoardThatReadsBack()
        {
            Configurations.CreateAndOpen();
            AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 20);
            UcValves page = new UcValves(new FormConnector(FormConnectorEnum.VALVES_AND_TAPS));
            page.AddNewEntry(null, EventArgs.Empty);
            ComboBox boards = Ui.Field<ComboBox>(page, "drpCircuitBoard");
            boards.SelectedItem = boards.Items.Cast<CircuitBoard>().Single(x => x.CanNode.BusId == 20);
            Ui.Field<ComboBox>(page, "drpNumber").SelectedItem = 3;
            Ui.Field<TextBox>(page, "edtName").Text = "Pils links";
            Ui.Field<NumericUpDown>(page, "nmOpenTimeMs").Value = 1500;
            page.SaveData(null, EventArgs.Empty);

            DataLoaderFactory.Instance.Reload();
            Valve stored = Loader.GetValveCtl().GetValves(Loader.GetCanNodeCtl().GetCanNodeByBus(20)).Single();
            Assert.Equal(new object[] { "Pils links", 3, 1500 }, new object[] { stored.Name, stored.Number, stored.OpenTimeMs });
        }

        [Fact]
        public void TapPoolPageCreatesAPoolForAnArticleThatReadsBack()
        {
            Configurations.CreateAndOpen();
            DrinkArticle article = new DrinkArticle { Plu = 3, Name = "Pils" };
            Assert.True(Loader.GetDrinkArticleCtl().Insert(article));
            UcTapPool page = new UcTapPool(new FormConnector(FormConnectorEnum.TAPPOOL));
            page.AddNewEntry(null, EventArgs.Empty);
            ComboBox articles = Ui.Field<ComboBox>(page, "drpDrinkArticle");
            articles.SelectedItem = articles.Items.Cast<DrinkArticle>().Single(x => x.Plu == 3);
            Ui.Field<Dictionary<string, NumericUpDown>>(page, "numbers")["MinAmountMl"].Value = 250;
            page.SaveData(null, EventArgs.Empty);

            DataLoaderFactory.Instance.Reload();
            TapPool stored = Loader.GetTapPoolCtl().GetTapPool(Module, Loader.GetDrinkArticleCtl().GetArticleByPlu(3));
            Assert.Equal(250, stored.MinAmountMl);
        }

        [Fact]
        public void AValveNumberOrABusAddressUsedTwiceIsRefused()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 21);
            CircuitBoard other = AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 22);
            AddValve(board.CanNode, 1);

            Valve sameNumber = new Valve(Module) { Name = "twice", Number = 1 };
            sameNumber.SetCanNode(board.CanNode);
            Valve otherBoard = new Valve(Module) { Name = "other", Number = 1 };
            otherBoard.SetCanNode(other.CanNode);
            Assert.True(HasError(Loader.GetValveCtl(), sameNumber));
            Assert.False(HasError(Loader.GetValveCtl(), otherBoard));

            CircuitBoard sameBus = Loader.GetCircuitBoardCtl().NewCircuitBoard(CircuitBoardEnum.MULTI_KOMBI_12);
            sameBus.CanNode.ModuleNr = Module;
            sameBus.CanNode.BusId = 21;
            Assert.True(HasError(Loader.GetCircuitBoardCtl(), sameBus));
            Assert.False(HasError(Loader.GetCircuitBoardCtl(), board));
        }

        [Fact]
        public void DeletingABoardOnItsPageDeletesWhatHangsOnIt()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 23);
            CircuitBoard kept = AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 24);
            AddValve(board.CanNode, 1);
            AddValve(board.CanNode, 2);
            AddValve(kept.CanNode, 1);
            EmptyIndicator emptyIndicator = new EmptyIndicator(Module) { Name = "E1", Number = 1 };
            emptyIndicator.SetCanNode(board.CanNode);
            Assert.True(Loader.GetEmptyIndicatorCtl().Insert(emptyIndicator));

            UcCanNode page = new UcCanNode(new FormConnector(FormConnectorEnum.CAN_NODE_NO_DISPLAY, board.CanNode.DBKey), null);
            using (Ui.AnswerMessageBoxes(DialogResult.Yes))
            {
                page.DeleteData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            Assert.Null(Loader.GetCanNodeCtl().GetCanNodeByBus(23));
            Assert.Single(Loader.GetValveCtl().GetReservoir().GetSmartProducts(Module));
            Assert.Empty(Loader.GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts(Module));
        }

        [Fact]
        public void BeverageLinePageJoinsValveAndEmptyIndicatorAndNeedsAPoolForAPoolLine()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 25);
            Valve valve = AddValve(board.CanNode, 4);
            EmptyIndicator emptyIndicator = new EmptyIndicator(Module) { Name = "E4", Number = 4 };
            emptyIndicator.SetCanNode(board.CanNode);
            Assert.True(Loader.GetEmptyIndicatorCtl().Insert(emptyIndicator));

            UcBeverageLines page = new UcBeverageLines(new FormConnector(FormConnectorEnum.BEVERAGE_LINES));
            page.AddNewEntry(null, EventArgs.Empty);
            ComboBox type = Ui.Field<ComboBox>(page, "drpType");
            type.SelectedItem = type.Items.Cast<SelectorItem>().Single(x => x.Id == (int)TapLayoutTypeEnum.TAP_POOL);
            Ui.Field<ComboBox>(page, "drpValve").SelectedIndex = 0;
            Ui.Field<ComboBox>(page, "drpEmptyIndicator").SelectedIndex = 0;
            Assert.False(page.SaveData());

            type.SelectedItem = type.Items.Cast<SelectorItem>().Single(x => x.Id == (int)TapLayoutTypeEnum.PAUSE);
            Ui.Field<NumericUpDown>(page, "nmEmptyCorrectionMl").Value = 40;
            Assert.True(page.SaveData());

            DataLoaderFactory.Instance.Reload();
            TapLayout stored = Loader.GetTapLayoutCtl().GetTapLayout(Loader.GetValveCtl().GetValves(Loader.GetCanNodeCtl().GetCanNodeByBus(25)).Single());
            Assert.Equal(emptyIndicator.DBKey, stored.EmptyIndicator.DBKey);
            Assert.Equal(new object[] { TapLayoutTypeEnum.PAUSE, 40 }, new object[] { stored.Type, stored.EmptyCorrectionMl });
        }

        [Fact]
        public void ValvesOfAnotherModuleOpenReadOnly()
        {
            Configurations.CreateAndOpen();
            Ui.WhenShown<NewModuleForm>(f =>
            {
                Ui.Field<ComboBox>(f, "drpNewModulNr").SelectedIndex = 0;
                f.BtnCreateModule.PerformClick();
            });
            Ui.SaveFirstSetUpWhenShown();
            Assert.True(DialogHelper.NewModule(null));
            short otherModule = DataLoaderFactory.Instance.GetModuls().Select(x => x.Number).Single(x => x != Module);
            Valve own = AddValve(AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 26).CanNode, 1);
            Valve other = AddValve(AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 26, otherModule).CanNode, 1);

            Assert.True(new UcValves(own, false).Enabled);
            Assert.False(new UcValves(other, false).Enabled);
        }

        [Fact]
        public void TheFailureInputPageSavesTheDisplaysOfTheInputChosenInItsMenu()
        {
            MainWindow.Run(frmMain =>
            {
                CanNode canNode = AddBoard(CircuitBoardEnum.MULTI_KOMBI_1212, 40).CanNode;
                foreach (int number in new[] { 1, 2 })
                {
                    Assert.True(Loader.GetCanFailureInputCtl().Insert(new CanFailureInput(canNode, number) { ModuleNr = Module }));
                }
                SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.CAN_NODE_FAILURE_SENSOR);
                SscButtonMenue menu = Ui.Field<Panel>(frmMain, "pnlSscButton").Controls.OfType<SscButtonMenue>().Single();
                menu.SelectSscButton(menu.GetButtons().Single(b => ((CanFailureInput)b.SscButtonData.SmartProduct).Number == 2));
                Ui.Field<TreeView>(page, "trvAnzeigedisplays").Nodes[0].Checked = true;
                ((UcSaveCancel)page.GetButtomControl()).btnSave.PerformClick();

                DataLoaderFactory.Instance.Reload();
                Assert.Equal(new[] { "0", "-1" }, Loader.GetCanFailureInputCtl().GetCanFailureInputs(canNode).OrderBy(x => x.Number).Select(x => x.DisplayIds));
            });
        }

        [Fact]
        public void TheCleanerConfigPageRefusesAConfigWithoutBoardAndStoresOneOnACleanerBoard()
        {
            MainWindow.Run(frmMain =>
            {
                List<string> shown = new List<string>();
                using (Ui.AnswerMessageBoxes(DialogResult.No, shown))
                {
                    SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.AUTOCLEANING_CONFIG);
                    Ui.Click(Ui.Field<object>(page, "ucSaveCancelDelete"), "btnNewEntry");
                    Ui.Click(Ui.Field<object>(page, "ucSaveCancelDelete"), "btnSave");
                    Assert.Equal(new[] { Ausgabetexte.Warning }, shown);
                    Assert.Empty(Loader.GetAutoCleanerConfigCtl().GetReservoir().GetSmartProducts());

                    MainWindow.Open(frmMain, FormConnectorEnum.CAN_NODE_NO_DISPLAY);
                    AddBoard(CircuitBoardEnum.MAX_CLEANER, 41);
                    page = MainWindow.Open(frmMain, FormConnectorEnum.AUTOCLEANING_CONFIG);
                    Ui.Click(Ui.Field<object>(page, "ucSaveCancelDelete"), "btnNewEntry");
                    Ui.Field<TextBox>(page, "edtAquastopAmountWaterL").Text = "30";
                    Ui.Click(Ui.Field<object>(page, "ucSaveCancelDelete"), "btnSave");
                }
                Assert.Single(shown, Ausgabetexte.Warning);
                DataLoaderFactory.Instance.Reload();
                AutoCleanerConfig stored = Loader.GetAutoCleanerConfigCtl().GetCleaningConfig(Module);
                Assert.Equal(new object[] { 41, 30 }, new object[] { stored.CanNode.BusId, stored.AquastopAmountWaterL });
            });
        }

        [Fact]
        public void TheDomainNamePageStoresNewDomainsAndReportsAUsedNumberInItsHeader()
        {
            MainWindow.Run(frmMain =>
            {
                SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.CAN_DOMAIN_NAME);
                object footer = Ui.Field<object>(page, "ucSaveCancelDelete");
                foreach (string name in new[] { "Keller", "Theke" })
                {
                    Ui.Click(footer, "btnNewEntry");
                    Ui.Field<TextBox>(page, "edtName").Text = name;
                    Ui.Click(footer, "btnSave");
                }
                Ui.Click(footer, "btnNewEntry");
                Ui.Field<NumericUpDown>(page, "nmCanDomainNameId").Value = 1;
                Ui.Click(footer, "btnSave");

                Assert.Contains(Ausgabetexte.IsAlreadyUsed, Ui.Field<Label>(Ui.Field<UcHeader>(page, "ucHeader"), "lblMyToolTip").Text);
                DataLoaderFactory.Instance.Reload();
                Assert.Equal(new[] { "1 Keller", "2 Theke" }, Loader.GetCanDomainNameCtl().GetReservoir().GetSmartProducts().OrderBy(x => x.BusDomain).Select(x => x.DisplayMember));
            });
        }

        [Fact]
        public void TheDomainOverviewShowsAButtonForEachBoardAndEachValve()
        {
            MainWindow.Run(frmMain =>
            {
                CanNode canNode = AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 42).CanNode;
                AddBoard(CircuitBoardEnum.MULTI_KOMBI_12, 43);
                AddValve(canNode, 1);
                AddValve(canNode, 2);
                SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.CAN_DOMAIN_ENTITYS);
                ComboBox kind = Ui.Field<ComboBox>(page, "drpSelectType");
                Func<int> buttons = () => Ui.Field<List<SscButtonMenue>>(page, "SscButtonMenues").Sum(x => x.GetButtons().Count);

                kind.SelectedItem = kind.Items.Cast<SelectorItem>().Single(x => x.Id == (int)FormConnectorEnum.CAN_NODE_NO_DISPLAY);
                Assert.Equal(3, buttons());
                kind.SelectedItem = kind.Items.Cast<SelectorItem>().Single(x => x.Id == (int)FormConnectorEnum.VALVES_AND_TAPS);
                Assert.Equal(2, buttons());
            });
        }
    }
}
