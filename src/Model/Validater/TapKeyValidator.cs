using System;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;

namespace ObsaTra.Model.Validater
{
    public class TapKeyValidator
    {
        public bool IsValid(TapKey tapKey)
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer();
            Validate(tapKey, sscMessageContainer);
            return !sscMessageContainer.HasError();
        }

        /// <summary>
        /// A tap key needs its key; a start key is only allowed for internal start and must be
        /// another key of the same module.
        /// </summary>
        public void Validate(TapKey tapKey, SscMessageContainer sscMessageContainer)
        {
            if (tapKey == null || tapKey.Key == null)
            {
                sscMessageContainer.Add(MessageType.ERROR, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.ProductKey));
                return;
            }
            string location = tapKey.GetTechnicalDescription();
            if (!Enum.IsDefined(typeof(StartStopBehaviourEnum), tapKey.StartStopBehaviour))
            {
                sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, tapKey.StartStopBehaviour.ToString()));
            }
            if (tapKey.StartKey != null)
            {
                if (!MuxKey.StartKeyEnabled(tapKey.StartStopBehaviour) ||
                    tapKey.StartKey.DBKey.Equals(tapKey.Key.DBKey) ||
                    tapKey.StartKey.ModuleNr != tapKey.Key.ModuleNr)
                {
                    sscMessageContainer.Add(MessageType.ERROR, location, string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.ProductKey + " " + tapKey.StartKey.DisplayMember));
                }
            }
        }
    }
}
