/*
 * Edits the receipt-print settings of one module in a user control with four checkboxes, a header
 * and a save/cancel bar. The constructor builds the layout, gets the module controller and calls
 * LoadData, which takes a Module.Clone of the reservoir's product for the connector's key and
 * shows its print settings in the checkboxes. UpdateData writes the checkboxes back into that
 * clone. SaveData passes the clone to the controller's Update, and DataChanged compares it with
 * the reservoir's product. The master checkbox enables or disables the other three through
 * SetBonPrintOn.
 */
#region

using System;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

#endregion

namespace ObsaTra.Formulare
{
  /// <summary>
  /// Klasse wird beim Beginn der Arbeit mit einem Modul angelegt.
  /// Muss sobald das Modul publiziert wurde, aus dem Speicher
  /// verschwinden (via Dispose-Methode).
  /// </summary>
  public partial class UcBonPrint : SmartUserControl
  {
    /// <summary>
    /// c'Tor.
    /// </summary>
    /// <param name="formConnector"></param>
    public UcBonPrint(FormConnector formConnector)
    {
      // Creates the checkboxes first, because every later step reads or sets them.
      InitializeComponent();

      // Cancel-Save
      var ucSaveCancel = new UcSaveCancel();
      // The save and cancel buttons of the bottom bar are routed to this control's SaveData and
      // Cancel.
      ucSaveCancel.btnSave.Click += SaveData;
      ucSaveCancel.btnCancel.Click += Cancel;
      ucSaveCancel.Dock = DockStyle.Top;
      SetButtomControl(ucSaveCancel);

      // Formular-Header
      var ucHeader = new UcHeader(formConnector);
      ucHeader.SetHeaderText(formConnector.Text);
      ucHeader.Dock = DockStyle.Top;
      SetTopControl(ucHeader);
      
      // With docking off, the table keeps the fixed size set by the designer and sits two pixels
      // from the top instead of filling the control.
      this.tlpGlobal.Dock = DockStyle.None;
      tlpGlobal.Top = 2;

      // Must come before LoadData, which looks up the product through FormConnector.DBKey.
      SetFormConnector(formConnector);

      // Controller-Instanz holen
      this.moduleCtl = GetDataLoader().GetModuleCtl(false);

      TranslateComponent();

      // Daten des Objektes darstellen
      LoadData();

      // Komponenten, supported abhängig
      this.SetComponentVisible();
      // Runs after LoadData because it reads cloneModule. A checkbox stays visible only if
      // SetComponentVisible left it visible and the module's print settings support prolonged and
      // duplicate prints.
      chkbxBonPrintDuplicate.Visible = chkbxBonPrintDuplicate.Visible
        && this.cloneModule.ModuleBonPrint.SupportsProlongedAndDuplicate();
      chkbxBonPrintProlonged.Visible = chkbxBonPrintProlonged.Visible
        && this.cloneModule.ModuleBonPrint.SupportsProlongedAndDuplicate();
    }

    #region public methods

    public override bool SaveData()
    {
      // aktuell dargestellte Daten in das Clone-Object schreiben.
      UpdateData();

      // Reports success only when the controller's Update accepts the clone. On failure the saved
      // state is left unchanged and false is returned.
      if (this.moduleCtl.Update(this.cloneModule, 
            this.cloneModule.DBKey))
      {
        SetStateSaveData(true);
        return true;
      }

      return false;
    }

    #endregion

    #region internal methods

    internal override bool DataChanged()
    {
      // aktuell dargestellte Daten in das Clone-Object schreiben.
      this.UpdateData();

      var message = "DataChanged() von " + this.FormConnector.DBKey.ToString();
      LogWriter.Instance.Log(MessageType.INFO, message);
      // Any difference between the clone, freshly updated from the checkboxes, and the reservoir's
      // product counts as a change.
      if (!this.cloneModule
        .Equals(this.moduleCtl.GetReservoir().GetSmartProduct(this.FormConnector
          .DBKey, true)))
      {
        return true;
      }

      return false;
    }

    #endregion

    #region protected methods

