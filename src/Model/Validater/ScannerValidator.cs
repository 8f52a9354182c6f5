using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;

namespace ObsaTra.Model.Validater
{
    internal class ScannerValidator : SscValidator
    {
        internal override SscMessageContainer Validate()
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer();
            foreach (Scanner scanner in DataLoaderFactory.Instance.GetDataLoader().GetScannerCtl().GetReservoir().GetSmartProducts())
            {
                Validate(scanner, sscMessageContainer);
            }
            return sscMessageContainer;
        }

        internal override void Validate(SmartProduct smartProduct, SscMessageContainer sscMessageContainer)
        {
            Scanner scanner = smartProduct as Scanner;
            if (scanner == null)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(scanner.Description))
            {
                sscMessageContainer.Add(MessageType.ERROR, scanner.GetTechnicalDescription(), Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.Description));
            }

            if (scanner.SerialInterface != null && !scanner.SerialInterface.DeleteMeFlag
                && !MuxScanner.IsPortAllowed(scanner.Type, scanner.SerialInterface.GetSerialInterfacePortEnum()))
            {
                sscMessageContainer.Add(MessageType.ERROR, scanner.GetTechnicalDescription(), Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.Interface));
            }

            if (MuxScanner.SupportParameterPrefixKey(scanner.Type)
                && !MuxScanner.TryParseKeyNodeNr(scanner.ScannerParameter.Prefix, out _, out _))
            {
                sscMessageContainer.Add(MessageType.ERROR, scanner.GetTechnicalDescription(), Ausgabetexte.InvalidThing.Replace("{0}", MuxScanner.GetPrefixLabel(scanner.Type)));
            }
        }

        /// <summary>
        /// A button-input scanner needs a key at the node and number named by its prefix.
        /// </summary>
        internal bool DoesKeyExists(Scanner scanner)
        {
            if (!MuxScanner.TryParseKeyNodeNr(scanner, out int busId, out int number))
            {
                return false;
            }
            return DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl().GetKey(scanner.ModuleNr, busId, number) != null;
        }
    }
}
