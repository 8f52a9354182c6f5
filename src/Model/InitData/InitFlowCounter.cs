/*
 * Fills a flow counter with defaults from a template, preferring the default template and else the
 * first one in the reservoir, or copies another counter's settings while keeping the target's own
 * name.
 */
using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.InitData
{
    internal class InitFlowCounter
    {
        internal void Init(FlowCounter flowCounter)
        {
            FlowCounterTemplate fct = DataLoaderFactory.Instance.GetDataLoader().GetFlowCounterTemplateCtl().GetDefaultTemplate();
            if (fct == null)
            {
                //Wenn es kein default gibt, nehmen wir irgendeins
                fct = DataLoaderFactory.Instance.GetDataLoader().GetFlowCounterTemplateCtl().GetReservoir().GetSmartProducts()[0];
            }

            if (fct != null)
            {               
                flowCounter.FlowCounterTemplate = fct;
                flowCounter.ImpulsesPerLiter = fct.ImpulsesPerLiter;
                flowCounter.ThresholdLowImpPerSec = fct.ThresholdLowImpPerSec;
                flowCounter.StopCorrectionImpulses = fct.StopCorrectionImpulses;
            }
            // State becomes 1, the integer value of true, whether or not a template was found.
            flowCounter.State = System.Convert.ToInt32(true);

            //Name
            if (string.IsNullOrEmpty(flowCounter.Name))
            {
                flowCounter.Name = "New";
            }
        }

        internal void Init(FlowCounter flowCounter, FlowCounter init)
        {
            // Update may overwrite the name, so it is saved first and written back afterwards.
            string nameOld = flowCounter.Name;

            flowCounter.Update(init);

            //Name
            flowCounter.Name = nameOld;
        }
    }
}
