using System;
using System.Collections.Generic;
using System.Drawing;

namespace ObsaTra.Formulare.ContextArea
{
    /// <summary>
    /// Hints and actions a page offers in the context area of the main window.
    /// </summary>
    public class ContextInfo
    {
        public class ContextHint
        {
            public string Caption { get; set; }
            public string Text { get; set; }
        }

        public class ContextAction
        {
            public string Text { get; set; }
            public Image Image { get; set; }
            public Action Execute { get; set; }
            public Func<bool> IsEnabled { get; set; }
        }

        public List<ContextHint> Hints { get; } = new List<ContextHint>();
        public List<ContextAction> Actions { get; } = new List<ContextAction>();

        public ContextInfo AddHint(string caption, string text)
        {
            Hints.Add(new ContextHint { Caption = caption, Text = text });
            return this;
        }

        public ContextInfo AddAction(string text, Image image, Action execute, Func<bool> isEnabled)
        {
            Actions.Add(new ContextAction { Text = text, Image = image, Execute = execute, IsEnabled = isEnabled });
            return this;
        }
    }
}
