namespace ObsaTra.Model
{
    /// <summary>
    /// Auswahl der Sprache eines Moduls; der Wert ist das Sprachkürzel ("de", "en").
    /// </summary>
    public class SelectorLanguage : Selector
    {
        public SelectorLanguage() : base()
        {
            Add(new SelectorItem("Deutsch", "de"));
            Add(new SelectorItem("English", "en"));
        }
    }
}
