namespace ObsaTra.Model
{
    /// <summary>
    /// Verwendung eines Bildes der Bilddatenbank (ConfigImages.sqlite).
    /// </summary>
    public enum ImageType
    {
        PRODUCT_IMAGE = 1,
        BACKGROUND_IMAGE = 2,
        SELF_SERVICE_LOGIN = 3,
        SCREENSAVER_LOGO = 4,
        HEADER_LOGO = 5
    }
}
