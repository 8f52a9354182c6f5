using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model
{
    /// <summary>
    /// One step of a mix recipe: a main product (or a pause), at most one addition mixed into the
    /// main product, and any number of toppings. The amount of the step is main product plus
    /// addition; the addition takes AdditionRatio percent of it. A step is no stored record; its
    /// database key stays empty.
    /// </summary>
    [Serializable]
    public class MixRecipeStep : SmartProduct, IComparable<MixRecipeStep>
    {
        private MixSequence mainProduct;
        private MixSequence pause;
        private MixSequence adMixture;
        private readonly List<MixSequence> toppings = new List<MixSequence>();

        public int StepNr { get; set; }

        public MixRecipeStep(MixSequence mixSequence, int stepNr)
        {
            StepNr = stepNr;
            Add(mixSequence, false);
        }

        public int CompareTo(MixRecipeStep other)
        {
            return other == null ? 1 : StepNr.CompareTo(other.StepNr);
        }

        /// <summary>
        /// Puts the sequence into the slot of its type. A new addition takes its share out of the
        /// current step amount.
        /// </summary>
        public void Add(MixSequence mixSequence, bool newSequence)
        {
            if (mixSequence == null)
                return;
            switch (mixSequence.Type)
            {
                case MixSequenceTypeEnum.MAIN_PRODUCT:
                    mainProduct = mixSequence;
                    break;
                case MixSequenceTypeEnum.PAUSE:
                    pause = mixSequence;
                    break;
                case MixSequenceTypeEnum.ADMIXTURE_LIMITED:
                case MixSequenceTypeEnum.ADMIXTURE_NOT_LIMITED:
                    int sum = GetMainProductSumAmount();
                    adMixture = mixSequence;
                    if (newSequence && mainProduct != null)
                        SetMainProductStepAmount(sum);
                    break;
                default:
                    toppings.Add(mixSequence);
                    break;
            }
        }

        public MixSequence GetMainProduct() => mainProduct;
        public MixSequence GetPause() => pause;
        public MixSequence GetAdMixture() => adMixture;
        public IEnumerable<MixSequence> GetMainProductAdons() => toppings;

        public List<MixSequence> GetAdmixture()
        {
            return adMixture == null ? new List<MixSequence>() : new List<MixSequence> { adMixture };
        }

        public bool HasAdditionalSequence()
        {
            return adMixture != null;
        }

        public MixSequence GetLeadingMixSequence()
        {
            return pause ?? mainProduct ?? adMixture ?? toppings.FirstOrDefault();
        }

        private IEnumerable<MixSequence> GetSequences()
        {
            if (pause != null) yield return pause;
            if (mainProduct != null) yield return mainProduct;
            if (adMixture != null) yield return adMixture;
            foreach (MixSequence topping in toppings) yield return topping;
        }

        public bool IsEmpty()
        {
            return !GetSequences().Any();
        }

        public int CountMixturen(bool withPause)
        {
            return GetSequences().Count(x => withPause || x != pause);
        }

        public bool ContainsSequence(MixSequence mixSequence)
        {
            return GetSequences().Any(x => ReferenceEquals(x, mixSequence));
        }

        public bool HasValve(Valve valve)
        {
            return valve != null && GetSequences().Any(x => x.GetValve() != null && x.GetValve().DBKey.Equals(valve.DBKey));
        }

        /// <summary>
        /// An addition needs a main product that is no addition tap, no other addition and another
        /// valve; a topping needs a main product with another valve.
        /// </summary>
        public bool KannIchDieSequenceHierAnfuegen(MixSequence mixSequence)
        {
            if (mixSequence == null || mainProduct == null || HasValve(mixSequence.GetValve()))
                return false;
            switch (mixSequence.Type)
            {
                case MixSequenceTypeEnum.ADMIXTURE_LIMITED:
                case MixSequenceTypeEnum.ADMIXTURE_NOT_LIMITED:
                    return adMixture == null && (mainProduct.TapLayout == null ||
                        (mainProduct.TapLayout.Type != TapLayoutTypeEnum.MIX_ADDITION_DOSED && mainProduct.TapLayout.Type != TapLayoutTypeEnum.MIX_ADDITION_MANUAL));
                case MixSequenceTypeEnum.WITH_MAIN_PRODUCT:
                    return true;
                default:
                    return false;
            }
        }

        public void RemoveAddMixture()
        {
            adMixture = null;
        }

        public void RemoveSequenceFromWithMainProduct(MixSequence mixSequence)
        {
            toppings.Remove(mixSequence);
        }

        public void RemoveSequence(MixSequence mixSequence)
        {
            if (ReferenceEquals(mainProduct, mixSequence)) mainProduct = null;
            if (ReferenceEquals(pause, mixSequence)) pause = null;
            if (ReferenceEquals(adMixture, mixSequence)) adMixture = null;
            toppings.Remove(mixSequence);
        }

        /// <summary>
        /// Removes the sequence; removing the addition keeps the amount of the step.
        /// </summary>
        public void Remove(MixSequence mixSequence)
        {
            int sum = GetMainProductSumAmount();
            bool wasAdmixture = ReferenceEquals(adMixture, mixSequence);
            RemoveSequence(mixSequence);
            if (wasAdmixture)
                SetMainProductStepAmount(sum);
        }

        /// <summary>
        /// Numbers the sequences of the step from sequenceCount on and returns the next number.
        /// </summary>
        public int SetSequenceNumbers(int sequenceCount)
        {
            foreach (MixSequence mixSequence in GetSequences())
            {
                mixSequence.SequenceNumber = sequenceCount++;
            }
            return sequenceCount;
        }

        public int GetMainProductSumAmount()
        {
            int sum = 0;
            if (mainProduct != null && mainProduct.StepAmountMl > 0)
                sum += mainProduct.StepAmountMl;
            if (adMixture != null && adMixture.StepAmountMl > 0)
                sum += adMixture.StepAmountMl;
            return sum;
        }

        private double GetAdditionPercent()
        {
            if (adMixture == null || adMixture.AdditionRatio == double.MinValue || adMixture.AdditionRatio < 0)
                return 0d;
            return adMixture.AdditionRatio;
        }

        /// <summary>
        /// Splits the amount of the step between main product and addition. The returned message
        /// holds a warning when the amount cannot be split.
        /// </summary>
        public SscMessage SetMainProductStepAmount(int sum)
        {
            SscMessage sscMessage = new SscMessage();
            if (mainProduct == null)
            {
                sscMessage.Add(MessageType.WARNING, Ausgabetexte.Amount + ": " + sum);
                return sscMessage;
            }
            if (sum < 0)
                sum = 0;
            double percent = GetAdditionPercent();
            if (percent > 100d)
            {
                sscMessage.Add(MessageType.WARNING, string.Format(Ausgabetexte.InvalidThing, percent.ToString()));
                percent = 100d;
            }
            int additionAmount = adMixture != null ? Convert.ToInt32(Math.Round(sum * percent / 100d)) : 0;
            if (adMixture != null)
                adMixture.StepAmountMl = additionAmount;
            mainProduct.StepAmountMl = sum - additionAmount;
            return sscMessage;
        }

        public void SetMainProductSumAmount()
        {
            SetMainProductStepAmount(GetMainProductSumAmount());
        }

        public void SetStepAmount(int amount)
        {
            SetMainProductStepAmount(amount);
        }

        /// <summary>
        /// Sets the ratio of the addition; true when the sequence is this step's addition and the
        /// ratio changed.
        /// </summary>
        public bool SetAdditionRatio(MixSequence mixSequence, double additionRatio)
        {
            if (mixSequence == null || !ReferenceEquals(mixSequence, adMixture) || adMixture.AdditionRatio.Equals(additionRatio))
                return false;
            adMixture.AdditionRatio = additionRatio;
            return true;
        }

        public void SetPulsingAmount(int valvePulsingAmountMl)
        {
            if (adMixture != null)
                adMixture.ValvePulsingAmountMl = valvePulsingAmountMl;
        }

        public void SetPumpPowerPercent(int pumpPowerPercent)
        {
            if (adMixture != null)
                adMixture.PumpPowerPercent = pumpPowerPercent;
        }
    }
}
