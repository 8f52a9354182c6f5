using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Blank page for navigation entries without a page of their own (group entries, UNKNOWN).
    /// </summary>
    public class UcEmpty : SmartUserControl
    {
        public UcEmpty(FormConnector formConnector)
        {
            Name = "UcEmpty";
            if (formConnector != null)
            {
                SetFormConnector(formConnector);
            }
        }

        internal override bool DataChanged()
        {
            return false;
        }

        protected override SmartProduct LoadData()
        {
            return null;
        }
    }
}
