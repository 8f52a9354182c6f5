/*
 * Describes one named UI color and font theme as plain properties so a list of schemes can be
 * stored as JSON. Validate fills a missing base font from a fallback scheme. Clone produces an
 * independent copy for editing.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace ObsaTra.Model.Tools
{
    public class Scheme
    {
        public String Name { get; set; }
        public Font BasicFont { get; set; }
        public Color BasicForeColor { get; set; }
        public Color BasicBackColor { get; set; }
        public Color MainTreeColor { get; set; }
        public Font MainTreeFont { get; set; }
        public Color MainTreeFontColor { get; set; }
        public Color SscButtonPanelColor { get; set; }
        public Color RibbonColor { get; set; }
        public Font RibbonFont { get; set; }
        public Color RibbonFontColor { get; set; }
        public Color MainFrameFooterColor { get; set; }
        public Font MainFrameFooterFont { get; set; }
        public Color MainFrameFooterFontColor { get; set; }
        public Color MainFrameMidColor { get; set; }
        public Font MainFrameMidFont { get; set; }
        public Color MainFrameMidFontColor { get; set; }
        public Color MainFrameTopColor { get; set; }
        public Font MainFrameTopFont { get; set; }
        public Color MainFrameTopFontColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color GridAlternatingRowColor { get; set; }

        /// <summary>
        /// Only BasicFont is filled from the fallback, and only when it is null. Other null fonts
        /// and unset colors stay as they are.
        /// </summary>
        internal void Validate(Scheme falback)
        {
            if (this.BasicFont == null)
            {
                this.BasicFont = falback.BasicFont;
            }
        }

        /// <summary>
        /// Each non-null Font is copied with Font.Clone, so the clone holds its own Font objects.
        /// Colors are structs and are copied by assignment, and null fonts stay null.
        /// </summary>
        public Scheme Clone()
        {
            Scheme clonned = new Scheme();
            clonned.Name = this.Name;
            clonned.BasicFont = this.BasicFont != null ? (Font)this.BasicFont.Clone() : null;
            clonned.BasicForeColor = this.BasicForeColor;
            clonned.BasicBackColor = this.BasicBackColor;
            clonned.MainTreeColor = this.MainTreeColor;
            clonned.MainTreeFont = this.MainTreeFont != null ? (Font)this.MainTreeFont.Clone() : null;
            clonned.MainTreeFontColor = this.MainTreeFontColor;
            clonned.SscButtonPanelColor = this.SscButtonPanelColor;
            clonned.RibbonColor = this.RibbonColor;
            clonned.RibbonFont = this.RibbonFont != null ? (Font)this.RibbonFont.Clone() : null;
            clonned.RibbonFontColor = this.RibbonFontColor;
            clonned.MainFrameFooterColor = this.MainFrameFooterColor;
            clonned.MainFrameFooterFont = this.MainFrameFooterFont != null ? (Font)this.MainFrameFooterFont.Clone() : null;
            clonned.MainFrameFooterFontColor = this.MainFrameFooterFontColor;
            clonned.MainFrameMidColor = this.MainFrameMidColor;
            clonned.MainFrameMidFont = this.MainFrameMidFont != null ? (Font)this.MainFrameMidFont.Clone() : null;
            clonned.MainFrameMidFontColor = this.MainFrameMidFontColor;
            clonned.MainFrameTopColor = this.MainFrameTopColor;
            clonned.MainFrameTopFont = this.MainFrameTopFont != null ? (Font)this.MainFrameTopFont.Clone() : null;
            clonned.MainFrameTopFontColor = this.MainFrameTopFontColor;
            clonned.ButtonColor = this.ButtonColor;
            clonned.GridAlternatingRowColor = this.GridAlternatingRowColor;
            return clonned;
        }
    }
}
