/*
 * Shows a list of problems with suggested fixes one entry at a time, with the vertical scrollbar
 * choosing the 1-based position that LoadError displays. The solve button runs the current entry's
 * fix through DBUtilities, marks it fixed on success and moves to the next entry. Once the
 * position passes the end of the list, a finished state is shown. The second constructor wraps a
 * single message as a one-entry list and hides the solution area and the solve button.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;

namespace ObsaTra.Formulare {
  public partial class ErrorAndFixesForm : Form {
    #region Variablen

    /// <summary>
    /// Entries shown by the form; scrollbar values and positions index it from 1, so position p
    /// maps to index p - 1.
    /// </summary>
    private readonly List<SscErrorAndSolution> snapErrors = null;
    private SscErrorAndSolution actSscErrorAndSolution;
    /// <summary>
    /// 1-based position of the shown entry, or 0 when the finished state is shown.
    /// </summary>
    private int actPos;

    #endregion

    #region Konstruktor & Initialisierung

    /// <summary>
    /// Constructor
    /// </summary>
    public ErrorAndFixesForm(List<SscErrorAndSolution> argSnapErrors) {
      InitializeComponent();
      Text = Ausgabetexte.MN_mniImportantNote;
      btnExit.Text = Ausgabetexte.Exit;

      this.snapErrors = argSnapErrors;
      this.lblProblemHeader.Text = @"Problem";
      this.lblSolutionHeader.Text = @"Lösung";
      pbxSolutionDone.Visible = false;

      this.InitScrollbar();
      this.LoadError(1);
    }

    public ErrorAndFixesForm(SscMessage sscError) {
      InitializeComponent();
      Text = Ausgabetexte.MN_mniImportantNote;
      btnExit.Text = Ausgabetexte.Exit;

      this.snapErrors = new List<SscErrorAndSolution>();
      this.snapErrors.Add(new SscErrorAndSolution(sscError.MessageType, sscError.MessageText, "", null));
      this.lblProblemHeader.Text = @"Problem";
      this.lblSolutionHeader.Text = "";
      pbxSolutionDone.Visible = false;
      this.pnlSolution.Visible = false;
      this.btnSolveProblem.Visible = false;
      // The problem panel grows by the hidden solution panel's height, so it fills the freed
      // space.
      this.pnlProblem.Height = pnlProblem.Height + pnlSolution.Height;

      this.InitScrollbar();
      this.LoadError(1);
    }

    /// <summary>
    /// Scrollbar einstellen
    /// </summary>
    private void InitScrollbar() {
      if (this.snapErrors.Count > 0) {
        this.errorScrollBar.Visible = true;
        // With LargeChange 1 the highest value the user can scroll to equals Maximum, so every
        // entry from 1 to Count is reachable.
        this.errorScrollBar.LargeChange = 1;
        this.errorScrollBar.Minimum = 1;
        this.errorScrollBar.Maximum = this.snapErrors.Count;
        this.errorScrollBar.Value = 1;
      }
      else {
        this.errorScrollBar.Visible = false;
      }
    }

    #endregion

    #region Methoden

    /// <summary>
    /// Anderen Eintrag laden
    /// </summary>
    private void ErrorScrollBar_Scroll(object sender, ScrollEventArgs e) {
      this.LoadError(this.errorScrollBar.Value);
    }

    /// <summary>
    /// Error-Eintrag laden
    /// </summary>
    private void LoadError(int position) {
      // Out-of-range positions show the finished state; for example, after fixing entry 3 of 3,
      // LoadError(4) lands here.
      if (position >= 1 && position <= this.snapErrors.Count) {
        this.actPos = position;
        this.actSscErrorAndSolution = this.snapErrors[position - 1];
        this.lblProblem.Text = this.actSscErrorAndSolution.SscMessage.MessageText;
        this.lblCounter.Text = position + @" / " + this.snapErrors.Count;
        this.btnSolveProblem.Text = Ausgabetexte.FixError.Replace("{0}", position + @" von " + this.snapErrors.Count); ;
        if (this.actSscErrorAndSolution.Isfixed) {
          this.lblSolution.Text = @"Problem bereits behoben";
          this.pbxSolutionDone.Visible = true;
        }
        else {
          this.lblSolution.Text = this.actSscErrorAndSolution.SqlString;
          this.pbxSolutionDone.Visible = false;
        }
      }
      else {
        // actSscErrorAndSolution is not reset here and still refers to the last entry shown.
        this.actPos = 0;
        this.lblProblem.Text = Ausgabetexte.Ok;
        this.lblSolution.Text = "";
        this.lblCounter.Text = "";
        this.btnSolveProblem.Text = Ausgabetexte.Done;
        this.pbxSolutionDone.Visible = false;
      }
    }

    /// <summary>
    /// Lösung laden
    /// </summary>
    private void BtnSolveProblem_Click(object sender, EventArgs e) {
      DataLoaderFactory.Instance.CloseKonfigConnections();
      var isSucceeded = this.ExecuteFix(this.actSscErrorAndSolution);
      if (isSucceeded) {
        if (this.actSscErrorAndSolution != null) {
          this.actSscErrorAndSolution.Isfixed = true;
        }
        this.InitScrollbar();
        // Advances one entry; for example, fixing entry 2 of 3 loads entry 3.
        this.LoadError(this.actPos + 1);
      }
    }

    /// <summary>
    /// Lösung für Ereigügnis ausführen.
    /// </summary>
    private bool ExecuteFix(SscErrorAndSolution sscErrorAndSolution) {
      // A missing or already fixed entry counts as success, so the caller simply moves on.
      if (sscErrorAndSolution == null || sscErrorAndSolution.Isfixed) {
        return true;
      }

      try {
        if (!string.IsNullOrEmpty(sscErrorAndSolution.SqlConnection)) {
          DBUtilities.PerformErrorAndSolution(sscErrorAndSolution);
        }
        else {
          // Without a connection string nothing is run and the entry stays unfixed.
          return false;
        }
      }
      catch (Exception ex) {
        // The exception is logged and reported as failure, so the form stays on the same entry.
        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, ex.ToString());
        return false;
      }

      return true;
    }

    private void BtnExit_Click(object sender, EventArgs e) {
      this.Close();
    }

    #endregion
  }
}
