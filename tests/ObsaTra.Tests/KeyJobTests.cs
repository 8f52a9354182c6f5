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
using Xunit;

namespace ObsaTra.Tests
{
    public class KeyJobTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        private static short Module => DataLoaderFactory.Instance.GetActiveModuleNr();

        private static object Call(object owner, string method, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                if (info != null) return info.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        private static CanNode AddDisplay(int busId)
        {
            CanNode display = new CanNode(Module) { BusId = busId, Type = (int)CanNodeTypeEnum.DISPLAY_MODULE, Description = "Display " + busId };
            Assert.True(Loader.GetCanNodeCtl().Insert(display));
            return display;
        }

        private static Key AddKey(CanNode display, int seq, KeyTypeEnum type, bool staffAllowed, DrinkArticle article = null)
        {
            KeyCtl keyCtl = Loader.GetKeyCtl();
            Key key = keyCtl.CreateNewKey(seq, display, type);
            key.StaffAllowed = staffAllowed;
            key.BreakfastAllowed = false;
            if (article != null)
            {
                key.SetDrinkArticle(article);
                key.Pieces = 1;
            }
            Assert.True(keyCtl.Insert(key));
            return key;
        }

        private static Key Stored(Key key)
        {
            return Loader.GetKeyCtl().GetKey(key.DBKey);
        }

        private static Button SaveButton(FrmEditKeys form)
        {
            return form.Controls.OfType<UcSaveExit>().Single().btnSave;
        }

        private static TapLayout AddTap(CanNode board, int number, TapLayoutTypeEnum type)
        {
            Valve valve = new Valve(Module) { Name = "V" + number, Number = number, Type = ValveTypeEnum.MIX };
            valve.SetCanNode(board);
            Assert.True(Loader.GetValveCtl().Insert(valve));
            TapLayout tapLayout = new TapLayout(Module) { Type = type };
            tapLayout.SetValve(valve);
            Assert.True(Loader.GetTapLayoutCtl().Insert(tapLayout));
            return Loader.GetTapLayoutCtl().GetTapLayout(valve);
        }

        private static CanNode AddBoard(int busId)
        {
            CircuitBoard board = Loader.GetCircuitBoardCtl().NewCircuitBoard(CircuitBoardEnum.MULTI_KOMBI_12);
            board.CanNode.ModuleNr = Module;
            board.CanNode.BusId = busId;
            Assert.True(Loader.GetCircuitBoardCtl().Alter(board));
            return Loader.GetCanNodeCtl().GetCanNodeByBus(Module, busId);
        }

        [Fact]
        public void BulkEditorSavesTheTickedSettingOnlyWhenTheConfirmationSaysYes()
        {
            Configurations.CreateAndOpen();
            CanNode display = AddDisplay(40);
            List<Key> keys = new[] { 1, 2, 3 }.Select(seq => AddKey(display, seq, KeyTypeEnum.DEVICE, true)).ToList();

            string details = null;
            bool unchangedWhileCancelled = false;
            bool openAfterCancel = false;
            List<string> boxes = new List<string>();
            DialogResult result;
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            using (FrmEditKeys form = new FrmEditKeys(keys, new KeyFilter()))
            {
                Ui.WhenShown<FrmEditKeys>(f =>
                {
                    Ui.Field<CheckBox>(f, "chkStaffAllowed").Checked = true;
                    Ui.Field<ComboBox>(f, "drpStaffAllowed").SelectedIndex = 1;
                    Ui.WhenShown<ConfirmationForm>(c =>
                    {
                        details = c.Controls.OfType<TextBox>().Single().Text;
                        c.DialogResult = DialogResult.Cancel;
                    });
                    SaveButton(f).PerformClick();
                    unchangedWhileCancelled = keys.All(k => Stored(k).StaffAllowed);
                    openAfterCancel = !f.IsDisposed && f.Visible;
                    Ui.WhenShown<ConfirmationForm>(c => c.DialogResult = DialogResult.OK);
                    SaveButton(f).PerformClick();
                });
                result = form.ShowDialog();
            }
            Assert.Empty(boxes);
            Assert.True(unchangedWhileCancelled);
            Assert.True(openAfterCancel);
            Assert.Equal(DialogResult.OK, result);
            Assert.All(keys, k => Assert.Contains("Key " + Module + "," + k.Id + " :", details));

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(new[] { false, false, false }, keys.Select(k => Stored(k).StaffAllowed));
        }

        [Fact]
        public void BulkEditorKeepsTheCreditAutomodeOfKeylessDeviceKeysWhenThatSettingIsUntickedAgain()
        {
            Configurations.CreateAndOpen();
            CanNode display = AddDisplay(42);
            Device device = new Device(Module) { Description = "Automat", Mode = DeviceEntryOperatingModeEnum.NO_KEY_NO_WAITER };
            Model.InitData.InitDataManager.Instance.InitSmartProduct(device);
            Assert.True(Loader.GetDeviceCtl().SaveWithSerialInterfaceAndDspi(device, new DspiDevice(Module) { Address = 3 }, true));
            List<Key> keys = new[] { 1, 2 }.Select(seq =>
            {
                Key key = Loader.GetKeyCtl().CreateNewKey(seq, display, KeyTypeEnum.DEVICE);
                key.ParentId = device.Id;
                key.CreditAutomode = CreditAutomodeEnum.ACTIVE;
                Assert.True(Loader.GetKeyCtl().Insert(key));
                return key;
            }).ToList();

            using (FrmEditKeys form = new FrmEditKeys(keys, new KeyFilter()))
            {
                Ui.WhenShown<FrmEditKeys>(f =>
                {
                    Ui.Field<CheckBox>(f, "chkKreditPermanent").Checked = true;
                    DeviceTests.Select(Ui.Field<ComboBox>(f, "drpKreditPermanent"), (int)CreditAutomodeEnum.NOT_ACTIVE);
                    Ui.Field<CheckBox>(f, "chkKreditPermanent").Checked = false;
                    Ui.Field<CheckBox>(f, "chkStaffAllowed").Checked = true;
                    Ui.Field<ComboBox>(f, "drpStaffAllowed").SelectedIndex = 1;
                    Ui.WhenShown<ConfirmationForm>(c => c.DialogResult = DialogResult.OK);
                    SaveButton(f).PerformClick();
                });
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(new[] { false, false }, keys.Select(k => Stored(k).StaffAllowed));
            Assert.Equal(new[] { CreditAutomodeEnum.ACTIVE, CreditAutomodeEnum.ACTIVE }, keys.Select(k => Stored(k).CreditAutomode).ToArray());
        }

        [Fact]
        public void LayoutFilterPanelsHandOnlyMatchingKeysToTheBulkEditor()
        {
            Configurations.CreateAndOpen();
            CanNode display = AddDisplay(41);
            DrinkArticle article = new DrinkArticle { Plu = 9, Name = "Pils" };
            Assert.True(Loader.GetDrinkArticleCtl().Insert(article));
            Key match = AddKey(display, 1, KeyTypeEnum.PIECES, true, article);
            Key notStaff = AddKey(display, 2, KeyTypeEnum.PIECES, false, article);
            Key otherType = AddKey(display, 3, KeyTypeEnum.DEVICE, true);
            UcProductKeyList page = KeyEditor.LayoutPage();
            Func<IEnumerable<int>> visible = () => ((List<Key>)Call(page, "GetKeys", false, false)).Select(k => k.Id).OrderBy(x => x);
            Assert.Equal(new[] { match.Id, notStaff.Id, otherType.Id }.OrderBy(x => x), visible());

            UcKeyFilterType typeFilter = Ui.Field<UcKeyFilterType>(page, "ucKeyFilterType");
            CheckedListBox types = Ui.Field<CheckedListBox>(typeFilter, "chklstbxType");
            types.SetItemChecked(types.Items.Cast<SelectorItem>().ToList().FindIndex(x => x.Id == (int)KeyTypeEnum.PIECES), true);
            Assert.Equal(new[] { match.Id, notStaff.Id }.OrderBy(x => x), visible());

            UcKeyFilterAdditional additional = Ui.Field<UcKeyFilterAdditional>(page, "UcKeyFilterAdditional");
            Ui.Field<CheckBox>(additional, "chkStaffAllowedFilter").Checked = true;
            Ui.Field<ComboBox>(additional, "cmbxStaffAllowedFilter").SelectedIndex = 0;
            Assert.Equal(new[] { match.Id }, visible());

            List<string> boxes = new List<string>();
            int handedOn = -1;
            Ui.WhenShown<FrmEditKeys>(f =>
            {
                handedOn = Ui.Field<List<Key>>(f, "keys").Count;
                Ui.Field<CheckBox>(f, "chkBreakfastAllowed").Checked = true;
                Ui.Field<ComboBox>(f, "drpBreakfastAllowed").SelectedIndex = 0;
                Ui.WhenShown<ConfirmationForm>(c => c.DialogResult = DialogResult.OK);
                SaveButton(f).PerformClick();
            });
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            {
                Ui.Click(page, "btnEdit");
            }
            Assert.Empty(boxes);
            Assert.Equal(1, handedOn);

            DataLoaderFactory.Instance.Reload();
            Assert.Equal(new[] { true, false, false }, new[] { match, notStaff, otherType }.Select(k => Stored(k).BreakfastAllowed));
        }

        [Fact]
        public void KeyEditorSavesATapKeyWithItsMixSequence()
        {
            Configurations.CreateAndOpen();
            CanNode board = AddBoard(33);
            TapLayout main = AddTap(board, 1, TapLayoutTypeEnum.MIX_MAIN_INGEDIENT);
            TapLayout dosed = AddTap(board, 2, TapLayoutTypeEnum.MIX_ADDITION_DOSED);
            AddDisplay(42);
            UcProductKeyList page = KeyEditor.LayoutPage();
            UcUltraLightPanel panel = Ui.Field<List<UcUltraLightPanel>>(page, "ucUltraLightPanels").Single(x => x.GetCanNode().BusId == 42);

            List<string> boxes = new List<string>();
            KeyEditor.WhenShown((popup, editor) =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.TAP);
                List<TileHauptprodukt> tiles = Descendants(editor).OfType<TileHauptprodukt>().ToList();
                Call(tiles.Single(t => t.TapLayout.DBKey.Equals(main.DBKey)), "OnDoubleClick", EventArgs.Empty);
                Call(tiles.Single(t => t.TapLayout.DBKey.Equals(dosed.DBKey)), "OnDoubleClick", EventArgs.Empty);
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
            Assert.Equal(KeyTypeEnum.TAP, stored.Type);
            List<MixSequence> sequences = Loader.GetMixSequenceCtl().GetMixSequences(stored).OrderBy(x => x.SequenceNumber).ToList();
            Assert.Equal(new[] { MixSequenceTypeEnum.MAIN_PRODUCT, MixSequenceTypeEnum.ADMIXTURE_LIMITED }, sequences.Select(x => x.Type).ToArray());
            Assert.Equal(new[] { 1, 2 }, sequences.Select(x => x.GetValve().Number));
            MixRecipe recipe = new KeyComponentsAssembly(stored).MixRecipe;
            Assert.Equal(1, recipe.myMixRecipeSteps.Count(x => !x.IsEmpty()));
            Assert.Equal(2, recipe.myMixRecipeSteps.Single(x => !x.IsEmpty()).GetAdMixture().GetValve().Number);
        }

        [Fact]
        public void MixRecipeRefusesMisplacedAdditionsAndToppingsAndTheKeyCheckFlagsAmountAndMissingTap()
        {
            Configurations.CreateAndOpen();
            CanNode board = AddBoard(34);
            TapLayout main = AddTap(board, 1, TapLayoutTypeEnum.MIX_MAIN_INGEDIENT);
            TapLayout dosed = AddTap(board, 2, TapLayoutTypeEnum.MIX_ADDITION_DOSED);
            TapLayout manual = AddTap(board, 3, TapLayoutTypeEnum.MIX_ADDITION_MANUAL);
            CanNode display = AddDisplay(43);
            Key key = Loader.GetKeyCtl().CreateNewKey(1, display, KeyTypeEnum.TAP);
            key.Amount = 300;
            KeyComponentsAssembly assembly = new KeyComponentsAssembly(key);
            key = assembly.Key;
            MixRecipe recipe = assembly.MixRecipe;
            SscMessage message = new SscMessage();

            MixRecipe empty = new MixRecipe(new List<MixSequence>(), ref message);
            Assert.False(empty.Add(empty.CrtNewMixSequence(key, dosed, 0, false), 100, true, ref message));
            Assert.True(recipe.Add(recipe.CrtNewMixSequence(key, main, 400, true), 400, true, ref message));
            Assert.True(recipe.Add(recipe.CrtNewMixSequence(key, dosed, 0, false), 400, true, ref message));
            message = new SscMessage();
            Assert.False(recipe.Add(recipe.CrtNewMixSequence(key, manual, 0, false), 400, true, ref message));
            Assert.Equal(MessageType.WARNING, message.MessageType);
            MixSequence topping = recipe.CrtNewMixSequence(key, main, 50, false);
            topping.Type = MixSequenceTypeEnum.WITH_MAIN_PRODUCT;
            Assert.False(recipe.Add(topping, 400, true, ref message));
            MixRecipeStep step = recipe.myMixRecipeSteps.Single(x => !x.IsEmpty());
            Assert.Equal(new[] { 1, 2 }, new[] { step.GetMainProduct(), step.GetAdMixture() }.Select(x => x.GetValve().Number));
            Assert.Empty(step.GetMainProductAdons());

            SscMessageContainer tooMuch = assembly.Validate(false);
            Assert.False(tooMuch.HasError());
            Assert.Contains("400 > 300", tooMuch.GetMessageErrorWarning(false, 5));
            assembly.Key.Amount = 400;
            Assert.Equal("", assembly.Validate(false).GetMessageErrorWarning(false, 5));
            MixSequence noTap = recipe.CrtNewMixSequence(key, main, 0, false);
            noTap.SetTapLayout(null);
            noTap.Type = MixSequenceTypeEnum.MAIN_PRODUCT;
            Assert.True(recipe.Add(noTap, 0, true, ref message));
            Assert.True(assembly.Validate(false).HasError());
        }

        /// <summary>Makes a tap key in the key editor whose steps are main products on the given taps of a new board.</summary>
        private static Key NewKeyOfMainProducts(int boardBusId, int displayBusId, params int[] tapNumbers)
        {
            CanNode board = AddBoard(boardBusId);
            TapLayout[] taps = tapNumbers.Select(n => AddTap(board, n, TapLayoutTypeEnum.MIX_MAIN_INGEDIENT)).ToArray();
            AddDisplay(displayBusId);
            UcProductKeyList page = KeyEditor.LayoutPage();
            UcUltraLightPanel panel = Ui.Field<List<UcUltraLightPanel>>(page, "ucUltraLightPanels").Single(x => x.GetCanNode().BusId == displayBusId);
            KeyEditor.WhenShown((popup, editor) =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.TAP);
                List<TileHauptprodukt> tiles = Descendants(editor).OfType<TileHauptprodukt>().ToList();
                foreach (TapLayout tap in taps)
                    Call(tiles.Single(t => t.TapLayout.DBKey.Equals(tap.DBKey)), "OnDoubleClick", EventArgs.Empty);
                Assert.True(editor.SaveData());
            });
            using (Ui.AnswerMessageBoxes(DialogResult.OK))
            {
                Call(page, "UcUltraLightPanel_NewKeyRequested", panel, EventArgs.Empty);
            }
            return Loader.GetKeyCtl().GetReservoir().GetSmartProducts(Module).Single();
        }

