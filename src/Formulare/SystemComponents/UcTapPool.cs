using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;

namespace ObsaTra.Formulare.SystemComponents
{
    /// <summary>
    /// Page of the tap pools: article, dispensing mode, amounts, pauses and tolerances.
    /// </summary>
    public class UcTapPool : SmartUserControl
    {
        private TapPool cloneTapPool;
        private readonly UcHeader ucHeader;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly TableLayoutPanel tlpGlobal = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
        private readonly ComboBox drpDrinkArticle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayMember", Width = 250 };
        private readonly ComboBox drpMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Text", Width = 250 };
        private readonly CheckBox chkPreDrawAllowed = new CheckBox();
        private readonly Dictionary<string, NumericUpDown> numbers = new Dictionary<string, NumericUpDown>();

        private static readonly string[] numberFields =
        {
            "MinAmountMl", "DrawPauseSeconds", "DrawBreakSeconds", "SinglePortionDelayMs",
            "OverToleranceMl", "OverToleranceMaxMl", "OverToleranceRangePercent", "LowTolerancePercent"
        };

        public UcTapPool(FormConnector formConnector)
        {
            AddRow(Ausgabetexte.DrinkArticle, drpDrinkArticle);
            AddRow(Ausgabetexte.Typ, drpMode);
            AddRow("PreDrawAllowed", chkPreDrawAllowed);
            foreach (string field in numberFields)
            {
                NumericUpDown numericUpDown = new NumericUpDown { Maximum = 1000000, Width = 120 };
                numbers.Add(field, numericUpDown);
                AddRow(field, numericUpDown);
            }
            foreach (TapPoolModeEnum mode in MuxTapPoolMode.GetAvailableModes(DataLoaderFactory.Instance.GetMajorVersion()))
            {
                drpMode.Items.Add(new SelectorItem(Util.EnumTranslate(mode), (int)mode));
            }
            Controls.Add(tlpGlobal);

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.Text);
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            SetNewEditMode(false);
            SetFormConnector(formConnector);
            ResetData();
        }

        /// <summary>
        /// Popup for a new tap pool; the saved pool is handed back through SmartProductCompare.
        /// </summary>
        public UcTapPool() : this(new FormConnector(FormConnectorEnum.TAPPOOL))
        {
            PopupMode = true;
            AddNewEntry(null, EventArgs.Empty);
        }

        private void AddRow(string text, Control control)
        {
            tlpGlobal.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpGlobal.Controls.Add(control);
        }

