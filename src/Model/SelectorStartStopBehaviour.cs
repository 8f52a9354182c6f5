namespace ObsaTra.Model
{
    /// <summary>
    /// The start/stop behaviours offered for selection; the variants with a start key are set from
    /// INTERNAL depending on the start key (MuxKey.ResolveStartStopBehaviour).
    /// </summary>
    public class SelectorStartStopBehaviour : Selector
    {
        public SelectorStartStopBehaviour()
        {
            Add(new SelectorItem(Util.EnumTranslate(StartStopBehaviourEnum.INTERNAL), (int)StartStopBehaviourEnum.INTERNAL));
            Add(new SelectorItem(Util.EnumTranslate(StartStopBehaviourEnum.START_INSTANTLY_STOP_PAUSE), (int)StartStopBehaviourEnum.START_INSTANTLY_STOP_PAUSE));
            Add(new SelectorItem(Util.EnumTranslate(StartStopBehaviourEnum.START_INSTANDLY_STOP_ABORT), (int)StartStopBehaviourEnum.START_INSTANDLY_STOP_ABORT));
        }
    }
}
