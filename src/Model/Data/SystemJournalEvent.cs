namespace ObsaTra.Model.Data
{
    /// <summary>
    /// The text pieces of a journal event code; an entry reads TextBaustein0 TextBaustein1 value1
    /// TextBaustein2 value2 TextBaustein3 value3.
    /// </summary>
    public class SystemJournalEvent
    {
        public int EventId { get; set; }
        public string TextBaustein0 { get; set; } = "";
        public string TextBaustein1 { get; set; } = "";
        public string TextBaustein2 { get; set; } = "";
        public string TextBaustein3 { get; set; } = "";
    }
}
