namespace ObsaTra
{
    /// <summary>
    /// Fixed limits of the device and session-wide UI choices, held by DataLoaderFactory.
    /// </summary>
    public class SscBasicSettings
    {
        public int MaxModuleCount { get; } = 32;
        public int MaxDescriptionTxtLength { get; } = 50;
        public int MaxDspTxtLength { get; } = 20;
        public int MaxPinCodeLength { get; } = 8;
        public int StartKeySequnce { get; } = 0;
        public bool lastSelectArtikelNewEntry { get; set; }
    }
}
