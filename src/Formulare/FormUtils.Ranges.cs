using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    internal static partial class FormUtils
    {
        internal static string GetNumericRangeText(RangeValue rangeValue, string unit)
        {
            return GetNumericRangeText(rangeValue.Min, rangeValue.Max, unit);
        }

        internal static string GetNumericRangeText(string rangeName, string unit)
        {
            Model.Range range = SysParams.GetRange<Model.Range>(rangeName);
            return GetNumericRangeText(range.Min, range.Max, unit);
        }
    }
}
