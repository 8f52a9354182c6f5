using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.Stammdaten;
using ObsaTra.Formulare.Stammdaten.ProductKey;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Validater;
using Xunit;

namespace ObsaTra.Tests
{
    public class KeyTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        private static short Module => DataLoaderFactory.Instance.GetActiveModuleNr();

        private static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        private static CanNode AddDisplay(int busId)
        {
            CanNode display = new CanNode(Module) { BusId = busId, Type = (int)CanNodeTypeEnum.DISPLAY_MODULE, Description = "Display " + busId };
            Assert.True(Loader.GetCanNodeCtl().Insert(display));
            return display;
        }

        private static DrinkArticle AddArticle(int plu, string name)
        {
            DrinkArticle article = new DrinkArticle { Plu = plu, Name = name };
            Assert.True(Loader.GetDrinkArticleCtl().Insert(article));
            return article;
        }

        /// <summary>Stores a tap pool of the article on the onboard lock.</summary>
        private static void AddTapPool(DrinkArticle article)
        {
            TapPool tapPool = new TapPool(Module) { MinAmountMl = 200 };
            tapPool.SetDrinkArticle(article);
            tapPool.SetLockDisplayLock(new LockDisplayLock(Module, LockTypeEnum.LOCK_TYPE_ONBOARD, 0));
            Assert.True(Loader.GetTapPoolCtl().Insert(tapPool));
        }

