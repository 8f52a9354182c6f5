/*
 * Assembles a config-check report as a flat list of text lines. Build first copies the message
 * texts from the LogWriter snapshot under a framed headline. It then appends ERROR_SERIOUS and
 * ERROR messages from every smart product of every controller the DataLoader returns. Next it runs
 * a DBCheck into a fresh DBCheckMessageContainer and appends that container's sections. A framed
 * no-error headline is added only when none of these steps produced a line.
 */
using ObsaTra.DataManager;
using System.Collections.Generic;

namespace ObsaTra.Model
{
    /// <summary>
    /// Builds the unified config-check report combining:
    /// - Errors collected by the LogWriter
    /// - SmartProduct SscMessages
    /// - DBCheck SscMessageContainers
    /// </summary>
    internal static class ConfigCheckReportBuilder
    {
        internal static List<string> Build(DataLoader dataLoader)
        {
            bool hasErrors = false;
            List<string> info = new List<string>();
            DBCheck dBCheck = new DBCheck(dataLoader);

            // 1. Errors collected by the LogWriter
            List<SscErrorAndSolution> sscErrorAndSolutions = LogWriter.Instance.GetMessageSnap();
            // A null or empty snapshot adds no logged-error section; module errors are then
            // listed on their own.
            if (sscErrorAndSolutions != null && sscErrorAndSolutions.Count > 0)
            {
                hasErrors = true;
                AddHeadline(info, Ausgabetexte.ErrorFound);
                info.Add("");
                foreach (SscErrorAndSolution sscErrorAndSolution in sscErrorAndSolutions)
                {
                    info.Add(sscErrorAndSolution.SscMessage.MessageText);
                }
                // Smart product errors go inside the logged-error block, before its closing blank
                // line; in the else branch they are appended without any headline.
                AddSmartProductErrors(info, dataLoader);
                info.Add("");
            }
            else
            {
                AddSmartProductErrors(info, dataLoader);
            }

            // 2. DBCheck messages
            DBCheckMessageContainer dBCheckMessageContainer = new DBCheckMessageContainer();
            // DoCheck fills the container, which is then turned into text sections; an empty
            // container adds no lines.
            dBCheck.DoCheck(dBCheckMessageContainer, false);
            info.AddRange(dBCheckMessageContainer.ReportStringList());

            // Example: with no logged errors, no matching product messages and no DBCheck
            // sections, info is empty here, so the result is just the three headline lines.
            if (info.Count == 0 && !hasErrors)
            {
                AddHeadline(info, Ausgabetexte.NoErrorFound);
            }

            return info;
        }

        private static void AddSmartProductErrors(List<string> info, DataLoader dataLoader)
        {
            // Only these two message types are requested, so warnings and any other types never
            // reach the report.
            MessageType[] wantedMessageTypes = new[] {
                MessageType.ERROR_SERIOUS, MessageType.ERROR
            };

            foreach (SmartProductCtl sctl in dataLoader.GetAllCtl())
            {
                if (sctl.GetSmartReservoir() != null)
                {
                    foreach (SmartProduct sprod in sctl.GetSmartReservoir().GetSmartProducts<SmartProduct>(true))
                    {
                        if (sprod.SscMessageContainer != null)
                        {
                            foreach (SscMessage mess in sprod.SscMessageContainer.GetMessage(wantedMessageTypes))
                            {
                                // Example: module 3 with description "X" and message "Y" gives
                                // "Module:3 | X  Y", with two spaces before the message text.
                                info.Add("Module:" + sprod.ModuleNr.ToString() + " | " + sprod.GetTechnicalDescription() + "  " + mess.MessageText);
                            }
                        }
                    }
                }
            }
        }

        private static void AddHeadline(List<string> info, string headline)
        {
            info.Add("======================================================");
            info.Add(headline);
            info.Add("======================================================");
        }
    }
}