        /// <summary>Reopens the key in the editor, makes the step of valve 2 a topping, hands the editor to check and saves.</summary>
        private static List<string> MakeStepOfValve2ATopping(Key stored, Action<UcProductKey> check)
        {
            List<string> boxes = new List<string>();
            KeyEditor.WhenShown((popup, editor) =>
            {
                Call(Descendants(editor).OfType<SscButtonRecipe>().Single(b => b.MixSequence1.GetValve().Number == 2), "OnClick", EventArgs.Empty);
                ComboBox type = Ui.Field<ComboBox>(Ui.Field<UcMixSequenceDetails>(editor, "ucMixSequenceDetails"), "drpMixSequenceType");
                type.SelectedItem = type.Items.Cast<SelectorItem>().Single(x => x.Id == (int)MixSequenceTypeEnum.WITH_MAIN_PRODUCT);
                check(editor);
                Assert.True(editor.SaveData());
            });
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            {
                KeyEditor.LayoutPage().OpenKeyEditor(Loader.GetKeyCtl().GetKey(stored.DBKey));
            }
            Assert.Null(KeyEditor.Failure);
            return boxes;
        }

        /// <summary>The key's sequences as stored, after a reload: "valve type" in sequence order.</summary>
        private static IEnumerable<string> StoredSequences(Key stored)
        {
            DataLoaderFactory.Instance.Reload();
            return Loader.GetMixSequenceCtl().GetMixSequences(Loader.GetKeyCtl().GetKey(stored.DBKey)).OrderBy(x => x.SequenceNumber).Select(x => x.GetValve().Number + " " + x.Type).ToList();
        }

