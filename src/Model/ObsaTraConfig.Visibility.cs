using System.Collections.Generic;

namespace ObsaTra.Model
{
    /// <summary>
    /// From which user level the navigation entries and the fields of a page are shown; kept with
    /// the user settings.
    /// </summary>
    public partial class ObsaTraConfig
    {
        public Dictionary<int, SscMenueTreeEntryState> FormLevelVisible { get; set; } = new Dictionary<int, SscMenueTreeEntryState>();

        public Dictionary<int, Dictionary<string, int>> FieldLevelVisible { get; set; } = new Dictionary<int, Dictionary<string, int>>();

        public SscMenueTreeEntryState GetSscMenueTreeEntryState(FormConnectorEnum formConnectorEnum)
        {
            SscMenueTreeEntryState sscMenueTreeEntryState;
            if (FormLevelVisible != null && FormLevelVisible.TryGetValue((int)formConnectorEnum, out sscMenueTreeEntryState) && sscMenueTreeEntryState != null)
            {
                return sscMenueTreeEntryState;
            }
            return new SscMenueTreeEntryState(0, false);
        }

        public int GetLevelVisible(FormConnectorEnum formConnectorEnum)
        {
            return GetSscMenueTreeEntryState(formConnectorEnum).LevelVisible;
        }

        public bool ShowAnyway(FormConnectorEnum formConnectorEnum)
        {
            return GetSscMenueTreeEntryState(formConnectorEnum).ShowAnyway;
        }

        public void SaveFormLevelVisible(Dictionary<int, SscMenueTreeEntryState> formLevelVisible)
        {
            FormLevelVisible = formLevelVisible;
            SaveConfig();
        }

        public Dictionary<string, int> GetFormLevelVisibleFields(FormConnectorEnum formConnectorEnum)
        {
            Dictionary<string, int> fields;
            if (FieldLevelVisible != null && FieldLevelVisible.TryGetValue((int)formConnectorEnum, out fields) && fields != null)
            {
                return new Dictionary<string, int>(fields);
            }
            return new Dictionary<string, int>();
        }

        public void SaveFieldLevelVisible(Dictionary<string, int> fields, FormConnectorEnum formConnectorEnum)
        {
            if (FieldLevelVisible == null)
            {
                FieldLevelVisible = new Dictionary<int, Dictionary<string, int>>();
            }
            FieldLevelVisible[(int)formConnectorEnum] = fields;
            SaveConfig();
        }

        /// <summary>
        /// Null when no level is stored for the control; else whether the session's level reaches it
        /// (or extended fields are shown).
        /// </summary>
        public bool? GetFieldVisible(FormConnectorEnum formConnectorEnum, string controlName, bool visible, bool extendetVisible)
        {
            Dictionary<string, int> fields;
            int level;
            if (FieldLevelVisible == null || !FieldLevelVisible.TryGetValue((int)formConnectorEnum, out fields) || fields == null
                || controlName == null || !fields.TryGetValue(controlName, out level))
            {
                return null;
            }
            return (int)GetLoginLevel() >= level || extendetVisible;
        }

        /// <summary>
        /// The stored levels as text lines: one per navigation entry, one per page field.
        /// </summary>
        public List<string> ExportData()
        {
            List<string> lines = new List<string>();
            if (FormLevelVisible != null)
            {
                foreach (KeyValuePair<int, SscMenueTreeEntryState> entry in FormLevelVisible)
                {
                    lines.Add((FormConnectorEnum)entry.Key + ";" + entry.Value.LevelVisible + ";" + entry.Value.ShowAnyway);
                }
            }
            if (FieldLevelVisible != null)
            {
                foreach (KeyValuePair<int, Dictionary<string, int>> form in FieldLevelVisible)
                {
                    foreach (KeyValuePair<string, int> field in form.Value)
                    {
                        lines.Add((FormConnectorEnum)form.Key + ";" + field.Key + ";" + field.Value);
                    }
                }
            }
            return lines;
        }
    }
}
