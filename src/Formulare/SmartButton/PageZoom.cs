using System;

namespace ObsaTra.Formulare.SmartButton
{
    /// <summary>
    /// Zoom factor shared by the panels that use the same PageZoom instance.
    /// </summary>
    public class PageZoom
    {
        public const double MinZoom = 0.20;
        public const double MaxZoom = 5.00;

        private double _zoom;

        public PageZoom(double zoom)
        {
            // The constructor clamps too but raises no event, since no handler can be attached
            // yet.
            _zoom = Clamp(zoom);
        }

        public double Zoom
        {
            get => _zoom;
            set
            {
                double clamped = Clamp(value);
                // Only a real change raises ZoomChanged; setting 9.0 twice clamps both to 5.0 and
                // fires at most once.
                if (_zoom != clamped)
                {
                    _zoom = clamped;
                    OnZoomChanged();
                }
            }
        }

        /// <summary>
        /// Raised whenever the zoom value changes.
        /// </summary>
        public event EventHandler ZoomChanged;

        protected virtual void OnZoomChanged()
        {
            ZoomChanged?.Invoke(this, EventArgs.Empty);
        }

        public static double Clamp(double zoom)
        {
            // NaN would pass through Math.Max/Math.Min unchanged, so it falls back to 1.0 instead
            // of poisoning every panel sharing this zoom.
            if (double.IsNaN(zoom)) return 1.0;
            return Math.Max(MinZoom, Math.Min(MaxZoom, zoom));
        }
    }
}
