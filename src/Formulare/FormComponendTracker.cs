/*
 * Remembers the starting value of form input controls and later colors each control and its label
 * to show whether the value has changed or was flagged by a validation message. Each Init method
 * stores an input control together with its label and starting value in the list for that value
 * type. The matching SetColorIfChanged method finds the entry by label name and compares the
 * current value with the stored one. It then hands the result to SetColor, which also checks
 * MarkedControls. SetErrorCodes fills MarkedControls, so it must run before the coloring calls for
 * the pink error marking to appear.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Accepted colors:
    /// Basically: the background color of the line
    /// Changed: Yellow
    /// </summary>
    internal class FormComponendTracker
    {
        /// <summary>
        /// Active color scheme, read once in the constructor; its BasicBackColor is used when a
        /// label goes back to unchanged.
        /// </summary>
        Scheme scheme;
        /// <summary>
        /// Picks which control turns yellow on a change: 0 colors the label, 1 the input control,
        /// any other value both.
        /// </summary>
        readonly short modus;

        /// <summary>
        /// Each entry maps an input control to a pair of its label and starting value; the four
        /// lists below have the same shape for other value types.
        /// </summary>
        private List<KeyValuePair<Control, KeyValuePair<Control, int>>> keyValueCheckControlIntPairs;
        private List<KeyValuePair<Control, KeyValuePair<Control, string>>> keyValueCheckControlStringPairs;
        private List<KeyValuePair<Control, KeyValuePair<Control, bool>>> keyValueCheckControlBoolPairs;
        private List<KeyValuePair<Control, KeyValuePair<Control, decimal>>> keyValueCheckControlDecimalPairs;
        private List<KeyValuePair<Control, KeyValuePair<Control, double>>> keyValueCheckControlDoublePairs;
        /// <summary>
        /// Names of controls or labels flagged by the last SetErrorCodes call; IsMarked compares
        /// them with Control.Name.
        /// </summary>
        public List<string> MarkedControls = new List<string>();

        public FormComponendTracker()
        {
            scheme = ObsaTraConfig.Instance.GetActiveScheme();
            keyValueCheckControlIntPairs = new List<KeyValuePair<Control, KeyValuePair<Control, int>>>();
            keyValueCheckControlStringPairs = new List<KeyValuePair<Control, KeyValuePair<Control, string>>>();
            keyValueCheckControlBoolPairs = new List<KeyValuePair<Control, KeyValuePair<Control, bool>>>();
            keyValueCheckControlDecimalPairs = new List<KeyValuePair<Control, KeyValuePair<Control, decimal>>>();
            keyValueCheckControlDoublePairs = new List<KeyValuePair<Control, KeyValuePair<Control, double>>>();
        }

        /// <summary>
        /// Entries are only added, never replaced, so registering the same label twice keeps both
        /// entries, and only the first one is ever checked.
        /// </summary>
        internal void InitComponentDecimal(Control argControl, Control label, decimal value)
        {
            KeyValuePair<Control, decimal> pair = new KeyValuePair<Control, decimal>(label, value);
            keyValueCheckControlDecimalPairs.Add(new KeyValuePair<Control, KeyValuePair<Control, decimal>>(argControl, pair));
        }

        /// <summary>
        /// Returns true if the label or input control is marked, or if the value differs from its
        /// starting value. It returns false without changing any color when no entry has this
        /// label's name. The comboBox argument is not read; the input control comes from the stored
        /// entry.
        /// </summary>
        internal bool SetColorIfChangedDecimal(Control comboBox, Control label, decimal value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, decimal>> ctrl in keyValueCheckControlDecimalPairs)
            {
                KeyValuePair<Control, decimal> pair = ctrl.Value;
                if (label.Name.Equals(pair.Key.Name))
                {
                    // Uses decimal equality, so 1.0m and 1.00m count as unchanged.
                    bool dataChanged = !value.Equals(pair.Value);
                    return SetColor(dataChanged, pair.Key, ctrl.Key);
                }
            }
            return false;
        }

        internal void InitComponentDouble(Control argControl, Control label, double value)
        {
            KeyValuePair<Control, double> pair = new KeyValuePair<Control, double>(label, value);
            keyValueCheckControlDoublePairs.Add(new KeyValuePair<Control, KeyValuePair<Control, double>>(argControl, pair));
        }

        internal bool SetColorIfChangedDouble(Control comboBox, Control label, double value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, double>> ctrl in keyValueCheckControlDoublePairs)
            {
                KeyValuePair<Control, double> pair = ctrl.Value;
                if (label.Name.Equals(pair.Key.Name))
                {
                    // double.Equals treats NaN as equal to NaN, so a value that stays NaN counts
                    // as unchanged.
                    bool dataChanged = !value.Equals(pair.Value);
                    return SetColor(dataChanged, pair.Key, ctrl.Key);
                }
            }
            return false;
        }

        internal void InitComponentString(Control argControl, Control label, string value)
        {
            KeyValuePair<Control, string> pair = new KeyValuePair<Control, string>(label, value);
            keyValueCheckControlStringPairs.Add(new KeyValuePair<Control, KeyValuePair<Control, string>>(argControl, pair));
        }

        internal bool SetColorIfChangedString(Control comboBox, Control label, string value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, string>> ctrl in keyValueCheckControlStringPairs)
            {
                KeyValuePair<Control, string> pair = ctrl.Value;
                if (label.Name.Equals(pair.Key.Name))
                {
                    // This is true when the two strings are equal, including both null, and it is
                    // negated before the call. For example, a start value of "a" and a value of
                    // null gives false here, so the control is shown as changed.
                    bool dataChanged = value == pair.Value || (value != null && value.Equals(pair.Value));
                    return SetColor(!dataChanged, pair.Key, ctrl.Key);
                }
            }
            return false;
        }

        internal void InitComponentBool(Control argControl, Control label, bool value)
        {
            KeyValuePair<Control, bool> pair = new KeyValuePair<Control, bool>(label, value);
            keyValueCheckControlBoolPairs.Add(new KeyValuePair<Control, KeyValuePair<Control, bool>>(argControl, pair));
        }

        internal bool SetColorIfChangedBool(Control comboBox, Control label, bool value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, bool>> ctrl in keyValueCheckControlBoolPairs)
            {
                KeyValuePair<Control, bool> pair = ctrl.Value;
                if (label.Name.Equals(pair.Key.Name))
                {
                    bool dataChanged = !value.Equals(pair.Value);
                    return SetColor(dataChanged, pair.Key, ctrl.Key);
                }
            }
            return false;
        }

        internal void InitComponentInt(Control argControl, Control label, int value)
        {
            KeyValuePair<Control, int> pair = new KeyValuePair<Control, int>(label, value);
            keyValueCheckControlIntPairs.Add(new KeyValuePair<Control, KeyValuePair<Control, int>>(argControl, pair));
        }

        internal bool SetColorIfChangedInt(Control comboBox, Control label, int value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, int>> ctrl in keyValueCheckControlIntPairs)
            {
                KeyValuePair<Control, int> pair = ctrl.Value;
                // Example: after InitComponentInt(box, lbl, 5), passing 7 colors lbl yellow when
                // modus is 0 and returns true. Passing 5 resets both colors and returns false.
                if (label.Name.Equals(pair.Key.Name))
                {
                    bool dataChanged = !value.Equals(pair.Value);
                    return SetColor(dataChanged, pair.Key, ctrl.Key);
                }
            }
            return false;
        }

        /// <summary>
        /// An error marking takes priority over the changed state. A marked control gets a pink
        /// label, is made visible, and returns true whether or not its data changed.
        /// </summary>
        private bool SetColor(bool dataChanged, Control label, Control control)
        {
            if (this.IsMarked(control, label))
            {
                label.BackColor = Color.LightPink;
                control.BackColor = SystemColors.Window;
                control.Visible = true;
                label.Visible = true;
                return true;
            }
            if (dataChanged)
            {
                if (modus == 0)
                {
                    label.BackColor = Color.Yellow;
                }
                else if (modus == 1)
                {
                    control.BackColor = Color.Yellow;
                }
                else
                {
                    label.BackColor = Color.Yellow;
                    control.BackColor = Color.Yellow;
                }
            }
            else
            {
                // Unchanged resets both controls, clearing any earlier yellow or pink.
                label.BackColor = scheme.BasicBackColor;
                control.BackColor = SystemColors.Window;
            }
            return dataChanged;
        }
        /// <summary>
        /// The list is cleared on every call, so a container without errors or warnings removes
        /// every earlier marking. Messages with an empty MessageField are ignored.
        /// </summary>
        internal void SetErrorCodes(SscMessageContainer sscMessageContainer)
        {
            this.MarkedControls.Clear();
            if (sscMessageContainer.HasErrorOrWarning())
            {
                foreach (SscMessage msg in sscMessageContainer.Messages)
                {
                    if (!string.IsNullOrEmpty(msg.MessageField))
                    {
                        MarkedControls.Add(msg.MessageField);
                    }
                }
            }
        }

        /// <summary>
        /// A match on either the input control's name or the label's name counts as marked.
        /// </summary>
        private bool IsMarked(Control control, Control label)
        {
            if (MarkedControls == null || MarkedControls.Count == 0)
            {
                return false;
            }
            foreach (var markedControlName in MarkedControls)
            {
                if (markedControlName.Equals(control.Name))
                {
                    return true;
                }
                if (markedControlName.Equals(label.Name))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
