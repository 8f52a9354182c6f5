using ObsaTra.Model;
using ObsaTra.Model.Validater;

namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        /// <summary>
        /// Errors of the open configuration (noted on its records and found by the stock checks)
        /// that are checked before it is sent to a device.
        /// </summary>
        public SscMessageContainer CheckErrorBevoreUpload()
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer();
            sscMessageContainer.Messages.AddRange(GettAllCtlErrors());
            foreach (SscValidator sscValidator in new SscValidator[] { new ScannerValidator(), new ScaleDoorValidator() })
            {
                sscMessageContainer.Add(sscValidator.Validate(), true);
            }
            return sscMessageContainer;
        }
    }
}
