/*
 * Supplies tap pool mode choices, the display text and an icon for the mode a TapPool holds. The
 * major version decides whether mode value 1, the id the selector gives ORDER_QUANTITY, is
 * offered. From 48 on it is not, and GetTTappoolMode and GetImage return null for a pool still
 * holding it. The three Bitmap fields belong to the instance and are released by Dispose. Images
 * from GetImage must not be used after that.
 */
using System;
using System.Drawing;

using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.EnumTemplates;

using ObsaTra.Properties;

namespace ObsaTra.Model.EnumTemplates
{
    class TapPoolModeEt : IDisposable
    {

        /// <summary>
        /// Each field is its own Bitmap built from the same resource, so all modes show the same
        /// picture. Dispose frees three separate objects.
        /// </summary>
        private Image imageOrderQuantity = new Bitmap(Resources.Pooltaste_Off_16px);
        private Image imageSingleQuantity = new Bitmap(Resources.Pooltaste_Off_16px);
        private Image imageTotalQuantity = new Bitmap(Resources.Pooltaste_Off_16px);

        /// <summary>
        /// Ids 0, 1 and 2 go with TOTAL_QUANTITY, ORDER_QUANTITY and SINGLE_QUANTITY.
        /// ORDER_QUANTITY is added only below major version 48.
        /// </summary>
        public Selector GetSelectorTappoolMode()
        {
            Selector selector = new Selector();
            selector.Add(new SelectorItem(Util.EnumTranslate(TappoolModeEnum.TOTAL_QUANTITY), 0));
            if (DataLoaderFactory.Instance.GetMajorVersion() < 48)
            {
                selector.Add(new SelectorItem(Util.EnumTranslate(TappoolModeEnum.ORDER_QUANTITY), 1));
            }
            selector.Add(new SelectorItem(Util.EnumTranslate(TappoolModeEnum.SINGLE_QUANTITY), 2));
            
            return selector;
        }

        /// <summary>
        /// A null pool gives null. Otherwise the Mode integer is cast to TappoolModeEnum and
        /// translated.
        /// </summary>
        public String GetTTappoolMode(TapPool tapPool)
        {
            if (tapPool == null)
            {
                return null;
            }

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 48)
            {
                if (tapPool.Mode == 1)
                {
                    return null;
                }
            }

            return Util.EnumTranslate((TappoolModeEnum)tapPool.Mode);
        }

        public Image GetImage(TapPool tapPool)
        {
            if (tapPool == null)
            {
                return null;
            }

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 48)
            {
                if (tapPool.Mode == 1)
                {
                    return null;
                }
            }

            // A mode outside these three cases returns null.
            switch ((TappoolModeEnum)tapPool.Mode)
            {
                case TappoolModeEnum.ORDER_QUANTITY:
                    return imageOrderQuantity;
                case TappoolModeEnum.SINGLE_QUANTITY:
                    return imageSingleQuantity;
                case TappoolModeEnum.TOTAL_QUANTITY:
                    return imageTotalQuantity;
            }

            return null;
        }

        public void Dispose()
        {
            imageOrderQuantity.Dispose();
            imageSingleQuantity.Dispose();
            imageTotalQuantity.Dispose();
        }
    }
}
