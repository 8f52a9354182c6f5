using ObsaTra.Model.Data;

namespace ObsaTra.Model.Mux
{
    internal static class MuxTaplayout
    {
        /// <summary>
        /// Lines that add an ingredient to a mix (dosed or manual).
        /// </summary>
        internal static bool IsMixAddtion(TapLayout tapLayout)
        {
            return tapLayout != null &&
                (tapLayout.Type == TapLayoutTypeEnum.MIX_ADDITION_DOSED || tapLayout.Type == TapLayoutTypeEnum.MIX_ADDITION_MANUAL);
        }
    }
}
