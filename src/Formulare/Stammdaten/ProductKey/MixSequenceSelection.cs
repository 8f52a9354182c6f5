/*
 * Represents one selection in one of two forms: a recipe step chosen through a recipe button, or a
 * follow-loan chosen through a drag-drop button together with its dedicated article. Each factory
 * method sets only its own form's objects and returns null when a required argument is null. The
 * sequence properties all read through the recipe button, so they yield null for a follow-loan
 * selection.
 */
using System;
using System.Windows.Forms;
using ObsaTra.Database;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.Stammdaten.DB;
using ObsaTra.Language;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;
using ObsaTra.Tools;
namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    internal sealed class MixSequenceSelection
    {
        internal SscButtonRecipe RecipeButton { get; private set; } = null;

        internal SscButtonDragDrop FollowLoanButton { get; private set; } = null;

        internal DedicatedArticle DedicatedArticle { get; private set; } = null;

        /// <summary>
        /// Depends only on DedicatedArticle, which only ForFollowLoan sets.
        /// </summary>
        internal bool IsFollowLoan { get { return DedicatedArticle != null; } }

        internal MixRecipeStep Step { get { return RecipeButton?.MixRecipeStep; } }

        internal MixSequence Sequence1 { get { return RecipeButton?.MixSequence1; } }

        internal MixSequence Sequence2 { get { return RecipeButton?.MixSequence2; } }

        /// <summary>
        /// Prefers Sequence1 and falls back to Sequence2 only when Sequence1 is null.
        /// </summary>
        internal MixSequence ButtonSequence { get { return Sequence1 ?? Sequence2; } }

        internal MixSequence StepLeadingSequence { get { return Step?.GetLeadingMixSequence(); } }

        /// <summary>
        /// Checks Sequence1 first, so when both sequences have an admixture type, Sequence1 is
        /// returned.
        /// </summary>
        internal MixSequence Admixture
        {
            get
            {
                if (Sequence1 != null && MuxMixSequence.IsAdmixture(Sequence1.Type))
                {
                    return Sequence1;
                }
                if (Sequence2 != null && MuxMixSequence.IsAdmixture(Sequence2.Type))
                {
                    return Sequence2;
                }
                return null;
            }
        }

        /// <summary>
        /// Private, so the two factory methods below are the only way to create a selection.
        /// </summary>
        private MixSequenceSelection() { }

        internal static MixSequenceSelection ForStep(SscButtonRecipe recipeButton)
        {
            return (recipeButton == null) ? null : new MixSequenceSelection() { RecipeButton = recipeButton };
        }

        internal static MixSequenceSelection ForFollowLoan(SscButtonDragDrop followLoanButton, DedicatedArticle dedicatedArticle)
        {
            return (followLoanButton == null || dedicatedArticle == null) ? null : new MixSequenceSelection()
            {
                FollowLoanButton = followLoanButton,
                DedicatedArticle = dedicatedArticle
            };
        }
    }
}
