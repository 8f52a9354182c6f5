namespace ObsaTra.Formulare
{
    public partial class UcHeader
    {
        /// <summary>
        /// Pages without new entries keep the header in edit colours.
        /// </summary>
        internal void SetNewEditModeAvailable(bool available)
        {
            if (!available)
            {
                SetNewEditMode(false);
            }
        }
    }
}
