using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        private ScaleCtl scaleCtl;
        private ScaleDoorCtl scaleDoorCtl;
        private ScaleDoorSensorCtl scaleDoorSensorCtl;
        private ScaleDoorUserCtl scaleDoorUserCtl;
        private ContainerScalePoolCtl containerScalePoolCtl;
        private AdditionalValidArticleCtl additionalValidArticleCtl;

        public ScaleCtl GetScaleCtl(bool? reload = null)
        {
            if (scaleCtl == null || reload == true)
            {
                scaleCtl = LoadCtl(new ScaleCtl(GetMajorVersion() >= 66 ? new ScaleFactory_66() : new ScaleFactory(), new ScaleReservoir()));
                scaleCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
                scaleCtl.SetScaleDoor(GetScaleDoorCtl().GetReservoir());
                scaleCtl.SetContainerScalePoolReservoir(GetContainerScalePoolCtl().GetReservoir());
                scaleCtl.SetKey();
            }
            return scaleCtl;
        }

        public ScaleDoorCtl GetScaleDoorCtl(bool? reload = null)
        {
            if (scaleDoorCtl == null || reload == true)
            {
                scaleDoorCtl = LoadCtl(new ScaleDoorCtl(new ScaleDoorFactory(), new ScaleDoorReservoir()));
                scaleDoorCtl.SetScaleDoorSensor(GetScaleDoorSensorCtl().GetReservoir());
                scaleDoorCtl.SetValve(GetValveCtl().GetReservoir());
                GetScaleDoorSensorCtl().SetScaleDoors(scaleDoorCtl.GetReservoir());
            }
            return scaleDoorCtl;
        }

        public ScaleDoorSensorCtl GetScaleDoorSensorCtl(bool? reload = null)
        {
            if (scaleDoorSensorCtl == null || reload == true)
            {
                scaleDoorSensorCtl = LoadCtl(new ScaleDoorSensorCtl(new ScaleDoorSensorFactory(), new ScaleDoorSensorReservoir()));
                scaleDoorSensorCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
            }
            return scaleDoorSensorCtl;
        }

        public ScaleDoorUserCtl GetScaleDoorUserCtl(bool? reload = null)
        {
            if (scaleDoorUserCtl == null || reload == true)
            {
                scaleDoorUserCtl = LoadCtl(new ScaleDoorUserCtl(new ScaleDoorUserFactory(), new ScaleDoorUserReservoir()));
                scaleDoorUserCtl.SetScaleDoorsAndUsers(GetScaleDoorCtl().GetReservoir(), GetUserCtl());
            }
            return scaleDoorUserCtl;
        }

        public ContainerScalePoolCtl GetContainerScalePoolCtl(bool? reload = null)
        {
            if (containerScalePoolCtl == null || reload == true)
            {
                containerScalePoolCtl = LoadCtl(new ContainerScalePoolCtl(new ContainerScalePoolFactory(), new ContainerScalePoolReservoir()));
            }
            return containerScalePoolCtl;
        }

        public AdditionalValidArticleCtl GetAdditionalValidArticleCtl(bool? reload = null)
        {
            if (additionalValidArticleCtl == null || reload == true)
            {
                additionalValidArticleCtl = LoadCtl(new AdditionalValidArticleCtl(new AdditionalValidArticleFactory(), new AdditionalValidArticleReservoir()));
                additionalValidArticleCtl.SetKeysAndDrinkArticles(GetKeyCtl().GetReservoir(), GetDrinkArticleCtl().GetReservoir());
            }
            return additionalValidArticleCtl;
        }
    }
}
