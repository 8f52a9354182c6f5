namespace ObsaTra.Auswertung
{
    /// <summary>
    /// Kind of answer an assistant question takes: free text, a whole number, yes/no or one of a list.
    /// </summary>
    public enum QuestionType
    {
        STRING,
        NUMBER,
        BOOL,
        SELECTION
    }
}
