using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// Prüft ein Systembild: ein Bild über der Höchstgrösse ist eine Warnung, über dem Vierfachen ein Fehler.
    /// </summary>
    internal class SystemImageValidator : SscValidator
    {
        internal override void Validate(SmartProduct smartProduct, SscMessageContainer sscMessageContainer)
        {
            SmartImage smartImage = smartProduct as SmartImage;
            if (smartImage != null)
            {
                Validate(smartImage, sscMessageContainer, SmartImageCtl.GetMaxImageSizeKb(smartImage.Type));
            }
        }

        internal void Validate(SmartImage smartImage, SscMessageContainer sscMessageContainer, int maxImageSizeKb)
        {
            if (smartImage == null || string.IsNullOrEmpty(smartImage.Image))
            {
                return;
            }
            int sizeKb = (smartImage.Size + 1023) / 1024;
            string text = SmartImage.GetTypeName(smartImage.Type) + ": " + Ausgabetexte.Size + " " + sizeKb + " KB > ";
            if (sizeKb > 4 * maxImageSizeKb)
            {
                sscMessageContainer.Add(MessageType.ERROR, smartImage.GetTechnicalDescription(), text + (4 * maxImageSizeKb) + " KB");
            }
            else if (sizeKb > maxImageSizeKb)
            {
                sscMessageContainer.Add(MessageType.WARNING, smartImage.GetTechnicalDescription(), text + maxImageSizeKb + " KB");
            }
        }
    }
}
