/*
 * Keeps a drink mix recipe as a list of steps and keeps that list consistent as sequences are
 * loaded, added, removed, retyped or moved. Each step is opened by one sequence and can then take
 * an admixture and toppings. Add decides whether a sequence opens a new step or joins the last
 * non-empty step, and it reports refusals through the ref SscMessage instead of throwing. Remove,
 * ChangeType and MoveSequence change the list and then call CleanUp or SetStepNumbers, which sort
 * the steps and number them from 1. The step-walking helpers depend on that sorted order.
 */
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Model
{
    public partial class MixRecipe
    {
        /// <summary>
        /// Public step list, so callers can also change it directly. GetNextStep and GetPrevStep
        /// scan it in list order and compare StepNr, so they give neighbours only while the list is
        /// sorted by StepNr, as SetStepNumbers leaves it.
        /// </summary>
        public List<MixRecipeStep> myMixRecipeSteps;

        /// <summary>
        /// Sequences are fed in ascending SequenceNumber, so a main product is added before the
        /// admixtures and toppings that join its step. Passing newSequence false means a loaded
        /// admixture never creates a partner step; it must join the last non-empty step.
        /// </summary>
        public MixRecipe(List<MixSequence> mixSequences, ref SscMessage sscMessage)
        {
            myMixRecipeSteps = new List<MixRecipeStep>();
            foreach (var mixSequence
                in mixSequences.OrderBy(x => x.SequenceNumber))
            {
                Add(mixSequence, int.MinValue, false, ref sscMessage);
            }
        }

        /// <summary>
        /// Builds an unsaved sequence (Id int.MinValue) whose defaults depend on the tap layout
        /// type. For example, a dosed-addition layout with addMixtureAsMain false gives
        /// TYP_MIX_ADDITION_DOSED with StepAmountMl 0, AdditionRatio 5 and ValvePulsingAmountMl
        /// 100. With addMixtureAsMain true it becomes a main with StepAmountMl = defaultAmount.
        /// </summary>
        public MixSequence CrtNewMixSequence(Key key, TapLayout tapLayout, int defaultAmount, bool addMixtureAsMain)
        {
            var retVal = new MixSequence();
            retVal.Id = int.MinValue;
            retVal.SetKey(key);
            retVal.SetTapLayout(tapLayout);
            retVal.PumpPowerPercent = int.MinValue;
            retVal.FoamIntervalMs = 0;

            // The second switch reads this local copy, not tapLayout.Type, so an addition layout
            // can be remapped to main without changing the layout itself.
            var type = tapLayout.Type;
            switch (type)
            {
                case TapLayoutTypeEnum.MIX_ADDITION_DOSED:
                case TapLayoutTypeEnum.MIX_ADDITION_MANUAL:
                    if (addMixtureAsMain)
                        type = TapLayoutTypeEnum.MIX_MAIN_INGEDIENT;
                    break;
            }

            switch (type)
            {
                case TapLayoutTypeEnum.MIX_MAIN_INGEDIENT:
                    retVal.Type = MixSequence.TYP_MIX_MAIN;
                    retVal.StepAmountMl = defaultAmount;
                    retVal.AdditionRatio = double.MinValue;
                    retVal.RinseAmountMl = 0;
                    retVal.ValvePulsingAmountMl = 0;
                    retVal.PauseMs = int.MinValue;
                    break;
                case TapLayoutTypeEnum.MIX_ADDITION_DOSED:
                    retVal.Type = MixSequence.TYP_MIX_ADDITION_DOSED;
                    retVal.StepAmountMl = 0;
                    retVal.AdditionRatio = 5;
                    retVal.RinseAmountMl = int.MinValue;
                    retVal.ValvePulsingAmountMl = 100;
                    retVal.PauseMs = int.MinValue;
                    break;
                case TapLayoutTypeEnum.MIX_ADDITION_MANUAL:
                    retVal.Type = MixSequence.TYP_MIX_ADDITION_MANUAL;
                    retVal.StepAmountMl = 0;
                    retVal.AdditionRatio = 5;
                    retVal.RinseAmountMl = 0;
                    retVal.ValvePulsingAmountMl = 100;
                    retVal.PauseMs = int.MinValue;
                    break;
                // Pause and every layout type not listed above become a pause of 3000 ms with
                // StepAmountMl -1.
                case TapLayoutTypeEnum.MIX_PAUSE:
                default:
                    retVal.Type = MixSequence.TYP_MIX_PAUSE;
                    retVal.StepAmountMl = -1;
                    retVal.AdditionRatio = double.MinValue;
                    retVal.RinseAmountMl = 0;
                    retVal.ValvePulsingAmountMl = 0;
                    retVal.PauseMs = 3000;
                    break;

            }
            return retVal;

        }

        /// <summary>
        /// The cases are tried in order. Main and pause always open a new step and return true. A
        /// new admixture whose valve has a mix partner with a tap layout opens a step led by a
        /// partner sequence. Other admixtures and toppings join the last non-empty step if its
        /// checks pass. Anything else is logged and stored as its own step but returns false. Each
        /// refusal returns false without changing the steps.
        /// </summary>
        public bool Add(MixSequence mixSequence, int StepAmountAdmixture, bool newSequence, ref SscMessage sscMessage)
        {
            if ((mixSequence.Type == MixSequence.TYP_MIX_MAIN)
                || (mixSequence.Type == MixSequence.TYP_MIX_PAUSE))
            {
                // Uses the highest StepNr plus one rather than the count. For example, steps
                // numbered 1, 2 and 5 give the new step number 6.
                MixRecipeStep newMixRecipeStep = new MixRecipeStep(mixSequence, GetMaxRecipeStep() + 1);

                myMixRecipeSteps.Add(newMixRecipeStep);
                return true;
            }

            // The partner step is built only for newly created sequences; the constructor passes
            // false, so loaded data skips this branch.
            if (newSequence)
            {
                if ((mixSequence.Type == MixSequence.TYP_MIX_ADDITION_DOSED)
                    || (mixSequence.Type == MixSequence.TYP_MIX_ADDITION_MANUAL))
                {
                    if (mixSequence.GetValve().MixPartner != null)
                    {
                        var mixPartner = mixSequence.GetValve().MixPartner;
                        // If the partner has no tap layout, execution falls through and the
                        // admixture tries to join the last non-empty step instead.
                        var mixPartnerTapLayout = DataLoaderFactory.Instance.GetDataLoader().GetTapLayoutCtl().GetTapLayout(mixPartner);

                        if (mixPartnerTapLayout != null)
                        {
                            // The partner is built with addMixtureAsMain false, so its type
                            // follows its own layout. StepAmountAdmixture becomes its StepAmountMl
                            // only when that layout maps to a main ingredient.
                            MixSequence partnerMixSequence = CrtNewMixSequence(mixSequence.Key, mixPartnerTapLayout, StepAmountAdmixture, false);
                            MixRecipeStep newMixRecipeStep = new MixRecipeStep(partnerMixSequence, GetMaxRecipeStep() + 1);

                            // The admixture itself joins the partner's step, which sits after all
                            // existing steps.
                            newMixRecipeStep.Add(mixSequence, true);
                            myMixRecipeSteps.Add(newMixRecipeStep);
                            return true;
                        }
                    }
                }
            }

            // Only non-empty steps count, and the last one in list order is taken, which need not
            // have the highest StepNr.
            var lastSequenceStep = GetLastSequenceStep();
            if (lastSequenceStep != null)
            {
                if ((mixSequence.Type == MixSequence.TYP_MIX_ADDITION_DOSED)
                    || (mixSequence.Type == MixSequence.TYP_MIX_ADDITION_MANUAL))
                {
                    var lastMixRecipeStep = GetLastSequenceStep();

                    if(lastMixRecipeStep.GetMainProduct() == null)
                    {
                        sscMessage.Add(MessageType.WARNING, "Beimischung konnte nicht angefügt werden, da eis kein Hauptprodukt gibt.");
                        return false;
                    }

                    // An admixture cannot join a step whose main product comes from an addition
                    // tap layout, such as a step opened by a partner sequence.
                    if((lastMixRecipeStep.GetMainProduct().TapLayout.Type == TapLayoutTypeEnum.MIX_ADDITION_DOSED)
                        || (lastMixRecipeStep.GetMainProduct().TapLayout.Type == TapLayoutTypeEnum.MIX_ADDITION_MANUAL))
                    {
                        sscMessage.Add(MessageType.WARNING, "Beimischung konnte nicht angefügt werden, da das Produkt davor bereits eine Beimischung ist.");
                        return false;
                    }

                    if(lastMixRecipeStep.GetAdMixture() != null)
                    {
                        sscMessage.Add(MessageType.WARNING, "Dem Hauptprodukt ist bereits eine Beimischung zugeordnet.");
                        return false;
                    }

                    if (lastMixRecipeStep.GetMainProduct() != null)
                    {
                        // A step may use each valve only once; a repeat is reported as ERROR, not
                        // WARNING.
                        if (lastMixRecipeStep.HasValve(mixSequence.GetValve()))
                        {
                            sscMessage.Add(MessageType.ERROR, mixSequence.GetValve().DisplayMember + " " + Ausgabetexte.IsAlreadyUsed);
                            return false;
                        }
                        lastMixRecipeStep.Add(mixSequence, newSequence);
                        return true;
                    }
                }
            }

            // A topping needs a non-empty last step that has a main product. Otherwise an error is
            // reported and nothing is added.
            if (mixSequence.Type == MixSequence.TYP_MIX_TOPPING)
            {
                var lastMixRecipeStep = GetLastSequenceStep();

                if (lastMixRecipeStep != null)
                {
                    if (lastMixRecipeStep.GetMainProduct() != null)
                    {
                        if (lastMixRecipeStep.HasValve(mixSequence.GetValve()))
                        {
                            sscMessage.Add(MessageType.ERROR, mixSequence.GetValve().DisplayMember + " " + Ausgabetexte.IsAlreadyUsed);
                            return false;
                        }
                        lastMixRecipeStep.Add(mixSequence, newSequence);
                        return true;
                    }
                }

                sscMessage.Add(MessageType.ERROR, "Sequence konnte nicht angefügt werden.");
                return false;
            }

            // Reached by unknown types and by admixtures when no non-empty step exists. The
            // sequence is still stored as its own step, but the caller gets false and an error
            // message.
            LogWriter.Instance.Log(MessageType.ERROR, "Die mixSequence wird nicht unterstützt!", mixSequence);
            sscMessage.Add(MessageType.ERROR, "Die MixSequence ist so nicht gültig! " + mixSequence.DisplayMember);
            MixRecipeStep newMixSequenceStep = new MixRecipeStep(mixSequence, GetMaxRecipeStep() + 1);

            myMixRecipeSteps.Add(newMixSequenceStep);
            return false;
        }

        /// <summary>
        /// Returns the last non-empty step in list order, or null when the list is empty or every
        /// step is empty.
        /// </summary>
        private MixRecipeStep GetLastSequenceStep()
        {
            MixRecipeStep retVal = null;
            foreach (var step in myMixRecipeSteps)
            {
                if (!step.IsEmpty())
                {
                    retVal = step;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Appends a new step only when the recipe is empty or the sequence is a main or a pause.
        /// Otherwise it does nothing. The parameter is reassigned only locally, so the caller
        /// reaches the new step only through myMixRecipeSteps.
        /// </summary>
        public void Add(MixSequence mixSequence, MixRecipeStep mixSequenceStep)
        {
            if ((myMixRecipeSteps.Count == 0)
                || (mixSequence.Type == MixSequence.TYP_MIX_MAIN)
                || (mixSequence.Type == MixSequence.TYP_MIX_PAUSE))
            {
                mixSequenceStep = new MixRecipeStep(mixSequence, GetMaxRecipeStep() + 1);
                myMixRecipeSteps.Add(mixSequenceStep);
            }
        }

        /// <summary>
        /// A main or pause takes its whole step with it. An admixture or topping is taken out of
        /// its step, and the step is dropped only if CountMixturen(false) then reports 0. In every
        /// path CleanUp finally renumbers steps and sequences. Unknown sequences are ignored.
        /// </summary>
        public void Remove(MixSequence argMixSequence)
        {
            MixRecipeStep ToRemove = GetStep(argMixSequence);
            if (ToRemove == null)
                return;

            if ((argMixSequence.Type == MixSequence.TYP_MIX_MAIN))
            {
                myMixRecipeSteps.Remove(ToRemove);
                CleanUp();
                return;
            }

            if ((argMixSequence.Type == MixSequence.TYP_MIX_PAUSE))
            {
                myMixRecipeSteps.Remove(ToRemove);
                CleanUp();
                return;
            }

            // Captured before the removal so the main product's step amount can be set to the
            // step's earlier total. For example, if the step reported 300, the main product is set
            // to 300 after the admixture is gone.
            int actMainProductStepAmount = ToRemove.GetMainProductSumAmount();

            if ((argMixSequence.Type == MixSequence.TYP_MIX_ADDITION_DOSED)
                || (argMixSequence.Type == MixSequence.TYP_MIX_ADDITION_MANUAL))
            {
                ToRemove.RemoveAddMixture();
                ToRemove.SetMainProductStepAmount(actMainProductStepAmount);
            }

            if ((argMixSequence.Type == MixSequence.TYP_MIX_TOPPING))
            {
                ToRemove.RemoveSequenceFromWithMainProduct(argMixSequence);
                ToRemove.SetMainProductStepAmount(actMainProductStepAmount);
            }

            if (ToRemove.CountMixturen(false) == 0)
            {
                myMixRecipeSteps.Remove(ToRemove);
            }
            CleanUp();
        }

        /// <summary>
        /// Handles only three transitions: addition to main, main to topping, and topping to main.
        /// Every other pair, and any refused case, returns the sequence unchanged. Callers should
        /// use the returned object, because topping to main returns a clone.
        /// </summary>
        public MixSequence ChangeType(MixSequence mixSequence, MixSequenceTypeEnum newType, ref SscMessage sscMessage)
        {
            if (mixSequence.Type == newType)
                return mixSequence;

            if ((mixSequence.Type == MixSequence.TYP_MIX_ADDITION_DOSED) ||
                (mixSequence.Type == MixSequence.TYP_MIX_ADDITION_MANUAL))
            {
                if (newType == MixSequence.TYP_MIX_MAIN)
                {
                    // Remove takes the admixture out of its step first. Add with type main then
                    // opens a new step numbered above all existing ones.
                    Remove(mixSequence);
                    mixSequence.Type = MixSequence.TYP_MIX_MAIN;
                    Add(mixSequence, int.MinValue, true, ref sscMessage);
                    SetStepNumbers();
                    return mixSequence;
                }
            }

            if ((mixSequence.Type == MixSequence.TYP_MIX_MAIN) && (newType == MixSequence.TYP_MIX_TOPPING))
            {
                MixRecipeStep actMixSequenceStep = GetStep(mixSequence);

                // A main product with an admixture or any non-null topping cannot become a
                // topping; this is reported as an error and nothing changes.
                if ((actMixSequenceStep != null)
                    && ((actMixSequenceStep.GetAdMixture() != null)
                        || ((actMixSequenceStep.GetMainProductAdons() != null) && actMixSequenceStep.GetMainProductAdons().Any(x => x != null))))
                {
                    sscMessage.Add(MessageType.ERROR, "Hauptprodukt mit Beimischung oder Topping kann nicht zum Topping geändert werden.");
                    return mixSequence;
                }

                // The clone, typed as a topping, is used only to ask earlier steps whether they
                // would accept it, so the original keeps its type if no step does. In that case
                // the method falls through and returns the unchanged sequence with no message.
                MixSequence newToppingSequenze = Util.Clone(mixSequence);
                newToppingSequenze.Type = MixSequence.TYP_MIX_TOPPING;

                MixRecipeStep prevMixRecipeStep = GetPrevStepForSequence(actMixSequenceStep, newToppingSequenze);

                if (prevMixRecipeStep != null)
                {
                    if (prevMixRecipeStep.HasValve(mixSequence.GetValve()))
                    {
                        sscMessage.Add(MessageType.ERROR, mixSequence.GetValve().DisplayMember + " " + Ausgabetexte.IsAlreadyUsed);
                        return mixSequence;
                    }
                    // Dropping the whole step is possible here because the check above guarantees
                    // the main product carried no admixture or toppings.
                    myMixRecipeSteps.Remove(actMixSequenceStep);
                    mixSequence.Type = MixSequence.TYP_MIX_TOPPING;
                    prevMixRecipeStep.Add(mixSequence, false);
                    SetStepNumbers();
                    return mixSequence;
                }
            }

            if ((mixSequence.Type == MixSequence.TYP_MIX_TOPPING) && (newType == MixSequence.TYP_MIX_MAIN))
            {
                MixRecipeStep actMixSequenceStep = GetStep(mixSequence);
                if((actMixSequenceStep != null) && (actMixSequenceStep.GetMainProductAdons() !=null))
                {
                    // The clone becomes the new main step; the original topping is taken out of
                    // its old step only if Add succeeded.
                    MixSequence newMainSequenze = Util.Clone(mixSequence);
                    newMainSequenze.Type = MixSequence.TYP_MIX_MAIN;

                    if (!Add(newMainSequenze, int.MinValue, true, ref sscMessage))
                    {
                        MessageBox.Show(mixSequence.GetTechnicalDescription() + " konnte nicht geändert werden");
                    }
                    else
                    {
                        actMixSequenceStep.RemoveSequenceFromWithMainProduct(mixSequence);
                    }
                    SetStepNumbers();
                    return newMainSequenze;
                }
            }

            return mixSequence;
        }

        /// <summary>
        /// Collects the empty steps first and removes them in a second loop, because removing from
        /// a List&lt;T&gt; while enumerating it throws InvalidOperationException.
        /// </summary>
        public void CleanUp()
        {
            List<MixRecipeStep> deletedMixRecipeSteps = new List<MixRecipeStep>();
            foreach (var MixRecipeStep in myMixRecipeSteps)
            {
                if (MixRecipeStep.IsEmpty())
                {
                    LogWriter.Instance.Log(MessageType.WARNING, "CleanUp von MixSequenceSteps hat einen Geist gefunden!");
                    deletedMixRecipeSteps.Add(MixRecipeStep);
                }
            }

            foreach (var MixRecipeStep in deletedMixRecipeSteps)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "CleanUp von MixSequenceSteps löscht nun den Geist!");
                myMixRecipeSteps.Remove(MixRecipeStep);
            }

            SetSequenceNumbers();
        }

        /// <summary>
        /// After the steps are renumbered, each non-empty step numbers its own sequences starting
        /// from a running count and returns the updated count. Numbering therefore continues across
        /// steps instead of restarting in each one.
        /// </summary>
        private void SetSequenceNumbers()
        {
            SetStepNumbers();
            int sequenceCount = 0;
            foreach (var MixRecipeStep in myMixRecipeSteps)
            {
                if (!MixRecipeStep.IsEmpty())
                {
                    sequenceCount = MixRecipeStep.SetSequenceNumbers(sequenceCount);
                }
            }
        }

        /// <summary>
        /// Sorts with MixRecipeStep's own comparison, then renumbers without gaps. For example,
        /// StepNr values 2, 5 and 6 become 1, 2 and 3.
        /// </summary>
        private void SetStepNumbers()
        {
            if (myMixRecipeSteps.Count == 0)
                return;

            myMixRecipeSteps.Sort();
            int stepNumberCount = 1;
            foreach (var mixRecipeStep in myMixRecipeSteps)
            {
                mixRecipeStep.StepNr = stepNumberCount;
                ++stepNumberCount;
            }
        }

        /// <summary>
        /// A null step gives false. The check uses the step's leading sequence, and
        /// mixSequenceWithMainProduct replaces it in the search when given.
        /// </summary>
        public bool MoveUpPossible(MixRecipeStep mixRecipeStep, MixSequence mixSequenceWithMainProduct)
        {
            if (mixRecipeStep == null)
                return false;

            return IsMoveSequencePossible(mixRecipeStep.GetLeadingMixSequence(), mixSequenceWithMainProduct, false);
        }

        public bool MoveDownPossible(MixRecipeStep mixRecipeStep, MixSequence mixSequenceWithMainProduct)
        {
            if (mixRecipeStep == null)
                return false;

            return IsMoveSequencePossible(mixRecipeStep.GetLeadingMixSequence(), mixSequenceWithMainProduct, true);
        }

        /// <summary>
        /// A main or pause swaps places with the nearest step in the chosen direction. Any other
        /// sequence moves to the first step in that direction that accepts it and is taken out of
        /// its old step. If no step accepts it, nothing changes.
        /// </summary>
        public void MoveSequence(MixSequence argMixSequence, bool moveDown)
        {
            MixRecipeStep SequenceStep = GetStep(argMixSequence);
            MixRecipeStep nextMixSequenceStep = GetNextStep(SequenceStep, moveDown);
            if ((SequenceStep == null) || (nextMixSequenceStep == null))
                return;

            bool done = false;
            while ((nextMixSequenceStep != null) && !done)
            {
                if ((argMixSequence.Type == MixSequence.TYP_MIX_MAIN) || (argMixSequence.Type == MixSequence.TYP_MIX_PAUSE))
                {
                    // SwapOrder exchanges only the StepNr values. The list positions follow when
                    // SetStepNumbers sorts below.
                    SwapOrder(SequenceStep, nextMixSequenceStep);
                    done = true;
                }
                else if (nextMixSequenceStep.KannIchDieSequenceHierAnfuegen(argMixSequence))
                {
                    nextMixSequenceStep.Add(argMixSequence, true);
                    SequenceStep.RemoveSequence(argMixSequence);
                    done = true;
                }

                if (!done)
                    nextMixSequenceStep = GetNextStep(nextMixSequenceStep, moveDown);
            }

            if (done)
                SetStepNumbers();
        }

        /// <summary>
        /// Runs the same search as MoveSequence without changing anything. When
        /// mixSequenceWithMainProduct is given, each step is asked about that sequence instead, and
        /// the main/pause shortcut is not used.
        /// </summary>
        public bool IsMoveSequencePossible(
            MixSequence argMixSequence,
            MixSequence mixSequenceWithMainProduct,
            bool moveDown)
        {
            MixRecipeStep SequenceStep = GetStep(argMixSequence);
            MixRecipeStep nextMixSequenceStep = GetNextStep(SequenceStep, moveDown);
            if ((SequenceStep == null) || (nextMixSequenceStep == null))
                return false;

            bool possible = false;
            while ((nextMixSequenceStep != null) && (!possible))
            {
                if (mixSequenceWithMainProduct != null)
                {
                    if (nextMixSequenceStep.KannIchDieSequenceHierAnfuegen(mixSequenceWithMainProduct))
                    {
                        possible = true;
                    }
                }
                else if ((argMixSequence.Type == MixSequence.TYP_MIX_MAIN) || (argMixSequence.Type == MixSequence.TYP_MIX_PAUSE))
                {
                    possible = true;
                }
                else if (nextMixSequenceStep.KannIchDieSequenceHierAnfuegen(argMixSequence))
                {
                    possible = true;
                }

                if (!possible)
                    nextMixSequenceStep = GetNextStep(nextMixSequenceStep, moveDown);
            }

            return possible;
        }

        private void SwapOrder(MixRecipeStep SequenceStep1, MixRecipeStep sequenceStep2)
        {
            int temp = SequenceStep1.StepNr;

            SequenceStep1.StepNr = sequenceStep2.StepNr;
            sequenceStep2.StepNr = temp;
        }

        /// <summary>
        /// Scans every step and keeps the last one in list order that contains the sequence. A null
        /// argument or a sequence not found is logged as an error and returns null.
        /// </summary>
        private MixRecipeStep GetStep(MixSequence argMixSequence)
        {
            if (argMixSequence == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "argMixSequence == null?");
                return null;
            }

            MixRecipeStep mixRecipeStep = null;

            foreach (var tmpMixRecipeStep in myMixRecipeSteps)
            {
                if (tmpMixRecipeStep.ContainsSequence(argMixSequence))
                {
                    mixRecipeStep = tmpMixRecipeStep;
                }
            }

            if (mixRecipeStep == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR, argMixSequence.ToJson() + " nicht gefunden in MixSequenceSteps");
                return null;
            }

            return mixRecipeStep;
        }

        private MixRecipeStep GetNextStep(MixRecipeStep mixSequenceStep, bool moveDown)
        {
            if (moveDown)
                return GetNextStep(mixSequenceStep);

            return GetPrevStep(mixSequenceStep);
        }

        /// <summary>
        /// Returns the first list entry with a larger StepNr, which is the direct successor only
        /// while the list is sorted ascending.
        /// </summary>
        public MixRecipeStep GetNextStep(MixRecipeStep argMixSequenceStep)
        {
            if (argMixSequenceStep == null)
                return null;

            foreach (var mixRecipeStep in myMixRecipeSteps)
            {
                if (mixRecipeStep.StepNr > argMixSequenceStep.StepNr)
                {
                    return mixRecipeStep;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans from the end, so it returns the closest entry with a smaller StepNr while the list
        /// is sorted.
        /// </summary>
        public MixRecipeStep GetPrevStep(MixRecipeStep argMixSequenceStep)
        {
            if (argMixSequenceStep == null)
                return null;

            for (int index = myMixRecipeSteps.Count - 1; index >= 0; --index)
            {
                if (myMixRecipeSteps[index].StepNr < argMixSequenceStep.StepNr)
                {
                    return myMixRecipeSteps[index];
                }
            }

            return null;
        }

        /// <summary>
        /// Walks backwards one step at a time until a step accepts the sequence. It returns null
        /// when the walk runs past the first step or either argument is null.
        /// </summary>
        public MixRecipeStep GetPrevStepForSequence(MixRecipeStep argMixSequenceStep, MixSequence argSequence)
        {
            if ((argMixSequenceStep == null) || (argSequence == null))
                return null;

            MixRecipeStep actPrevStep = null;
            MixRecipeStep testPrevStep = argMixSequenceStep;
            while ((actPrevStep == null) && (testPrevStep != null))
            {
                testPrevStep = GetPrevStep(testPrevStep);
                if ((testPrevStep != null) && testPrevStep.KannIchDieSequenceHierAnfuegen(argSequence))
                {
                    return actPrevStep = testPrevStep;
                }
            }
            return actPrevStep;
        }

        /// <summary>
        /// The total is, for each non-empty step, GetMainProductSumAmount plus the StepAmountMl of
        /// each non-null topping.
        /// </summary>
        public int GetAmount(int mixSequenceAusschliessen = -1)
        {
            int retval = 0;

            foreach (var MixRecipeStep in myMixRecipeSteps)
            {
                if (!MixRecipeStep.IsEmpty())
                {
                    retval += MixRecipeStep.GetMainProductSumAmount();

                    foreach (var topping in MixRecipeStep.GetMainProductAdons())
                    {
                        if (topping != null)
                        {
                            retval += topping.StepAmountMl;
                        }
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns 0 when the sequence is in no step.
        /// </summary>
        public int GetStepAmount(MixSequence mixSequence)
        {
            MixRecipeStep mixSequenceStep = GetStep(mixSequence);
            if (mixSequenceStep != null)
            {
                return mixSequenceStep.GetMainProductSumAmount();
            }
            return 0;
        }

        /// <summary>
        /// Gives one entry per non-empty step, chosen in this order: pause, then main product, then
        /// admixture. Only when none of these exists are all of the step's toppings added. A step
        /// with a main product and toppings therefore contributes just the main product.
        /// </summary>
        public List<MixSequence> GetFlatMixSequence()
        {
            List<MixSequence> mixSequences = new List<MixSequence>();
            foreach (var MixRecipeStep in myMixRecipeSteps)
            {
                if (!MixRecipeStep.IsEmpty())
                {
                    if (MixRecipeStep.GetPause() != null)
                        mixSequences.Add(MixRecipeStep.GetPause());
                    else if (MixRecipeStep.GetMainProduct() != null)
                        mixSequences.Add(MixRecipeStep.GetMainProduct());
                    else if (MixRecipeStep.GetAdMixture() != null)
                        mixSequences.Add(MixRecipeStep.GetAdMixture());
                    else if (MixRecipeStep.GetMainProductAdons() != null)
                    {
                        foreach (var topping in MixRecipeStep.GetMainProductAdons())
                            mixSequences.Add(topping);
                    }
                }
            }
            return mixSequences;
        }

        /// <summary>
        /// A null step is ignored.
        /// </summary>
        internal void SetStepAmount(MixRecipeStep actStep, int argStepAmount)
        {
            if (actStep != null)
            {
                actStep.SetMainProductStepAmount(argStepAmount);
                return;
            }
        }

        /// <summary>
        /// Recomputes the main product sum for the step that contains the sequence; nothing happens
        /// if no step contains it.
        /// </summary>
        internal void SetStepAmount(MixSequence actMixSequence)
        {
            MixRecipeStep actStep = GetStep(actMixSequence);

            if (actStep != null)
            {
                actStep.SetMainProductSumAmount();
            }
        }

        /// <summary>
        /// Returns 0 for an empty list, so the first new step gets number 1.
        /// </summary>
        internal int GetMaxRecipeStep()
        {
            int retVal = 0;
            foreach (var MixRecipeStep in myMixRecipeSteps)
            {
                if (MixRecipeStep.StepNr > retVal)
                    retVal = MixRecipeStep.StepNr;
            }
            return retVal;
        }
    }
}
