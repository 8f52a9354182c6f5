using System.Collections.Generic;

namespace ObsaTra.Model.Mux
{
    /// <summary>
    /// Rules of the mix-sequence editor: which types and taps may be chosen and which fields apply.
    /// </summary>
    public static class MuxMixSequence
    {
        public static bool IsAdmixture(MixSequenceTypeEnum type)
        {
            return type == MixSequenceTypeEnum.ADMIXTURE_LIMITED || type == MixSequenceTypeEnum.ADMIXTURE_NOT_LIMITED;
        }

        /// <summary>
        /// A main product can become a topping only when a previous step exists (includeBlockType)
        /// and it has no addition; a topping can become a main product; an addition can become a
        /// main product.
        /// </summary>
        public static List<MixSequenceTypeEnum> GetSelectableTypes(MixSequenceTypeEnum type, bool hasTapLayout, bool hasAdmixture, bool includeBlockType)
        {
            List<MixSequenceTypeEnum> types = new List<MixSequenceTypeEnum> { type };
            switch (type)
            {
                case MixSequenceTypeEnum.MAIN_PRODUCT:
                    if (hasTapLayout && !hasAdmixture && includeBlockType)
                        types.Add(MixSequenceTypeEnum.WITH_MAIN_PRODUCT);
                    break;
                case MixSequenceTypeEnum.WITH_MAIN_PRODUCT:
                    types.Add(MixSequenceTypeEnum.MAIN_PRODUCT);
                    break;
                case MixSequenceTypeEnum.ADMIXTURE_LIMITED:
                case MixSequenceTypeEnum.ADMIXTURE_NOT_LIMITED:
                    if (hasTapLayout)
                        types.Add(MixSequenceTypeEnum.MAIN_PRODUCT);
                    break;
            }
            return types;
        }

        /// <summary>
        /// Main products and toppings take main-ingredient taps (and addition taps that serve as
        /// main product); the tap already chosen stays selectable.
        /// </summary>
        public static bool IsTapLayoutSelectable(MixSequenceTypeEnum type, TapLayoutTypeEnum tapLayoutType, bool preserve)
        {
            if (preserve)
                return true;
            switch (type)
            {
                case MixSequenceTypeEnum.MAIN_PRODUCT:
                case MixSequenceTypeEnum.WITH_MAIN_PRODUCT:
                    return tapLayoutType == TapLayoutTypeEnum.MIX_MAIN_INGEDIENT || tapLayoutType == TapLayoutTypeEnum.MIX_MAIN_TAP_INGREDIENT
                        || tapLayoutType == TapLayoutTypeEnum.MIX_ADDITION_DOSED || tapLayoutType == TapLayoutTypeEnum.MIX_ADDITION_MANUAL;
                case MixSequenceTypeEnum.ADMIXTURE_LIMITED:
                case MixSequenceTypeEnum.ADMIXTURE_NOT_LIMITED:
                    return IsAdmixtureTapLayoutSelectable(type, tapLayoutType);
                default:
                    return false;
            }
        }

        public static bool IsAdmixtureTapLayoutSelectable(MixSequenceTypeEnum type, TapLayoutTypeEnum tapLayoutType)
        {
            return IsAdmixture(type) && (tapLayoutType == TapLayoutTypeEnum.MIX_ADDITION_DOSED || tapLayoutType == TapLayoutTypeEnum.MIX_ADDITION_MANUAL);
        }

        /// <summary>
        /// Main product: tap, rinse and foam fields, amount and type; pause: pause only; addition
        /// fields when the step has an addition (pulsing only for a manual addition, pump power
        /// only for a pump valve).
        /// </summary>
        public static MixSequenceDetailFields GetDetailFields(MixSequenceTypeEnum type, bool isSequence1, ValveTypeEnum? valveType, bool hasAdditionalSequence, ValveTypeEnum? admixtureValveType, bool addonManualAddition)
        {
            MixSequenceDetailFields fields = new MixSequenceDetailFields();
            switch (type)
            {
                case MixSequenceTypeEnum.PAUSE:
                    fields.ShowPause = true;
                    break;
                case MixSequenceTypeEnum.MAIN_PRODUCT:
                    fields.ShowMainProductFields = true;
                    fields.ShowType = true;
                    fields.ShowStepAmount = isSequence1;
                    fields.ShowPumpPower = valveType == ValveTypeEnum.PUMP;
                    break;
                case MixSequenceTypeEnum.WITH_MAIN_PRODUCT:
                    fields.ShowMainProductFields = true;
                    fields.ShowType = true;
                    fields.ShowStepAmount = true;
                    fields.ShowPumpPower = valveType == ValveTypeEnum.PUMP;
                    break;
                case MixSequenceTypeEnum.ADMIXTURE_LIMITED:
                case MixSequenceTypeEnum.ADMIXTURE_NOT_LIMITED:
                    fields.ShowType = true;
                    fields.ShowStepAmount = isSequence1;
                    break;
            }
            if (hasAdditionalSequence || IsAdmixture(type))
            {
                fields.ShowAddition = true;
                fields.ShowPulsingAmount = addonManualAddition;
                fields.ShowPumpPower = fields.ShowPumpPower || admixtureValveType == ValveTypeEnum.PUMP;
            }
            return fields;
        }
    }
}