        private TapPoolCtl Ctl { get { return GetDataLoader().GetTapPoolCtl(); } }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
        }

        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            ucSaveCancelDelete.SetButtonFooter(cloneTapPool != null, NewEntryMode);
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            tlpGlobal.Visible = true;
            SetEditable(LoadData());
            DisplayData();
            ucSaveCancelDelete.SetButtonFooter(true, true);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneTapPool = new TapPool(GetActModuleNr());
                cloneTapPool.SetLockDisplayLock(new LockDisplayLock(GetActModuleNr(), LockTypeEnum.LOCK_TYPE_ONBOARD, 0));
                cloneTapPool.SinglePortionDelayMs = MuxTapPoolMode.DefaultSinglePortionDelayMs;
                SmartProductCompare = null;
            }
            else if (FormConnector.DBKeyIsEmpty())
            {
                tlpGlobal.Visible = false;
                cloneTapPool = null;
            }
            else
            {
                SmartProductCompare = Ctl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneTapPool = TapPool.Clone(SmartProductCompare as TapPool);
            }
            return cloneTapPool;
        }

        private int[] GetValues()
        {
            return new int[]
            {
                cloneTapPool.MinAmountMl, cloneTapPool.DrawPauseSeconds, cloneTapPool.DrawBreakSeconds, cloneTapPool.SinglePortionDelayMs,
                cloneTapPool.OverToleranceMl, cloneTapPool.OverToleranceMaxMl, cloneTapPool.OverToleranceRangePercent, cloneTapPool.LowTolerancePercent
            };
        }

        protected override void DisplayData()
        {
            if (cloneTapPool == null)
            {
                return;
            }
            drpDrinkArticle.Items.Clear();
            drpDrinkArticle.Items.AddRange(GetDataLoader().GetDrinkArticleCtl().GetDrinkArticles().ToArray());
            drpDrinkArticle.SelectedItem = drpDrinkArticle.Items.Cast<DrinkArticle>().FirstOrDefault(x => cloneTapPool.DrinkArticle != null && x.Id == cloneTapPool.DrinkArticle.Id);
            drpMode.SelectedItem = drpMode.Items.Cast<SelectorItem>().FirstOrDefault(x => x.Id == (int)cloneTapPool.Mode);
            chkPreDrawAllowed.Checked = cloneTapPool.PreDrawAllowed;
            int[] values = GetValues();
            for (int i = 0; i < numberFields.Length; i++)
            {
                NumericUpDown numericUpDown = numbers[numberFields[i]];
                numericUpDown.Value = Math.Max(0, Math.Min(numericUpDown.Maximum, values[i]));
            }
            if (!NewEntryMode)
            {
                SscMessageContainer messageContainer = new SscMessageContainer("TapPool");
                FormConnector.Validate(cloneTapPool, messageContainer);
                ucHeader.SetHeaderInfo(messageContainer, cloneTapPool);
            }
        }

        protected override void UpdateData()
        {
            if (cloneTapPool == null)
            {
                return;
            }
            if (drpDrinkArticle.SelectedItem is DrinkArticle drinkArticle)
            {
                cloneTapPool.SetDrinkArticle(drinkArticle);
            }
            if (drpMode.SelectedItem is SelectorItem mode)
            {
                cloneTapPool.Mode = (TapPoolModeEnum)mode.Id;
            }
            cloneTapPool.PreDrawAllowed = chkPreDrawAllowed.Checked;
            cloneTapPool.MinAmountMl = (int)numbers["MinAmountMl"].Value;
            cloneTapPool.DrawPauseSeconds = (int)numbers["DrawPauseSeconds"].Value;
            cloneTapPool.DrawBreakSeconds = (int)numbers["DrawBreakSeconds"].Value;
            cloneTapPool.SinglePortionDelayMs = MuxTapPoolMode.GetSinglePortionDelayMs(cloneTapPool.Mode, (int)numbers["SinglePortionDelayMs"].Value);
            cloneTapPool.OverToleranceMl = (int)numbers["OverToleranceMl"].Value;
            cloneTapPool.OverToleranceMaxMl = (int)numbers["OverToleranceMaxMl"].Value;
            cloneTapPool.OverToleranceRangePercent = (int)numbers["OverToleranceRangePercent"].Value;
            cloneTapPool.LowTolerancePercent = (int)numbers["LowTolerancePercent"].Value;
        }

        protected override bool DataValid()
        {
            if (cloneTapPool == null)
            {
                return true;
            }
            SscMessageContainer = new SscMessageContainer("TapPool");
            if (cloneTapPool.DrinkArticle == null)
            {
                SscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.DrinkArticle));
            }
            return DataValid(cloneTapPool, ucHeader, true, PopupMode, true);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (cloneTapPool == null || !DataValid())
            {
                return false;
            }
            bool saved = NewEntryMode ? Ctl.Insert(cloneTapPool) : Ctl.Update(cloneTapPool, cloneTapPool.DBKey);
            if (!saved)
            {
                return false;
            }
            TapPool stored = Ctl.GetReservoir().GetSmartProduct(cloneTapPool.DBKey, true);
            if (PopupMode)
            {
                SmartProductCompare = stored;
                MyForm.DialogResult = DialogResult.OK;
                MyForm.Close();
                return true;
            }
            if (NewEntryMode)
            {
                FormConnector.DBKey = stored.DBKey;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), stored);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
            }
            else
            {
                FormConnector.Update(stored);
            }
            ResetData();
            return true;
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneTapPool == null || NewEntryMode)
            {
                return;
            }
            TapPool stored = Ctl.GetReservoir().GetSmartProduct(cloneTapPool.DBKey, false);
            if (stored != null && FormUtils.AskDelete(FormConnector.Text, Ctl, stored) && Ctl.Delete(stored))
            {
                cloneTapPool = null;
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    tlpGlobal.Visible = false;
                }
            }
        }

        internal override bool DataChanged()
        {
            if (cloneTapPool == null)
            {
                return false;
            }
            if (NewEntryMode)
            {
                return true;
            }
            UpdateData();
            return !cloneTapPool.Equals(SmartProductCompare);
        }
    }
}
