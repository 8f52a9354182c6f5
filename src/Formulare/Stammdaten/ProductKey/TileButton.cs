using System;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model.Data;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    /// <summary>
    /// A tile for one tap (layout) that can be added to a key, e.g. a tap pool: shows the article of
    /// the pool (or the tap) and, when set, the number of its Ctrl hotkey in the left corner.
    /// </summary>
    public class TileButton : Button
    {
        private int leftIconNumber;

        public TapLayout TapLayout { get; }

        public int LeftIconNumber
        {
            get => leftIconNumber;
            set
            {
                leftIconNumber = value;
                Invalidate();
            }
        }

        public TileButton(TapLayout tapLayout, int width, int height, bool showLock)
        {
            TapLayout = tapLayout;
            Size = new Size(width, height);
            Margin = new Padding(3);
            FlatStyle = FlatStyle.Flat;
            TextAlign = ContentAlignment.MiddleCenter;
            Text = GetTileText(tapLayout, showLock);
        }

        private static string GetTileText(TapLayout tapLayout, bool showLock)
        {
            if (tapLayout == null)
                return "";
            TapPool tapPool = tapLayout.TapPool;
            if (tapPool != null)
            {
                string text = tapPool.DrinkArticle != null ? tapPool.DrinkArticle.Name : tapPool.DisplayMember;
                if (showLock && tapPool.LockDisplayLock != null)
                    text += Environment.NewLine + tapPool.LockDisplayLock.DisplayMember;
                return text;
            }
            return tapLayout.GetDisplayName();
        }

        /// <summary>
        /// Acts as if the tile was clicked (hotkey).
        /// </summary>
        public void TriggerAction()
        {
            OnClick(EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (leftIconNumber > 0)
            {
                pevent.Graphics.DrawString(leftIconNumber.ToString(), Font, Brushes.Gray, 2, 2);
            }
        }
    }
}
