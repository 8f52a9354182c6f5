/*
 * Records the starting value of each form input together with its label, then recolours that pair
 * when the current value differs from the start or when a validation message names one of them.
 * Callers register each input once through the InitComponent method for its type, then pass the
 * current value to the SetColorIfChanged method for the same type. That method finds the entry by
 * label name and hands the stored label and input to SetColor. HighlightInvalidControls fills
 * MarkedControls from a message container, and in SetColor a marked pair gets the pink highlight
 * ahead of any change highlight. Each value type has its own list, except that bool and checkbox
 * entries share one.
 */
using ObsaTra.Model.Data;
using ObsaTra.Model.Tools;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    class FormComponentTracker
    {
        /// <summary>
        /// Read once in the constructor; its BasicBackColor is what an unchanged label is reset to.
        /// </summary>
        private readonly Scheme scheme;

        private readonly short modus = 0;       // 0: Label; 1 Ein/Ausgabeelement; 2 Label und Element

        /// <summary>
        /// Each entry maps the input control to its label and the value it held at registration.
        /// Duplicates are allowed, and every lookup stops at the first entry whose label name
        /// matches.
        /// </summary>
        private readonly List<KeyValuePair<Control, KeyValuePair<Control, int>>> keyValueCheckControlIntPairs;
        private readonly List<KeyValuePair<Control, KeyValuePair<Control, string>>> keyValueCheckControlStringPairs;
        /// <summary>
        /// Shared by InitComponentBool and InitComponentChkBox, so lookups over it can hit either
        /// kind of entry.
        /// </summary>
        private readonly List<KeyValuePair<Control, KeyValuePair<Control, bool>>> keyValueCheckControlBoolPairs;
        private readonly List<KeyValuePair<Control, KeyValuePair<Control, decimal>>> keyValueCheckControlDecimalPairs;
        private readonly List<KeyValuePair<Control, KeyValuePair<Control, double>>> keyValueCheckControlDoublePairs;

        /// <summary>
        /// Field names taken from validation messages; HighlightInvalidControls clears and refills
        /// this list.
        /// </summary>
        public List<string> MarkedControls = new List<string>();

        public FormComponentTracker() 
        {
            scheme = SchemeManager.GetActiveScheme();

            // Key = Changed component; Value = Pair (Label, Original value)
            keyValueCheckControlIntPairs = new List<KeyValuePair<Control, KeyValuePair<Control, int>>>();
            keyValueCheckControlStringPairs = new List<KeyValuePair<Control, KeyValuePair<Control, string>>>();
            keyValueCheckControlBoolPairs = new List<KeyValuePair<Control, KeyValuePair<Control, bool>>>();
            keyValueCheckControlDecimalPairs = new List<KeyValuePair<Control, KeyValuePair<Control, decimal>>>();
            keyValueCheckControlDoublePairs = new List<KeyValuePair<Control, KeyValuePair<Control, double>>>();
        }

        #region InitComponent
        /// <summary>
        /// Must run before the matching SetColorIfChangedDecimal call; otherwise that call finds no
        /// entry and returns false without touching any colour.
        /// </summary>
        internal void InitComponentDecimal(Control argControl, Control label, decimal value)
        {
            var value2 = new KeyValuePair<Control, decimal>(label, value);
            keyValueCheckControlDecimalPairs.Add(new KeyValuePair<Control, KeyValuePair<Control, decimal>> (argControl, value2));
        }

        internal bool SetColorIfChangedDecimal(Control label, decimal value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, decimal>> entry in keyValueCheckControlDecimalPairs)
            {
                KeyValuePair<Control, decimal> pair = entry.Value;

                // Matching is by Name, not by reference, so the first entry in registration order
                // whose label carries this name wins.
                if (label.Name.Equals(pair.Key.Name))
                {
                    // Decimal equality ignores trailing zeros: a stored 1.50m and a current 1.5m
                    // compare equal, so nothing is highlighted.
                    var valueHasChanged = !value.Equals(pair.Value);
                    // The stored label and input are coloured; the label passed in only supplies
                    // the name to search for.
                    return SetColor(valueHasChanged, pair.Key, entry.Key);
                }
            }

            // No entry has this label name, so the colours stay as they are.
            return false;
        }

        internal void InitComponentDouble(Control argControl, Control label, double value)
        {
            var value2 = new KeyValuePair<Control, double>(label, value);
            keyValueCheckControlDoublePairs.Add(new KeyValuePair<Control, KeyValuePair<Control, double>> (argControl, value2));
        }

        internal bool SetColorIfChangedDouble(Control label, double value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, double>> entry in keyValueCheckControlDoublePairs)
            {
                KeyValuePair<Control, double> pair = entry.Value;

                if (label.Name.Equals(pair.Key.Name))
                {
                    // double.Equals treats NaN as equal to NaN, so an input that stays NaN counts
                    // as unchanged.
                    var valueHasChanged = !value.Equals(pair.Value);
                    return SetColor(valueHasChanged, pair.Key, entry.Key);
                }
            }

            return false;
        }

        internal void InitComponentString(Control argControl, Control label, string value)
        {
            var value2 = new KeyValuePair<Control, string>(label, value);
            keyValueCheckControlStringPairs.Add(new KeyValuePair<Control, KeyValuePair<Control, string>> (argControl, value2));
        }

        internal bool SetColorIfChangedString(Control comboBox, Control label, string value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, string>> entry in keyValueCheckControlStringPairs)
            {
                KeyValuePair<Control, string> pair = entry.Value;

                if (label.Name.Equals(pair.Key.Name))
                {
                    // Two nulls count as equal through ==. Otherwise the string comparison is
                    // ordinal and case-sensitive, so null against an empty string, or "abc"
                    // against "ABC", counts as a change.
                    var valueHasChanged = !(value == pair.Value || value != null && value.Equals(pair.Value));
                    return SetColor(valueHasChanged, pair.Key, entry.Key);
                }
            }

            return false;
        }

        internal void InitComponentBool(Control argControl, Control label, bool value)
        {
            var value2 = new KeyValuePair<Control, bool>(label, value);
            keyValueCheckControlBoolPairs.Add(new KeyValuePair<Control, KeyValuePair<Control, bool>> (argControl, value2));
        }

        internal void InitComponentChkBox(Control comboBox, bool value)
        {
            // The checkbox is stored as both input and label, so SetColor colours the checkbox
            // itself, and SetColorIfChangedChkBox can find it by its own name.
            var value2 = new KeyValuePair<Control, bool>(comboBox, value);
            keyValueCheckControlBoolPairs.Add(new KeyValuePair<Control, KeyValuePair<Control, bool>> (comboBox, value2));
        }

        internal bool SetColorIfChangedChkBox(Control comboBox, bool value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, bool>> entry in keyValueCheckControlBoolPairs)
            {
                KeyValuePair<Control, bool> pair = entry.Value;

                // Compares the checkbox name with the stored label names, which for
                // InitComponentChkBox entries are the checkbox's own name. An InitComponentBool
                // entry whose label has this name would match as well.
                if (comboBox.Name.Equals(pair.Key.Name))
                {
                    var valueHasChanged = !value.Equals(pair.Value);
                    return SetColor(valueHasChanged, pair.Key, entry.Key);
                }
            }

            return false;
        }

        internal bool SetColorIfChangedBool(Control comboBox, Control label, bool value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, bool>> entry in keyValueCheckControlBoolPairs)
            {
                KeyValuePair<Control, bool> pair = entry.Value;

                if (label.Name.Equals(pair.Key.Name))
                {
                    var valueHasChanged = !value.Equals(pair.Value);
                    return SetColor(valueHasChanged, pair.Key, entry.Key);
                }
            }

            return false;
        }

        internal void InitComponentInt(Control argControl, Control label, int value)
        {
            var value2 = new KeyValuePair<Control, int>(label, value);
            keyValueCheckControlIntPairs.Add(new KeyValuePair<Control, KeyValuePair<Control, int>> (argControl, value2));
        }

        internal bool SetColorIfChangedInt(Control label, int value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, int>> entry in keyValueCheckControlIntPairs)
            {
                KeyValuePair<Control, int> pair = entry.Value;

                if (label.Name.Equals(pair.Key.Name))
                {
                    var valueHasChanged = !value.Equals(pair.Value);
                    return SetColor(valueHasChanged, pair.Key, entry.Key);
                }
            }

            return false;
        }

        internal bool SetColorIfChangedInt(Control control, Control label, int value)
        {
            foreach (KeyValuePair<Control, KeyValuePair<Control, int>> entry in keyValueCheckControlIntPairs)
            {
                KeyValuePair<Control, int> pair = entry.Value;

                if (label.Name.Equals(pair.Key.Name))
                {
                    var valueHasChanged = !value.Equals(pair.Value);
                    return SetColor(valueHasChanged, pair.Key, entry.Key);
                }
            }

            return false;
        }
        #endregion InitComponent

        /// <summary>
        /// Bei Datenänderung wird das Label gelb hinterlegt
        /// </summary>
        private bool SetColor(bool dataChanged, Control label, Control control)
        {
            // The marked state is checked first and returns true whatever dataChanged says, so a
            // marked pair stays pink even after its value returns to the start. Both controls also
            // get Visible set to true.
            if (IsMarked(control, label))
            {
                // Sonderregel wenn ein Element markiert wurde.
                // Auch wenn die "originalen" Daten noch bereitstehen ist Rot die hervorgehobene Farbe.

                if (label != null)
                {
                    label.BackColor = Color.LightPink;
                    label.Visible = true;
                }
                if (control != null)
                {
                    // The input keeps the normal window colour, so only the label carries the
                    // pink.
                    control.BackColor = SystemColors.Window;
                    control.Visible = true;
                }
                return true;
            }

            if (dataChanged)
            {
                // modus is fixed at 0, so this label-only branch is the one taken. A value of 1
                // would colour only the input, and any other value would colour both.
                if (modus == 0)
                {
                    if (label != null)
                    {
                        label.BackColor = Color.Yellow;
                    }
                }
                else if (modus == 1)
                {
                    if (control != null)
                    {
                        control.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    if (label != null)
                    {
                        label.BackColor = Color.Yellow;
                    }
                    if (control != null)
                    {
                        control.BackColor = Color.Yellow;
                    }
                }

                // Always true at this point, telling the caller a change was found.
                return dataChanged;
            }

            // Reached only when the value is unchanged and nothing is marked: any earlier yellow
            // or pink is cleared, the label goes back to the scheme's base colour and the input to
            // the window colour.
            if (label != null)
            {
                label.BackColor = scheme.BasicBackColor;
            }
            if (control != null)
            {
                control.BackColor = SystemColors.Window;
            }
            
            return dataChanged;
        }


        /** Makiert Fehlerhafte Control basierend auf den Fehlertext. */
        internal void HighlightInvalidControls(SscMessageContainer sscMessageContainer)
        {
            // Clearing first drops the marks from an earlier validation run, even when the new
            // container holds no error or warning.
            MarkedControls.Clear();
            
            // Messages are read only when HasErrorOrWarning is true; otherwise the list stays
            // empty.
            if (sscMessageContainer.HasErrorOrWarning())
            {
                foreach (SscMessage sscMessage in sscMessageContainer.Messages)
                {
                    // Messages without a field name cannot be tied to a control and are skipped. A
                    // repeated name is added again, which IsMarked handles because it stops at the
                    // first hit.
                    if (!string.IsNullOrEmpty(sscMessage.MessageField))
                    {
                        MarkedControls.Add(sscMessage.MessageField);
                    }
                }
            }
        }

        private bool IsMarked(Control control, Control label)
        {
            // Quick exit when nothing is marked, for example before any validation has run.
            if (MarkedControls == null || MarkedControls.Count == 0)
            {
                return false;
            }

            foreach (string str in MarkedControls)
            {
                // The null-conditional copes with a null control: str.Equals(null) is false, so
                // the check moves on to the label name.
                if (str.Equals(control?.Name))
                {
                    return true;
                }
                else if (str.Equals(label?.Name))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
