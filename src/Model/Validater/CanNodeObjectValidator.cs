namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// A CAN object entry needs its node, object index and subindex, and a value inside the limits
    /// the object list gives (when it gives any).
    /// </summary>
    public class CanNodeObjectValidator
    {
        public void Validate(ObsaTra.Model.Data.CanNodeObject canNodeObject, SscMessageContainer sscMessageContainer)
        {
            if (canNodeObject.CanNodeId == System.Int32.MinValue || canNodeObject.ObjectIndex == System.Int32.MinValue || canNodeObject.SubIndex == System.Int32.MinValue)
            {
                sscMessageContainer.Add(MessageType.ERROR, canNodeObject.ObjectIndexHex, Ausgabetexte.InvalidThing.Replace("{0}", canNodeObject.ObjectIndexHex + "/" + canNodeObject.SubIndex));
                return;
            }
            if (canNodeObject.MaxValue > canNodeObject.MinValue && (canNodeObject.Value < canNodeObject.MinValue || canNodeObject.Value > canNodeObject.MaxValue))
            {
                sscMessageContainer.Add(MessageType.ERROR, canNodeObject.ObjectIndexHex, Ausgabetexte.InvalidThing.Replace("{0}", canNodeObject.ObjectIndexHex + "/" + canNodeObject.SubIndex + " = " + canNodeObject.Value));
            }
        }
    }
}
