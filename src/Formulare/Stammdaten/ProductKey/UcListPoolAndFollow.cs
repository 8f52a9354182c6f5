/*
 * Shows the tap pools and follow loans assigned to a product key's component assembly as rows in a
 * table, and lists the tap pools still available as numbered tiles that can be added. SetData
 * rebuilds the rows through SetAssemblyData and then rebuilds the tiles through FillTapLayouts.
 * Every add or delete changes the shared KeyComponentsAssembly first and then redraws from it.
 * Each row control carries its DedicatedArticle in Tag, so typed amounts or pieces are written
 * straight back to that article, and deleting only sets DeleteMeFlag. Ctrl plus a digit from 1 to
 * 9, pressed on the owning form, runs the tile with that number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Formulare.SystemComponents;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    public partial class UcListPoolAndFollow : UserControl, IProductKeyStateView
    {

        /// <summary>
        /// Recreated on every SetAssemblyData call and otherwise not read here.
        /// </summary>
        private FormComponentTracker formComponentTracker;
        private KeyComponentsAssembly keyComponentsAssembly;
        private readonly ProductKeyHelperUc productKeyHelper;
        private readonly TapPoolCtl tapPoolCtl;
        /// <summary>
        /// Passed as the third DBKey part for both tap pool buttons and follow loan buttons.
        /// </summary>
        private const int key_id_FollowLoaan = 1;
        /// <summary>
        /// Tiles in display order: the tile at index i shows LeftIconNumber i + 1 and answers
        /// hotkey i + 1. It is null until FillTapLayouts first runs.
        /// </summary>
        private List<TileButton> _hotkeyTiles;
        /// <summary>
        /// Kept so the Disposed handler can unsubscribe from the same form's KeyDown.
        /// </summary>
        private readonly Form MyForm;


        /// <summary>
        /// Order matters here: tapPoolCtl and productKeyHelper must be assigned before SetData.
        /// SetData reads the assembly from productKeyHelper, and NewTappoolButton queries
        /// tapPoolCtl while the rows are built.
        /// </summary>
        public UcListPoolAndFollow(ProductKeyHelperUc productKeyHelperUc, Form myForm)
        {
            InitializeComponent();

            MyForm = myForm;
            tapPoolCtl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetTapPoolCtl();

            productKeyHelper = productKeyHelperUc;

            FormUtils.SetMainFrameMidScheme(this);

            SetData(productKeyHelperUc);
            TranslateComponent();

            // The form keeps one handler of this panel, released when the panel is disposed, so a
            // form that rebuilds this panel never adds a tap pool twice for one keypress.
            myForm.KeyDown -= Form_KeyDown;
            myForm.KeyDown += Form_KeyDown;
            Disposed += (s, e) => MyForm.KeyDown -= Form_KeyDown;
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // While an editable text box in this control has focus, the keys are left to the box,
            // so typing in an amount field never triggers a tile.
            if (ActiveControl is TextBoxBase tb && !tb.ReadOnly)
                return;

            if (!e.Control)
                return;

            // KeyToNumber maps the key code to a number. Anything outside 1 to 9 leaves e.Handled
            // false, so other KeyDown handlers on the form still process the key.
            int number = productKeyHelper.KeyToNumber(e.KeyCode);

            if (number >= 1 && number <= 9)
            {
                TriggerTileByHotkey(number);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Converts a 1-based hotkey number to a tile index. For example, Ctrl+3 gives index 2, the
        /// third tile. If only two tiles exist, the call does nothing.
        /// </summary>
        private void TriggerTileByHotkey(int number)
        {
            if (_hotkeyTiles == null || _hotkeyTiles.Count == 0)
                return;

            int index = number - 1;
            if (index < 0 || index >= _hotkeyTiles.Count)
                return;

            _hotkeyTiles[index].TriggerAction();
        }


        /// <summary>
        /// Takes the assembly from the helper stored at construction, not from the parameter. The
        /// rows are rebuilt before the tiles.
        /// </summary>
        public void SetData(ProductKeyHelperUc productKeyHelperUc)
        {
            keyComponentsAssembly = productKeyHelper.KeyComponentsAssembly;
            SetAssemblyData(keyComponentsAssembly);
            FillTapLayouts();
        }

        private void TranslateComponent()
        {
            // The label gets the control's name but stays hidden.
            lblThis.Text = this.Name;
            lblThis.Visible = false;
            btnAddFollowLoan.Text = Ausgabetexte.Folgekredite;
            chkAllLocks.Text = Ausgabetexte.AllLocks;
        }

        #region SetData
        internal void SetAssemblyData(KeyComponentsAssembly argKeyComponentsAssembly)
        {
            // Disposes all existing row controls and resets RowCount and RowStyles, so new rows
            // start again at index 0.
            FormUtils.ClearAndDispose(this.pnlTapLayoutData.Controls);
            pnlTapLayoutData.RowCount = 0;
            pnlTapLayoutData.RowStyles.Clear();

            // isFirst becomes true once any tap pool row has been added. The separator is then
            // inserted once, before the first follow loan. For example, 2 pools and 3 loans give
            // pool rows 0 and 1, the separator at row 2, loan rows 3 to 5 and the blank row at 6.
            // With no pools, no separator is added.
            bool isFirst = false;
            foreach (var dedicatedArticle in argKeyComponentsAssembly.DedicateArtTapPools.Where(x => x.DeleteMeFlag == false))
            {
                isFirst = true;
                AddTapPoolData(dedicatedArticle);
            }
            foreach (var dedicatedArticle in argKeyComponentsAssembly.DedicateArtFollowLoans.Where(x => x.DeleteMeFlag == false))
            {
                if (isFirst)
                {
                    isFirst = false;
                    AddSeperator(Ausgabetexte.Folgekredite);
                }
                AddFollowLoanData(dedicatedArticle);
            }

            // The trailing blank row is assumed by RemoveRow, which treats RowCount - 2 as the
            // last data row.
            AddBlankRow();
            InitFormComponendTracker();
        }
        /// <summary>
        /// Places the button, amount box, label and delete button in columns 0 to 3 of the row at
        /// the current RowCount. It then adds a 50-pixel row style and advances RowCount, so the
        /// next row lands below.
        /// </summary>
        private void AddTapPoolData(DedicatedArticle dedicatedArticle)
        {
            SscButton sscButton = NewTappoolButton(dedicatedArticle, 250, 50);
            sscButton.TabIndex = 1;

            var nmMenge = new TextBox()
            {
                Anchor = System.Windows.Forms.AnchorStyles.Left,
                Location = new System.Drawing.Point(153, 51),
                Name = "nmMenge",
                Size = new System.Drawing.Size(72, 20),
                TabIndex = 2,
                Text = dedicatedArticle.Amount.ToString(),
            };
            // Attached after Text is set in the initializer, so filling in the current amount does
            // not write back to the article.
            nmMenge.TextChanged += NmAmountDedicatedArticle_TextChanged;
            // Both the text box and the delete button carry the article, which lets the shared
            // handlers find it without any lookup table.
            nmMenge.Tag = dedicatedArticle;

            var lblAmount = new Label()
            {
                Anchor = AnchorStyles.Left,
                AutoSize = true,
                Location = new System.Drawing.Point(231, 12),
                Name = "lblAmount",
                Size = new System.Drawing.Size(32, 13),
                TabIndex = 3,
                Text = Ausgabetexte.Amount,
            };

            var btnDelete = new Button()
            {
                Image = Properties.Resources.Delete_On_16px,
                ImageAlign = ContentAlignment.MiddleLeft,
                Location = new System.Drawing.Point(453, 44),
                Name = "btnDelete",
                Size = new System.Drawing.Size(25, 34),
                TabIndex = 4,
                TextAlign = ContentAlignment.MiddleRight,
                UseVisualStyleBackColor = true
            };
            btnDelete.Click += BtnDelete_Click;
            btnDelete.Tag = dedicatedArticle;

            pnlTapLayoutData.Controls.Add(sscButton, 0, pnlTapLayoutData.RowCount);
            pnlTapLayoutData.Controls.Add(nmMenge, 1, pnlTapLayoutData.RowCount);
            pnlTapLayoutData.Controls.Add(lblAmount, 2, pnlTapLayoutData.RowCount);
            pnlTapLayoutData.Controls.Add(btnDelete, 3, pnlTapLayoutData.RowCount);

            pnlTapLayoutData.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            pnlTapLayoutData.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlTapLayoutData.RowCount++;
        }
        /// <summary>
        /// The caption has three cases. With no tap pool, it is the missing text filled with
        /// TapPool. With a tap pool but no drink article, it names TapPool:DrinkArticle. Otherwise
        /// it shows the drink name and the lock's display member. The button name uses the pool's
        /// technical description, or the article's when no pool exists. Building the DBKey reads
        /// dedicatedArticle.DrinkArticle.Id, so the article must have a drink article.
        /// </summary>
        internal SscButton NewTappoolButton(DedicatedArticle dedicatedArticle, int width, int height)
        {
            TapPool tapPool = tapPoolCtl.GetTapPool(dedicatedArticle.ModuleNr, dedicatedArticle.DrinkArticle);

            string transferText;
            if (tapPool == null)
                transferText = Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.TapPool);
            else if (tapPool.DrinkArticle == null)
                transferText = Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.TapPool + ":" + Ausgabetexte.DrinkArticle);
            else
                transferText = tapPool.DrinkArticle.Name + " - " + tapPool.LockDisplayLock.DisplayMember;

            Font mySmallCaptionFont = new Font(SystemFonts.SmallCaptionFont, FontStyle.Regular);
            DBKey dbKey = new DBKey(DataManager.DataLoaderFactory.Instance.GetActiveModuleNr(), keyComponentsAssembly.Key.Id,
                key_id_FollowLoaan, dedicatedArticle.DrinkArticle.Id);
            SscButton result = new SscButton(null, dbKey, null)
            {
                Name = "btn000" + (tapPool?.GetTechnicalDescription() ?? dedicatedArticle.GetTechnicalDescription()),
                TabIndex = 1,
                Location = new System.Drawing.Point(1, 1),
                AutoSize = false,
                Dock = DockStyle.None,
                Size = new System.Drawing.Size(width, height),
                Tag = dedicatedArticle,
            };
            result.SscButtonData.MainText2 = new SscButtonText(transferText, mySmallCaptionFont);
            result.SetPictureBoxLayoutInfo(Properties.Resources.Pooltaste_On_16px, ContentAlignment.MiddleLeft);
            return result;
        }
        /// <summary>
        /// Adds a bold label to column 0 with a 20-pixel row, using the same RowCount advance as
        /// the data rows.
        /// </summary>
        private void AddSeperator(string text)
        {
            var lblSeperator = new Label()
            {
                Anchor = System.Windows.Forms.AnchorStyles.Left,
            };
            pnlTapLayoutData.SetColumnSpan(lblSeperator, 1);
            lblSeperator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSeperator.Name = "lblSeperator";
            lblSeperator.Text = "--------- " + text + " ---------";
            lblSeperator.TextAlign = ContentAlignment.MiddleCenter;
            lblSeperator.Dock = DockStyle.Fill;

            pnlTapLayoutData.Controls.Add(lblSeperator, 0, pnlTapLayoutData.RowCount);

            pnlTapLayoutData.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            pnlTapLayoutData.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlTapLayoutData.RowCount++;
        }
        /// <summary>
        /// Uses the same four-column layout as tap pool rows, but edits Pieces and labels the
        /// quantity as pieces.
        /// </summary>
        private void AddFollowLoanData(DedicatedArticle dedicatedArticle)
        {
            SscButton sscButton = NewFollowLoanButton(dedicatedArticle, 250, 50);
            sscButton.TabIndex = 1;

            var nmMenge = new TextBox()
            {
                Anchor = System.Windows.Forms.AnchorStyles.Left,
                Location = new System.Drawing.Point(153, 51),
                Name = "nmMenge",
                Size = new System.Drawing.Size(72, 20),
                TabIndex = 2,
                Text = dedicatedArticle.Pieces.ToString(),
            };
            // Attached after the initial Text is set, for the same reason as the amount box.
            nmMenge.TextChanged += NmPiecesDedicatedArticle_TextChanged;
            nmMenge.Tag = dedicatedArticle;

            var lblMe = new Label()
            {
                Anchor = AnchorStyles.Left,
                AutoSize = true,
                Location = new System.Drawing.Point(231, 12),
                Name = "lblMe",
                Size = new System.Drawing.Size(32, 13),
                TabIndex = 3,
                Text = Ausgabetexte.Piece,
            };

            var btnDelete = new Button()
            {
                Image = Properties.Resources.Delete_On_16px,
                ImageAlign = ContentAlignment.MiddleLeft,
                Location = new System.Drawing.Point(453, 44),
                Name = "btnDelete",
                Size = new System.Drawing.Size(25, 34),
                TabIndex = 4,
                TextAlign = ContentAlignment.MiddleRight,
                UseVisualStyleBackColor = true
            };
            btnDelete.Click += BtnDelete_Click;
            btnDelete.Tag = dedicatedArticle;

            pnlTapLayoutData.Controls.Add(sscButton, 0, pnlTapLayoutData.RowCount);
            pnlTapLayoutData.Controls.Add(nmMenge, 1, pnlTapLayoutData.RowCount);
            pnlTapLayoutData.Controls.Add(lblMe, 2, pnlTapLayoutData.RowCount);
            pnlTapLayoutData.Controls.Add(btnDelete, 3, pnlTapLayoutData.RowCount);

            pnlTapLayoutData.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            pnlTapLayoutData.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlTapLayoutData.RowCount++;
        }
        /// <summary>
        /// The caption is the article's DisplayMember. AddFollowLoanData overrides the TabIndex of
        /// 10 set here with 1.
        /// </summary>
        internal SscButton NewFollowLoanButton(DedicatedArticle argDedicatedArticle, int width, int height)
        {
            Font mySmallCaptionFont = new Font(SystemFonts.SmallCaptionFont, FontStyle.Regular);
            DBKey dbKey = new DBKey(DataManager.DataLoaderFactory.Instance.GetActiveModuleNr(), keyComponentsAssembly.Key.Id,
                key_id_FollowLoaan, argDedicatedArticle.DrinkArticle.Id);
            SscButton result = new SscButton(null, dbKey, null)
            {
                Name = "btn000" + argDedicatedArticle.GetTechnicalDescription(),
                TabIndex = 10,
                Location = new Point(1, 1),
                AutoSize = false,
                Dock = DockStyle.None,
                Size = new System.Drawing.Size(width, height),
                Tag = argDedicatedArticle,
                SscButtonData = { MainText2 = new SscButtonText(argDedicatedArticle.DisplayMember, mySmallCaptionFont) }
            };
            result.SetPictureBoxLayoutInfo(Properties.Resources.Folgekredit_On_16px, ContentAlignment.MiddleLeft);
            return result;
        }

        private void BtnFollowLoanButton_Click(object sender, EventArgs e)
        {
            // The rows are redrawn only when the dialog reports that a follow loan was added. The
            // tiles are not rebuilt here.
            if (productKeyHelper.AddFollowLoanViaDialog(keyComponentsAssembly))
                SetAssemblyData(keyComponentsAssembly);
        }
        #endregion

        #region FormComponendTracker
        public void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
        }
        public void CheckFormComponendTracker()
        {
        }
        #endregion FormComponendTracker

        #region Events
        private void NmPiecesDedicatedArticle_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            DedicatedArticle dedicatedArticle = (DedicatedArticle)textBox.Tag;
            // Writes the parsed number into Pieces, with the current Pieces passed as the fallback
            // value.
            dedicatedArticle.Pieces = textBox.Text.ToIntOrDefault(dedicatedArticle.Pieces);
        }
        private void NmAmountDedicatedArticle_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            DedicatedArticle dedicatedArticle = (DedicatedArticle)textBox.Tag;
            // Same as the pieces handler, but for Amount.
            dedicatedArticle.Amount = textBox.Text.ToIntOrDefault(dedicatedArticle.Amount);
        }
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            Button btnDelete = (Button)sender;
            DedicatedArticle dedicatedArticle = (DedicatedArticle)btnDelete.Tag;
            // The row must be read before RemoveRow runs, because RemoveRow disposes this button.
            // The table is patched in place rather than rebuilt.
            this.RemoveRow(GetRowOf(btnDelete));
            // The article is only flagged, so SetAssemblyData skips it from now on.
            dedicatedArticle.DeleteMeFlag = true;

            // Tiles are rebuilt because the assembly's set of available tap pools may change after
            // the deletion.
            FillTapLayouts();
        }

        private void Tile_Click(object obj, EventArgs e)
        {
            // Tiles without a tap pool are ignored. Otherwise the pool is added, then both the
            // rows and the tiles are rebuilt.
            TileButton tileButton = obj as TileButton;
            if (tileButton != null)
            {
                TapPool tapPool = tileButton.TapLayout.TapPool;
                if (tapPool != null)
                {
                    AddTapPoolToKeyComponentsAssembly(tapPool);
                    SetAssemblyData(keyComponentsAssembly);
                    FillTapLayouts();
                }
            }
        }

        private void ChkAllLocks_CheckedChanged(object sender, EventArgs e)
        {
            FillTapLayouts();
        }

        /// <summary>
        /// The popup and its UcTapPool are disposed by the using blocks. Only an OK result adds the
        /// selection, cast with as to TapPool.
        /// </summary>
        private void BtnAddTapPool_Click(object sender, EventArgs e)
        {
            using (var superUc = new UcTapPool())
            {
                using (var frmTapPool = new ObsaTra.Formulare.Auswahllisten_und_Forms.SscPopupForm(null, Ausgabetexte.TapPool, superUc))
                {
                    if (frmTapPool.ShowDialog(this) == DialogResult.OK)
                    {
                        AddTapPoolToKeyComponentsAssembly(superUc.SmartProductCompare as TapPool);
                        SetAssemblyData(keyComponentsAssembly);
                        FillTapLayouts();
                    }
                }
            }
        }

        #endregion Events

        #region Helper
        /// <summary>
        /// Each new tap pool starts with the assembly's remaining forecast amount.
        /// </summary>
        private void AddTapPoolToKeyComponentsAssembly(TapPool tapPool)
        {
            keyComponentsAssembly.AddTapPool(tapPool, keyComponentsAssembly.GetRemainingForecastAmount());
        }
        /// <summary>
        /// Adds a 20-pixel row with no controls. It stays as the last row after every rebuild.
        /// </summary>
        private void AddBlankRow()
        {
            pnlTapLayoutData.RowCount++;
            pnlTapLayoutData.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        }
        private void RemoveBlankRow()
        {
            pnlTapLayoutData.RowStyles.RemoveAt(pnlTapLayoutData.RowCount - 1);
            pnlTapLayoutData.RowCount--;
        }
        private int GetRowOf(Control c)
        {
            return pnlTapLayoutData.GetPositionFromControl(c).Row;
        }
        /// <summary>
        /// Row indexes outside the table are ignored. The row's controls are removed and disposed,
        /// the data rows below move up by one, and the row's style and count are removed. For
        /// example, with RowCount 5 (data rows 0 to 3, blank row 4), deleting row 1 moves rows 2
        /// and 3 to rows 1 and 2, leaving RowCount 4 with the blank row at 3.
        /// </summary>
        private void RemoveRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= pnlTapLayoutData.RowCount)
                return;

            int lastDataRowIndex = pnlTapLayoutData.RowCount - 2;
            // Layout is suspended so the table is laid out once after all the moves, not after
            // each SetRow.
            pnlTapLayoutData.SuspendLayout();

            for (int col = pnlTapLayoutData.ColumnCount - 1; col >= 0; col--)
            {
                Control ctrl = pnlTapLayoutData.GetControlFromPosition(col, rowIndex);
                if (ctrl != null)
                {
                    pnlTapLayoutData.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
            }

            // Stops at lastDataRowIndex because the trailing blank row holds no controls.
            for (int r = rowIndex + 1; r <= lastDataRowIndex; r++)
            {
                for (int col = 0; col < pnlTapLayoutData.ColumnCount; col++)
                {
                    Control ctrl = pnlTapLayoutData.GetControlFromPosition(col, r);
                    if (ctrl != null)
                        pnlTapLayoutData.SetRow(ctrl, r - 1);
                }
            }

            if (rowIndex < pnlTapLayoutData.RowStyles.Count)
                pnlTapLayoutData.RowStyles.RemoveAt(rowIndex);

            pnlTapLayoutData.RowCount--;
            pnlTapLayoutData.ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the tile list from GetAvailableTapPools, passing the state of chkAllLocks. The
        /// new layouts are built before the old tiles are cleared.
        /// </summary>
        private void FillTapLayouts()
        {
            var layoutsToChoose = new List<TapLayout>();
            
            // Build layouts first before clearing old ones
            foreach (var tapPool in keyComponentsAssembly.GetAvailableTapPools(chkAllLocks.Checked))
            {
                var tapLayout = new TapLayout(tapPool.ModuleNr);
                tapLayout.SetTapPool(tapPool);
                layoutsToChoose.Add(tapLayout);
            }
            
            // Now swap controls
            if (_hotkeyTiles != null)
            {
                // Old tiles are unsubscribed from Click before ClearAndDispose removes them.
                foreach (var oldTile in _hotkeyTiles)
                {
                    oldTile.Click -= Tile_Click;
                }
            }
            
            _hotkeyTiles = new List<TileButton>();
            FormUtils.ClearAndDispose(flowlpTapLayouts.Controls); 

            // Tiles are ordered by layout Type. LeftIconNumber is read after the add, which makes
            // the numbering 1-based and matches the index that TriggerTileByHotkey uses.
            foreach (var tapLayout in layoutsToChoose.OrderBy(x => x.Type))
            {
                var tileButton = new TileButton(tapLayout, 120, 80, true); 
                tileButton.Click -= Tile_Click;
                tileButton.Click += Tile_Click;
                
                flowlpTapLayouts.Controls.Add(tileButton);
                
                _hotkeyTiles.Add(tileButton);
                tileButton.LeftIconNumber = _hotkeyTiles.Count;
            }
        }
        #endregion

        #region IProductKeyStateView Members
        /// <summary>
        /// Empty: this view has nothing to refresh from the shared state.
        /// </summary>
        public void ApplyStateToView()
        {
        }

        public void HighlightInvalidControls(SscMessageContainer sscMessageContainer)
        {
        }
        /// <summary>
        /// Returns true with nothing to copy, because edits and deletions are written to the
        /// DedicatedArticle objects as they happen.
        /// </summary>
        bool IProductKeyStateView.SaveData()
        {
            return true;
        }

        #endregion
    }
}
