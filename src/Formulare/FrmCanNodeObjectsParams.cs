/*
 * Shows the CAN node objects of one circuit board as rows of a table layout, lets the user switch
 * each one on or off and edit its value, and writes every listed object back on save. The
 * constructor fetches the controller and fills the rows. Two object indices get a drop-down of
 * generated candidates; every other object gets a text box. Additional objects are then added
 * unless one with the same index and subindex is already listed. Each row's checkbox Tag holds its
 * input control, and that control's Tag holds the CanNodeObject it edits, so the event handlers
 * write straight into the objects in myCanNodeObjects, with -1 as the "off" value.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class FrmCanNodeObjectsParams : Form
    {
        /// <summary>
        /// F1 opens this help page, with "#" and the active control's name appended as an anchor.
        /// </summary>
        private readonly string WikiPage = "Administration - CanNodeObjcts";
        /// <summary>
        /// Turns typed text into an object Value; the range starts at -1 so the "off" marker is
        /// allowed.
        /// </summary>
        private readonly RangeValue rangeCanNodeObjectsParams = new RangeValue(new Range(-1, int.MaxValue));
        /// <summary>
        /// Every object that has a row, in row order; save walks this list, and the duplicate check
        /// searches it.
        /// </summary>
        private readonly List<CanNodeObject> myCanNodeObjects = new List<CanNodeObject>();
        /// <summary>
        /// Number of rows added so far, which is also the row index and control-name suffix of the
        /// newest row; it is incremented before use, so rows start at 1.
        /// </summary>
        private int countObjects = 0;
        private readonly CircuitBoard circuitBoard;
        private readonly CanNodeObjectCtl canNodeObjectCtl;
        private readonly CanNodeObjectInitHelper CanNodeObjectInitHelper = new CanNodeObjectInitHelper();

        /// <summary>
        /// The controller must be set before LoadData, which adds no rows when it is null.
        /// InitColumsStyles runs after the rows exist and replaces the designer's fixed column
        /// widths with default styles.
        /// </summary>
        public FrmCanNodeObjectsParams(CircuitBoard circuitBoard)
        {
            InitializeComponent();
            this.circuitBoard = circuitBoard;
            canNodeObjectCtl = DataLoaderFactory.Instance.GetDataLoader().GetCanNodeObjectCtl();
            TranslateComponent();
            this.LoadData();
            this.InitColumsStyles();
            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.SetMainFrameMidScheme(pnlMain);
            FormUtils.SetMainFrameFooterScheme(pnlFooter);
        }

        /// <summary>
        /// Linear scan that treats an object as already listed when both its hex index string
        /// (exact, case-sensitive match) and its subindex agree.
        /// </summary>
        private bool CheckContainsObjectIndex(string objectIndexHex, int subIndex)
        {
            foreach (CanNodeObject canNodeObject in myCanNodeObjects)
            {
                if (canNodeObject.ObjectIndexHex.Equals(objectIndexHex))
                {
                    if (canNodeObject.SubIndex.Equals(subIndex))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Appends one row with seven cells: the comment, the on/off checkbox, the value text box,
        /// the hex index, the subindex, the minimum and the maximum.
        /// </summary>
        internal void AddCanNodeObjectParam(CanNodeObject canNodeObject)
        {
            countObjects++;
            myCanNodeObjects.Add(canNodeObject);
            Label lblParamText = AddLabel("lblParamText" + countObjects.ToString(), canNodeObject.Comment);
            TextBox nmParam = AddNmParam("nmParam" + countObjects.ToString(), canNodeObject);
            CheckBox chkParam = AddChkParam("chkParam" + countObjects.ToString(), nmParam);
            Label lblParam = AddLabel("lblParam" + countObjects.ToString(), canNodeObject.ObjectIndexHex);
            Label blbSubIndex = AddLabel("lblSubIndex" + countObjects.ToString(), canNodeObject.SubIndex.ToString());
            Label blbMinValue = AddLabel("lblMinValue" + countObjects.ToString(), canNodeObject.MinValue.ToString());
            Label blbMaxValue = AddLabel("lblMaxValue" + countObjects.ToString(), canNodeObject.MaxValue.ToString());

            // Setting true raises CheckedChanged, which enables the text box and parses its text
            // back into Value; a Value of -1 leaves the box unchecked and no event fires.
            chkParam.Checked = (canNodeObject.Value != -1);

            // Keeps one spare row below the newest, e.g. the third object sets RowCount to 5 and
            // goes into row 3.
            tableLayoutPanel1.RowCount = 2 + countObjects;
            tableLayoutPanel1.Controls.Add(lblParamText, 0, countObjects);
            tableLayoutPanel1.Controls.Add(chkParam, 1, countObjects);
            tableLayoutPanel1.Controls.Add(nmParam, 2, countObjects);
            tableLayoutPanel1.Controls.Add(lblParam, 3, countObjects);
            tableLayoutPanel1.Controls.Add(blbSubIndex, 4, countObjects);
            tableLayoutPanel1.Controls.Add(blbMinValue, 5, countObjects);
            tableLayoutPanel1.Controls.Add(blbMaxValue, 6, countObjects);
        }

        /// <summary>
        /// Adds a row whose value is picked from the candidate list. The first candidate supplies
        /// the index and subindex labels, so the list must not be empty. The object stored for
        /// saving is the preselected one, or else a clone of the first candidate; choosing an entry
        /// copies only that candidate's Value into it.
        /// </summary>
        internal void AddCanNodeObjectParam_DropDown(List<CanNodeObject> canNodeObjects, CanNodeObject canNodeObjectSelected, string text)
        {
            countObjects++;

            CanNodeObject lazyInitializedObject;

            if (canNodeObjectSelected == null)
            {
                lazyInitializedObject = CanNodeObject.Clone(canNodeObjects[0]);
            }
            else
            {
                lazyInitializedObject = canNodeObjectSelected;
            }

            myCanNodeObjects.Add(lazyInitializedObject);


            Label lblParamText = AddLabel("lblParamText" + countObjects.ToString(), text);
            Label lblParam = AddLabel("lblParam" + countObjects.ToString(), canNodeObjects[0].ObjectIndexHex);


            ComboBox dropDown = AddComboBox("drpValue" + countObjects.ToString(), canNodeObjects, lazyInitializedObject);

            CheckBox chkParam = AddChkParam("chkParam" + countObjects.ToString(), dropDown);
            Label blbSubIndex = AddLabel("lblSubIndex" + countObjects.ToString(), canNodeObjects[0].SubIndex.ToString());

            // A null or unknown item leaves SelectedItem null and takes the "off" branch.
            dropDown.SelectedItem = canNodeObjectSelected;

            if (dropDown.SelectedItem == null)
            {
                // This raises SelectedIndexChanged, which copies the first candidate's Value into
                // the stored object, so the -1 below must come after it.
                dropDown.SelectedIndex = 0;
                chkParam.Checked = false;
                // Setting Checked to false on an unchecked box raises no event, so the drop-down
                // is disabled here directly.
                dropDown.Enabled = false;
                lazyInitializedObject.Value = -1;
            }
            else
            {
                // Raises CheckedChanged, which enables the drop-down and copies the selected
                // candidate's Value.
                chkParam.Checked = true;
                dropDown.Enabled = true;
            }

            // Same row numbering as the text-box rows; there are no min/max cells here.
            tableLayoutPanel1.RowCount = 2 + countObjects;
            tableLayoutPanel1.Controls.Add(lblParamText, 0, countObjects);
            tableLayoutPanel1.Controls.Add(chkParam, 1, countObjects);
            tableLayoutPanel1.Controls.Add(dropDown, 2, countObjects);
            tableLayoutPanel1.Controls.Add(lblParam, 3, countObjects);
            tableLayoutPanel1.Controls.Add(blbSubIndex, 4, countObjects);
        }

        /// <summary>
        /// Drops the designer's column and row sizes so rows added at runtime are laid out with
        /// default styles.
        /// </summary>
        private void InitColumsStyles()
        {
            tableLayoutPanel1.ColumnStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());

            tableLayoutPanel1.RowStyles.Clear();
        }

        /// <summary>
        /// The handler is attached after Text is set in the initializer, so the initial value is
        /// not parsed again; the box starts disabled when the object is off.
        /// </summary>
        private TextBox AddNmParam(string name, CanNodeObject canNodeObject)
        {

            TextBox nmParam001 = new TextBox
            {
                Tag = canNodeObject,
                Location = new Point(103, 3),
                Name = name,
                Size = new Size(94, 20),
                Text = canNodeObject.Value.ToString(),
            };
            nmParam001.TextChanged += NmParam001_TextChanged;
            nmParam001.Enabled = (canNodeObject.Value != -1);

            return nmParam001;
        }

        /// <summary>
        /// The Tag link to the input control is how the checkbox handler finds the control to
        /// enable and the object to update.
        /// </summary>
        private CheckBox AddChkParam(string name, Control control)
        {
            CheckBox chkParam = new CheckBox
            {
                AutoSize = true,
                Location = new Point(103, 23),
                Name = name,
                Size = new Size(20, 14),
                TabIndex = 0,
                Text = "",
                UseVisualStyleBackColor = true,
            };
            chkParam.CheckedChanged += ChkCanNodeObject_CheckedChanged;
            chkParam.Tag = control;

            return chkParam;
        }

        private Label AddLabel(string name, string text)
        {
            Label lbl = new Label
            {
                AutoSize = true,
                Anchor = AnchorStyles.Left,
                Location = new Point(3, 0),
                Name = name,
                Size = new Size(68, 13),
                Text = text
            };

            return lbl;
        }

        /// <summary>
        /// Entries show each candidate's Comment. The Tag is the object that gets saved, not an
        /// entry of the list.
        /// </summary>
        private ComboBox AddComboBox(string name, List<CanNodeObject> canNodeObjects, CanNodeObject canNodeObjectReferenz)
        {
            ComboBox dropDown = new ComboBox
            {
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                FormattingEnabled = true,
                Location = new Point(103, 3),
                Name = name,
                Size = new Size(199, 21),
                TabIndex = 0
            };
            dropDown.SelectedIndexChanged += DrpCanNodeObject_SelectedIndexChanged;
            dropDown.Items.AddRange(canNodeObjects.ToArray());
            dropDown.DisplayMember = "Comment";
            dropDown.Tag = canNodeObjectReferenz;

            return dropDown;
        }

        private void LoadData()
        {
            if (canNodeObjectCtl != null)
            {
                AddCanNodeObjects(circuitBoard);
                AddAdditionalCanNodeObjects();
            }
        }

        /// <summary>
        /// The controller supplies the board's objects. The two function indices are replaced by
        /// drop-down rows whose candidates the helper builds for the board's CAN node (passing 1
        /// and 2 respectively). GetAktuellEingestellterWert supplies the preselected candidate or
        /// null.
        /// </summary>
        private void AddCanNodeObjects(CircuitBoard circuitBoard)
        {
            List<CanNodeObject> canNodeObjects = canNodeObjectCtl.InitCanNodeObjects(circuitBoard);

            foreach (CanNodeObject canNodeObject in canNodeObjects)
            {
                if (canNodeObject.ObjectIndex == (int)ObjectIndexEnum.FUNCTION_CO2_PRESSURE_SHOCK_CLEANING)
                {
                    List<CanNodeObject> _canNodeObjects = CanNodeObjectInitHelper.CrtCanNodeObjects(
                         circuitBoard.CanNode,
                        ObjectIndexEnum.FUNCTION_CO2_PRESSURE_SHOCK_CLEANING,
                        1);

                    AddCanNodeObjectParam_DropDown(_canNodeObjects, canNodeObjectCtl.GetAktuellEingestellterWert(_canNodeObjects), "Funktion CO2-Druckstoßreinigung");
                }
                else if (canNodeObject.ObjectIndex == (int)ObjectIndexEnum.FUNCTION_LYE_CLEANING)
                {
                    List<CanNodeObject> _canNodeObjects = CanNodeObjectInitHelper.CrtCanNodeObjects(
                         circuitBoard.CanNode,
                        ObjectIndexEnum.FUNCTION_LYE_CLEANING,
                        2);

                    AddCanNodeObjectParam_DropDown(_canNodeObjects, canNodeObjectCtl.GetAktuellEingestellterWert(_canNodeObjects), "Funktion Laugenreinigung");
                }
                else
                {
                    AddCanNodeObjectParam(canNodeObject);
                }
            }
        }

        /// <summary>
        /// An additional object is skipped when an equal object is already listed or when one with
        /// the same hex index and subindex is. Manual objects are not added here; finding any only
        /// shows an information message.
        /// </summary>
        private void AddAdditionalCanNodeObjects()
        {
            List<CanNodeObject> additionalCanNodeObjects = canNodeObjectCtl.GetAdditionalCanNodeObjects(circuitBoard);

            foreach (CanNodeObject additionalCanNodeObject in additionalCanNodeObjects)
            {
                if (!myCanNodeObjects.Contains(additionalCanNodeObject))
                {
                    if (!CheckContainsObjectIndex(additionalCanNodeObject.ObjectIndexHex, additionalCanNodeObject.SubIndex))
                    {
                        this.AddCanNodeObjectParam(additionalCanNodeObject);
                    }
                }
            }

            List<CanNodeObject> manualCanNodeObjects = canNodeObjectCtl.GetManualCanNodeObjects(circuitBoard);
            if (manualCanNodeObjects.Count > 0)
            {
                MessageBox.Show(Ausgabetexte.AdditionalCanNodeObjectsFound, Ausgabetexte.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Escape closes the form with Cancel. The key is still passed to the base handler
        /// afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                FormUtils.CalInfoPage(WikiPage + "#" + FormUtils.GetActiveControlName(this.ActiveControl));
            }

            if (keyData == Keys.Escape)
            {
                BtnCancel_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TranslateComponent()
        {
            Text = "ObsaTraConfigurator - Administration";
            btnSave.Text = Ausgabetexte.Save;
            btnAdd.Text = Ausgabetexte.Add;

        }

        /// <summary>
        /// Each object is passed with its current subindex and value; unchecked rows carry -1. The
        /// controller is fetched again here rather than reusing the field.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            CanNodeObjectCtl canNodeObjectCtl = DataLoaderFactory.Instance.GetDataLoader().GetCanNodeObjectCtl();

            foreach (CanNodeObject canNodeObject in myCanNodeObjects)
            {
                canNodeObjectCtl.AlterOrDeleteCanNodeObject(canNodeObject, canNodeObject.SubIndex, canNodeObject.Value);
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs on every keystroke, so the object's Value always follows the visible text.
        /// </summary>
        private void NmParam001_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);
            (tb.Tag as CanNodeObject).Value = rangeCanNodeObjectsParams.SetValue(tb.Text);
        }

        private void DrpCanNodeObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDrpReference(sender as ComboBox);
        }

        /// <summary>
        /// Copies the chosen candidate's Value into the row's stored object; this throws if nothing
        /// is selected.
        /// </summary>
        private void UpdateDrpReference(ComboBox drpCanNodeObject)
        {
            CanNodeObject referenz = drpCanNodeObject.Tag as CanNodeObject;

            CanNodeObject canNodeObject = drpCanNodeObject.SelectedItem as CanNodeObject;
            referenz.Value = canNodeObject.Value;
        }

        /// <summary>
        /// Unchecking marks the object off with -1. Checking re-reads the value from the control,
        /// so a value typed or chosen while the row was off is not lost.
        /// </summary>
        private void ChkCanNodeObject_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkSender = (sender as CheckBox);
            Control control = (chkSender.Tag as Control);
            control.Enabled = chkSender.Checked;

            if (!control.Enabled)
            {
                (control.Tag as CanNodeObject).Value = -1;
            }
            else if (control is ComboBox)
            {
                this.UpdateDrpReference(control as ComboBox);
            }
            else if (control is TextBox)
            {
                (control.Tag as CanNodeObject).Value = rangeCanNodeObjectsParams.SetValue(control.Text);
            }
        }

        /// <summary>
        /// Asks in turn for the index, subindex, length, comment and value. Each question repeats
        /// until the input is valid, and Cancel at any step aborts without creating anything. The
        /// ref strings keep the last entry, so a rejected value is shown again for correction. The
        /// new object gets its row at once and is only stored on save.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            string objektIdx = "";
            string subIndex = "";
            string comment = "";
            string length = "";
            string value = "";

            bool continueFlag = true;

            while (continueFlag)
            {
                if (FormUtils.InputBox("CanNodeObject erstellen", "Geben Sie das Object in HEX ein", ref objektIdx, false) == DialogResult.Cancel)
                {
                    return;
                }
                // Upper-casing runs before validation, so lower-case input is accepted and stored
                // in capitals.
                objektIdx = objektIdx.ToUpper();
                continueFlag = !IsHexValue(objektIdx);
                if (continueFlag)
                {
                    MessageBox.Show("Geben Sie einen gültigen Hexwert ein. " + Environment.NewLine + "Nur die Zahlen 1…9 und A…F in Großbuchstaben sind gültig", Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            continueFlag = true;
            while (continueFlag)
            {
                if (FormUtils.InputBox("CanNodeObject erstellen", "Nummer des Teilnehmers (1…15 - leer wenn ohne Subindex)", ref subIndex, false) == DialogResult.Cancel)
                {
                    return;
                }
                // Empty is allowed here and later becomes subindex -1; e.g. "16" fails, "" passes.
                continueFlag = !IsValidInteger(subIndex, 1, 15, true);
                if (continueFlag)
                {
                    MessageBox.Show("Geben Sie einen gültigen Wert ein. " + Environment.NewLine + "Nur die Zahlen 1…15 oder leer sind gültig", Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            continueFlag = true;
            while (continueFlag)
            {
                if (FormUtils.InputBox("CanNodeObject erstellen", "Byte-Anzahl (1 oder 2)", ref length, false) == DialogResult.Cancel)
                {
                    return;
                }
                continueFlag = !IsValidInteger(length, 1, 2, false);
                if (continueFlag)
                {
                    MessageBox.Show("Geben Sie einen gültigen Wert ein. " + Environment.NewLine + "Nur die Zahlen 1 oder 2 sind gültig", Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (FormUtils.InputBox("CanNodeObject erstellen", "Erfassen Sie einen Kommentar", ref comment, false) == DialogResult.Cancel)
            {
                return;
            }


            continueFlag = true;

            while (continueFlag)
            {
                if (FormUtils.InputBox("CanNodeObject erstellen", "Gewünschten Wert eingeben", ref value, false) == DialogResult.Cancel)
                {
                    return;
                }
                continueFlag = !Int32.TryParse(value, out int x);
                if (continueFlag)
                {
                    MessageBox.Show("Geben Sie für den Wert eine gültige Zahl ein.", Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // An empty subindex is stored as -1, e.g. "" becomes "-1" and Convert gives SubIndex
            // -1.
            if (string.IsNullOrEmpty(subIndex))
            {
                subIndex = "-1";
            }

            CanNodeObject canNodeObject = new CanNodeObject(DataLoaderFactory.Instance.GetActiveModuleNr());

            canNodeObject.CanNodeId = circuitBoard.CanNode.Id;
            canNodeObject.ObjectIndexHex = objektIdx;
            canNodeObject.SubIndex = Convert.ToInt32(subIndex);
            canNodeObject.Comment = comment;
            canNodeObject.Length = Convert.ToInt32(length);
            // All strings were validated above, so these conversions do not fail. A Value other
            // than -1 makes the new row start checked.
            canNodeObject.Value = Convert.ToInt32(value);

            this.AddCanNodeObjectParam(canNodeObject);
        }

        /// <summary>
        /// Bounds are inclusive, e.g. min 1 and max 15 accept "15" but reject "16". Empty input
        /// passes only when emptyIsOK is set; otherwise it fails to parse.
        /// </summary>
        public static bool IsValidInteger(string input, int minValue, int maxValue, bool emptyIsOK)
        {
            if (emptyIsOK && string.IsNullOrEmpty(input))
            {
                return true;
            }
            if (int.TryParse(input, out int value))
            {
                if (value >= minValue && value <= maxValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts an optional "0x" or "#" prefix followed by at least one hex digit in either
        /// case, e.g. "1F00" matches and "G1" or "" do not.
        /// </summary>
        public static bool IsHexValue(string input)
        {
            string hexPattern = @"^(0x|#)?[0-9A-Fa-f]+$";
            return System.Text.RegularExpressions.Regex.IsMatch(input, hexPattern);
        }

        private void FrmCanNodeObjectsParams_Shown(object sender, EventArgs e)
        {
        }
    }
}
