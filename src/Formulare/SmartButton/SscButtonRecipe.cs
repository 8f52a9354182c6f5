/*
 * Shows one step of a mix recipe on a draggable button and edits the amount that belongs to it.
 * The constructor only sizes the button. SetSequence stores the step and up to two sequences and
 * builds the texts through SetTexte. It has to run before SetTexte, SetStepAmount or
 * GetStepAmount, which read those properties. SetStepAmount and GetStepAmount route the amount by
 * the type of MixSequence1, falling back to MixSequence2 when MixSequence1 is null.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using System;

namespace ObsaTra.Formulare.SmartButton
{
    public class SscButtonRecipe : SscButtonDragDrop
    {
        public MixRecipeStep MixRecipeStep
        {
            get;
            set;
        }

        public MixSequence MixSequence1
        {
            get;
            set;
        }

        public MixSequence MixSequence2
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the message returned by MixRecipeStep.SetMainProductStepAmount. It is updated only
        /// on that branch of SetStepAmount and otherwise keeps the value from an earlier call.
        /// </summary>
        public SscMessage MessageSetStepAmount
        {
            get;
            private set;
        }

        public SscButtonRecipe(
            SscButtonMenue myMenue,
            DBKey dBKey,
            SscButtonRendering buttonRendering,
            MixRecipeStep mixRecipeStep,
            MixSequence mixSequence1,
            int buttonHeight=46,
            int buttonWidth=250
            ) : base(myMenue, dBKey, buttonRendering) 
        {
            // A step with more than one mixture whose sequence is not WITH_MAIN_PRODUCT gets 1.5
            // times the height: 46 becomes 69, plus 6 px gives 75 instead of 52. Math.Round rounds
            // halves to even, so a height of 45 gives 67.5, rounded to 68. mixRecipeStep and
            // mixSequence1 must not be null here.
            int lHeight = buttonHeight;
            if(mixRecipeStep.CountMixturen(false)>1 && mixSequence1.Type != MixSequenceTypeEnum.WITH_MAIN_PRODUCT)
            {
                lHeight = Convert.ToInt32(Math.Round(lHeight * 1.5));
            }
            Size = new System.Drawing.Size(buttonWidth, lHeight+6);
        }


        public void SetSequence(MixRecipeStep mixRecipeStep, MixSequence mixSequence1, MixSequence mixSequence2)
        {
            MixRecipeStep = mixRecipeStep;
            MixSequence1 = mixSequence1;
            MixSequence2 = mixSequence2;
            SetTexte();
        }


        /// <summary>
        /// For WITH_MAIN_PRODUCT and PAUSE the amount is written into MixSequence1 directly; any
        /// other type hands it to MixRecipeStep. With MixSequence1 null the amount goes to
        /// MixSequence2, which must then be set.
        /// </summary>
        internal void SetStepAmount(int amount)
        {           
            if(MixSequence1 != null)
            {
                if(MixSequence1.Type == MixSequenceTypeEnum.WITH_MAIN_PRODUCT)
                {
                    MixSequence1.StepAmountMl = amount;
                }
                else if (MixSequence1.Type == MixSequenceTypeEnum.PAUSE)
                {
                    MixSequence1.StepAmountMl = amount;
                }
                else
                {
                    MessageSetStepAmount = MixRecipeStep.SetMainProductStepAmount(amount);
                }
            }
            else
            {
                MixSequence2.StepAmountMl = amount;
            }
        } // SetStepAmount


        /// <summary>
        /// Mirrors SetStepAmount, except that PAUSE returns -1 and other types return the step's
        /// summed main product amount instead of a single sequence value.
        /// </summary>
        internal int GetStepAmount()
        {
            if (MixSequence1 != null)
            {
                if (MixSequence1.Type == MixSequenceTypeEnum.WITH_MAIN_PRODUCT)
                {
                    return MixSequence1.StepAmountMl;
                }
                else if (MixSequence1.Type == MixSequenceTypeEnum.PAUSE)
                {
                    return -1;
                }
                return MixRecipeStep.GetMainProductSumAmount();
            }
            else
            {
                return MixSequence2.StepAmountMl;
            }
        } // GetStepAmount

        
        internal void SetTexte()
        {
            MixRecipeStep mixRecipeStep = this.MixRecipeStep;
            MixSequence mixSequence1 = this.MixSequence1;
            MixSequence mixSequence2 = this.MixSequence2;

            // All texts are cleared first, so any slot the chosen branch does not fill stays empty
            // instead of showing an earlier sequence.
            this.SscButtonData.SetAllTexteToNull();

            if (mixSequence1!=null && mixSequence1.Type == MixSequenceTypeEnum.WITH_MAIN_PRODUCT)
            {
                this.SscButtonData.MainText1 = new SscButtonText(this.GetValveDescription(mixSequence1), FormFonts.CaptionFontBold);
                this.SscButtonData.MainText2 = new SscButtonText(Ausgabetexte.Amount + " " + Util.MlToAmountString(mixSequence1.StepAmountMl," ml"," l"), FormFonts.SmallCaptionFont);
                this.SscButtonData.LeftText2 = new SscButtonText(this.GetValveFlowCounterDescription(mixSequence1), FormFonts.SmallCaptionFont);
                this.SscButtonData.MainText3 = new SscButtonText(Ausgabetexte.MixSequenceTypeEnum_WITH_MAIN_PRODUCT, FormFonts.SmallCaptionFont);
            }
            else
            {
                // When MixSequence1 is not WITH_MAIN_PRODUCT, the layout follows the type of the
                // step's leading sequence. If there is none, or its type is not handled below,
                // only the step number is shown.
                MixSequence mixSequence = mixRecipeStep.GetLeadingMixSequence();
                if (mixSequence != null)
                {
                    switch (mixSequence.Type)
                    {
                        case MixSequenceTypeEnum.MAIN_PRODUCT:
                            // Main product with no admixture: MixSequence1 is shown when set,
                            // otherwise the leading sequence, so the description helpers never
                            // receive null here.
                            if (
                                mixRecipeStep.GetAdmixture().Count == 0
                                )
                            {
                                // nur ein Hauptstoff
                                this.SscButtonData.MainText1 = new SscButtonText(this.GetValveDescription(mixSequence1 ?? mixSequence), FormFonts.CaptionFontBold);
                                this.SscButtonData.LeftText2 = new SscButtonText(this.GetValveFlowCounterDescription(mixSequence1 ?? mixSequence), FormFonts.SmallCaptionFont);
                                this.SscButtonData.MainText2 = new SscButtonText(Ausgabetexte.Amount + " " + Util.MlToAmountString(mixRecipeStep.GetMainProductSumAmount(), " ml", " l"), FormFonts.SmallCaptionFont);
                                this.SscButtonData.MainText3 = new SscButtonText(Ausgabetexte.MixSequenceTypeEnum_MAIN_PRODUCT, FormFonts.SmallCaptionFont);
                            }
                            else if (mixSequence1 == null)
                            {
                                // Without MixSequence1 the admixture in MixSequence2 is described.
                                // GetValveFlowCounterDescription is not called, since it
                                // dereferences its argument without a null check.
                                this.SscButtonData.MainText1 = new SscButtonText(Ausgabetexte.Amount + " " + Util.MlToAmountString(mixRecipeStep.GetMainProductSumAmount(), " ml", " l") + "     " + this.GetAdditionRatio(mixSequence2), FormFonts.SmallCaptionFont , System.Drawing.Color.Black);
                                this.SscButtonData.MainText2 = new SscButtonText(this.GetValveDescription(mixSequence2), FormFonts.CaptionFontBold);
                            }
                            else
                            {
                                // Main product and admixture together: the main valve goes on the
                                // first line, the amount with MixSequence2's ratio in the middle,
                                // and the admixture valve in bold on the third.
                                this.SscButtonData.MainText1 = new SscButtonText(this.GetValveDescription(mixSequence1), FormFonts.CaptionFontBold);
                                this.SscButtonData.LeftText2 = new SscButtonText(this.GetValveFlowCounterDescription(mixSequence1), FormFonts.SmallCaptionFont);
                                this.SscButtonData.MainText2 = new SscButtonText(Ausgabetexte.Amount + " " + Util.MlToAmountString(mixRecipeStep.GetMainProductSumAmount(), " ml", " l") + "     " + this.GetAdditionRatio(mixSequence2), FormFonts.SmallCaptionFont, System.Drawing.Color.Black);
                                this.SscButtonData.MainText3 = new SscButtonText(this.GetValveDescription(mixSequence2), FormFonts.CaptionFontBold);
                            }
                            break;
                        case MixSequenceTypeEnum.ADMIXTURE_LIMITED:
                            this.SscButtonData.MainText1 = new SscButtonText(this.GetValveDescription(mixSequence) + " " + this.GetAdditionRatio(mixSequence), FormFonts.CaptionFontBold);
                            this.SscButtonData.MainText2 = new SscButtonText(Ausgabetexte.Amount + " " + Util.MlToAmountString(mixRecipeStep.GetMainProductSumAmount(), " ml", " l"), FormFonts.SmallCaptionFont);
                            this.SscButtonData.MainText3 = new SscButtonText(Ausgabetexte.MixSequenceTypeEnum_ADMIXTURE_LIMITED, FormFonts.SmallCaptionFont);
                            break;
                        case MixSequenceTypeEnum.PAUSE:                           
                            // PauseMs is shown in seconds as a decimal: 2500 becomes 2.5, written
                            // with the current culture's decimal separator.
                            this.SscButtonData.MainText1 = new SscButtonText((Convert.ToDecimal(mixSequence.PauseMs)/1000).ToString(), FormFonts.CaptionFontBold);                            
                            this.SscButtonData.MainText3 = new SscButtonText(Ausgabetexte.MixSequenceTypeEnum_PAUSE, FormFonts.SmallCaptionFont);
                            break;
                        case MixSequenceTypeEnum.ADMIXTURE_NOT_LIMITED:
                            this.SscButtonData.MainText1 = new SscButtonText(this.GetValveDescription(mixSequence) + " " + this.GetAdditionRatio(mixSequence), FormFonts.CaptionFontBold);
                            this.SscButtonData.MainText2 = new SscButtonText(Ausgabetexte.Amount + " " + Util.MlToAmountString(mixRecipeStep.GetMainProductSumAmount(), " ml", " l"), FormFonts.SmallCaptionFont);
                            this.SscButtonData.MainText3 = new SscButtonText(Ausgabetexte.MixSequenceTypeEnum_ADMIXTURE_NOT_LIMITED, FormFonts.SmallCaptionFont);
                            break;
                    }
                }
            }

            // The step number is set on every path, then Invalidate schedules a repaint with the
            // new texts.
            this.SscButtonData.RightText2 = new SscButtonText(Ausgabetexte.Schritt+" "+mixRecipeStep.StepNr.ToString(), FormFonts.DefaultTextFont);
            this.Invalidate();
        }

        /// <summary>
        /// An AdditionRatio of 50 gives "50: 1"; a null sequence gives "?:1".
        /// </summary>
        private string GetAdditionRatio(Model.Data.MixSequence item)
        {
            if(item==null)
            {
                return "?:1";
            }
            return item.AdditionRatio.ToString()+": 1";
        } //GetAdditionRatio


        private string GetValveDescription(Model.Data.MixSequence item)
        {
            if (item == null)
            {
                return "?";
            }
            return item.DisplayMember;           
        } // GetValveDescription



        /// <summary>
        /// item itself must be non-null. Returns empty text when there is no TapLayout or no valve,
        /// the flow counter name when one exists, and otherwise the ZeitsteuerungAktiv text.
        /// </summary>
        private string GetValveFlowCounterDescription(Model.Data.MixSequence item)
        {
            if(item.TapLayout == null)
            {
                return "";
            }
            if (item.TapLayout.Valve == null)
            {
                return "";
            }
            if (item.TapLayout.FlowCounter != null)
            {
                return item.TapLayout.FlowCounter.Name;
            }
            return Ausgabetexte.ZeitsteuerungAktiv;
        } // GetValveFlowCounterDescription

    }
}
