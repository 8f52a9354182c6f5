using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model.Template
{
    /// <summary>
    /// Dispenser templates belong to the program, not to the open configuration: changes do not mark
    /// the configuration changed.
    /// </summary>
    public class TemplateDispencerCtl : SmartProductCtl
    {
        public TemplateDispencerCtl(TemplateDispencerFactory smartFactory, TemplateDispencerReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
            smartFactory.LoadData(this);
        }

        internal TemplateDispencerReservoir GetReservoir()
        {
            return smartReservoir as TemplateDispencerReservoir;
        }

        internal override bool Insert(SmartProduct smartProduct)
        {
            if (smartProduct != null && smartFactory.AddData(smartProduct) >= 1)
            {
                AddSmartProductToListe(TemplateDispencer.Clone((TemplateDispencer)smartProduct));
                return true;
            }
            return false;
        }

        internal override bool Update(SmartProduct smartProduct, DBKey dbKey)
        {
            TemplateDispencer listed = GetReservoir().GetSmartProduct(dbKey, false);
            if (listed == null || smartFactory.UpdateData(smartProduct, dbKey) != 1) return false;
            listed.Update((TemplateDispencer)smartProduct);
            return true;
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            TemplateDispencer listed = GetReservoir().GetSmartProduct(smartProduct.DBKey, false);
            if (preReporting != null || listed == null || smartFactory.DeleteData(listed) != 1) return false;
            DeleteSmartProductFromListe(listed);
            ObsaTraConfig.Instance.TemplateDispencerDataCtl.RemoveRows(listed.Id);
            return true;
        }
    }

    public class TemplateDispencerDataCtl : SmartProductCtl
    {
        public TemplateDispencerDataCtl(TemplateDispencerDataFactory smartFactory, TemplateDispencerDataReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
            smartFactory.LoadData(this);
        }

        internal TemplateDispencerDataReservoir GetReservoir()
        {
            return smartReservoir as TemplateDispencerDataReservoir;
        }

        /// <summary>
        /// A new, not yet stored row of the template: no part used, standard empty indicator.
        /// </summary>
        internal TemplateDispencerData CreateNew(int templateDispencerId)
        {
            return new TemplateDispencerData { Id = int.MinValue, TemplateDispencerId = templateDispencerId, TapLayoutTypeEnum = TapLayoutTypeEnum.INVALD };
        }

        /// <summary>
        /// The rows of the template with a valve that may be the mix partner of row dataId: not the
        /// row itself and not partnered with a third row.
        /// </summary>
        internal List<TemplateDispencerData> GetMixPartnersAvailableToUse(int templateDispencerId, int dataId)
        {
            return GetReservoir().GetSmartProducts()
                .Where(x => x.TemplateDispencerId == templateDispencerId && x.Id != dataId && x.ValveId != int.MinValue
                         && (x.ValveMixPartnerId == int.MinValue || x.ValveMixPartnerId == dataId))
                .ToList();
        }

        /// <summary>
        /// Stores a new row; the ids of the parts in use become the row's new Id.
        /// </summary>
        internal bool InsertWithSelfReferences(TemplateDispencerData data, bool useValve, bool useFlowCounter, bool useEmptyIndicator, bool useTapPool)
        {
            if (!Insert(data)) return false;
            data.ValveId = useValve ? data.Id : int.MinValue;
            data.FlowCounterId = useFlowCounter ? data.Id : int.MinValue;
            data.EmptyIndicatorId = useEmptyIndicator ? data.Id : int.MinValue;
            data.TapPoolId = useTapPool ? data.Id : int.MinValue;
            return Update(data, data.DBKey);
        }

        internal override bool Insert(SmartProduct smartProduct)
        {
            if (smartProduct != null && smartFactory.AddData(smartProduct) >= 1)
            {
                AddSmartProductToListe(TemplateDispencerData.Clone((TemplateDispencerData)smartProduct));
                return true;
            }
            return false;
        }

        internal override bool Update(SmartProduct smartProduct, DBKey dbKey)
        {
            TemplateDispencerData listed = GetReservoir().GetSmartProduct(dbKey, false);
            if (listed == null || smartFactory.UpdateData(smartProduct, dbKey) != 1) return false;
            DeleteSmartProductFromListe(listed);
            AddSmartProductToListe(TemplateDispencerData.Clone((TemplateDispencerData)smartProduct));
            return true;
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            TemplateDispencerData listed = GetReservoir().GetSmartProduct(smartProduct.DBKey, false);
            if (preReporting != null || listed == null || smartFactory.DeleteData(listed) != 1) return false;
            DeleteSmartProductFromListe(listed);
            foreach (TemplateDispencerData data in GetReservoir().GetSmartProducts().Where(x => x.ValveMixPartnerId == listed.Id))
            {
                data.ValveMixPartnerId = int.MinValue;
            }
            return true;
        }

        internal void RemoveRows(int templateDispencerId)
        {
            foreach (TemplateDispencerData data in GetReservoir().GetSmartProducts().Where(x => x.TemplateDispencerId == templateDispencerId))
            {
                DeleteSmartProductFromListe(data);
            }
        }
    }
}
