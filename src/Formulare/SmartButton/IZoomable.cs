namespace ObsaTra.Formulare.SmartButton
{
    /// <summary>
    /// A view whose size follows a shared PageZoom.
    /// </summary>
    public interface IZoomable
    {
        void SetZoomManager(PageZoom zoom);
    }
}
