using ObsaTra.Model.Data;

namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// A code-cap device works with its scanner, its valve and its lock assignment; each one missing
    /// adds an ERROR message to the container.
    /// </summary>
    internal class CodeCapDeviceValidator : SscValidator
    {
        internal override void Validate(SmartProduct smartProduct, SscMessageContainer sscMessageContainer)
        {
            CodeCapDevice codeCapDevice = smartProduct as CodeCapDevice;
            if (codeCapDevice == null)
            {
                return;
            }

            if (codeCapDevice.Scanner == null)
            {
                sscMessageContainer.Add(MessageType.ERROR, codeCapDevice.GetTechnicalDescription(), Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.Scanner));
            }

            if (codeCapDevice.Valve == null)
            {
                sscMessageContainer.Add(MessageType.ERROR, codeCapDevice.GetTechnicalDescription(), Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.Valve));
            }

            if (codeCapDevice.LockDisplayLock == null)
            {
                sscMessageContainer.Add(MessageType.ERROR, codeCapDevice.GetTechnicalDescription(), Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.Assignment));
            }
        }
    }
}
