using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;

namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// Checks a scale that sells through a key: the scale needs a door with a lock or display, and
    /// its key needs an article.
    /// </summary>
    internal class ScaleValidatorGeneralCargo
    {
        internal SscMessageContainer Validate(Scale scale)
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer();
            if (scale == null)
            {
                return sscMessageContainer;
            }
            if (scale.SscMessageContainer != null)
            {
                sscMessageContainer.Add(scale.SscMessageContainer, true);
            }
            if (!MuxScale.UsesKey(scale.Mode))
            {
                return sscMessageContainer;
            }
            string location = scale.GetTechnicalDescription();
            if (scale.ScaleDoor == null || scale.ScaleDoor.LockDisplayLock == null
                || !(scale.ScaleDoor.LockDisplayLock.IsMainLock() || scale.ScaleDoor.LockDisplayLock.IsDisplayLock()))
            {
                sscMessageContainer.Add(MessageType.ERROR, location, Ausgabetexte.NoLockSelected);
            }
            if (MuxScale.UsesContainerScalePool(scale.Mode) && scale.ContainerScalePool == null)
            {
                sscMessageContainer.Add(MessageType.ERROR, location, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.ContainerScalePool));
            }
            Key key = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl().GetKey(scale);
            if (key != null && key.DrinkArticle == null)
            {
                sscMessageContainer.Add(MessageType.WARNING, location, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.DrinkArticle));
            }
            return sscMessageContainer;
        }
    }
}
