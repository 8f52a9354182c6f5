using System.Collections.Generic;

namespace ObsaTra.Model.Mux
{
    /// <summary>
    /// Rules of the automatic line cleaning.
    /// </summary>
    internal static class MuxAutoCleaning
    {
        /// <summary>
        /// Container volume and supply amount only matter when lye comes from a tank.
        /// </summary>
        internal static bool LyeContainerFieldsEnabled(LyeTypeEnum lyeType)
        {
            return lyeType != LyeTypeEnum.NO_LYE;
        }

        /// <summary>
        /// Liquid needed to fill all lines once, plus what flows in meanwhile.
        /// </summary>
        internal static double GetTotalLineVolumeLiter(double totalLinesLiter, double inflowRateLiter)
        {
            return totalLinesLiter + inflowRateLiter;
        }

        internal static double GetMinLyeDemandLiter(double maxLyeAmountLiter, double inflowRateLiter)
        {
            return maxLyeAmountLiter + inflowRateLiter;
        }

        /// <summary>
        /// Water can always flush; soda only when the cleaner works with lye.
        /// </summary>
        internal static IEnumerable<CleaningMediumEnum> GetValidFlushMediums(LyeTypeEnum? lyeType)
        {
            List<CleaningMediumEnum> result = new List<CleaningMediumEnum> { CleaningMediumEnum.WATER };
            if (lyeType.HasValue && lyeType.Value != LyeTypeEnum.NO_LYE)
            {
                result.Add(CleaningMediumEnum.SODA);
            }
            return result;
        }
    }
}
