using Newtonsoft.Json.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.InitData;

namespace ObsaTra.Model.Template
{
    /// <summary>
    /// Plays the steps of a template into the open configuration (active module).
    /// </summary>
    public class TemplateWorker
    {
        private SscTemplate sscTemplate;

        public void LoadTemplate(SscTemplate sscTemplate)
        {
            this.sscTemplate = sscTemplate;
        }

        /// <summary>
        /// The new record a step describes, placed on a free address of the active module; null
        /// for a step of unknown kind.
        /// </summary>
        public SmartProduct GetTemplateSmartProduct(SscTemplateData sscTemplateData)
        {
            switch (sscTemplateData.TemplateType)
            {
                case TemplateDataType.TAPLAYOUT_FLOWCOUNTER:
                    return GetFlowCounter(JObject.Parse(sscTemplateData.JsonStr)["FlowCounter"] as JObject);
                default:
                    LogWriter.Instance.Log(MessageType.ERROR, "Template: unbekannter Schritt " + sscTemplateData.TemplateType);
                    return null;
            }
        }

        private FlowCounter GetFlowCounter(JObject jFlowCounter)
        {
            if (jFlowCounter == null)
            {
                return null;
            }
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            FlowCounter init = new FlowCounter(DataLoaderFactory.Instance.GetActiveModuleNr());
            FlowCounterTemplate flowCounterTemplate = null;
            JToken templateId = jFlowCounter["FlowCounterTemplate"]?["Id"];
            if (templateId != null && templateId.Type == JTokenType.Integer)
            {
                flowCounterTemplate = dataLoader.GetFlowCounterTemplateCtl().GetTemplate((int)templateId);
            }
            init.FlowCounterTemplate = flowCounterTemplate ?? dataLoader.GetFlowCounterTemplateCtl().GetDefaultTemplate();
            init.ImpulsesPerLiter = (int?)jFlowCounter["ImpulsesPerLiter"] ?? 0;
            init.ThresholdLowImpPerSec = (int?)jFlowCounter["ThresholdLowImpPerSec"] ?? 0;
            init.StopCorrectionImpulses = (int?)jFlowCounter["StopCorrectionImpulses"] ?? 0;
            init.State = (int?)jFlowCounter["State"] ?? 1;

            FlowCounter flowCounter = InitDataManager.Instance.InitFlowCounter(DataLoaderFactory.Instance.GetActiveModuleNr(), init);
            flowCounter.Name = sscTemplate?.Description ?? (string)jFlowCounter["Name"];
            return flowCounter;
        }

        /// <summary>
        /// Stores the record of a step in the open configuration.
        /// </summary>
        public bool SaveData(SmartProduct smartProduct)
        {
            if (smartProduct is FlowCounter flowCounter)
            {
                if (flowCounter.CanNode == null)
                {
                    LogWriter.Instance.Log(MessageType.ERROR, "Template: kein freier Durchflussmesser-Eingang im Modul " + flowCounter.ModuleNr);
                    return false;
                }
                return DataLoaderFactory.Instance.GetDataLoader().GetFlowCounterCtl().Insert(flowCounter);
            }
            return false;
        }
    }
}
