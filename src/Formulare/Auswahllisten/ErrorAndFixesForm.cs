/*
 * Shows a list of recorded problems one at a time and lets the user run each entry's SQL repair
 * against its SQLite connection. The vertical scrollbar and the solve button both drive LoadError.
 * LoadError maps a 1-based position onto snapErrors and keeps actPos and actSscErrorAndSolution as
 * the current entry. A successful fix marks the entry fixed and moves to the next position, and
 * moving past the end switches the view to a finished state. The second constructor reuses the
 * same view for a single message without a solution.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.DataManager;
using System.Data.SQLite;

namespace ObsaTra.Formulare.Auswahllisten
{
    public partial class ErrorAndFixesForm : Form
    {
        /// <summary>
        /// The list passed in is kept by reference, so Isfixed changes made here are visible in the
        /// caller's list as well.
        /// </summary>
        private List<SscErrorAndSolution> snapErrors;
        private SscErrorAndSolution actSscErrorAndSolution;
        /// <summary>
        /// 1-based position of the shown entry, or 0 once the view has moved past the last entry.
        /// </summary>
        private int actPos;

        public ErrorAndFixesForm(List<SscErrorAndSolution> argSnapErrors)
        {
            InitializeComponent();
            this.Text = Ausgabetexte.MN_ImportantNoteToolStripMenuItem;
            btnExit.Text = Ausgabetexte.Exit;
            snapErrors = argSnapErrors;
            lblProblemHeader.Text = "Problem";
            lblSolutionHeader.Text = "Lösung";
            pbxSolutionDone.Visible = false;
            InitScrollbar();
            // Starts at the first entry; with an empty list, position 1 is out of range and the
            // finished state is shown.
            LoadError(1);
        }

        //Lösungswindow ohne Lösung nutzen
        public ErrorAndFixesForm(SscError sscError)
        {
            InitializeComponent();
            this.Text = Ausgabetexte.MN_ImportantNoteToolStripMenuItem;
            btnExit.Text = Ausgabetexte.Exit;
            snapErrors = new List<SscErrorAndSolution>();
            // The single entry is built from the error's type and text only, with an empty string
            // and null for the remaining arguments.
            snapErrors.Add(new SscErrorAndSolution(sscError.MessageType, sscError.MessageText, "", null));
            lblProblemHeader.Text = "Problem";
            lblSolutionHeader.Text = "";
            pbxSolutionDone.Visible = false;
            this.pnlSolution.Visible = false;
            this.btnSolveProblem.Visible = false;
            // The problem panel takes over the hidden solution panel's height: 145 + 166 = 311
            // pixels.
            this.pnlProblem.Height = this.pnlProblem.Height + this.pnlSolution.Height;
            InitScrollbar();
            LoadError(1);
        }

        private void InitScrollbar()
        {
            //Navigation durch die Fehlerliste über einen VScrollBar
            //(https://stackoverflow.com/questions/17397869/how-to-use-vscrollbar-to-iterate-through-records-one-by-one)

            if (snapErrors.Count > 0 )
            {
                this.errorScrollBar.Visible = true;
                // With LargeChange 1 the highest value a user can scroll to equals Maximum, so 5
                // entries give values 1 to 5, matching LoadError's positions.
                this.errorScrollBar.LargeChange = 1;
                this.errorScrollBar.Minimum = 1;
                this.errorScrollBar.Maximum = snapErrors.Count;
                this.errorScrollBar.Value = 1;
            }
            else
            {
                this.errorScrollBar.Visible = false;
            }
            
        }

        private void ErrorScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            LoadError(errorScrollBar.Value);
        }

        private void LoadError(int position)
        {
            // Positions outside 1..Count show the finished state instead of indexing the list,
            // e.g. 6 after the last of 5 entries is fixed.
            if (position >= 1 && position <= snapErrors.Count)
            {
                actPos = position;
                // Position is 1-based and the list is 0-based, so position 3 reads snapErrors[2].
                actSscErrorAndSolution = snapErrors[position-1];
                lblProblem.Text = actSscErrorAndSolution.SscError.MessageText;
                this.lblCounter.Text = position.ToString() + " / " + snapErrors.Count.ToString();
                // For position 2 of 4 the placeholder becomes "2 von 4".
                btnSolveProblem.Text = Ausgabetexte.FixError.Replace("{0}", position.ToString() + " von " + snapErrors.Count.ToString());
                // A fixed entry shows a fixed-state text and the done icon instead of its SQL.
                if (actSscErrorAndSolution.Isfixed)
                {
                    lblSolution.Text = "Problem bereits behoben";
                    this.pbxSolutionDone.Visible = true;
                }
                else
                {
                    lblSolution.Text = actSscErrorAndSolution.SqlString;
                    this.pbxSolutionDone.Visible = false;
                }
            }
            else
            {
                // actSscErrorAndSolution still holds the last entry here, so another click on the
                // solve button finds it already fixed and LoadError(0 + 1) brings back the first
                // entry.
                actPos = 0;
                lblProblem.Text = Ausgabetexte.Ok;
                lblSolution.Text = "";
                this.lblCounter.Text = "";
                btnSolveProblem.Text = Ausgabetexte.Done;
                this.pbxSolutionDone.Visible = false;
            }
        }

        private void BtnSolveProblem_Click(object sender, EventArgs e)
        {
            // When the fix fails nothing changes and the same entry stays on screen.
            if (actSscErrorAndSolution != null && ExecuteFix(actSscErrorAndSolution))
            {
                actSscErrorAndSolution.Isfixed = true;
                // The scrollbar value goes back to 1 while the view moves on to actPos + 1.
                InitScrollbar();
                LoadError(actPos + 1);
            }
        }

        private Boolean ExecuteFix(SscErrorAndSolution sscErrorAndSolution)
        {
            // An entry that is already fixed counts as success without touching the database.
            if (sscErrorAndSolution.Isfixed)
            {
                return true;
            }

            try
            {
                // An entry without a connection string has nothing to run and reports failure.
                if (!string.IsNullOrEmpty(sscErrorAndSolution.SqlConnection))
                {
                    LogWriter.Instance.Log(MessageType.INFO, "ExecuteFix von " + sscErrorAndSolution.SqlConnection);
                    LogWriter.Instance.Log(MessageType.INFO, "ExecuteFix mit " + sscErrorAndSolution.SqlString);
                    var mySQLiteConnection = new SQLiteConnection(sscErrorAndSolution.SqlConnection);
                    if (mySQLiteConnection.State != System.Data.ConnectionState.Open)
                    {
                        mySQLiteConnection.Open();
                    }

                    using (var mySQLiteCommand = new SQLiteCommand(mySQLiteConnection))
                    {
                        mySQLiteCommand.CommandText = sscErrorAndSolution.SqlString;
                        mySQLiteCommand.ExecuteNonQuery();
                    }
                    this.CloseFinalizers(mySQLiteConnection);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening the connection or running the command is logged and
                // returns false, so Isfixed stays unset.
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, ex.ToString());
                return false;
            }
            return true;
        }

        private void CloseFinalizers(SQLiteConnection sQLiteConnection)
        {
            sQLiteConnection.Close();

            // Forces a full collection and waits until pending finalizers have run, so objects
            // left behind by the closed connection are finalized before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
