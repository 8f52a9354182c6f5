namespace ObsaTra.Model
{
    /// <summary>
    /// Sortierung der Produkt-Buttons.
    /// </summary>
    public enum SscButtonOrder
    {
        DEFAULT
    }
}
