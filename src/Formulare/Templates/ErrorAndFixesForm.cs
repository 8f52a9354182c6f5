/*
 * Shows a list of problems one at a time, each with its proposed solution, and lets the user run
 * the solution for the current entry. Both constructors fill snapErrors. InitScrollbar then maps
 * the scroll bar onto positions 1 to Count, and LoadError(1) shows the first entry. The scroll bar
 * and the solve button both go through LoadError, which keeps actPos and actSscErrorAndSolution in
 * step with the label texts. BtnSolveProblem_Click runs ExecuteFix on the current entry, marks it
 * fixed and moves on by one; stepping past the last entry shows the finished state.
 */
using ObsaTra.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates
{
    public partial class ErrorAndFixesForm : Form
    {
        /// <summary>
        /// Entries shown by the form; position n in the UI is index n - 1 in this list.
        /// </summary>
        private List<SscErrorAndSolution> snapErrors;

        private SscErrorAndSolution actSscErrorAndSolution;

        /// <summary>
        /// 1-based position of the shown entry, or 0 once LoadError was called with a position
        /// outside the list.
        /// </summary>
        private int actPos;

        public ErrorAndFixesForm(List<SscErrorAndSolution> argSnapErrors)
        {
            this.InitializeComponent();

            this.Text = Ausgabetexte.MN_mniImportantNote;
            this.btnExit.Text = Ausgabetexte.Exit;
            this.snapErrors = argSnapErrors;
            this.lblProblemHeader.Text = "Problem";
            this.lblSolutionHeader.Text = "Lösung";
            this.pbxSolutionDone.Visible = false;
            this.InitScrollbar();
            this.LoadError(1);
        }

        public ErrorAndFixesForm(SscMessage sscError)
        {
            this.InitializeComponent();

            this.Text = Ausgabetexte.MN_mniImportantNote;
            this.btnExit.Text = Ausgabetexte.Exit;
            this.snapErrors = new List<SscErrorAndSolution>();
            // Wraps the single message in a one-entry list so LoadError and the scroll bar work
            // unchanged, while the solution side is hidden below.
            this.snapErrors.Add(new SscErrorAndSolution(sscError.MessageType, sscError.MessageText, "", null));
            this.lblProblemHeader.Text = "Problem";
            this.lblSolutionHeader.Text = "";
            this.pbxSolutionDone.Visible = false;
            this.pnlSolution.Visible = false;
            this.btnSolveProblem.Visible = false;
            // The problem panel takes over the hidden solution panel's space: 145 + 166 = 311
            // pixels high.
            this.pnlProblem.Height = this.pnlProblem.Height + this.pnlSolution.Height;
            this.InitScrollbar();
            this.LoadError(1);
        }

        private void InitScrollbar()
        {
            if (this.snapErrors.Count > 0)
            {
                this.errorScrollBar.Visible = true;
                // With LargeChange 1 the highest Value the user can reach equals Maximum, so for 3
                // entries the bar yields 1, 2 and 3.
                this.errorScrollBar.LargeChange = 1;
                this.errorScrollBar.Minimum = 1;
                this.errorScrollBar.Maximum = this.snapErrors.Count;
                this.errorScrollBar.Value = 1;
            }
            else
            {
                // An empty list hides the bar; LoadError(1) then falls into its out-of-range
                // branch and shows the finished state.
                this.errorScrollBar.Visible = false;
            }
        }

        private void ErrorScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.LoadError(this.errorScrollBar.Value);
        }

        private void LoadError(int position)
        {
            if (position >= 1 && position <= this.snapErrors.Count)
            {
                this.actPos = position;
                // Example: position 2 of 5 reads index 1, shows the counter "2 / 5" and puts "2
                // von 5" into the FixError text in place of {0}.
                this.actSscErrorAndSolution = this.snapErrors[position - 1];
                this.lblProblem.Text = this.actSscErrorAndSolution.SscMessage.MessageText;
                this.lblCounter.Text = position.ToString() + " / " + this.snapErrors.Count;
                this.btnSolveProblem.Text = Ausgabetexte.FixError.Replace("{0}", position.ToString() + " von " + this.snapErrors.Count);

                // A fixed entry shows the done picture and a fixed text instead of its SqlString.
                if (this.actSscErrorAndSolution.Isfixed)
                {
                    this.lblSolution.Text = "Problem bereits behoben";
                    this.pbxSolutionDone.Visible = true;
                }
                else
                { 
                    this.lblSolution.Text = this.actSscErrorAndSolution.SqlString;
                    this.pbxSolutionDone.Visible = false;
                }
            }
            else
            {
                // Any out-of-range position, including Count + 1 after the last fix, shows the
                // finished texts; actPos 0 makes the next solve click load position 1.
                this.actPos = 0;
                this.lblProblem.Text = Ausgabetexte.Ok;
                this.lblSolution.Text = "";
                this.lblCounter.Text = "";
                this.btnSolveProblem.Text = Ausgabetexte.Done;
                this.pbxSolutionDone.Visible = false;
            }
        }

        private void BtnSolveProblem_Click(object sender, EventArgs e)
        {
            // The entry is marked fixed and the form advances only when ExecuteFix reports true;
            // on false the current entry stays shown.
            if (this.ExecuteFix(this.actSscErrorAndSolution))
            {
                if (this.actSscErrorAndSolution != null)
                    this.actSscErrorAndSolution.Isfixed = true;

                this.InitScrollbar();
                LoadError(this.actPos + 1);
            }
        }

        private bool ExecuteFix(SscErrorAndSolution sscErrorAndSolution)
        {
            // There is nothing to run for a missing or already fixed entry, so true lets the
            // caller simply advance.
            if (sscErrorAndSolution == null || sscErrorAndSolution.Isfixed)
            {
                return true;
            }

            try
            {
                // Without a connection string no solution is run, and false keeps the user on this
                // entry.
                if (!string.IsNullOrEmpty(sscErrorAndSolution.SqlConnection))
                {
                    DBUtilities.PerformErrorAndSolution(sscErrorAndSolution);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the solution are logged and turned into false instead of
                // reaching the click handler.
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, ex.ToString());
                return false;
            }

            return true;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
