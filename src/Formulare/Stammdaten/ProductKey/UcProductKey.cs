using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Mux;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    /// <summary>
    /// Editor of one product key (popup of the product key list): the keys of the module in a tree
    /// on the left; on the right the key type, the page of the key type, and below it the tap pools
    /// and follow loans, or for a tap key its mix recipe. Saving writes the key with all its parts
    /// and reports the change through KeyChanged.
    /// </summary>
    public class UcProductKey : SmartUserControl
    {
        public event EventHandler<KeyChangedEventArgs> KeyChanged;
        public event EventHandler<KeyChangedEventArgs> KeyChangedForecast;

        private readonly KeyFilter keyFilter = new KeyFilter();
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly SplitContainer splitContainer;
        private readonly ComboBox drpKeyType;
        private readonly Label lblKeyType;
        private readonly Panel pnlTypePage;
        private readonly Panel pnlParts;
        private readonly UcKeyTree ucKeyTree;

        private KeyComponentsAssembly keyComponentsAssembly;
        private ProductKeyHelperUc productKeyHelperUc;
        private Control typePage;
        private UcListPoolAndFollow ucListPoolAndFollow;
        private UcMixSequenceDetails ucMixSequenceDetails;
        private FlowLayoutPanel pnlRecipe;
        private bool saved;
        private bool loading;

        internal bool MultiSelectionAllowed { get; private set; }

        public UcProductKey(FormConnector formConnector, Form popup, Key key, bool multiSelectionAllowed)
        {
            MyForm = popup;
            PopupMode = popup != null;
            MultiSelectionAllowed = multiSelectionAllowed;

            splitContainer = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 300, FixedPanel = FixedPanel.Panel1 };
            lblKeyType = new Label { Text = Ausgabetexte.ProductKey, AutoSize = true, Anchor = AnchorStyles.Left };
            drpKeyType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
            FlowLayoutPanel pnlType = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, Padding = new Padding(4) };
            pnlType.Controls.Add(lblKeyType);
            pnlType.Controls.Add(drpKeyType);
            pnlTypePage = new Panel { Dock = DockStyle.Top, Height = 330, AutoScroll = true };
            pnlParts = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            splitContainer.Panel2.Controls.Add(pnlParts);
            splitContainer.Panel2.Controls.Add(pnlTypePage);
            splitContainer.Panel2.Controls.Add(pnlType);
            Controls.Add(splitContainer);

            ucSaveCancelDelete = new UcSaveCancelDelete(true) { Dock = DockStyle.Bottom };
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnExit.Click += Exit;
            SetButtomControl(ucSaveCancelDelete);
            SetFormConnector(formConnector);

            keyComponentsAssembly = new KeyComponentsAssembly(key);
            productKeyHelperUc = new ProductKeyHelperUc(keyComponentsAssembly);
            productKeyHelperUc.DataChanged += ProductKeyHelperUc_DataChanged;

            ucKeyTree = new UcKeyTree(keyComponentsAssembly, keyFilter) { Dock = DockStyle.Fill };
            ucKeyTree.ProductKeyStateView = this;
            ucKeyTree.KeySelected += UcKeyTree_KeySelected;
            splitContainer.Panel1.Controls.Add(ucKeyTree);

            FillKeyTypes();
            drpKeyType.SelectedIndexChanged += DrpKeyType_SelectedIndexChanged;
            if (popup != null)
            {
                popup.FormClosing += Popup_FormClosing;
            }
            ShowKey();
            ucKeyTree.FillKeyTree(keyComponentsAssembly.Key, keyComponentsAssembly.ActModuleNr);
        }

        private static DataLoader GetLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }

        private void FillKeyTypes()
        {
            Selector selector = new Selector();
            foreach (KeyTypeEnum type in MuxKey.GetValidKeyTypeEnums())
            {
                selector.Add(new SelectorItem(Util.EnumTranslate(type), (int)type));
            }
            drpKeyType.Items.Clear();
            drpKeyType.Items.AddRange(selector.GetSelectors());
            drpKeyType.DisplayMember = selector.DisplayMember;
        }

        /// <summary>
        /// Builds the right side for the key in keyComponentsAssembly.
        /// </summary>
        private void ShowKey()
        {
            loading = true;
            Key key = keyComponentsAssembly.Key;
            FormUtils.SetDrpValue(drpKeyType, (int)key.Type);
            // The type of a stored key is fixed; a new key gets its type here.
            drpKeyType.Enabled = key.DBKeyIsEmpty();
            ShowTypePage();
            ShowParts();
            ucSaveCancelDelete.SetButtonFooter(true, key.DBKeyIsEmpty());
            ucSaveCancelDelete.SetDeleteVisible(!key.DBKeyIsEmpty());
            loading = false;
        }

        private void ShowTypePage()
        {
            FormUtils.ClearAndDispose(pnlTypePage.Controls);
            typePage = null;
            switch (keyComponentsAssembly.Key.Type)
            {
                case KeyTypeEnum.NEW_EMPTY:
                case KeyTypeEnum.INVALID:
                    return;
                case KeyTypeEnum.DEVICE:
                    typePage = new UcProductKeyDevice(productKeyHelperUc);
                    break;
                case KeyTypeEnum.POURER:
                    typePage = new UcProductKeyPourer(productKeyHelperUc);
                    break;
                case KeyTypeEnum.VNC_CASH:
                    typePage = new UcProductKeyVncCash(productKeyHelperUc);
                    break;
                case KeyTypeEnum.SELF_INFO:
                    typePage = new UcProductKeySelfInfo(productKeyHelperUc);
                    break;
                default:
                    typePage = new UcProductKeyPieces(productKeyHelperUc);
                    break;
            }
            typePage.Dock = DockStyle.Fill;
            pnlTypePage.Controls.Add(typePage);
        }

        /// <summary>
        /// Tap keys show their mix recipe, keys with pools and follow loans the list of them.
        /// </summary>
        private void ShowParts()
        {
            FormUtils.ClearAndDispose(pnlParts.Controls);
            ucListPoolAndFollow = null;
            ucMixSequenceDetails = null;
            pnlRecipe = null;
            switch (keyComponentsAssembly.Key.Type)
            {
                case KeyTypeEnum.TAP:
                    ShowRecipe();
                    break;
                case KeyTypeEnum.MODULE:
                case KeyTypeEnum.TAPPOOL:
                case KeyTypeEnum.PIECES:
                case KeyTypeEnum.CONTAINER:
                    ucListPoolAndFollow = new UcListPoolAndFollow(productKeyHelperUc, MyForm) { Dock = DockStyle.Fill };
                    pnlParts.Controls.Add(ucListPoolAndFollow);
                    break;
            }
        }

        #region Recipe

        private void ShowRecipe()
        {
            ucMixSequenceDetails = new UcMixSequenceDetails { Dock = DockStyle.Right, Width = 420 };
            ucMixSequenceDetails.SetAssembly(keyComponentsAssembly);
            ucMixSequenceDetails.RebuildRequested += FillRecipe;
            ucMixSequenceDetails.ValidateRequested += () => DataValid();
            ucMixSequenceDetails.MessageReported += messages =>
            {
                if (messages.HasErrorOrWarning())
                    MessageBox.Show(messages.GetMessageErrorWarning(false, 5), Ausgabetexte.ProductKey, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            };

            FlowLayoutPanel pnlTaps = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 100, AutoScroll = true };
            TapLayoutCtl tapLayoutCtl = GetLoader().GetTapLayoutCtl();
            foreach (TapLayout tapLayout in tapLayoutCtl.GetReservoir().GetSmartProducts(keyComponentsAssembly.Key.ModuleNr)
                .Where(x => x.Valve != null && x.Type != TapLayoutTypeEnum.TAP_POOL && x.Type != TapLayoutTypeEnum.INVALD))
            {
                TileHauptprodukt tile = new TileHauptprodukt(tapLayout);
                tile.TileClick += Tile_Click;
                pnlTaps.Controls.Add(tile);
            }

            pnlRecipe = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            pnlParts.Controls.Add(pnlRecipe);
            pnlParts.Controls.Add(ucMixSequenceDetails);
            pnlParts.Controls.Add(pnlTaps);
            FillRecipe();
        }

        /// <summary>
        /// A tile adds its tap as a new step (main product, addition or pause by the tap type).
        /// </summary>
        private void Tile_Click(object sender, EventArgs e)
        {
            if (!(sender is TileHauptprodukt tile))
                return;
            MixRecipe mixRecipe = keyComponentsAssembly.MixRecipe;
            int remaining = keyComponentsAssembly.GetRemainingForecastAmount();
            MixSequence mixSequence = mixRecipe.CrtNewMixSequence(keyComponentsAssembly.Key, tile.TapLayout, remaining, mixRecipe.myMixRecipeSteps.Count == 0);
            SscMessage sscMessage = new SscMessage();
            if (!mixRecipe.Add(mixSequence, remaining, true, ref sscMessage) && !string.IsNullOrEmpty(sscMessage.MessageText))
            {
                MessageBox.Show(sscMessage.MessageText, Ausgabetexte.ProductKey, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            mixRecipe.CleanUp();
            FillRecipe();
        }

        private void FillRecipe()
        {
            if (pnlRecipe == null)
                return;
            FormUtils.ClearAndDispose(pnlRecipe.Controls);
            SscButtonRendering rendering = new SscButtonRenderingRecipe(9f, true);
            foreach (MixRecipeStep step in keyComponentsAssembly.MixRecipe.myMixRecipeSteps.Where(x => !x.IsEmpty()).OrderBy(x => x.StepNr))
            {
                MixSequence leading = step.GetLeadingMixSequence();
                SscButtonRecipe button = new SscButtonRecipe(null, leading.DBKey, rendering, step, leading);
                button.SetSequence(step, leading, step.GetAdMixture());
                button.Click += RecipeButton_Click;
                pnlRecipe.Controls.Add(button);
            }
        }

        private void RecipeButton_Click(object sender, EventArgs e)
        {
            if (sender is SscButtonRecipe button && ucMixSequenceDetails != null)
            {
                ucMixSequenceDetails.ShowDetails(MixSequenceSelection.ForStep(button));
            }
        }

        #endregion

        #region Events

        private void ProductKeyHelperUc_DataChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            if (ucListPoolAndFollow != null && !ucListPoolAndFollow.IsDisposed)
                ucListPoolAndFollow.ApplyStateToView();
        }

        private void DrpKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading || drpKeyType.SelectedItem == null)
                return;
            Key key = keyComponentsAssembly.Key;
            KeyTypeEnum type = (KeyTypeEnum)FormUtils.GetDrpValue(drpKeyType);
            if (type == key.Type)
                return;
            key.Type = type;
            new InitKey().ForecastCreditAutomode(key);
            loading = true;
            ShowTypePage();
            ShowParts();
            loading = false;
            KeyChangedForecast?.Invoke(this, new KeyChangedEventArgs("UcProductKey", Key.Clone(key), null, KeyChangedEventArgs.ActionUpdate));
        }

        private void UcKeyTree_KeySelected(Key key)
        {
            if (key == null)
                return;
            keyComponentsAssembly = new KeyComponentsAssembly(key);
            productKeyHelperUc.SetKeyComponentsAssembly(keyComponentsAssembly);
            FormConnector.DBKey = key.DBKey;
            ShowKey();
        }

        private void Popup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (saved && MyForm.DialogResult != DialogResult.OK)
            {
                MyForm.DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region SmartUserControl

        protected override SmartProduct LoadData()
        {
            return keyComponentsAssembly.Key;
        }

        protected override void UpdateData()
        {
        }

        internal override bool DataChanged()
        {
            return keyComponentsAssembly.HasChanges();
        }

        protected override bool DataValid()
        {
            SscMessageContainer messages = keyComponentsAssembly.Validate(false);
            (typePage as IProductKeyStateView)?.HighlightInvalidControls(messages);
            ucListPoolAndFollow?.HighlightInvalidControls(messages);
            if (messages.HasError())
            {
                MessageBox.Show(messages.GetMessageErrorWarning(false, 5), Ausgabetexte.ProductKey, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the key with all parts, reports it to the list and shows the stored key again.
        /// </summary>
        public override bool SaveData()
        {
            if (typePage is IProductKeyStateView typeView && !typeView.SaveData())
                return false;
            if (ucListPoolAndFollow != null && !((IProductKeyStateView)ucListPoolAndFollow).SaveData())
                return false;
            if (!DataValid())
                return false;

            Key key = keyComponentsAssembly.Key;
            bool isNew = key.DBKeyIsEmpty();
            if (!keyComponentsAssembly.SaveData())
            {
                MessageBox.Show(Ausgabetexte.ErrorInDbFound, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            saved = true;
            Key stored = GetLoader().GetKeyCtl().GetKey(key.DBKey) ?? key;
            KeyChanged?.Invoke(this, new KeyChangedEventArgs("UcProductKey", Key.Clone(stored), null, isNew ? KeyChangedEventArgs.ActionInsert : KeyChangedEventArgs.ActionUpdate));
            KeyChangedForecast?.Invoke(this, new KeyChangedEventArgs("UcProductKey", Key.Clone(stored), null, KeyChangedEventArgs.ActionUpdate));

            keyComponentsAssembly = new KeyComponentsAssembly(stored);
            productKeyHelperUc.SetKeyComponentsAssembly(keyComponentsAssembly);
            FormConnector.DBKey = stored.DBKey;
            ShowKey();
            ucKeyTree.FillKeyTree(stored, keyComponentsAssembly.ActModuleNr);
            return true;
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            Key key = keyComponentsAssembly.Key;
            if (key.DBKeyIsEmpty())
                return;
            if (MessageBox.Show(Ausgabetexte.ReallyDeleteItem.Replace("{0}", key.DisplayMember), Ausgabetexte.Delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Key old = Key.Clone(key);
            if (!keyComponentsAssembly.Delete())
            {
                MessageBox.Show(Ausgabetexte.ErrorInDbFound, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            KeyChanged?.Invoke(this, new KeyChangedEventArgs("UcProductKey", old, null, KeyChangedEventArgs.ActionDelete));
            saved = false;
            if (MyForm != null)
            {
                MyForm.DialogResult = DialogResult.Cancel;
                MyForm.Close();
            }
        }

        internal override void ResetData()
        {
            keyComponentsAssembly = new KeyComponentsAssembly(GetLoader().GetKeyCtl().GetKey(keyComponentsAssembly.Key.DBKey) ?? keyComponentsAssembly.Key);
            productKeyHelperUc.SetKeyComponentsAssembly(keyComponentsAssembly);
            ShowKey();
        }

        #endregion
    }
}
