namespace ObsaTra.Model.Mux
{
    internal static class MuxValve
    {
        /// <summary>
        /// Valve types a beverage line of a template may have: the drawing valves.
        /// </summary>
        internal static bool IsTemplateCapable(ValveTypeEnum type)
        {
            switch (type)
            {
                case ValveTypeEnum.STOP:
                case ValveTypeEnum.CALL:
                case ValveTypeEnum.MIX:
                case ValveTypeEnum.PUMP:
                    return true;
                default:
                    return false;
            }
        }
    }
}