    /// <summary>
    /// Also returns the clone, so callers get the same object that later edits and saves work on.
    /// </summary>
    protected override SmartProduct LoadData()
    {
      // Bindung zu Reservoir herstellen
      this.cloneModule = 
        Model.Data.Module.Clone(
              this.moduleCtl.GetReservoir()
                    .GetSmartProduct(this.FormConnector.DBKey, true));

      this.chkbxBonPrintOn.Checked = this.cloneModule.ModuleBonPrint.Enabled;
      this.chkbxBonPrintCut.Checked = this.cloneModule.ModuleBonPrint.Cut;
      this.chkbxBonPrintProlonged.Checked = 
        this.cloneModule.ModuleBonPrint.Prolonged;
      this.chkbxBonPrintDuplicate.Checked = 
        this.cloneModule.ModuleBonPrint.Duplicate;
      // Applies the enable rules to the dependent checkboxes at once, because setting Checked
      // above may not raise the change event.
      this.SetBonPrintOn(this.cloneModule.ModuleBonPrint.Enabled);
      return cloneModule;
    }

    #endregion

    #region private methods

    private void TranslateComponent()
    {
      chkbxBonPrintCut.Text = Ausgabetexte.BonPrint_Cut;
      chkbxBonPrintOn.Text = Ausgabetexte.BonPrint_On;
      chkbxBonPrintProlonged.Text = Ausgabetexte.BonPrint_Prolonged;
      chkbxBonPrintDuplicate.Text = Ausgabetexte.BonPrint_Duplicate;
    }

    /// <summary>
    /// Übernimmt die dargestellten Daten des Formular-Controls in
    /// das Objekt
    /// </summary>
    protected override void UpdateData()
    {
      // A call before LoadData has set the clone only logs a warning and changes nothing.
      if (this.cloneModule == null)
      {
        var message = "Update auf cloneModule == null wurde versucht.";
        LogWriter.Instance.Log(MessageType.WARNING,message);
        return;
      }

      this.cloneModule.ModuleBonPrint.Enabled = this.chkbxBonPrintOn.Checked;
      this.cloneModule.ModuleBonPrint.Cut = this.chkbxBonPrintCut.Checked;
      this.cloneModule.ModuleBonPrint.Duplicate = this.chkbxBonPrintDuplicate.Checked;
      this.cloneModule.ModuleBonPrint.Prolonged = this.chkbxBonPrintProlonged.Checked;
      // Computed after the four booleans are set, so the stored flags match the checkboxes.
      this.cloneModule._ModuleBonPrintFlags = 
        this.cloneModule.ModuleBonPrint.GetBonPrintFlags();
    }

    private void ChkbxBonPrintOn_CheckedChanged(object sender, EventArgs e)
    {
      SetBonPrintOn(chkbxBonPrintOn.Checked);
    }

    /// <summary>
    /// Duplicate and prolonged are enabled only when they are visible and printing is on. For
    /// example, with printing on but duplicate hidden, duplicate stays disabled.
    /// </summary>
    private void SetBonPrintOn(bool bonPrintOn)
    {
      chkbxBonPrintDuplicate.Enabled =
        chkbxBonPrintDuplicate.Visible & bonPrintOn;
      chkbxBonPrintProlonged.Enabled =
        chkbxBonPrintProlonged.Visible & bonPrintOn;
      // Cut depends only on the master checkbox, not on its visibility.
      chkbxBonPrintCut.Enabled = bonPrintOn;
    }

