using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.UltraLight
{
    public static class UltralightTools
    {
        /// <summary>
        /// Puts the keys in order onto pages: the first pages in their order, then as many default
        /// pages as needed; each page takes as many keys as it has places.
        /// </summary>
        public static List<KeyValuePair<UltraLightPage, List<Key>>> SplitToPages(List<Key> keys, List<UltraLightPage> firstPages, UltraLightPage defaultPage)
        {
            List<KeyValuePair<UltraLightPage, List<Key>>> ret = new List<KeyValuePair<UltraLightPage, List<Key>>>();
            int index = 0;
            int pageIndex = 0;
            while (index < keys.Count)
            {
                UltraLightPage page = pageIndex < firstPages.Count ? firstPages[pageIndex] : defaultPage;
                int count = page.Cells.Count;
                if (count == 0)
                    break;
                ret.Add(new KeyValuePair<UltraLightPage, List<Key>>(page, keys.GetRange(index, System.Math.Min(count, keys.Count - index))));
                index += count;
                pageIndex++;
            }
            return ret;
        }
    }
}
