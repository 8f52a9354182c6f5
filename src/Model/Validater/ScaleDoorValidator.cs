using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Validater
{
    internal class ScaleDoorValidator : SscValidator
    {
        internal override SscMessageContainer Validate()
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer();
            foreach (ScaleDoor scaleDoor in DataLoaderFactory.Instance.GetDataLoader().GetScaleDoorCtl().GetReservoir().GetSmartProducts())
            {
                Validate(scaleDoor, sscMessageContainer);
            }
            return sscMessageContainer;
        }

        /// <summary>
        /// A door needs a description, a lock or display and a valve; a valve or sensor may serve
        /// only one door of its module.
        /// </summary>
        internal override void Validate(SmartProduct smartProduct, SscMessageContainer sscMessageContainer)
        {
            ScaleDoor scaleDoor = smartProduct as ScaleDoor;
            if (scaleDoor == null)
            {
                return;
            }
            string location = scaleDoor.GetTechnicalDescription();
            if (string.IsNullOrWhiteSpace(scaleDoor.Description))
            {
                sscMessageContainer.Add(MessageType.ERROR, location, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.Description));
            }
            if (scaleDoor.LockDisplayLock == null || scaleDoor.LockDisplayLock.Type == LockTypeEnum.LOCK_TYPE_UNKNOWN)
            {
                sscMessageContainer.Add(MessageType.ERROR, location, Ausgabetexte.NoLockSelected);
            }
            if (scaleDoor.Valve == null || scaleDoor.Valve.DBKeyIsEmpty())
            {
                sscMessageContainer.Add(MessageType.ERROR, location, Ausgabetexte.InvalidThing.Replace("{0}", "Valve"));
            }
            foreach (ScaleDoor other in DataLoaderFactory.Instance.GetDataLoader().GetScaleDoorCtl().GetReservoir().GetSmartProducts(scaleDoor.ModuleNr))
            {
                if (other.DBKey.Equals(scaleDoor.DBKey))
                {
                    continue;
                }
                if (scaleDoor.Valve != null && !scaleDoor.Valve.DBKeyIsEmpty() && DBUtilities.DBKeyEquals(other.Valve, scaleDoor.Valve))
                {
                    sscMessageContainer.Add(MessageType.ERROR, location, "Valve " + scaleDoor.Valve.DisplayMember + " / " + other.Description);
                }
                if (scaleDoor.ScaleDoorSensor != null && DBUtilities.DBKeyEquals(other.ScaleDoorSensor, scaleDoor.ScaleDoorSensor))
                {
                    sscMessageContainer.Add(MessageType.ERROR, location, "Sensor " + scaleDoor.ScaleDoorSensor.DisplayMember + " / " + other.Description);
                }
            }
        }
    }
}
