using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class SscTemplateCtl : SmartProductCtl
    {
        public SscTemplateCtl(SscTemplateFactory smartFactory, SscTemplateReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
            smartFactory.LoadData(this);
        }

        internal SscTemplateReservoir GetReservoir()
        {
            return smartReservoir as SscTemplateReservoir;
        }

        /// <summary>
        /// Stores a new template and its first step.
        /// </summary>
        internal bool CreateWithFirstStep(SscTemplate sscTemplate, SscTemplateData firstStep)
        {
            if (!Insert(sscTemplate))
            {
                return false;
            }
            return ObsaTraConfig.Instance.SscTemplateDataCtl.AppendStep(sscTemplate, firstStep);
        }

        /// <summary>
        /// Templates belong to the program, not to the open configuration: it is not marked changed.
        /// </summary>
        internal override bool Insert(SmartProduct smartProduct)
        {
            if (smartProduct != null && smartFactory.AddData(smartProduct) >= 1)
            {
                AddSmartProductToListe(smartProduct);
                return true;
            }
            return false;
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            SscTemplate listed = GetReservoir().GetSmartProducts().FirstOrDefault(x => x.Id == ((SscTemplate)smartProduct).Id);
            if (preReporting != null || listed == null || smartFactory.DeleteData(listed) != 1)
            {
                return false;
            }
            DeleteSmartProductFromListe(listed);
            ObsaTraConfig.Instance.SscTemplateDataCtl.RemoveSteps(listed);
            return true;
        }
    }

    public class SscTemplateDataCtl : SmartProductCtl
    {
        public SscTemplateDataCtl(SscTemplateDataFactory smartFactory, SscTemplateDataReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
            smartFactory.LoadData(this);
        }

        internal SscTemplateDataReservoir GetReservoir()
        {
            return smartReservoir as SscTemplateDataReservoir;
        }

        internal override bool Insert(SmartProduct smartProduct)
        {
            if (smartProduct != null && smartFactory.AddData(smartProduct) >= 1)
            {
                AddSmartProductToListe(smartProduct);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The steps of a template in the order they are played.
        /// </summary>
        internal List<SscTemplateData> GetTemplateDataSteps(SscTemplate sscTemplate)
        {
            return GetReservoir().GetSmartProducts().Where(x => x.TemplateId == sscTemplate.Id).OrderBy(x => x.Step).ToList();
        }

        /// <summary>
        /// Stores a copy of step as the last step of the template.
        /// </summary>
        internal bool AppendStep(SscTemplate sscTemplate, SscTemplateData step)
        {
            SscTemplateData newStep = SscTemplateData.Clone(step);
            newStep.TemplateId = sscTemplate.Id;
            List<SscTemplateData> steps = GetTemplateDataSteps(sscTemplate);
            newStep.Step = steps.Count == 0 ? 1 : steps.Max(x => x.Step) + 1;
            return Insert(newStep);
        }

        /// <summary>
        /// Drops the steps of a deleted template from the list (the file entries went with it).
        /// </summary>
        internal void RemoveSteps(SscTemplate sscTemplate)
        {
            foreach (SscTemplateData step in GetTemplateDataSteps(sscTemplate))
            {
                DeleteSmartProductFromListe(step);
            }
        }
    }
}
