namespace ObsaTra.Model
{
    /// <summary>
    /// Which detail fields the mix-sequence editor shows; all hidden when new.
    /// </summary>
    public class MixSequenceDetailFields
    {
        public bool ShowMainProductFields { get; set; }
        public bool ShowPause { get; set; }
        public bool ShowType { get; set; }
        public bool ShowStepAmount { get; set; }
        public bool ShowPumpPower { get; set; }
        public bool ShowPulsingAmount { get; set; }
        public bool ShowAddition { get; set; }
    }
}
