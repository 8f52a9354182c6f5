namespace ObsaTra.Formulare
{
    /// <summary>
    /// Ids under which FormPositionHelper stores the window places.
    /// </summary>
    internal enum SscWindowId
    {
        SYNC = 73
    }
}
