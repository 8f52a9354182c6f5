using ObsaTra.Model;
using ObsaTra.Model.Validater;

namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        /// <summary>
        /// Errors of the open configuration that are checked before it is sent to a device.
        /// </summary>
        public SscMessageContainer CheckErrorBevoreUpload()
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer();
            foreach (SscValidator sscValidator in new SscValidator[] { new ScannerValidator(), new ScaleDoorValidator() })
            {
                sscMessageContainer.Add(sscValidator.Validate(), true);
            }
            return sscMessageContainer;
        }
    }
}
