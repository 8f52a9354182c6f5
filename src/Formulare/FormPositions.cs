namespace ObsaTra.Formulare
{
    /// <summary>
    /// Schlüssel, unter denen FormPositionHelper die Fensterposition eines Formulars speichert.
    /// </summary>
    internal static class FormPositions
    {
        internal const int FormLog = 72;
    }
}
