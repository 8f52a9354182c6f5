using System;
using System.Collections.Generic;
using System.Text;

namespace ObsaTra.Model
{
    /// <summary>
    /// Sammelt die Zeilen eines Probelaufs (z.B. mehrstufiges Löschen), bevor etwas geändert wird.
    /// </summary>
    public class ReportQueue
    {
        public const int MAX_LINES = 1000;

        private readonly List<string> lines = new List<string>();

        public bool MaxLineError { get; private set; }

        public int Count
        {
            get { return lines.Count; }
        }

        public void Add(string line)
        {
            if (lines.Count >= MAX_LINES)
            {
                MaxLineError = true;
                return;
            }
            lines.Add(line);
        }

        public string GetReportString(int maxLines)
        {
            StringBuilder stringBuilder = new StringBuilder();
            int count = Math.Min(maxLines, lines.Count);
            for (int i = 0; i < count; i++)
            {
                stringBuilder.AppendLine(lines[i]);
            }
            if (lines.Count > count || MaxLineError)
            {
                stringBuilder.AppendLine("... (" + (lines.Count - count).ToString() + ")");
            }
            return stringBuilder.ToString();
        }
    }
}
