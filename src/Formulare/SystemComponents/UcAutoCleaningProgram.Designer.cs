using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare.SystemComponents
{
  partial class UcAutoCleaningProgram
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>

    private IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.tlpGlobal = new TableLayoutPanel();
      this.pnlCleaningTaplines = new Panel();
      this.lblWaitTimeSecMe = new Label();
      this.lblId = new Label();
      this.edtId = new TextBox();
      this.lblName = new Label();
      this.edtName = new TextBox();
      this.lblDescription = new Label();
      this.lblWaitTimeSec = new Label();
      this.edtWaitTimeSec = new TextBox();
      this.lblFlushMedium = new Label();
      this.lblRinseMedium = new Label();
      this.lblCleaningMasterModuleId = new Label();
      this.drpFlushMedium = new ComboBox();
      this.drpRinseMedium = new ComboBox();
      this.drpCleaningMasterModuleId = new ComboBox();
      this.edtDescription = new TextBox();
      this.lblLeitungsgesamtinhalt = new Label();
      this.lblMaximaleLaugenmenge = new Label();
      this.tlpGlobal.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlpGlobal
      // 
      this.tlpGlobal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tlpGlobal.ColumnCount = 6;
      this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
      this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
      this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
      this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
      this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
      this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 476F));
      this.tlpGlobal.Controls.Add(this.pnlCleaningTaplines, 0, 8);
      this.tlpGlobal.Controls.Add(this.lblWaitTimeSecMe, 2, 3);
      this.tlpGlobal.Controls.Add(this.lblId, 0, 0);
      this.tlpGlobal.Controls.Add(this.edtId, 1, 0);
      this.tlpGlobal.Controls.Add(this.lblName, 0, 1);
      this.tlpGlobal.Controls.Add(this.edtName, 1, 1);
      this.tlpGlobal.Controls.Add(this.lblDescription, 0, 2);
      this.tlpGlobal.Controls.Add(this.lblWaitTimeSec, 0, 3);
      this.tlpGlobal.Controls.Add(this.edtWaitTimeSec, 1, 3);
      this.tlpGlobal.Controls.Add(this.lblFlushMedium, 0, 4);
      this.tlpGlobal.Controls.Add(this.lblRinseMedium, 0, 5);
      this.tlpGlobal.Controls.Add(this.lblCleaningMasterModuleId, 0, 6);
      this.tlpGlobal.Controls.Add(this.drpFlushMedium, 1, 4);
      this.tlpGlobal.Controls.Add(this.drpRinseMedium, 1, 5);
      this.tlpGlobal.Controls.Add(this.drpCleaningMasterModuleId, 1, 6);
      this.tlpGlobal.Controls.Add(this.edtDescription, 1, 2);
      this.tlpGlobal.Controls.Add(this.lblLeitungsgesamtinhalt, 0, 9);
      this.tlpGlobal.Controls.Add(this.lblMaximaleLaugenmenge, 3, 9);
      this.tlpGlobal.Dock = DockStyle.Fill;
      this.tlpGlobal.Location = new Point(0, 0);
      this.tlpGlobal.Name = "tlpGlobal";
      this.tlpGlobal.RowCount = 10;
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      this.tlpGlobal.Size = new Size(1115, 536);
      this.tlpGlobal.TabIndex = 0;
      // 
      // pnlCleaningTaplines
      // 
      this.tlpGlobal.SetColumnSpan(this.pnlCleaningTaplines, 6);
      this.pnlCleaningTaplines.Dock = DockStyle.Fill;
      this.pnlCleaningTaplines.Location = new Point(3, 209);
      this.pnlCleaningTaplines.Name = "pnlCleaningTaplines";
      this.pnlCleaningTaplines.Size = new Size(1109, 294);
      this.pnlCleaningTaplines.TabIndex = 1;
      // 
      // lblWaitTimeSecMe
      // 
      this.lblWaitTimeSecMe.Anchor = AnchorStyles.Left;
      this.lblWaitTimeSecMe.AutoSize = true;
      this.tlpGlobal.SetColumnSpan(this.lblWaitTimeSecMe, 2);
      this.lblWaitTimeSecMe.Location = new Point(367, 91);
      this.lblWaitTimeSecMe.Name = "lblWaitTimeSecMe";
      this.lblWaitTimeSecMe.Size = new Size(96, 13);
      this.lblWaitTimeSecMe.TabIndex = 4;
      this.lblWaitTimeSecMe.Text = "lblWaitTimeSecMe";
      // 
      // lblId
      // 
      this.lblId.Anchor = AnchorStyles.Left;
      this.lblId.AutoSize = true;
      this.lblId.Location = new Point(3, 7);
      this.lblId.Name = "lblId";
      this.lblId.Size = new Size(26, 13);
      this.lblId.TabIndex = 0;
      this.lblId.Text = "lblId";
      // 
      // edtId
      // 
      this.edtId.Anchor = AnchorStyles.Left;
      this.edtId.Location = new Point(179, 4);
      this.edtId.Name = "edtId";
      this.edtId.Size = new Size(182, 20);
      this.edtId.TabIndex = 0;
      // 
      // lblName
      // 
      this.lblName.Anchor = AnchorStyles.Left;
      this.lblName.AutoSize = true;
      this.lblName.Location = new Point(3, 35);
      this.lblName.Name = "lblName";
      this.lblName.Size = new Size(45, 13);
      this.lblName.TabIndex = 1;
      this.lblName.Text = "lblName";
      // 
      // edtName
      // 
      this.edtName.Anchor = AnchorStyles.Left;
      this.edtName.Location = new Point(179, 32);
      this.edtName.Name = "edtName";
      this.edtName.Size = new Size(182, 20);
      this.edtName.TabIndex = 1;
      // 
      // lblDescription
      // 
      this.lblDescription.Anchor = AnchorStyles.Left;
      this.lblDescription.AutoSize = true;
      this.lblDescription.Location = new Point(3, 63);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new Size(70, 13);
      this.lblDescription.TabIndex = 2;
      this.lblDescription.Text = "lblDescription";
      // 
      // lblWaitTimeSec
      // 
      this.lblWaitTimeSec.Anchor = AnchorStyles.Left;
      this.lblWaitTimeSec.AutoSize = true;
      this.lblWaitTimeSec.Location = new Point(3, 91);
      this.lblWaitTimeSec.Name = "lblWaitTimeSec";
      this.lblWaitTimeSec.Size = new Size(81, 13);
      this.lblWaitTimeSec.TabIndex = 3;
      this.lblWaitTimeSec.Text = "lblWaitTimeSec";
      // 
      // edtWaitTimeSec
      // 
      this.edtWaitTimeSec.Anchor = AnchorStyles.Left;
      this.edtWaitTimeSec.Location = new Point(179, 88);
      this.edtWaitTimeSec.Name = "edtWaitTimeSec";
      this.edtWaitTimeSec.Size = new Size(182, 20);
      this.edtWaitTimeSec.TabIndex = 3;
      // 
      // lblFlushMedium
      // 
      this.lblFlushMedium.Anchor = AnchorStyles.Left;
      this.lblFlushMedium.AutoSize = true;
      this.lblFlushMedium.Location = new Point(3, 119);
      this.lblFlushMedium.Name = "lblFlushMedium";
      this.lblFlushMedium.Size = new Size(79, 13);
      this.lblFlushMedium.TabIndex = 5;
      this.lblFlushMedium.Text = "lblFlushMedium";
      // 
      // lblRinseMedium
      // 
      this.lblRinseMedium.Anchor = AnchorStyles.Left;
      this.lblRinseMedium.AutoSize = true;
      this.lblRinseMedium.Location = new Point(3, 147);
      this.lblRinseMedium.Name = "lblRinseMedium";
      this.lblRinseMedium.Size = new Size(81, 13);
      this.lblRinseMedium.TabIndex = 6;
      this.lblRinseMedium.Text = "lblRinseMedium";
      // 
      // lblCleaningMasterModuleId
      // 
      this.lblCleaningMasterModuleId.Anchor = AnchorStyles.Left;
      this.lblCleaningMasterModuleId.AutoSize = true;
      this.lblCleaningMasterModuleId.Location = new Point(3, 175);
      this.lblCleaningMasterModuleId.Name = "lblCleaningMasterModuleId";
      this.lblCleaningMasterModuleId.Size = new Size(134, 13);
      this.lblCleaningMasterModuleId.TabIndex = 4;
      this.lblCleaningMasterModuleId.Text = "lblCleaningMasterModuleId";
      // 
      // drpFlushMedium
      // 
      this.drpFlushMedium.Anchor = AnchorStyles.Left;
      this.drpFlushMedium.DropDownStyle = ComboBoxStyle.DropDownList;
      this.drpFlushMedium.FormattingEnabled = true;
      this.drpFlushMedium.Location = new Point(179, 115);
      this.drpFlushMedium.Name = "drpFlushMedium";
      this.drpFlushMedium.Size = new Size(182, 21);
      this.drpFlushMedium.TabIndex = 5;
      // 
      // drpRinseMedium
      // 
      this.drpRinseMedium.Anchor = AnchorStyles.Left;
      this.drpRinseMedium.DropDownStyle = ComboBoxStyle.DropDownList;
      this.drpRinseMedium.FormattingEnabled = true;
      this.drpRinseMedium.Location = new Point(179, 143);
      this.drpRinseMedium.Name = "drpRinseMedium";
      this.drpRinseMedium.Size = new Size(182, 21);
      this.drpRinseMedium.TabIndex = 6;
      // 
      // drpCleaningMasterModuleId
      // 
      this.drpCleaningMasterModuleId.Anchor = AnchorStyles.Left;
      this.drpCleaningMasterModuleId.DropDownStyle = ComboBoxStyle.DropDownList;
      this.drpCleaningMasterModuleId.FormattingEnabled = true;
      this.drpCleaningMasterModuleId.Location = new Point(179, 171);
      this.drpCleaningMasterModuleId.Name = "drpCleaningMasterModuleId";
      this.drpCleaningMasterModuleId.Size = new Size(182, 21);
      this.drpCleaningMasterModuleId.TabIndex = 4;
      // 
      // edtDescription
      // 
      this.edtDescription.Anchor = AnchorStyles.Left;
      this.edtDescription.Location = new Point(179, 60);
      this.edtDescription.Name = "edtDescription";
      this.edtDescription.Size = new Size(182, 20);
      this.edtDescription.TabIndex = 2;
      // 
      // lblLeitungsgesamtinhalt
      // 
      this.lblLeitungsgesamtinhalt.Anchor = AnchorStyles.Left;
      this.lblLeitungsgesamtinhalt.AutoSize = true;
      this.lblLeitungsgesamtinhalt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.lblLeitungsgesamtinhalt.Location = new Point(3, 513);
      this.lblLeitungsgesamtinhalt.Name = "lblLeitungsgesamtinhalt";
      this.lblLeitungsgesamtinhalt.Size = new Size(170, 16);
      this.lblLeitungsgesamtinhalt.TabIndex = 7;
      this.lblLeitungsgesamtinhalt.Text = "lblLeitungsgesamtinhalt";
      // 
      // lblMaximaleLaugenmenge
      // 
      this.lblMaximaleLaugenmenge.Anchor = AnchorStyles.Left;
      this.lblMaximaleLaugenmenge.AutoSize = true;
      this.lblMaximaleLaugenmenge.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.lblMaximaleLaugenmenge.Location = new Point(399, 513);
      this.lblMaximaleLaugenmenge.Name = "lblMaximaleLaugenmenge";
      this.lblMaximaleLaugenmenge.Size = new Size(188, 16);
      this.lblMaximaleLaugenmenge.TabIndex = 8;
      this.lblMaximaleLaugenmenge.Text = "lblMaximaleLaugenmenge";
      // 
      // UcAutoCleaningProgram
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoScroll = true;
      this.AutoSizeMode = AutoSizeMode.GrowOnly;
      this.Controls.Add(this.tlpGlobal);
      this.Name = "UcAutoCleaningProgram";
      this.Size = new Size(1115, 536);
      this.tlpGlobal.ResumeLayout(false);
      this.tlpGlobal.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private TableLayoutPanel tlpGlobal;
    private Label lblId;
    private TextBox edtId;
    private Label lblName;
    private TextBox edtName;
    private Label lblDescription;
    private TextBox edtDescription;
    private Label lblWaitTimeSec;
    private TextBox edtWaitTimeSec;
    private Label lblCleaningMasterModuleId;
    private ComboBox drpCleaningMasterModuleId;
    private Label lblFlushMedium;
    private ComboBox drpFlushMedium;
    private Label lblRinseMedium;
    private ComboBox drpRinseMedium;
    private Panel pnlCleaningTaplines;
    private Label lblWaitTimeSecMe;
    private Label lblLeitungsgesamtinhalt;
    private Label lblMaximaleLaugenmenge;
  }
}
