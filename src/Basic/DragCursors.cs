/*
 * Builds four custom drag cursors. Each is made on first access of its property and kept in a
 * static field, so later reads return the same Cursor object. Create sizes a square bitmap to the
 * larger of 32 and the system cursor width, scales the 32-unit design coordinates to fit, then
 * draws a glyph and the white arrow pointer over it. It turns the bitmap into a cursor with its
 * hotspot at the top-left corner through Win32 icon calls. On Unix, or when a native call fails,
 * it returns the standard default cursor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObsaTra.Basic
{
    /// <summary>
    /// Provides custom drag cursors for the keyboard editor.
    /// They are drawn into a 32x32 bitmap and follow the normal Windows cursor size.
    /// </summary>
    internal static class DragCursors
    {
        /// <summary>
        /// Every glyph and pointer coordinate below is in this 32x32 design space.
        /// </summary>
        private const int DesignSize = 32;
        private static readonly Color DeleteColor = Color.FromArgb(200, 0, 0);

        /// <summary>
        /// Each field stays null until its property is first read.
        /// </summary>
        private static Cursor swapKeys;
        private static Cursor moveKeyBlock;
        private static Cursor moveKeyToDisplay;
        private static Cursor deleteButton;

        internal static Cursor SwapKeys
        {
            get { return swapKeys ?? (swapKeys = Create(DrawSwapGlyph)); }
        }

        internal static Cursor MoveKeyBlock
        {
            get { return moveKeyBlock ?? (moveKeyBlock = Create(DrawKeyBlockGlyph)); }
        }

        internal static Cursor MoveKeyToDisplay
        {
            get { return moveKeyToDisplay ?? (moveKeyToDisplay = Create(DrawKeyToDisplayGlyph)); }
        }

        internal static Cursor DeleteButton
        {
            get { return deleteButton ?? (deleteButton = Create(DrawDeleteGlyph)); }
        }

        private static Cursor Create(Action<Graphics> drawGlyph)
        {
            // With a system cursor width of 48, the bitmap is 48 wide and the scale is 1.5, so
            // design point (32,32) lands at (48,48). With a width of 32 or less, the bitmap stays
            // 32 and the scale is 1.
            int size = Math.Max(DesignSize, SystemInformation.CursorSize.Width);
            using (Bitmap bitmap = new Bitmap(size, size))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // With antialiasing off, the shapes are drawn with hard pixel edges.
                    graphics.SmoothingMode = SmoothingMode.None;
                    graphics.PixelOffsetMode = PixelOffsetMode.Half;
                    graphics.ScaleTransform((float)size / DesignSize, (float)size / DesignSize);
                    drawGlyph(graphics);
                    // The pointer is drawn last, so it covers the glyph wherever the two overlap.
                    DrawPointer(graphics);
                }
                // A hotspot of (0,0) matches the pointer tip, which is drawn at design point
                // (0,0).
                return CreateCursor(bitmap, 0, 0);
            }
        }

        private static void DrawPointer(Graphics graphics)
        {
            // Outline of a classic arrow pointer with its tip at the origin and a tail reaching
            // down to (8,20).
            Point[] pointer =
            {
                new Point(0, 0),
                new Point(0, 18),
                new Point(5, 13),
                new Point(8, 20),
                new Point(11, 19),
                new Point(8, 12),
                new Point(13, 12)
            };
            graphics.FillPolygon(Brushes.White, pointer);
            graphics.DrawPolygon(Pens.Black, pointer);
        }

        private static void DrawSwapGlyph(Graphics graphics)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // The first arrow runs from x 15 to a tip at 31 on y 15, pointing right. The
                // second runs from 31 back to 15 on y 26, pointing left.
                path.AddPolygon(HorizontalArrow(15, 31, 15));
                path.AddPolygon(HorizontalArrow(31, 15, 26));
                FillGlyph(graphics, path);
            }
        }

        private static void DrawKeyBlockGlyph(Graphics graphics)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // Three 10x4 bars spaced 7 units apart. A double arrow at x 28 spans their full
                // height from y 11 to 29.
                path.AddRectangle(new Rectangle(14, 11, 10, 4));
                path.AddRectangle(new Rectangle(14, 18, 10, 4));
                path.AddRectangle(new Rectangle(14, 25, 10, 4));
                path.AddPolygon(VerticalDoubleArrow(28, 11, 29));
                FillGlyph(graphics, path);
            }
        }

        private static void DrawKeyToDisplayGlyph(Graphics graphics)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // An arrow from x 6 to a tip at 20 on y 24 points into an 8x10 box that starts
                // just right of the tip.
                path.AddPolygon(HorizontalArrow(6, 20, 24));
                path.AddRectangle(new Rectangle(22, 19, 8, 10));
                FillGlyph(graphics, path);
            }
        }

        private static void DrawDeleteGlyph(Graphics graphics)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // A small handle, a wider lid, and a body that narrows from x 18-29 at the top to
                // x 20-27 at the bottom.
                path.AddRectangle(new Rectangle(21, 10, 5, 2));
                path.AddRectangle(new Rectangle(16, 13, 15, 3));
                path.AddPolygon(new[]
                {
                    new Point(18, 17),
                    new Point(29, 17),
                    new Point(27, 30),
                    new Point(20, 30)
                });
                FillGlyph(graphics, path, DeleteColor);
            }
        }

        private static void FillGlyph(Graphics graphics, GraphicsPath path)
        {
            FillGlyph(graphics, path, Color.Black);
        }

        private static void FillGlyph(Graphics graphics, GraphicsPath path, Color color)
        {
            // The 3-unit white stroke is centred on the path, and the fill then covers its inner
            // half. This leaves a white halo around the glyph.
            using (Pen outline = new Pen(Color.White, 3) { LineJoin = LineJoin.Round })
            {
                graphics.DrawPath(outline, path);
            }
            using (SolidBrush brush = new SolidBrush(color))
            {
                graphics.FillPath(brush, path);
            }
        }

        private static Point[] HorizontalArrow(int xStart, int xTip, int y)
        {
            // For HorizontalArrow(15,31,15), direction is 1 and arrowStart is 25. The shaft spans
            // y 14-16 from x 15 to 25, the head widens to y 11-19 and it meets the tip at (31,15).
            int direction = xTip > xStart ? 1 : -1;
            int arrowStart = xTip - (6 * direction);
            return new[]
            {
                new Point(xStart, y - 1),
                new Point(arrowStart, y - 1),
                new Point(arrowStart, y - 4),
                new Point(xTip, y),
                new Point(arrowStart, y + 4),
                new Point(arrowStart, y + 1),
                new Point(xStart, y + 1)
            };
        }

        private static Point[] VerticalDoubleArrow(int x, int yTop, int yBottom)
        {
            // For VerticalDoubleArrow(28,11,29), the shaft spans x 27-29 from y 16 to 24. Each
            // head is 6 units wide and ends at a tip at y 11 or y 29.
            return new[]
            {
                new Point(x - 1, yTop + 5),
                new Point(x - 3, yTop + 5),
                new Point(x, yTop),
                new Point(x + 3, yTop + 5),
                new Point(x + 1, yTop + 5),
                new Point(x + 1, yBottom - 5),
                new Point(x + 3, yBottom - 5),
                new Point(x, yBottom),
                new Point(x - 3, yBottom - 5),
                new Point(x - 1, yBottom - 5)
            };
        }

        private static Cursor CreateCursor(Bitmap bitmap, int hotspotX, int hotspotY)
        {
            // On Unix the user32 and gdi32 calls are skipped.
            if (Environment.OSVersion.Platform == PlatformID.Unix) return Cursors.Default;
            // The icon handle returned here is destroyed in the outer finally once the cursor has
            // been built.
            IntPtr iconHandle = bitmap.GetHicon();
            try
            {
                IconInfo iconInfo;
                // If GetIconInfo fails there are no bitmaps to release, so the method returns
                // before the inner try.
                if (!GetIconInfo(iconHandle, out iconInfo))
                {
                    return Cursors.Default;
                }

                try
                {
                    // Marking the info as a cursor makes CreateIconIndirect use the hotspot given
                    // here instead of the icon centre.
                    iconInfo.fIcon = false;
                    iconInfo.xHotspot = hotspotX;
                    iconInfo.yHotspot = hotspotY;
                    IntPtr cursorHandle = CreateIconIndirect(ref iconInfo);
                    // A zero handle means creation failed, so the default cursor is used instead.
                    return cursorHandle == IntPtr.Zero ? Cursors.Default : new Cursor(cursorHandle);
                }
                finally
                {
                    // The mask and colour bitmaps from GetIconInfo are owned by the caller and are
                    // released whether or not creation succeeded.
                    DeleteObject(iconInfo.hbmMask);
                    DeleteObject(iconInfo.hbmColor);
                }
            }
            finally
            {
                DestroyIcon(iconHandle);
            }
        }

        [DllImport("user32.dll")]
        private static extern bool GetIconInfo(IntPtr hIcon, out IconInfo pIconInfo);

        [DllImport("user32.dll")]
        private static extern IntPtr CreateIconIndirect(ref IconInfo iconInfo);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Field order and types follow the Win32 ICONINFO layout, which the two P/Invoke calls
        /// marshal by ref and out.
        /// </summary>
        private struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }
    }
}
