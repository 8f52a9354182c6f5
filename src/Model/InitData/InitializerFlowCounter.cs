using ObsaTra.Model.Data;

namespace ObsaTra.Model.InitData
{
    /// <summary>
    /// Default values of new flow counters: a first counter takes the default template, further
    /// ones copy the last inserted counter.
    /// </summary>
    internal class InitializerFlowCounter : InitializerSmartProduct
    {
        internal override void FirstInit(SmartProduct smartProduct)
        {
            new InitFlowCounter().Init(smartProduct as FlowCounter);
        }

        internal override void NextInit(SmartProduct smartProduct, SmartProduct initData)
        {
            new InitFlowCounter().Init(smartProduct as FlowCounter, initData as FlowCounter);
        }

        internal override void InitUpdate(SmartProduct oldInit, SmartProduct newInit)
        {
            (oldInit as FlowCounter).Update(newInit as FlowCounter);
        }

        internal override SmartProduct Clone(SmartProduct smartProduct)
        {
            return FlowCounter.Clone(smartProduct as FlowCounter);
        }

        /// <summary>
        /// Takes the calibration values of the template.
        /// </summary>
        internal void ApplyTemplateDefaults(FlowCounter flowCounter, FlowCounterTemplate flowCounterTemplate)
        {
            if (flowCounterTemplate == null)
            {
                return;
            }
            flowCounter.SetFlowCounterTemplate(flowCounterTemplate);
            flowCounter.ImpulsesPerLiter = flowCounterTemplate.ImpulsesPerLiter;
            flowCounter.ThresholdLowImpPerSec = flowCounterTemplate.ThresholdLowImpPerSec;
            flowCounter.StopCorrectionImpulses = flowCounterTemplate.StopCorrectionImpulses;
        }
    }
}
