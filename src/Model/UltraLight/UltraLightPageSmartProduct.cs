using System;

namespace ObsaTra.Model.UltraLight
{
    /// <summary>
    /// One layout page as a record, so it can be shown and opened from a button list.
    /// </summary>
    [Serializable]
    public class UltraLightPageSmartProduct : SmartProduct
    {
        public int PageIndex { get; private set; }
        public UltraLightPage Page { get; private set; }
        public int KeyCount { get; set; }

        public UltraLightPageSmartProduct(short moduleNr, int pageIndex, UltraLightPage page)
        {
            ModuleNr = moduleNr;
            PageIndex = pageIndex;
            Page = page;
            _dBKey.Key1.KeyInt32 = pageIndex;
        }

        public void SetPage(UltraLightPage page)
        {
            Page = page;
        }

        internal override string GetTopInfo()
        {
            return Ausgabetexte.KeySequence + " " + (PageIndex + 1);
        }

        internal override string GetMiddleInfo()
        {
            return Page != null ? Page.Cells.Count + " / " + KeyCount : "";
        }

        internal override DBKey GetSortKey()
        {
            return new DBKey(ModuleNr, PageIndex);
        }
    }
}
