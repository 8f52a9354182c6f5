namespace ObsaTra.Formulare {
  partial class ErrorAndFixesForm {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Panel pnlProblem;
    private System.Windows.Forms.Label lblProblem;
    private System.Windows.Forms.Panel pnlSolution;
    private System.Windows.Forms.Label lblSolution;
    private System.Windows.Forms.Button btnSolveProblem;
    private System.Windows.Forms.Button btnExit;
    private System.Windows.Forms.VScrollBar errorScrollBar;
    private System.Windows.Forms.Panel pnlErrorList;
    private System.Windows.Forms.Label lblCounter;
    private System.Windows.Forms.Label lblSolutionHeader;
    private System.Windows.Forms.Label lblProblemHeader;
    private System.Windows.Forms.PictureBox pbxSolutionDone;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorAndFixesForm));
      this.pnlProblem = new System.Windows.Forms.Panel();
      this.lblCounter = new System.Windows.Forms.Label();
      this.lblProblem = new System.Windows.Forms.Label();
      this.pnlSolution = new System.Windows.Forms.Panel();
      this.pbxSolutionDone = new System.Windows.Forms.PictureBox();
      this.lblSolution = new System.Windows.Forms.Label();
      this.btnSolveProblem = new System.Windows.Forms.Button();
      this.btnExit = new System.Windows.Forms.Button();
      this.errorScrollBar = new System.Windows.Forms.VScrollBar();
      this.pnlErrorList = new System.Windows.Forms.Panel();
      this.lblSolutionHeader = new System.Windows.Forms.Label();
      this.lblProblemHeader = new System.Windows.Forms.Label();
      this.pnlProblem.SuspendLayout();
      this.pnlSolution.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbxSolutionDone)).BeginInit();
      this.pnlErrorList.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlProblem
      // 
      this.pnlProblem.BackColor = System.Drawing.SystemColors.ControlDark;
      this.pnlProblem.Controls.Add(this.lblCounter);
      this.pnlProblem.Controls.Add(this.lblProblem);
      this.pnlProblem.Location = new System.Drawing.Point(15, 37);
      this.pnlProblem.Name = "pnlProblem";
      this.pnlProblem.Size = new System.Drawing.Size(753, 145);
      this.pnlProblem.TabIndex = 0;
      // 
      // lblCounter
      // 
      this.lblCounter.AutoSize = true;
      this.lblCounter.Location = new System.Drawing.Point(672, 21);
      this.lblCounter.Name = "lblCounter";
      this.lblCounter.Size = new System.Drawing.Size(42, 13);
      this.lblCounter.TabIndex = 1;
      this.lblCounter.Text = "1 / 200";
      // 
      // lblProblem
      // 
      this.lblProblem.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblProblem.Location = new System.Drawing.Point(0, 0);
      this.lblProblem.Name = "lblProblem";
      this.lblProblem.Size = new System.Drawing.Size(753, 145);
      this.lblProblem.TabIndex = 0;
      this.lblProblem.Text = "Wir haben folgendes Problem...";
      this.lblProblem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // pnlSolution
      // 
      this.pnlSolution.BackColor = System.Drawing.Color.ForestGreen;
      this.pnlSolution.Controls.Add(this.pbxSolutionDone);
      this.pnlSolution.Controls.Add(this.lblSolution);
      this.pnlSolution.Location = new System.Drawing.Point(15, 216);
      this.pnlSolution.Name = "pnlSolution";
      this.pnlSolution.Size = new System.Drawing.Size(753, 166);
      this.pnlSolution.TabIndex = 1;
      // 
      // pbxSolutionDone
      // 
      this.pbxSolutionDone.BackgroundImage = global::ObsaTra.Properties.Resources.Ok_On_32px;
      this.pbxSolutionDone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.pbxSolutionDone.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pbxSolutionDone.Location = new System.Drawing.Point(0, 105);
      this.pbxSolutionDone.Name = "pbxSolutionDone";
      this.pbxSolutionDone.Size = new System.Drawing.Size(753, 61);
      this.pbxSolutionDone.TabIndex = 2;
      this.pbxSolutionDone.TabStop = false;
      // 
      // lblSolution
      // 
      this.lblSolution.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblSolution.Location = new System.Drawing.Point(0, 0);
      this.lblSolution.Name = "lblSolution";
      this.lblSolution.Size = new System.Drawing.Size(753, 166);
      this.lblSolution.TabIndex = 1;
      this.lblSolution.Text = "Das könnte die Lösung sein";
      this.lblSolution.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnSolveProblem
      // 
      this.btnSolveProblem.Location = new System.Drawing.Point(238, 420);
      this.btnSolveProblem.Name = "btnSolveProblem";
      this.btnSolveProblem.Size = new System.Drawing.Size(325, 35);
      this.btnSolveProblem.TabIndex = 0;
      this.btnSolveProblem.Text = "Lösung durchführen";
      this.btnSolveProblem.UseVisualStyleBackColor = true;
      this.btnSolveProblem.Click += new System.EventHandler(this.BtnSolveProblem_Click);
      // 
      // btnExit
      // 
      this.btnExit.Location = new System.Drawing.Point(638, 420);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(161, 35);
      this.btnExit.TabIndex = 3;
      this.btnExit.Text = "Close";
      this.btnExit.UseVisualStyleBackColor = true;
      this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
      // 
      // errorScrollBar
      // 
      this.errorScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
      this.errorScrollBar.Location = new System.Drawing.Point(794, 0);
      this.errorScrollBar.Name = "errorScrollBar";
      this.errorScrollBar.Size = new System.Drawing.Size(17, 398);
      this.errorScrollBar.TabIndex = 4;
      this.errorScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ErrorScrollBar_Scroll);
      // 
      // pnlErrorList
      // 
      this.pnlErrorList.BackColor = System.Drawing.SystemColors.ActiveCaption;
      this.pnlErrorList.Controls.Add(this.lblSolutionHeader);
      this.pnlErrorList.Controls.Add(this.lblProblemHeader);
      this.pnlErrorList.Controls.Add(this.pnlProblem);
      this.pnlErrorList.Controls.Add(this.pnlSolution);
      this.pnlErrorList.Controls.Add(this.errorScrollBar);
      this.pnlErrorList.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlErrorList.Location = new System.Drawing.Point(0, 0);
      this.pnlErrorList.Name = "pnlErrorList";
      this.pnlErrorList.Size = new System.Drawing.Size(811, 398);
      this.pnlErrorList.TabIndex = 5;
      // 
      // lblSolutionHeader
      // 
      this.lblSolutionHeader.AutoSize = true;
      this.lblSolutionHeader.Location = new System.Drawing.Point(15, 198);
      this.lblSolutionHeader.Name = "lblSolutionHeader";
      this.lblSolutionHeader.Size = new System.Drawing.Size(93, 13);
      this.lblSolutionHeader.TabIndex = 6;
      this.lblSolutionHeader.Text = "lblLoesungHeader";
      // 
      // lblProblemHeader
      // 
      this.lblProblemHeader.AutoSize = true;
      this.lblProblemHeader.Location = new System.Drawing.Point(15, 21);
      this.lblProblemHeader.Name = "lblProblemHeader";
      this.lblProblemHeader.Size = new System.Drawing.Size(90, 13);
      this.lblProblemHeader.TabIndex = 5;
      this.lblProblemHeader.Text = "lblProblemHeader";
      // 
      // ErrorAndFixesForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(811, 467);
      this.Controls.Add(this.btnSolveProblem);
      this.Controls.Add(this.pnlErrorList);
      this.Controls.Add(this.btnExit);
      this.Cursor = System.Windows.Forms.Cursors.Default;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimizeBox = false;
      this.Name = "ErrorAndFixesForm";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Form1";
      this.pnlProblem.ResumeLayout(false);
      this.pnlProblem.PerformLayout();
      this.pnlSolution.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pbxSolutionDone)).EndInit();
      this.pnlErrorList.ResumeLayout(false);
      this.pnlErrorList.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