        /// <summary>Picks the named article in the article selection dialog once it is shown.</summary>
        private static void PickArticleWhenShown(string name)
        {
            Ui.WhenShown<FrmSelectArticle>(f =>
            {
                DataGridView grid = Ui.Field<DataGridView>(Ui.Field<UcSelectArtikel>(f, "ucSelectArtikel"), "dbgrdArticleAvailable");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DrinkArticle)r.DataBoundItem).Name == name).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Ui.Click(f, "btnOk");
            });
        }

        /// <summary>Makes a new key on the display's panel of the layout page in the key editor.</summary>
        private static List<string> NewKeyInEditor(int busId, Action<UcProductKey> edit)
        {
            UcProductKeyList page = KeyEditor.LayoutPage();
            UcUltraLightPanel panel = Ui.Field<List<UcUltraLightPanel>>(page, "ucUltraLightPanels").Single(x => x.GetCanNode().BusId == busId);
            List<string> boxes = new List<string>();
            KeyEditor.WhenShown((popup, editor) => edit(editor));
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            {
                Call(page, "UcUltraLightPanel_NewKeyRequested", panel, EventArgs.Empty);
            }
            Assert.Null(KeyEditor.Failure);
            return boxes;
        }

        /// <summary>Opens the stored key in the editor from the layout page: the articles of its pools and of its follow loans.</summary>
        private static string[][] PoolsAndFollowLoansOnReopen(Key key)
        {
            string[][] lists = null;
            KeyEditor.WhenShown((popup, editor) =>
            {
                KeyComponentsAssembly assembly = Ui.Field<KeyComponentsAssembly>(editor, "keyComponentsAssembly");
                lists = new[] { assembly.DedicateArtTapPools, assembly.DedicateArtFollowLoans }
                    .Select(l => l.Select(x => x.DrinkArticle.Name).OrderBy(x => x).ToArray()).ToArray();
            });
            KeyEditor.LayoutPage().OpenKeyEditor(Loader.GetKeyCtl().GetKey(key.DBKey));
            Assert.Null(KeyEditor.Failure);
            return lists;
        }

        [Fact]
        public void LayoutPageMakesAKeyThatTheEditorSavesWithItsArticle()
        {
            Configurations.CreateAndOpen();
            AddArticle(7, "Weizen");
            CanNode display = AddDisplay(30);
            UcProductKeyList page = KeyEditor.LayoutPage();
            UcUltraLightPanel panel = Ui.Field<List<UcUltraLightPanel>>(page, "ucUltraLightPanels").Single(x => x.GetCanNode().BusId == 30);

            List<string> boxes = new List<string>();
            KeyEditor.WhenShown((popup, editor) =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.PIECES);
                Control pieces = Ui.Field<Control>(editor, "typePage");
                Ui.WhenShown<FrmSelectArticle>(f => Ui.Click(f, "btnOk"));
                Ui.Click(pieces, "btnDrinkArticle");
                Ui.Field<TextBox>(pieces, "edtPrice").Text = Util.CentToCurrencyString(350, false);
                Assert.True(editor.SaveData());
            });
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            {
                Call(page, "UcUltraLightPanel_NewKeyRequested", panel, EventArgs.Empty);
            }
            Assert.Null(KeyEditor.Failure);
            Assert.Empty(boxes);

            DataLoaderFactory.Instance.Reload();
            Key stored = Loader.GetKeyCtl().GetReservoir().GetSmartProducts(Module).Single();
            Assert.Equal(KeyTypeEnum.PIECES, stored.Type);
            Assert.Equal(350, stored.Price);
            Assert.Equal(7, stored.DrinkArticle?.Plu);
            Assert.Equal(new[] { stored.Id }, Loader.GetKeyCtl().GetKeys(Loader.GetCanNodeCtl().GetCanNodeByBus(30)).Select(x => x.Id));
        }

        [Fact]
        public void KeyRulesRefuseIncompleteKeysAndBadStartKeysAndFilterByTypeAndText()
        {
            Configurations.CreateAndOpen();
            CanNode display = AddDisplay(31);
            DrinkArticle article = AddArticle(8, "Radler");
            KeyCtl keyCtl = Loader.GetKeyCtl();
            Key stored = keyCtl.CreateNewKey(1, display, KeyTypeEnum.PIECES);
            stored.SetDrinkArticle(article);
            stored.Pieces = 1;
            Assert.True(keyCtl.Insert(stored));

            KeyValidator keyValidator = new KeyValidator();
            Key noArticle = keyCtl.CreateNewKey(2, display, KeyTypeEnum.PIECES);
            noArticle.Pieces = 1;
            Key noPieces = keyCtl.CreateNewKey(2, display, KeyTypeEnum.PIECES);
            noPieces.SetDrinkArticle(article);
            noPieces.Pieces = 0;
            Key samePlace = keyCtl.CreateNewKey(1, display, KeyTypeEnum.DEVICE);
            Key badTime = keyCtl.CreateNewKey(3, display, KeyTypeEnum.DEVICE);
            badTime.TimeLimitationActive = true;
            badTime.TimeEnabled = "25:00";
            badTime.TimeDisabled = "10:00";
            Key device = keyCtl.CreateNewKey(4, display, KeyTypeEnum.DEVICE);
            Assert.Equal(new[] { true, false, false, false, false }, new[] { stored, noArticle, noPieces, samePlace, badTime }.Select(keyValidator.IsValid));
            Assert.True(keyValidator.IsValid(device));

            TapKeyValidator tapKeyValidator = new TapKeyValidator();
            TapKey internalStart = new TapKey(stored) { StartStopBehaviour = StartStopBehaviourEnum.INTERNAL };
            internalStart.SetStartKey(device);
            TapKey ownStart = new TapKey(stored) { StartStopBehaviour = StartStopBehaviourEnum.INTERNAL };
            ownStart.SetStartKey(stored);
            Assert.Equal(MuxKey.StartKeyEnabled(StartStopBehaviourEnum.INTERNAL), tapKeyValidator.IsValid(internalStart));
            Assert.False(tapKeyValidator.IsValid(ownStart));
            Assert.False(tapKeyValidator.IsValid(new TapKey(Module)));

            device.Description = "Kasse";
            KeyFilter keyFilter = new KeyFilter();
            Assert.Equal(2, keyFilter.GetFilterdKeys(new List<Key> { stored, device }).Count);
            keyFilter.SetFilterKeyType(KeyTypeEnum.PIECES, true);
            Assert.Equal(new[] { stored }, keyFilter.GetFilterdKeys(new List<Key> { stored, device }));
            keyFilter.SetFilterKeyType(KeyTypeEnum.PIECES, false);
            keyFilter.SetFilterText("radl");
            Assert.Equal(new[] { stored }, keyFilter.GetFilterdKeys(new List<Key> { stored, device }));
            keyFilter.SetFilterText("KASSE");
            Assert.Equal(new[] { device }, keyFilter.GetFilterdKeys(new List<Key> { stored, device }));
        }

        [Fact]
        public void KeyEditorDeletesAStoredKeyFromTheLayout()
        {
            Configurations.CreateAndOpen();
            CanNode display = AddDisplay(32);
            KeyCtl keyCtl = Loader.GetKeyCtl();
            Key gone = keyCtl.CreateNewKey(1, display, KeyTypeEnum.DEVICE);
            Key kept = keyCtl.CreateNewKey(2, display, KeyTypeEnum.DEVICE);
            Assert.True(keyCtl.Insert(gone));
            Assert.True(keyCtl.Insert(kept));
            UcProductKeyList page = KeyEditor.LayoutPage();

            List<string> boxes = new List<string>();
            KeyEditor.WhenShown((popup, editor) => editor.DeleteData(null, EventArgs.Empty));
            using (Ui.AnswerMessageBoxes(DialogResult.Yes, boxes))
            {
                page.OpenKeyEditor(keyCtl.GetKey(gone.DBKey));
            }
            Assert.Null(KeyEditor.Failure);
            Assert.Single(boxes);

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(new[] { kept.Id }, Loader.GetKeyCtl().GetKeys(Loader.GetCanNodeCtl().GetCanNodeByBus(32)).Select(x => x.Id));
        }
            [Fact]
        public void TapPoolsMadeInThePopupAreAttachedToThePiecesKey()
        {
            Configurations.CreateAndOpen();
            AddArticle(7, "Weizen");
            AddArticle(8, "Cola");
            AddDisplay(33);

            List<string> boxes = NewKeyInEditor(33, editor =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.PIECES);
                PickArticleWhenShown("Weizen");
                Ui.Click(Ui.Field<Control>(editor, "typePage"), "btnDrinkArticle");
                foreach (var pool in new[] { Tuple.Create("Weizen", 200), Tuple.Create("Cola", 300) })
                {
                    Ui.WhenShown<SscPopupForm>(p =>
                    {
                        UcTapPool ucTapPool = p.Controls.OfType<UcTapPool>().Single();
                        ComboBox drpDrinkArticle = Ui.Field<ComboBox>(ucTapPool, "drpDrinkArticle");
                        drpDrinkArticle.SelectedItem = drpDrinkArticle.Items.Cast<DrinkArticle>().Single(x => x.Name == pool.Item1);
                        Ui.Field<Dictionary<string, NumericUpDown>>(ucTapPool, "numbers")["MinAmountMl"].Value = pool.Item2;
                        p.Controls.OfType<UcSaveCancel>().Single().btnSave.PerformClick();
                        if (p.Visible) p.Close();
                    });
                    Ui.Click(Ui.Field<UcListPoolAndFollow>(editor, "ucListPoolAndFollow"), "btnAddTapPool");
                }
                Assert.True(editor.SaveData());
            });
            Assert.Empty(boxes);

            DataLoaderFactory.Instance.Reload();
            Key stored = Loader.GetKeyCtl().GetReservoir().GetSmartProducts(Module).Single();
            Assert.Equal(new[] { 200, 300 }, Loader.GetTapPoolCtl().GetReservoir().GetSmartProducts(Module).Select(x => x.MinAmountMl).OrderBy(x => x));
            Assert.Equal(new[] { "Cola", "Weizen" }, Loader.GetDedicatedArticleCtl().GetDedicatedArticles(stored).Select(x => x.DrinkArticle.Name).OrderBy(x => x));
            Assert.Equal(new[] { new[] { "Cola", "Weizen" }, new string[0] }, PoolsAndFollowLoansOnReopen(stored));
        }

        [Fact]
        public void TapPoolPopupReportsTheMissingArticle()
        {
            Configurations.CreateAndOpen();
            AddArticle(7, "Weizen");
            AddDisplay(35);

            bool stillOpen = false;
            List<string> boxes = NewKeyInEditor(35, editor =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.PIECES);
                Ui.WhenShown<SscPopupForm>(p =>
                {
                    p.Controls.OfType<UcSaveCancel>().Single().btnSave.PerformClick();
                    stillOpen = p.Visible;
                    p.Close();
                });
                Ui.Click(Ui.Field<UcListPoolAndFollow>(editor, "ucListPoolAndFollow"), "btnAddTapPool");
            });
            Assert.True(stillOpen);
            Assert.Equal(new[] { Ausgabetexte.InvalidThing.Replace("{0}", typeof(TapPool).ToString()) }, boxes);
            Assert.Empty(Loader.GetTapPoolCtl().GetReservoir().GetSmartProducts(Module));
        }

        [Fact]
        public void PoolsAndFollowLoansReopenAsTheyWereAttached()
        {
            Configurations.CreateAndOpen();
            DrinkArticle weizen = AddArticle(7, "Weizen");
            AddArticle(8, "Cola");
            AddArticle(9, "Radler");
            AddTapPool(weizen);
            AddDisplay(34);

            List<string> boxes = NewKeyInEditor(34, editor =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.PIECES);
                PickArticleWhenShown("Weizen");
                Ui.Click(Ui.Field<Control>(editor, "typePage"), "btnDrinkArticle");
                UcListPoolAndFollow list = Ui.Field<UcListPoolAndFollow>(editor, "ucListPoolAndFollow");
                Ui.Field<List<TileButton>>(list, "_hotkeyTiles").Single().TriggerAction();
                PickArticleWhenShown("Cola");
                Ui.Click(list, "btnAddFollowLoan");
                Assert.True(editor.SaveData());
            });
            boxes.AddRange(NewKeyInEditor(34, editor =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.POURER);
                Control pourer = Ui.Field<Control>(editor, "typePage");
                PickArticleWhenShown("Cola");
                Ui.Click(pourer, "btnDrinkArticle");
                UcListFollow list = Ui.Field<UcListFollow>(pourer, "ucListFollow");
                foreach (string name in new[] { "Weizen", "Radler" })
                {
                    PickArticleWhenShown(name);
                    Ui.Click(list, "btnAddFollowLoan");
                }
                Assert.True(editor.SaveData());
            }));
            Assert.Empty(boxes);

            DataLoaderFactory.Instance.Reload();
            List<Key> keys = Loader.GetKeyCtl().GetReservoir().GetSmartProducts(Module);
            Assert.Equal(new[] { new[] { "Weizen" }, new[] { "Cola" } }, PoolsAndFollowLoansOnReopen(keys.Single(x => x.Type == KeyTypeEnum.PIECES)));
            Assert.Equal(new[] { new string[0], new[] { "Radler", "Weizen" } }, PoolsAndFollowLoansOnReopen(keys.Single(x => x.Type == KeyTypeEnum.POURER)));
        }

        [Fact]
        public void APoolHotkeyAfterTheKeyTypeWasChangedBackAttachesThePoolOnce()
        {
            Configurations.CreateAndOpen();
            DrinkArticle weizen = AddArticle(7, "Weizen");
            AddTapPool(weizen);
            AddDisplay(36);

            List<string> boxes = NewKeyInEditor(36, editor =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.PIECES);
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.TAP);
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.PIECES);
                PickArticleWhenShown("Weizen");
                Ui.Click(Ui.Field<Control>(editor, "typePage"), "btnDrinkArticle");
                Call(editor.FindForm(), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.D1));
                Assert.True(editor.SaveData());
            });
            Assert.Empty(boxes);

            DataLoaderFactory.Instance.Reload();
            Key stored = Loader.GetKeyCtl().GetReservoir().GetSmartProducts(Module).Single();
            Assert.Equal(new[] { new[] { "Weizen" }, new string[0] }, PoolsAndFollowLoansOnReopen(stored));
        }

        [Fact]
        public void AnAdditionalValidArticleRowWithoutArticleIsReportedAndNotStored()
        {
            Configurations.CreateAndOpen();
            AddArticle(7, "Weizen");
            AddDisplay(35);

            List<string> boxes = NewKeyInEditor(35, editor =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.PIECES);
                Control pieces = Ui.Field<Control>(editor, "typePage");
                PickArticleWhenShown("Weizen");
                Ui.Click(pieces, "btnDrinkArticle");
                Ui.Click(pieces, "btnAddAdditionalArt");
                Assert.False(editor.SaveData());
            });
            Assert.Single(boxes);

            DataLoaderFactory.Instance.Reload();
            Assert.Empty(Loader.GetKeyCtl().GetReservoir().GetSmartProducts(Module));
        }

        /// <summary>Opens the article dialog of a new pieces key; returns its "only unused" box and sets it.</summary>
        private static bool OnlyUnusedInArticleDialog(bool set)
        {
            bool shown = false;
            NewKeyInEditor(36, editor =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.PIECES);
                Ui.WhenShown<FrmSelectArticle>(f =>
                {
                    CheckBox unused = Ui.Field<CheckBox>(Ui.Field<UcSelectArtikel>(f, "ucSelectArtikel"), "chkbxUnused");
                    shown = unused.Checked;
                    unused.Checked = set;
                    f.Close();
                });
                Ui.Click(Ui.Field<Control>(editor, "typePage"), "btnDrinkArticle");
            });
            return shown;
        }

        [Fact]
        public void TheOnlyUnusedArticleFilterUntickedAndSavedStaysUntickedAfterTheSettingsAreLoaded()
        {
            Configurations.CreateAndOpen();
            AddArticle(8, "Weizen");
            AddDisplay(36);
            ObsaTraConfig.Instance.LoadConfig();

            OnlyUnusedInArticleDialog(false);
            using (Ui.AnswerMessageBoxes(DialogResult.No))
            using (FrmMain frmMain = new FrmMain())
            {
                frmMain.Show();
                frmMain.Close();
            }

            // A new session starts with the box ticked (the default) and then reads the saved settings.
            OnlyUnusedInArticleDialog(true);
            ObsaTraConfig.Instance.LoadConfig();
            Assert.False(OnlyUnusedInArticleDialog(true));
        }
    }
}
