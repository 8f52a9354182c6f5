using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model.UltraLight
{
    public enum UltraLightPageTypeEnum
    {
        STANDARD = 0,
        MAIN_MODULE = 1,
        DISPLAY = 2
    }

    /// <summary>
    /// Layout of one key page of a display: its size in pixels (unzoomed) and its key places.
    /// </summary>
    [Serializable]
    public class UltraLightPage
    {
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public UltraLightPageTypeEnum UltraLightPageType { get; set; }
        public int ButtonPadding { get; set; }
        public List<UltraLightCell> Cells { get; set; }

        public UltraLightPage()
        {
            Cells = new List<UltraLightCell>();
        }

        /// <summary>
        /// A page of columns x rows equal places, each with a margin of marginPercent.
        /// </summary>
        public static UltraLightPage CreateGrid(UltraLightPageTypeEnum type, int pageWidth, int pageHeight, int columns, int rows, int buttonPadding, string rendering)
        {
            UltraLightPage page = new UltraLightPage
            {
                UltraLightPageType = type,
                PageWidth = pageWidth,
                PageHeight = pageHeight,
                ButtonPadding = buttonPadding
            };
            int wp = 100 / columns;
            int hp = 100 / rows;
            int index = 0;
            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    page.Cells.Add(new UltraLightCell(index++, column * wp, row * hp, wp, hp, rendering));
                }
            }
            return page;
        }

        public static UltraLightPage Clone(UltraLightPage page)
        {
            if (page == null)
                return null;
            return new UltraLightPage
            {
                PageWidth = page.PageWidth,
                PageHeight = page.PageHeight,
                UltraLightPageType = page.UltraLightPageType,
                ButtonPadding = page.ButtonPadding,
                Cells = page.Cells.Select(UltraLightCell.Clone).ToList()
            };
        }
    }
}