        [Fact]
        public void AMainProductCarryingAToppingIsNotTurnedIntoAToppingSoTheToppingIsKept()
        {
            Configurations.CreateAndOpen();
            Key stored = NewKeyOfMainProducts(36, 45, 1, 2, 3);
            // The recipe is stored with the third product as a topping on the second one.
            MixSequence third = Loader.GetMixSequenceCtl().GetMixSequences(stored).Single(x => x.GetValve().Number == 3);
            third.Type = MixSequenceTypeEnum.WITH_MAIN_PRODUCT;
            Assert.True(Loader.GetMixSequenceCtl().Update(third, third.DBKey));

            Assert.Single(MakeStepOfValve2ATopping(stored, editor => { }));
            Assert.Equal(new[] { "1 MAIN_PRODUCT", "2 MAIN_PRODUCT", "3 WITH_MAIN_PRODUCT" }, StoredSequences(stored));
        }

        [Fact]
        public void APlainMainProductTurnsIntoAToppingOnThePreviousStep()
        {
            Configurations.CreateAndOpen();
            Key stored = NewKeyOfMainProducts(37, 46, 1, 2);

            int steps = -1;
            Assert.Empty(MakeStepOfValve2ATopping(stored, editor => steps = Descendants(editor).OfType<SscButtonRecipe>().Count()));
            Assert.Equal(1, steps);
            Assert.Equal(new[] { "1 MAIN_PRODUCT", "2 WITH_MAIN_PRODUCT" }, StoredSequences(stored));
        }

