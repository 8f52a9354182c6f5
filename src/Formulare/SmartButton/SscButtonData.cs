/*
 * Holds the display data for one smart button: its product, a key used for sorting, four main text
 * lines, left and right side texts, and an image. The constructors create empty main texts in the
 * given fonts. SettButtonData later swaps in a product, resets those fonts and fills the lines
 * through UpdateMainTexte, which needs the main text objects to still exist and so must not follow
 * SetAllTexteToNull. Instances also travel as drag-and-drop payloads under DragDropFormat, and
 * GetDraggedKey recovers the product from them as a Key.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;

namespace ObsaTra.Formulare.SmartButton
{
    [Serializable]
    public class SscButtonData : IEquatable<SscButtonData>, IComparable<SscButtonData>
    {
        public const string DragDropFormat = "ObsaTra.Formulare.SmartButton.SscButtonData";
        /// <summary>
        /// Yields null when data is null, the format is absent, the payload is not an
        /// SscButtonData, or its SmartProduct is not a Key.
        /// </summary>
        public static Key GetDraggedKey(IDataObject data)
        {
            return data != null && data.GetDataPresent(DragDropFormat)
                ? (data.GetData(DragDropFormat) as SscButtonData)?.SmartProduct as Key
                : null;
        }

        public SmartProduct SmartProduct { get; set; }
        
        public DBKey SortDBKey { get; set; }

        public SscButtonText MainText0 { get; set; }
        public SscButtonText MainText1 { get; set; }
        public SscButtonText MainText2 { get; set; }
        public SscButtonText MainText3 { get; set; }

        public SscButtonText LeftText1 { get; set; }
        public SscButtonText LeftText2 { get; set; }
        public SscButtonText LeftText3 { get; set; }

        public SscButtonText RightText1 { get; set; }
        public SscButtonText RightText2 { get; set; }
        public SscButtonText RightText3 { get; set; }

        public Image SscImage { get; set; }

        public SscButtonData(Font BaseFont, Font TextFont3)
        {
            SmartProduct = new SmartProduct();
            // SortDBKey starts as the new product's own DBKey object, so both properties refer to
            // the same key here.
            SortDBKey = this.SmartProduct.DBKey;

            InitMainText(BaseFont, TextFont3);
            SscImage = null;
        }

        public SscButtonData(DBKey dBKey, Font BaseFont, Font TextFont3)
        {
            this.SmartProduct = new SmartProduct();
            this.SmartProduct.DBKey.Key1 = dBKey.Key1;
            this.SmartProduct.DBKey.Key2 = dBKey.Key2;
            this.SmartProduct.DBKey.Key3 = dBKey.Key3;

            // Unlike the first constructor, the sort key is the passed dBKey itself, while the
            // product's DBKey only receives its three parts.
            SortDBKey = dBKey;

            InitMainText(BaseFont, TextFont3);
        }


        private void InitMainText(Font BaseFont, Font TextFont3)
        {
            MainText0 = new SscButtonText(string.Empty, BaseFont);
            MainText1 = new SscButtonText(string.Empty, BaseFont);
            MainText2 = new SscButtonText(string.Empty, BaseFont);
            MainText3 = new SscButtonText(string.Empty, TextFont3);
        }

        /// <summary>
        /// Requires the main texts created by a constructor, because only their fonts are replaced;
        /// MainText0 gets the same font as MainText1 and MainText2 but never receives text from
        /// UpdateMainTexte.
        /// </summary>
        internal void SettButtonData(SmartProduct smartProduct, Font textFont, Font TextFont3)
        {
            this.SmartProduct = smartProduct;
            SortDBKey = smartProduct.GetSortKey();

            MainText0.Font = textFont;
            MainText1.Font = textFont;
            MainText2.Font = textFont;
            MainText3.Font = TextFont3;

            UpdateMainTexte(smartProduct);
        }

        public DBKey GetDBKey()
        {
            return SmartProduct.DBKey;

        }

        internal void SetAllTexteToNull()
        {
            MainText0 = null;
            MainText1 = null;
            MainText2 = null;
            MainText3 = null;

            LeftText1 = null;
            LeftText2 = null;
            LeftText3 = null;
            RightText1 = null;
            RightText2 = null;
            RightText3 = null;
        }

        internal void UpdateMainTexte(SmartProduct smartProduct)
        {
            if (smartProduct == null)
                return;

            var topText = smartProduct.GetTopInfo();
            var midText = smartProduct.GetMiddleInfo();
            var buttonText = smartProduct.GetButtonInfo();

            // When the helper asks for a single line, all three parts are joined into the middle
            // line, e.g. top "A", middle "B", bottom "C" give "ABC" in MainText2 and empty outer
            // lines; otherwise each part gets its own line.
            if (MuxSscButtonText.UseSingleCenterLine(topText, midText, buttonText))
            {
                MainText1.Text = string.Empty;
                MainText2.Text = topText + midText + buttonText;
                MainText3.Text = string.Empty;
            }
            else
            {
                MainText1.Text = topText;
                MainText2.Text = midText;
                MainText3.Text = buttonText;
            }
        }

        public int CompareTo(SscButtonData other)
        {
            // Orders by sort key only; other must not be null.
            return SortDBKey.CompareTo(other.SortDBKey);
        }

        public int CompareToText(SscButtonData other)
        {
            // Orders by the text of MainText1 alone, using the culture-sensitive string.CompareTo.
            return MainText1.ToString().CompareTo(other.MainText1.ToString());
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Nicht verwendete Parameter entfernen", Justification = "<Ausstehend>")]
        public bool Equals(SscButtonData other)
        {
            // base.Equals is the reference check inherited from object, so only the same instance
            // counts as equal.
            return other != null && other is SscButtonData sscButtonData && base.Equals(sscButtonData);
        }
    }
}
