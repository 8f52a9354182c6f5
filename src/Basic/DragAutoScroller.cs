using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Basic
{
    /// <summary>
    /// Scrolls the nearest scrollable ancestor of a drag source while a drag operation is active.
    /// Dragging towards the top edge of that viewport scrolls it up, towards the bottom edge scrolls
    /// it down. Create one instance at the start of DoDragDrop and dispose it right after the call
    /// returns.
    /// </summary>
    internal sealed class DragAutoScroller : IDisposable
    {
        private const int EdgeMargin = 40;
        private const int BaseStep = 6;
        private const int MaxStep = 48;
        // Minimum wall-clock time (ms) between two scroll steps. QueryContinueDrag can be raised in
        // dense bursts without any mouse movement, which would otherwise scroll the viewport spuriously.
        private const int StepIntervalMs = 40;

        private readonly ScrollableControl viewport;
        private readonly Control dragSource;
        private readonly Timer timer;
        private int lastStepTickCount;

        private DragAutoScroller(Control dragSource, ScrollableControl viewport)
        {
            this.dragSource = dragSource;
            this.viewport = viewport;
            // Without a scrollable ancestor, nothing is hooked and no timer is created, so Dispose
            // has nothing to undo.
            if (viewport == null) return;

            lastStepTickCount = Environment.TickCount;

            if (dragSource != null)
            {
                dragSource.QueryContinueDrag += OnQueryContinueDrag;
            }
            // The timer keeps scrolling while the cursor rests at an edge, even when no drag
            // events arrive.
            timer = new Timer { Interval = StepIntervalMs };
            timer.Tick += OnTick;
            timer.Start();
        }

        internal static DragAutoScroller Start(Control dragSource)
        {
            return new DragAutoScroller(dragSource, FindScrollableParent(dragSource));
        }

        private static ScrollableControl FindScrollableParent(Control control)
        {
            // AutoScrollPosition (set on a nested layout panel) does not move the viewport's own
            // scrollbar, so walk beyond the direct parent as well.
            for (Control ancestor = control?.Parent; ancestor != null; ancestor = ancestor.Parent)
            {
                if (ancestor is ScrollableControl scrollable && scrollable.AutoScroll)
                {
                    return scrollable;
                }
            }
            return null;
        }

        private void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            ScrollStep();
        }

        private void OnTick(object sender, EventArgs e)
        {
            ScrollStep();
        }

        private void ScrollStep()
        {
            if (viewport == null || viewport.IsDisposed || !viewport.IsHandleCreated) return;

            int now = Environment.TickCount;
            // TickCount wraps around. The difference between the two values still gives the
            // elapsed time when both are close together.
            if (now - lastStepTickCount < StepIntervalMs) return;

            int step = GetScrollStep();
            // The timestamp only moves forward on a real step. This lets the first step at an edge
            // fire at once, as long as the last step was more than 40 ms ago.
            if (step == 0) return;

            lastStepTickCount = now;
            Point position = viewport.AutoScrollPosition;
            // AutoScrollPosition reads back as negative offsets but is set with positive ones, so
            // the signs are flipped before the step is added.
            viewport.AutoScrollPosition = new Point(-position.X, -position.Y + step);
        }

        private int GetScrollStep()
        {
            Rectangle bounds = viewport.RectangleToScreen(viewport.ClientRectangle);
            Point cursor = Cursor.Position;
            // A cursor to the left or right of the viewport causes no scrolling, even when it is
            // level with an edge.
            if (cursor.X < bounds.Left || cursor.X > bounds.Right) return 0;

            int distanceFromTop = bounds.Top + EdgeMargin - cursor.Y;
            if (distanceFromTop > 0)
            {
                return -GetStepForDistance(distanceFromTop);
            }
            int distanceFromBottom = cursor.Y - (bounds.Bottom - EdgeMargin);
            if (distanceFromBottom > 0)
            {
                return GetStepForDistance(distanceFromBottom);
            }
            return 0;
        }

        private static int GetStepForDistance(int distance)
        {
            // For example, 10 px inside the margin gives 6+5=11. Any distance of 84 px or more is
            // capped at 48.
            return Math.Min(MaxStep, BaseStep + distance / 2);
        }

        public void Dispose()
        {
            if (dragSource != null)
            {
                dragSource.QueryContinueDrag -= OnQueryContinueDrag;
            }
            if (timer != null)
            {
                timer.Stop();
                timer.Tick -= OnTick;
                timer.Dispose();
            }
        }
    }
}
