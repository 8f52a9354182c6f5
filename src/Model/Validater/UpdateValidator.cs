using System.IO;
using ObsaTra.Model.Client;

namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// Accepts only plain file names from the update server's list, since they are stored below
    /// the download folder.
    /// </summary>
    public class UpdateValidator : SscValidator
    {
        public void ValidateUpdate(UpdateSsaData updateSsaData, SscMessageContainer messageContainer)
        {
            string file = updateSsaData.UpdateFile;
            if (string.IsNullOrWhiteSpace(file) || file != Path.GetFileName(file) || file.StartsWith("."))
            {
                messageContainer.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", file));
            }
        }
    }
}
