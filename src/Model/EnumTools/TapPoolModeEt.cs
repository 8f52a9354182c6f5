/*
 * Supplies the UI with tap pool mode choices, display text and icons, and hides ORDER_QUANTITY
 * once the active major version is 48 or higher. Each instance owns three bitmaps created at
 * construction. Dispose releases them, and images handed out by GetImage become unusable after
 * that. All three bitmaps are copied from the same resource, so every mode shows the same icon.
 */
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Properties;
using System;
using System.Drawing;

namespace ObsaTra.Model.EnumTools
{
    class TapPoolModeEt : IDisposable
    {
        /// <summary>
        /// Each mode gets its own Bitmap copy, so disposing it does not dispose the resource image
        /// it was made from.
        /// </summary>
        private Image imageOrderQuantity = new Bitmap(Resources.Pooltaste_Off_16px);
        private Image imageSingleQuantity = new Bitmap(Resources.Pooltaste_Off_16px);
        private Image imageTotalQuantity = new Bitmap(Resources.Pooltaste_Off_16px);

        public Selector GetSelectorTapPoolMode()
        {
            Selector selector = new Selector();
            selector.Add(new SelectorItem(Util.EnumTranslate(TapPoolModeEnum.TOTAL_QUANTITY), (int)TapPoolModeEnum.TOTAL_QUANTITY, null));
            // With major version 47 the selector lists TOTAL_QUANTITY, ORDER_QUANTITY and
            // SINGLE_QUANTITY in that order. With 48 it lists only TOTAL_QUANTITY and
            // SINGLE_QUANTITY.
            if (DataLoaderFactory.Instance.GetMajorVersion() < 48)
            {
                selector.Add(new SelectorItem(Util.EnumTranslate(TapPoolModeEnum.ORDER_QUANTITY), (int)TapPoolModeEnum.ORDER_QUANTITY, null));
            }
            selector.Add(new SelectorItem(Util.EnumTranslate(TapPoolModeEnum.SINGLE_QUANTITY), (int)TapPoolModeEnum.SINGLE_QUANTITY, null));

            return selector;
        }

        /// <summary>
        /// Liefert den Mode als String fuer die UI
        /// </summary>
        /// <param name="tapPool"></param>
        public string GetTapPoolMode(TapPool tapPool)
        {
            if (tapPool == null)
            {
                return null;
            }

            // This is the same version check as in the selector, so a pool still set to
            // ORDER_QUANTITY shows no text where that mode is not offered.
            if ((DataLoaderFactory.Instance.GetMajorVersion() >= 48) && (tapPool.Mode == TapPoolModeEnum.ORDER_QUANTITY))
            {
                return null;
            }
            return Util.EnumTranslate(tapPool.Mode);
        }

        /// <summary>
        /// Liefert das Image für die einzelne Poolung
        /// </summary>
        /// <param name="tapPool"></param>
        public Image GetImage(TapPool tapPool)
        {
            if (tapPool == null)
            {
                return null;
            }

            if ((DataLoaderFactory.Instance.GetMajorVersion() >= 48) && (tapPool.Mode == TapPoolModeEnum.ORDER_QUANTITY))
            {
                return null;
            }

            // Returns the instance's own bitmap rather than a copy, so the caller must not dispose
            // it. Modes not listed here give null.
            switch(tapPool.Mode)
            {
                case TapPoolModeEnum.ORDER_QUANTITY:
                    return imageOrderQuantity;

                case TapPoolModeEnum.SINGLE_QUANTITY:
                    return imageSingleQuantity;

                case TapPoolModeEnum.TOTAL_QUANTITY:
                    return imageTotalQuantity;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            imageOrderQuantity.Dispose();
            imageSingleQuantity.Dispose();
            imageTotalQuantity.Dispose();
        }
    }
}