        [Fact]
        public void AValveRenamedInTheMixSequencePopupShowsInTheRecipe()
        {
            Configurations.CreateAndOpen();
            CanNode board = AddBoard(35);
            TapLayout main = AddTap(board, 1, TapLayoutTypeEnum.MIX_MAIN_INGEDIENT);
            AddDisplay(44);
            UcProductKeyList page = KeyEditor.LayoutPage();
            UcUltraLightPanel panel = Ui.Field<List<UcUltraLightPanel>>(page, "ucUltraLightPanels").Single(x => x.GetCanNode().BusId == 44);

            string recipeText = null;
            KeyEditor.WhenShown((popup, editor) =>
            {
                KeyEditor.SelectKeyType(editor, KeyTypeEnum.TAP);
                Call(Descendants(editor).OfType<TileHauptprodukt>().Single(t => t.TapLayout.DBKey.Equals(main.DBKey)), "OnDoubleClick", EventArgs.Empty);
                SscButtonRecipe step = Descendants(editor).OfType<SscButtonRecipe>().Single();
                Call(step, "OnClick", EventArgs.Empty);
                Ui.WhenShown<SscPopupForm>(p =>
                {
                    Ui.Field<TextBox>(p.Controls.OfType<UcValves>().Single(), "edtName").Text = "Weizenhahn";
                    p.Controls.OfType<UcSaveCancel>().Single().btnSave.PerformClick();
                    if (p.Visible) p.Close();
                });
                Ui.Click(Ui.Field<UcMixSequenceDetails>(editor, "ucMixSequenceDetails"), "btnEditValve");
                recipeText = step.SscButtonData.MainText1.Text;
            });
            List<string> boxes = new List<string>();
            using (Ui.AnswerMessageBoxes(DialogResult.OK, boxes))
            {
                Call(page, "UcUltraLightPanel_NewKeyRequested", panel, EventArgs.Empty);
            }
            Assert.Null(KeyEditor.Failure);
            Assert.Empty(boxes);
            Assert.Equal("Weizenhahn", Loader.GetValveCtl().GetReservoir().GetSmartProduct(main.Valve.DBKey, false).Name);
            Assert.Contains("Weizenhahn", recipeText);
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    
        [Fact]
        public void AKeyOnTheMainModulePanelKeepsItsNodeAfterReload()
        {
            Configurations.CreateAndOpen();
            DataLoader loader = DataLoaderFactory.Instance.GetDataLoader();
            Key key = new Key((short)1) { Description = "Main panel" };
            key.SetCanNode(loader.GetCanNodeCtl().GetMainModule(1));
            Assert.True(loader.GetKeyCtl().Insert(key));

            DataLoaderFactory.Instance.Reload();
            loader = DataLoaderFactory.Instance.GetDataLoader();
            Assert.Equal("Main panel", Assert.Single(loader.GetKeyCtl().GetKeys(loader.GetCanNodeCtl().GetMainModule(1))).Description);
        }
    }
}
