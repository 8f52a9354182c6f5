namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    /// <summary>
    /// A part of the key editor that shows the key being edited.
    /// </summary>
    public interface IProductKeyStateView
    {
        /// <summary>
        /// Shows the current state of the key (after the key changed outside the part).
        /// </summary>
        void ApplyStateToView();

        void HighlightInvalidControls(SscMessageContainer sscMessageContainer);

        /// <summary>
        /// Takes over what the part holds apart from the key; false when that failed.
        /// </summary>
        bool SaveData();
    }
}
