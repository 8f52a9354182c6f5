using System;
using System.Collections.Generic;

namespace ObsaTra.Model.UltraLight
{
    /// <summary>
    /// Key page layout of one kind of display: the first pages in their order, and the page used
    /// for every further page.
    /// </summary>
    [Serializable]
    public class UltraLight
    {
        public List<UltraLightPage> FirstPages { get; set; }
        public UltraLightPage DefaultPage { get; set; }

        public UltraLight()
        {
            FirstPages = new List<UltraLightPage>();
        }

        public UltraLight(List<UltraLightPage> firstPages, UltraLightPage defaultPage)
        {
            FirstPages = firstPages;
            DefaultPage = defaultPage;
        }

        /// <summary>
        /// Page of the given index: a first page while there is one, else the default page.
        /// </summary>
        public UltraLightPage GetPage(int index)
        {
            if (index >= 0 && index < FirstPages.Count)
                return FirstPages[index];
            return DefaultPage;
        }

        /// <summary>
        /// The first pages followed by the default page, each as a record for the button list of
        /// the template editor (withoutDefault leaves the default page out).
        /// </summary>
        public List<UltraLightPageSmartProduct> GetPagesAsSmartProduct(short moduleNr, bool withoutDefault)
        {
            List<UltraLightPageSmartProduct> pages = new List<UltraLightPageSmartProduct>();
            for (int i = 0; i < FirstPages.Count; i++)
            {
                pages.Add(new UltraLightPageSmartProduct(moduleNr, i, FirstPages[i]));
            }
            if (!withoutDefault && DefaultPage != null)
            {
                pages.Add(new UltraLightPageSmartProduct(moduleNr, FirstPages.Count, DefaultPage));
            }
            return pages;
        }
    }
}
