namespace ObsaTra.Model
{
    /// <summary>
    /// Visibility settings for one menu tree entry; ShowAnyway overrides the level check.
    /// </summary>
    public class SscMenueTreeEntryState
    {

        public SscMenueTreeEntryState(int levelVisible, bool showAnyway)
        {
            LevelVisible = levelVisible;
            ShowAnyway = showAnyway;
        }

        /// <summary>
        /// LevelVisible gibt an welcher Level Sichtbar ist [0 = alle anzeigen, 1 = Oberhalb von Ebene1 ist nicht sichtbar]
        /// </summary>
        public int LevelVisible { get; set; }
        /// <summary>
        /// ShowAnyway gibt an ob immer, völlig unabhängig Level, angezeigt werden soll
        /// </summary>
        public bool ShowAnyway { get; set; }
    }
}
