using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.UltraLight;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    /// <summary>
    /// What the key-type pages of the key editor share: the key being edited (KeyComponentsAssembly),
    /// filling of the common drop-downs and the change handlers of the common controls, which
    /// write straight into the key. DataChanged is raised after every change.
    /// </summary>
    public class ProductKeyHelperUc
    {
        public KeyComponentsAssembly KeyComponentsAssembly { get; private set; }

        public event EventHandler DataChanged;

        public ProductKeyHelperUc(KeyComponentsAssembly keyComponentsAssembly)
        {
            KeyComponentsAssembly = keyComponentsAssembly;
        }

        public void SetKeyComponentsAssembly(KeyComponentsAssembly keyComponentsAssembly)
        {
            KeyComponentsAssembly = keyComponentsAssembly;
        }

        private static DataLoader GetDataLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }

        private Key Key => KeyComponentsAssembly.Key;

        private void OnDataChanged()
        {
            DataChanged?.Invoke(this, EventArgs.Empty);
        }

        #region Fill and set

        /// <summary>
        /// Page of the display on which the key with this number lies (first page = 1).
        /// </summary>
        public int GetPageNumber(int sequenceNumber)
        {
            if (sequenceNumber == int.MinValue || Key.CanNode == null)
                return 1;
            UltraLight layout = new UltraLightCtl().CreateLayout(Key.CanNode);
            int index = sequenceNumber - GetDataLoader().SscBasicSettings.StartKeySequnce;
            int page = 0;
            while (index >= layout.GetPage(page).Cells.Count && layout.GetPage(page).Cells.Count > 0)
            {
                index -= layout.GetPage(page).Cells.Count;
                page++;
            }
            return page + 1;
        }

        /// <summary>
        /// Shows the warning picture when another key of the display has the same number.
        /// </summary>
        public void CheckSequenceNumber(PictureBox pbWarning)
        {
            bool used = Key.CanNode != null && GetDataLoader().GetKeyCtl().GetKeys(Key.CanNode)
                .Any(x => x.SequenceNumber == Key.SequenceNumber && x.Id != Key.Id);
            pbWarning.Visible = used;
        }

        public void SetDrinkArticle(Button button, SelectArtikelFormParm selectArtikelFormParm, DrinkArticle drinkArticle)
        {
            button.Tag = selectArtikelFormParm;
            button.Text = drinkArticle != null ? drinkArticle.DisplayMember : "";
        }

        public void SetAdditionalText(TextBox textBox, KeyComponentsAssembly keyComponentsAssembly)
        {
            textBox.Text = keyComponentsAssembly.Key.Description;
        }

        public void FillRestrictions(ComboBox comboBox)
        {
            Selector selector = new Selector(typeof(TastenfreigabeEnum));
            comboBox.Items.Clear();
            comboBox.Items.AddRange(selector.GetSelectors());
            comboBox.DisplayMember = selector.DisplayMember;
        }

        public void SettRestrictions(ComboBox comboBox, int restrictions)
        {
            FormUtils.SetDrpValue(comboBox, restrictions);
        }

        public void FillCreditAutomode(ComboBox comboBox)
        {
            Selector selector = new Selector();
            foreach (CreditAutomodeEnum value in MuxKey.GetAvailableCreditAutomodeValues(GetDataLoader().GetMajorVersion()))
            {
                selector.Add(new SelectorItem(Util.EnumTranslate(value), (int)value));
            }
            comboBox.Items.Clear();
            comboBox.Items.AddRange(selector.GetSelectors());
            comboBox.DisplayMember = selector.DisplayMember;
        }

        public void SettCreditAutomode(ComboBox comboBox, CreditAutomodeEnum creditAutomode)
        {
            FormUtils.SetDrpValue(comboBox, (int)creditAutomode);
        }

        /// <summary>
        /// From major version 65 on a key has a price group instead of its own price.
        /// </summary>
        public void SwitchPriceAndPriceGroup(TableLayoutPanel tableLayoutPanel, TextBox edtPrice, ComboBox drpPriceGroup)
        {
            bool priceGroup = GetDataLoader().GetMajorVersion() >= 65;
            edtPrice.Visible = !priceGroup;
            drpPriceGroup.Visible = priceGroup;
            if (priceGroup && tableLayoutPanel.Controls.Contains(edtPrice) && tableLayoutPanel.Controls.Contains(drpPriceGroup))
            {
                TableLayoutPanelCellPosition position = tableLayoutPanel.GetPositionFromControl(edtPrice);
                tableLayoutPanel.SetCellPosition(drpPriceGroup, position);
            }
        }

        public void FillDrpPriceGroup(ComboBox comboBox)
        {
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.DataSource = FormUtils.GetPriceGroupItems();
        }

        public void SetDrpPriceGroup(ComboBox comboBox, int priceGroup)
        {
            if (priceGroup != int.MinValue && comboBox.DataSource != null)
            {
                comboBox.SelectedValue = priceGroup;
            }
        }

        /// <summary>
        /// The displays of the module on which keys can be placed.
        /// </summary>
        public void FillDrpModule(ComboBox comboBox, short actModuleNr)
        {
            CanNodeCtl canNodeCtl = GetDataLoader().GetCanNodeCtl();
            List<CanNode> mainModules = new List<CanNode>();
            CanNode mainModule = canNodeCtl.GetMainModule(actModuleNr);
            if (mainModule != null)
                mainModules.Add(mainModule);
            Selector selector = new Selector();
            foreach (CanNode canNode in canNodeCtl.GetCanNodesForProductKeys(mainModules))
            {
                selector.Add(new SelectorItem(canNode.DisplayMember, canNode.BusId, canNode));
            }
            comboBox.Items.Clear();
            comboBox.Items.AddRange(selector.GetSelectors());
            comboBox.DisplayMember = selector.DisplayMember;
        }

        public void SettDrpModule(ComboBox comboBox, int busId)
        {
            FormUtils.SetDrpValue(comboBox, busId);
        }

        /// <summary>
        /// Keys of the module that can start this tap; the first entry means no start key.
        /// </summary>
        public void FillDrpStartKey(ComboBox comboBox, short moduleNr)
        {
            Selector selector = new Selector();
            selector.Add(new SelectorItem("", int.MinValue));
            foreach (Key key in GetDataLoader().GetKeyCtl().GetReservoir().GetSmartProducts(moduleNr)
                .Where(x => x.Id != Key.Id && x.CanNode != null).OrderBy(x => x.GetBusId()).ThenBy(x => x.SequenceNumber))
            {
                selector.Add(new SelectorItem(key.GetBusId() + " / " + key.DisplayMember, key.Id, key));
            }
            comboBox.Items.Clear();
            comboBox.Items.AddRange(selector.GetSelectors());
            comboBox.DisplayMember = selector.DisplayMember;
        }

        public void SettDrpStartKey(ComboBox comboBox, Key startKey)
        {
            FormUtils.SetDrpValue(comboBox, startKey != null ? startKey.Id : int.MinValue);
        }

        #endregion

        #region Additional settings

        /// <summary>
        /// The additional settings of the key as bits, to see whether they changed.
        /// </summary>
        public int GetAdditionalSettingsValue()
        {
            bool[] flags =
            {
                Key.TimeLimitationActive, Key.BreakfastMode, Key.DuplicateToCredit, Key.VariableAmountAllowed,
                Key.UserDisallowed, Key.PredrawWaiterDisallowed, Key.CleaningDisallowed, Key.ManagerDisallowed,
                Key.DebitWaiterDisallowed, Key.SelfServiceDefaultDisallowed, Key.SelfServiceNotDefaultDisallowed
            };
            int value = 0;
            for (int i = 0; i < flags.Length; i++)
            {
                if (flags[i])
                    value |= 1 << i;
            }
            return value;
        }

        /// <summary>
        /// Number of additional settings in use, e.g. "(2)"; empty when none.
        /// </summary>
        public string GetAdditionalParamsChangedInfo()
        {
            int count = new[]
            {
                Key.TimeLimitationActive, Key.BreakfastMode, Key.DuplicateToCredit, Key.VariableAmountAllowed,
                Key.UserDisallowed, Key.PredrawWaiterDisallowed, Key.CleaningDisallowed, Key.ManagerDisallowed,
                Key.DebitWaiterDisallowed, Key.SelfServiceDefaultDisallowed, Key.SelfServiceNotDefaultDisallowed
            }.Count(x => x);
            return count == 0 ? "" : "(" + count + ")";
        }

        /// <summary>
        /// Opens the additional settings of the key; Cancel restores the values from before.
        /// </summary>
        public void BtnAdditionalSettings_Click(object sender, EventArgs e)
        {
            Key before = Key.Clone(Key);
            using (Form popup = FormUtils.CreateSmartPopup(null, Ausgabetexte.AdditionalSettings))
            {
                UcAdditionalParams ucAdditionalParams = new UcAdditionalParams(KeyComponentsAssembly) { Dock = DockStyle.Fill };
                UcSaveExit ucSaveExit = new UcSaveExit(Ausgabetexte.ApplyData) { Dock = DockStyle.Bottom };
                ucSaveExit.btnSave.DialogResult = DialogResult.OK;
                ucSaveExit.btnExit.DialogResult = DialogResult.Cancel;
                ucSaveExit.SetDataChangedControl(true);
                popup.Controls.Add(ucAdditionalParams);
                popup.Controls.Add(ucSaveExit);
                popup.ClientSize = new Size(Math.Max(ucAdditionalParams.Width, 420), ucAdditionalParams.Height + ucSaveExit.Height);
                if (popup.ShowDialog() != DialogResult.OK)
                {
                    Key.Update(before);
                    return;
                }
            }
            if (sender is Button button)
            {
                button.Text = Ausgabetexte.AdditionalSettings + "    " + GetAdditionalParamsChangedInfo();
            }
            OnDataChanged();
        }

        #endregion

        #region Article

        public void BtnSelectArticle_Click(object sender, EventArgs e)
        {
            DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            List<DrinkArticle> marked = new List<DrinkArticle>();
            if (Key.DrinkArticle != null)
                marked.Add(Key.DrinkArticle);
            SelectArtikelFormParm formParm = (sender as Control)?.Tag as SelectArtikelFormParm
                ?? SelectArtikelFormParmFactory.Instance.GetArtikelFormParmProductKey(drinkArticleCtl.GetDrinkArticlesUnknownOrNotAssigned().Count);
            using (FrmSelectArticle frmArticle = new FrmSelectArticle(Ausgabetexte.DrinkArticle, drinkArticleCtl.GetDrinkArticles(), marked, formParm))
            {
                if (frmArticle.ShowDialog() == DialogResult.OK && frmArticle.GetSelectedDrinkArticle() != null)
                {
                    DrinkArticle selected = frmArticle.GetSelectedDrinkArticle();
                    drinkArticleCtl.MarkAsKnown(selected);
                    Key.SetDrinkArticle(drinkArticleCtl.GetReservoir().GetSmartProduct(selected.DBKey, selected));
                    if (sender is Button button)
                        SetDrinkArticle(button, formParm, Key.DrinkArticle);
                    OnDataChanged();
                }
            }
        }

        public void BtnEditArticle_Click(object sender, EventArgs e)
        {
            if (Key.DrinkArticle == null)
                return;
            using (UcArticle ucArticle = new UcArticle(Key.DrinkArticle))
            {
                using (SscPopupForm popup = new SscPopupForm(null, Ausgabetexte.DrinkArticle, ucArticle))
                {
                    popup.ShowDialog();
                }
            }
            DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            Key.SetDrinkArticle(drinkArticleCtl.GetReservoir().GetSmartProduct(Key.DrinkArticle.DBKey, Key.DrinkArticle));
            OnDataChanged();
        }

        /// <summary>
        /// Lets the user choose an article that the key grants as follow loan (one piece).
        /// </summary>
        public bool AddFollowLoanViaDialog(KeyComponentsAssembly keyComponentsAssembly)
        {
            DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            List<DrinkArticle> assigned = keyComponentsAssembly.DedicateArtFollowLoans.Where(x => !x.DeleteMeFlag && x.DrinkArticle != null).Select(x => x.DrinkArticle).ToList();
            using (FrmSelectArticle frmArticle = new FrmSelectArticle(Ausgabetexte.Folgekredite, drinkArticleCtl.GetDrinkArticles(), assigned, SelectArtikelFormParmFactory.Instance.GetArtikelFormParmDefault()))
            {
                if (frmArticle.ShowDialog() != DialogResult.OK || frmArticle.GetSelectedDrinkArticle() == null)
                    return false;
                DrinkArticle selected = frmArticle.GetSelectedDrinkArticle();
                DedicatedArticle dedicatedArticle = new DedicatedArticle(keyComponentsAssembly.Key.ModuleNr);
                dedicatedArticle.SetKey(keyComponentsAssembly.Key);
                dedicatedArticle.SetDrinkArticle(drinkArticleCtl.GetReservoir().GetSmartProduct(selected.DBKey, selected));
                dedicatedArticle.Amount = 0;
                dedicatedArticle.Pieces = 1;
                keyComponentsAssembly.DedicateArtFollowLoans.Add(dedicatedArticle);
            }
            OnDataChanged();
            return true;
        }

        #endregion

        #region Change handlers

        public void NmSequenceNummer_ValueChanged(object sender, EventArgs e)
        {
            if (sender is NumericUpDown numericUpDown)
            {
                Key.SequenceNumber = Convert.ToInt32(numericUpDown.Value);
                OnDataChanged();
            }
        }

        public void EdtPrice_TextChange(object sender, EventArgs e)
        {
            if (sender is TextBox textBox)
            {
                Key.Price_Obsolte = Util.CurrencyStringToCent(textBox.Text, Key.GetPrice());
                OnDataChanged();
            }
        }

        public void DrpPriceGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox comboBox && comboBox.SelectedValue is int priceGroup)
            {
                Key.PriceGroup = priceGroup;
                OnDataChanged();
            }
        }

        public void DrpRestrictions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox comboBox && comboBox.SelectedItem != null)
            {
                Key.Restrictions = (TastenfreigabeEnum)FormUtils.GetDrpValue(comboBox);
                OnDataChanged();
            }
        }

        public void DrpCreditAutomode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox comboBox && comboBox.SelectedItem != null)
            {
                Key.CreditAutomode = (CreditAutomodeEnum)FormUtils.GetDrpValue(comboBox);
                OnDataChanged();
            }
        }

        public void ChkStaffAllowed_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                Key.StaffAllowed = checkBox.Checked;
                OnDataChanged();
            }
        }

        public void ChkBreakfastAllowed_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                Key.BreakfastAllowed = checkBox.Checked;
                OnDataChanged();
            }
        }

        public void EdtAdditionalText_TextChange(object sender, EventArgs e)
        {
            if (sender is TextBox textBox)
            {
                Key.Description = textBox.Text ?? "";
                OnDataChanged();
            }
        }

        public void DrpBusId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox comboBox && (comboBox.SelectedItem as SelectorItem)?.Tag is CanNode canNode)
            {
                KeyComponentsAssembly.SetCanNode(canNode);
                OnDataChanged();
            }
        }

        public void DrpStartKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox comboBox && comboBox.SelectedItem != null)
            {
                TapKey tapKey = KeyComponentsAssembly.GetTapKey();
                Key startKey = (comboBox.SelectedItem as SelectorItem)?.Tag as Key;
                tapKey.SetStartKey(startKey);
                tapKey.StartStopBehaviour = MuxKey.ResolveStartStopBehaviour(tapKey.StartStopBehaviour, startKey != null);
                Key._StartStopBehaviour = tapKey.StartStopBehaviour;
                OnDataChanged();
            }
        }

        public void DrpContainer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox comboBox && comboBox.SelectedItem is Scale scale)
            {
                Key.SetScale(scale);
                OnDataChanged();
            }
        }

        #endregion

        /// <summary>
        /// Digit keys (top row or keypad) as number 0..9; -1 for any other key.
        /// </summary>
        public int KeyToNumber(Keys keyCode)
        {
            if (keyCode >= Keys.D0 && keyCode <= Keys.D9)
                return keyCode - Keys.D0;
            if (keyCode >= Keys.NumPad0 && keyCode <= Keys.NumPad9)
                return keyCode - Keys.NumPad0;
            return -1;
        }
    }
}
