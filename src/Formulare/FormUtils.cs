using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Helpers shared by the forms: colour schemes, drop-down values, grid columns, small dialogs,
    /// popup sizes and number conversion.
    /// </summary>
    internal static partial class FormUtils
    {
        internal static readonly Color DmBlueLight = Color.FromArgb(149, 200, 251);
        internal static readonly Color ButtonBackgroundFocused = Color.FromArgb(204, 228, 247);

        private const string WikiUrl = "http://wiki.example/index.php/";

        #region Schemes
        private static Scheme GetScheme(Scheme scheme)
        {
            return scheme ?? SchemeManager.GetActiveScheme();
        }

        private static void SetColors(Control control, Color backColor, Font font, Color foreColor)
        {
            if (control == null) return;
            if (!backColor.IsEmpty) control.BackColor = backColor;
            if (font != null) control.Font = font;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
        }

        internal static void SetBasicScheme(Control control, Scheme scheme = null)
        {
            Scheme s = GetScheme(scheme);
            SetColors(control, s.BasicBackColor, s.BasicFont, s.BasicForeColor);
        }

        internal static void SetMainTreeScheme(Control control, Scheme scheme = null)
        {
            Scheme s = GetScheme(scheme);
            SetColors(control, s.MainTreeColor, s.MainTreeFont, s.MainTreeFontColor);
        }

        internal static void SetSscButtonPanelScheme(Control control, Scheme scheme = null)
        {
            Scheme s = GetScheme(scheme);
            SetColors(control, s.SscButtonPanelColor, null, Color.Empty);
        }

        internal static void SetRibbonScheme(Control control, Scheme scheme = null)
        {
            Scheme s = GetScheme(scheme);
            SetColors(control, s.RibbonColor, s.RibbonFont, s.RibbonFontColor);
        }

        internal static void SetMainFrameTopScheme(Control control, Scheme scheme = null)
        {
            Scheme s = GetScheme(scheme);
            SetColors(control, s.MainFrameTopColor, s.MainFrameTopFont, s.MainFrameTopFontColor);
        }

        internal static void SetMainFrameMidScheme(Control control, Scheme scheme = null)
        {
            Scheme s = GetScheme(scheme);
            SetColors(control, s.MainFrameMidColor, s.MainFrameMidFont, s.MainFrameMidFontColor);
        }

        internal static void SetMainFrameMidColor(Control control, Scheme scheme = null)
        {
            Scheme s = GetScheme(scheme);
            SetColors(control, s.MainFrameMidColor, null, Color.Empty);
        }

        internal static void SetMainFrameFooterScheme(Control control, Scheme scheme = null)
        {
            Scheme s = GetScheme(scheme);
            SetColors(control, s.MainFrameFooterColor, s.MainFrameFooterFont, s.MainFrameFooterFontColor);
        }
        #endregion Schemes


        #region Controls
        internal static IEnumerable<Control> GetAllControlls(Control root)
        {
            foreach (Control control in root.Controls)
            {
                yield return control;
                foreach (Control child in GetAllControlls(control))
                {
                    yield return child;
                }
            }
        }

        internal static void ClearAndDispose(Control.ControlCollection controls)
        {
            List<Control> list = controls.Cast<Control>().ToList();
            controls.Clear();
            foreach (Control control in list)
            {
                control.Dispose();
            }
        }

        /// <summary>
        /// Name of the innermost active control, used as anchor of the help page.
        /// </summary>
        internal static string GetActiveControlName(this Control activeControl)
        {
            if (activeControl == null) return "";
            if (activeControl is ContainerControl containerControl && containerControl.ActiveControl != null)
            {
                return GetActiveControlName(containerControl.ActiveControl);
            }
            return activeControl.Name;
        }

        /// <summary>
        /// Opens the help (wiki) page in the default browser.
        /// </summary>
        internal static void CalInfoPage(string wikiPage)
        {
            if (string.IsNullOrEmpty(wikiPage)) return;
            string url = WikiUrl + Uri.EscapeDataString(wikiPage).Replace("%23", "#");
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "FormUtils.CalInfoPage: " + url + " " + ex.Message);
            }
        }

        internal static bool CharIsNumericKey(char keyChar)
        {
            return char.IsDigit(keyChar) || char.IsControl(keyChar);
        }

        internal static void SetNmValue(NumericUpDown numericUpDown, decimal value)
        {
            if (value < numericUpDown.Minimum) value = numericUpDown.Minimum;
            if (value > numericUpDown.Maximum) value = numericUpDown.Maximum;
            numericUpDown.Value = value;
        }

        internal static void SetCmbxSelectedIndex(ComboBox comboBox, int index)
        {
            if (index >= 0 && index < comboBox.Items.Count)
            {
                comboBox.SelectedIndex = index;
            }
            else
            {
                comboBox.SelectedIndex = -1;
            }
        }
        #endregion Controls

        #region Drop-down lists
        /// <summary>
        /// Id of the selected entry (SelectorItem.Id or the SelectedValue), int.MinValue if none.
        /// </summary>
        internal static int GetDrpValue(object comboBox)
        {
            return GetDrpValue(comboBox, int.MinValue);
        }

        /// <summary>
        /// Id of the selected entry as the type of the fallback (text id for string, enum value for
        /// an enum); the fallback when nothing is selected.
        /// </summary>
        internal static T GetDrpValue<T>(object comboBox, T fallback)
        {
            ComboBox drp = comboBox as ComboBox;
            if (drp == null) return fallback;

            int? id = null;
            string idString = null;
            if (drp.SelectedItem is SelectorItem selectorItem)
            {
                id = selectorItem.Id;
                idString = selectorItem.IdString;
            }
            else if (drp.SelectedItem is KeyValuePair<int, string> keyValuePair)
            {
                id = keyValuePair.Key;
                idString = keyValuePair.Key.ToString();
            }
            else if (drp.SelectedValue is int value)
            {
                id = value;
                idString = value.ToString();
            }

            if (typeof(T) == typeof(string))
            {
                return idString == null ? fallback : (T)(object)idString;
            }
            if (id == null)
            {
                return fallback;
            }
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum)
            {
                return (T)Enum.ToObject(type, id.Value);
            }
            return (T)Convert.ChangeType(id.Value, type);
        }

        internal static T GetDrpValueEnum<T>(ComboBox comboBox, T defaultValue) where T : struct, Enum
        {
            int value = GetDrpValue(comboBox);
            if (value == int.MinValue || !Enum.IsDefined(typeof(T), value))
            {
                return defaultValue;
            }
            return (T)Enum.ToObject(typeof(T), value);
        }

        internal static T GetDrpValueEnum<T>(this ComboBox comboBox) where T : struct, Enum
        {
            return GetDrpValue(comboBox, default(T));
        }

        internal static void SetDrpValueEnum(this ComboBox comboBox, Enum value)
        {
            SetDrpValue(comboBox, Convert.ToInt32(value));
        }

        internal static void SetDrpValue(ComboBox comboBox, int id)
        {
            foreach (object item in comboBox.Items)
            {
                if ((item is SelectorItem selectorItem && selectorItem.Id == id)
                    || (item is KeyValuePair<int, string> keyValuePair && keyValuePair.Key == id))
                {
                    comboBox.SelectedItem = item;
                    return;
                }
            }
            if (!string.IsNullOrEmpty(comboBox.ValueMember))
            {
                comboBox.SelectedValue = id;
                return;
            }
            comboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Price groups a key can take from major version 65 on (Key = group number 1..10).
        /// </summary>
        internal static List<KeyValuePair<int, string>> GetPriceGroupItems()
        {
            return Enumerable.Range(1, 10).Select(x => new KeyValuePair<int, string>(x, Ausgabetexte.Price + " " + x)).ToList();
        }

        internal static void SetDrpSmartProductByDBKey(ComboBox comboBox, SmartProduct smartProduct)
        {
            foreach (object item in comboBox.Items)
            {
                SmartProduct itemProduct = item as SmartProduct ?? (item as SelectorItem)?.Tag as SmartProduct;
                if (smartProduct != null && itemProduct != null && itemProduct.DBKey != null && itemProduct.DBKey.Equals(smartProduct.DBKey))
                {
                    comboBox.SelectedItem = item;
                    return;
                }
            }
            comboBox.SelectedIndex = -1;
        }
        #endregion Drop-down lists

        #region Grid columns
        internal static DataGridViewTextBoxColumn NewTextBox(string headerText, string dataPropertyName, int width, int maxInputLength = int.MinValue)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn
            {
                HeaderText = headerText,
                DataPropertyName = dataPropertyName,
                Name = dataPropertyName,
                Width = width,
            };
            if (maxInputLength > 0)
            {
                column.MaxInputLength = maxInputLength;
            }
            return column;
        }

        internal static DataGridViewTextBoxColumn NewLableBox(string headerText, string dataPropertyName, int width)
        {
            DataGridViewTextBoxColumn column = NewTextBox(headerText, dataPropertyName, width);
            column.ReadOnly = true;
            return column;
        }

        internal static DataGridViewCheckBoxColumn NewCheckBox(string headerText, string dataPropertyName, int width)
        {
            return new DataGridViewCheckBoxColumn
            {
                HeaderText = headerText,
                DataPropertyName = dataPropertyName,
                Name = dataPropertyName,
                Width = width,
            };
        }

        internal static DataGridViewButtonColumn NewButtonBox(string headerText, string dataPropertyName, int width)
        {
            return new DataGridViewButtonColumn
            {
                HeaderText = headerText,
                DataPropertyName = dataPropertyName,
                Name = string.IsNullOrEmpty(dataPropertyName) ? headerText : dataPropertyName,
                Width = width,
            };
        }

        internal static DataGridViewComboBoxColumn NewComboBox(string headerText, string dataPropertyName, IEnumerable<KeyValuePair<int, string>> items, int width)
        {
            return new DataGridViewComboBoxColumn
            {
                HeaderText = headerText,
                DataPropertyName = dataPropertyName,
                Name = dataPropertyName,
                Width = width,
                DataSource = items.ToList(),
                ValueMember = "Key",
                DisplayMember = "Value",
            };
        }

        internal static DataGridViewImageColumn NewImageButton(int width, Image image, string toolTipText, DataGridViewImageCellLayout layout)
        {
            DataGridViewImageColumn column = new DataGridViewImageColumn
            {
                Width = width,
                Image = image,
                ToolTipText = toolTipText,
                ImageLayout = layout,
                HeaderText = "",
                Name = toolTipText,
            };
            column.DefaultCellStyle.NullValue = image;
            return column;
        }

        internal static void CommitPendingGridEdits(DataGridView dataGridView)
        {
            if (dataGridView.IsCurrentCellDirty)
            {
                dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            if (dataGridView.IsCurrentCellInEditMode)
            {
                dataGridView.EndEdit();
            }
            dataGridView.BindingContext?[dataGridView.DataSource ?? new object()]?.EndCurrentEdit();
        }

        internal static void DisableGrid(DataGridView dataGridView)
        {
            dataGridView.ReadOnly = true;
            dataGridView.Enabled = false;
            dataGridView.DefaultCellStyle.BackColor = SystemColors.Control;
            dataGridView.DefaultCellStyle.ForeColor = SystemColors.GrayText;
        }
        #endregion Grid columns

        #region Splitter
        internal static void SaveSplitterRatio(SplitContainer splitContainer, Action<double> save)
        {
            int size = splitContainer.Orientation == Orientation.Vertical ? splitContainer.Width : splitContainer.Height;
            if (size <= 0) return;
            save((double)splitContainer.SplitterDistance / size);
            Properties.Settings.Default.Save();
        }

        internal static void RestoreSplitterDistance(SplitContainer splitContainer, Func<double> load)
        {
            int size = splitContainer.Orientation == Orientation.Vertical ? splitContainer.Width : splitContainer.Height;
            double ratio = load();
            if (size <= 0 || ratio <= 0 || ratio >= 1) return;
            int distance = (int)(size * ratio);
            if (distance > splitContainer.Panel1MinSize && distance < size - splitContainer.Panel2MinSize)
            {
                splitContainer.SplitterDistance = distance;
            }
        }
        #endregion Splitter

        #region Texts and numbers
        internal static string GetNumericRangeText(decimal min, decimal max, string unit)
        {
            return "(" + min.ToString(CultureInfo.CurrentCulture) + " - " + max.ToString(CultureInfo.CurrentCulture) + ") " + unit;
        }

        internal static string GetNumericRangeText(NumericUpDown numericUpDown, string unit)
        {
            return GetNumericRangeText(numericUpDown.Minimum, numericUpDown.Maximum, unit);
        }

        internal static double ToDouble(string text, double defaultValue)
        {
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double value)) return value;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return value;
            return defaultValue;
        }

        internal static int ToInteger(string text, int defaultValue)
        {
            return int.TryParse(text, out int value) ? value : defaultValue;
        }

        internal static string ToString(double value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }
        #endregion Texts and numbers

        #region Messages and dialogs
        internal static void ShowError(string text)
        {
            MessageBox.Show(text, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal static void ShowWarning(string text)
        {
            MessageBox.Show(text, Ausgabetexte.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        internal static void ShowInfo(string text)
        {
            MessageBox.Show(text, Ausgabetexte.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        internal static void ShowDeleteBlocked(string what, string name, string reason)
        {
            MessageBox.Show(what + " " + name + Environment.NewLine + Environment.NewLine + reason, Ausgabetexte.NoDelete, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Asks whether the record may be deleted. False without a record.
        /// </summary>
        internal static bool AskDelete(string what, SmartProductCtl smartProductCtl, SmartProduct smartProduct)
        {
            if (smartProduct == null) return false;
            return AskDelete(what, smartProductCtl, new List<SmartProduct> { smartProduct });
        }

        internal static bool AskDelete(string what, SmartProductCtl smartProductCtl, IEnumerable<SmartProduct> smartProducts)
        {
            List<SmartProduct> list = smartProducts?.Where(x => x != null).ToList() ?? new List<SmartProduct>();
            if (list.Count == 0) return false;

            string names = string.Join(Environment.NewLine, list.Select(x => x.GetTechnicalDescription()));
            DialogResult dialogResult = MessageBox.Show(
                Ausgabetexte.ReallyDeleteItem.Replace("{0}", what) + Environment.NewLine + names,
                Ausgabetexte.Delete,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);
            return dialogResult == DialogResult.Yes;
        }

        /// <summary>
        /// Empty dialog for a SmartUserControl that adds itself to it (popup mode).
        /// </summary>
        internal static Form CreateSmartPopup(Icon icon, string text)
        {
            return new Form
            {
                Icon = icon,
                Text = text,
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
                AutoScaleMode = AutoScaleMode.Font,
                KeyPreview = true,
            };
        }

        internal static DialogResult InputBox(string title, string promptText, ref string value, bool password)
        {
            TextBox textBox = new TextBox { Text = value, UseSystemPasswordChar = password, Dock = DockStyle.Top };
            DialogResult dialogResult = ShowInputDialog(title, promptText, textBox);
            if (dialogResult == DialogResult.OK)
            {
                value = textBox.Text;
            }
            return dialogResult;
        }

        internal static DialogResult InputBoxComboBox(List<object> items, string title, string promptText, ref object value)
        {
            ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
            comboBox.Items.AddRange(items.ToArray());
            comboBox.SelectedItem = value;
            DialogResult dialogResult = ShowInputDialog(title, promptText, comboBox);
            if (dialogResult == DialogResult.OK)
            {
                value = comboBox.SelectedItem;
            }
            return dialogResult;
        }

        private static DialogResult ShowInputDialog(string title, string promptText, Control input)
        {
            using (Form form = new Form())
            {
                Label label = new Label { Text = promptText, Dock = DockStyle.Top, AutoSize = false, Height = 24 };
                Button btnOk = new Button { Text = Ausgabetexte.Ok, DialogResult = DialogResult.OK, Width = 90 };
                Button btnCancel = new Button { Text = Ausgabetexte.Cancel, DialogResult = DialogResult.Cancel, Width = 90 };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                buttons.Controls.Add(btnCancel);
                buttons.Controls.Add(btnOk);

                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.Padding = new Padding(10);
                form.ClientSize = new Size(380, 110);
                form.Controls.Add(input);
                form.Controls.Add(label);
                form.Controls.Add(buttons);
                form.AcceptButton = btnOk;
                form.CancelButton = btnCancel;
                return form.ShowDialog();
            }
        }
        #endregion Messages and dialogs
    }
}