    #endregion
    #region #### Windows Form Designer generated code  ####

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Frees the designer container only on an explicit dispose; the base class handles the rest.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.chkbxBonPrintDuplicate = new System.Windows.Forms.CheckBox();
      this.chkbxBonPrintProlonged = new System.Windows.Forms.CheckBox();
      this.chkbxBonPrintCut = new System.Windows.Forms.CheckBox();
      this.chkbxBonPrintOn = new System.Windows.Forms.CheckBox();
      this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
      this.tlpGlobal.SuspendLayout();
      this.SuspendLayout();
      // 
      // chkbxBonPrintDuplicate
      // 
      this.chkbxBonPrintDuplicate.AutoSize = true;
      this.chkbxBonPrintDuplicate.Location = new System.Drawing.Point(3, 75);
      this.chkbxBonPrintDuplicate.Name = "chkbxBonPrintDuplicate";
      this.chkbxBonPrintDuplicate.Size = new System.Drawing.Size(71, 17);
      this.chkbxBonPrintDuplicate.TabIndex = 3;
      this.chkbxBonPrintDuplicate.Text = "Duplicate";
      this.chkbxBonPrintDuplicate.UseVisualStyleBackColor = true;
      // 
      // chkbxBonPrintProlonged
      // 
      this.chkbxBonPrintProlonged.AutoSize = true;
      this.chkbxBonPrintProlonged.Location = new System.Drawing.Point(3, 51);
      this.chkbxBonPrintProlonged.Name = "chkbxBonPrintProlonged";
      this.chkbxBonPrintProlonged.Size = new System.Drawing.Size(74, 17);
      this.chkbxBonPrintProlonged.TabIndex = 2;
      this.chkbxBonPrintProlonged.Text = "Prolonged";
      this.chkbxBonPrintProlonged.UseVisualStyleBackColor = true;
      // 
      // chkbxBonPrintCut
      // 
      this.chkbxBonPrintCut.AutoSize = true;
      this.chkbxBonPrintCut.Location = new System.Drawing.Point(3, 27);
      this.chkbxBonPrintCut.Name = "chkbxBonPrintCut";
      this.chkbxBonPrintCut.Size = new System.Drawing.Size(82, 17);
      this.chkbxBonPrintCut.TabIndex = 1;
      this.chkbxBonPrintCut.Text = "BonPrintCut";
      this.chkbxBonPrintCut.UseVisualStyleBackColor = true;
      // 
      // chkbxBonPrintOn
      // 
      this.chkbxBonPrintOn.AutoSize = true;
      this.chkbxBonPrintOn.Location = new System.Drawing.Point(3, 3);
      this.chkbxBonPrintOn.Name = "chkbxBonPrintOn";
      this.chkbxBonPrintOn.Size = new System.Drawing.Size(80, 17);
      this.chkbxBonPrintOn.TabIndex = 0;
      this.chkbxBonPrintOn.Text = "BonPrintOn";
      this.chkbxBonPrintOn.UseVisualStyleBackColor = true;
      this.chkbxBonPrintOn.CheckedChanged += 
        new System.EventHandler(this.ChkbxBonPrintOn_CheckedChanged);
      // 
      // tlpGlobal
      // 
      this.tlpGlobal.ColumnCount = 1;
      this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(
                                                            System.Windows.Forms.SizeType.Absolute, 336F));
      this.tlpGlobal.Controls.Add(this.chkbxBonPrintCut, 0, 1);
      this.tlpGlobal.Controls.Add(this.chkbxBonPrintProlonged, 0, 2);
      this.tlpGlobal.Controls.Add(this.chkbxBonPrintOn, 0, 0);
      this.tlpGlobal.Controls.Add(this.chkbxBonPrintDuplicate, 0, 3);
      this.tlpGlobal.Location = new System.Drawing.Point(3, 3);
      this.tlpGlobal.Name = "tlpGlobal";
      this.tlpGlobal.RowCount = 5;
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(
                                                         System.Windows.Forms.SizeType.Percent, 16F));
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(
                                                         System.Windows.Forms.SizeType.Percent, 16F));
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(
                                                         System.Windows.Forms.SizeType.Percent, 16F));
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(
                                                         System.Windows.Forms.SizeType.Percent, 16F));
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(
                                                         System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpGlobal.Size = new System.Drawing.Size(336, 117);
      this.tlpGlobal.TabIndex = 4;
      // 
      // UcReceiptPrint
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.tlpGlobal);
      this.Name = "UcReceiptPrint";
      this.Size = new System.Drawing.Size(343, 124);
      this.tlpGlobal.ResumeLayout(false);
      this.tlpGlobal.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components = null;

    private CheckBox chkbxBonPrintDuplicate;
    private CheckBox chkbxBonPrintProlonged;
    private CheckBox chkbxBonPrintCut;
    private CheckBox chkbxBonPrintOn;
    private TableLayoutPanel tlpGlobal;

    #endregion
  }
}
