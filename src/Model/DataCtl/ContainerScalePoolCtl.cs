using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class ContainerScalePoolCtl : SmartProductCtl
    {
        public ContainerScalePoolCtl(ContainerScalePoolFactory smartFactory, ContainerScalePoolReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal ContainerScalePoolReservoir GetReservoir()
        {
            return smartReservoir as ContainerScalePoolReservoir;
        }

        /// <summary>
        /// The scales of the pool lose it; the pool's keys go with it.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen ContainerScalePool ", smartProduct);
            ContainerScalePool containerScalePool = (ContainerScalePool)smartProduct;
            ScaleCtl scaleCtl = GetDataLoader().GetScaleCtl();
            foreach (Scale scale in scaleCtl.GetScales(containerScalePool))
            {
                if (preReporting == null)
                {
                    Scale clone = Scale.Clone(scale);
                    clone.SetContainerScalePool(null);
                    scaleCtl.Update(clone, clone.DBKey);
                }
            }
            KeyCtl keyCtl = GetDataLoader().GetKeyCtl();
            foreach (Key key in keyCtl.GetKeys(containerScalePool))
            {
                keyCtl.Delete(key, preReporting);
            }
            return base.Delete(containerScalePool, preReporting);
        }
    }
}
