/*
 * A settings panel that loads one Location record by the connector's DBKey into a private clone,
 * shows its six text fields, copies edits back into the clone and saves it through the location
 * control. The constructor sets up the save/cancel bar and the header, assigns the connector and
 * the location control, translates the labels, then runs LoadData followed by DisplayData.
 * LoadData clones the stored record, or creates a "default" one when none is found and marks it as
 * new. A tracker records the loaded values so that edited fields can be colored. TextChanged
 * events set a dirty flag, except while initData is true during loading and display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
  public class UcLocationSettings : SmartUserControl
  {
    /// <summary>
    /// The working copy the form edits; the stored record changes only through Insert or Update in
    /// SaveData.
    /// </summary>
    private Location cloneLocation = null;
    private readonly LocationCtl locationCtl;
    /// <summary>
    /// True when LoadData found no stored record; SaveData then chooses Insert over Update.
    /// </summary>
    private bool newEntry;
    /// <summary>
    /// Set from the start of LoadData to the end of DisplayData, so that filling the text boxes
    /// does not count as a user change.
    /// </summary>
    private bool initData = false;
    /// <summary>
    /// Cleared only in LoadData and set only by wasChanged.
    /// </summary>
    private bool dataIsChanged = false;

    #region Konstruktor

    public UcLocationSettings(FormConnector formConnector) 
      : base() 
    {
      InitializeComponent();
      UcSaveCancel ucSaveCancel = new UcSaveCancel();
      ucSaveCancel.btnSave.Click += SaveData;
      ucSaveCancel.btnCancel.Click += Cancel;

      this.SetButtomControl(ucSaveCancel);
      ucSaveCancel.Dock  = DockStyle.Bottom;

      UcHeader ucHeader = new UcHeader(formConnector);
      ucHeader.Width = this.Width;
      ucHeader.Dock = DockStyle.Top;
      ucHeader.SetHeaderText(formConnector.Text);
      this.SetTopControl(ucHeader);

      this.tlpGlobal.Dock = DockStyle.None;
      this.tlpGlobal.Top = 2;
      // LoadData reads FormConnector.DBKey and locationCtl, so both must be assigned before it
      // runs.
      this.SetFormConnector(formConnector);
      locationCtl = GetDataLoader().GetLocationCtl();
      newEntry = false;
      TranslateComponent();
      // DisplayData must follow LoadData because it reads cloneLocation.
      SetEditable(LoadData());
      DisplayData();
    }

    #endregion Konstruktor 

    #region protected/public Member/Methode(n) 

    #region Abstrakte Methoden

    /// <summary>
    /// Copies the box contents into the clone first, then inserts it or updates it under its own
    /// DBKey, and returns the control's success flag.
    /// </summary>
    public override bool SaveData()
    {
      UpdateData();
      bool success;

      if (newEntry)
      {
        success =  locationCtl.Insert(cloneLocation);
      }
      else
      {
        success =  locationCtl.Update(cloneLocation, cloneLocation.DBKey);
      }

      ResetData();
      return success;
      
    }

    protected override SmartProduct LoadData()
    {
      initData = true;
      dataIsChanged = false;
      // A null result means no record exists for the key, which the branch below handles.
      cloneLocation = Model.Data.Location.Clone(locationCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, false));

      if (cloneLocation == null)
      {
        // Das Produkt wurde nicht gefunden, daher wird hier ein Standardprodukt angelegt
        cloneLocation = new Location("default");
        newEntry = true;
      }
      else
      {
        newEntry = false;
      }

      // Built after cloneLocation is final, so the tracker receives the loaded values for all six
      // fields.
      InitFormComponendTracker();
      return null;
    }

    protected override void DisplayData()
    {
      this.edtName.Text = cloneLocation.Name;
      this.edtName2.Text = cloneLocation.Name2;
      this.edtAddress.Text = cloneLocation.Address;
      this.edtZip.Text = cloneLocation.Zip;
      this.edtCity.Text = cloneLocation.City;
      this.edtCountry.Text = cloneLocation.Country;
      // The compare object is fetched fresh from the reservoir rather than taken from the clone.
      this.SmartProductCompare = locationCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, false);
      SetVisible();
      // Only cleared here, after every text box has been filled.
      initData = false;
    }

    #endregion Abstrakte Methoden

    private void SetVisible()
    {
      this.SetComponentVisible(false);
    }

    protected override void UpdateData()
    {
      // The copy is skipped and only a warning is logged when there is no clone.
      if(cloneLocation == null)
      {
        LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneLocation == null wurde versucht.");
        return;
      }

      cloneLocation.Name = this.edtName.Text;
      cloneLocation.Name2 = this.edtName2.Text;
      cloneLocation.Address = this.edtAddress.Text;
      cloneLocation.Zip = this.edtZip.Text;
      cloneLocation.City = this.edtCity.Text;
      cloneLocation.Country = this.edtCountry.Text;
      CheckFormComponendTracker();
    }
    /// <summary>
    /// Returns false when there is no connector; otherwise it pushes the box text into the clone
    /// and returns the dirty flag. Because that flag is never cleared by edits, typing a value and
    /// then restoring it still counts as changed.
    /// </summary>
    internal override bool DataChanged()
    {
      if (this.FormConnector == null)
      {
        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this.ToString());
        return false;
      }

      UpdateData();
      CheckFormComponendTracker();
      return dataIsChanged;
    }

    #endregion protected/public Member/Methode(n) 

    #region private Member/Methode(n)

    /// <summary>
    /// UebersetztTexte :
    /// Übergibt die übersetzten Texte der Resourcen Datei an die Text(-Box) Felder
    /// </summary>
    private void TranslateComponent()
    {
      this.lblName.Text = Ausgabetexte.Name;
      this.lblName2.Text = Ausgabetexte.Zusatz;
      this.lblAddress.Text = Ausgabetexte.StrasseNummer;
      this.lblZip.Text = Ausgabetexte.Postalcode;
      this.lblCity.Text = Ausgabetexte.Ort;
      this.lblCountry.Text = Ausgabetexte.Land;
    }

    private void InitFormComponendTracker()
    {
      this.formComponentTracker = new FormComponentTracker();
      this.formComponentTracker.InitComponentString(edtName, lblName, this.cloneLocation.Name);
      this.formComponentTracker.InitComponentString(edtName2, lblName2, this.cloneLocation.Name2);
      this.formComponentTracker.InitComponentString(edtAddress, lblAddress, this.cloneLocation.Address);
      this.formComponentTracker.InitComponentString(edtZip, lblZip, this.cloneLocation.Zip);
      this.formComponentTracker.InitComponentString(edtCity, lblCity, this.cloneLocation.City);
      this.formComponentTracker.InitComponentString(edtCountry, lblCountry, this.cloneLocation.Country);
    }

    private void CheckFormComponendTracker()
    {
      // The tracker only exists after LoadData, and this method is also reached through
      // UpdateData.
      if (this.formComponentTracker == null || this.cloneLocation == null)
        return;

      this.formComponentTracker.SetColorIfChangedString(edtName, lblName, this.cloneLocation.Name);
      this.formComponentTracker.SetColorIfChangedString(edtName2, lblName2, this.cloneLocation.Name2);
      this.formComponentTracker.SetColorIfChangedString(edtAddress, lblAddress, this.cloneLocation.Address);
      this.formComponentTracker.SetColorIfChangedString(edtZip, lblZip, this.cloneLocation.Zip);
      this.formComponentTracker.SetColorIfChangedString(edtCity, lblCity, this.cloneLocation.City);
      this.formComponentTracker.SetColorIfChangedString(edtCountry, lblCountry, this.cloneLocation.Country);
    }

    /// <summary>
    /// Wired to TextChanged of all six text boxes in InitializeComponent.
    /// </summary>
    private void wasChanged(object sender, EventArgs e)
    {
      if (initData)
        return;
      dataIsChanged = true;
    }
    #endregion private Member/Methode(n) 

    #region from Windows Form Designer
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
      // components stays null unless the designer creates one, so the check avoids a null
      // dereference.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit einem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
      this.lblName = new System.Windows.Forms.Label();
      this.lblAddress = new System.Windows.Forms.Label();
      this.edtName = new System.Windows.Forms.TextBox();
      this.edtName2 = new System.Windows.Forms.TextBox();
      this.edtAddress = new System.Windows.Forms.TextBox();
      this.lblName2 = new System.Windows.Forms.Label();
      this.lblZip = new System.Windows.Forms.Label();
      this.lblCity = new System.Windows.Forms.Label();
      this.lblCountry = new System.Windows.Forms.Label();
      this.edtZip = new System.Windows.Forms.TextBox();
      this.edtCity = new System.Windows.Forms.TextBox();
      this.edtCountry = new System.Windows.Forms.TextBox();
      this.tlpGlobal.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlpGlobal
      // 
      this.tlpGlobal.ColumnCount = 2;
      this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpGlobal.Controls.Add(this.lblName, 0, 0);
      this.tlpGlobal.Controls.Add(this.lblAddress, 0, 2);
      this.tlpGlobal.Controls.Add(this.edtName, 1, 0);
      this.tlpGlobal.Controls.Add(this.edtName2, 1, 1);
      this.tlpGlobal.Controls.Add(this.edtAddress, 1, 2);
      this.tlpGlobal.Controls.Add(this.lblName2, 0, 1);
      this.tlpGlobal.Controls.Add(this.lblZip, 0, 3);
      this.tlpGlobal.Controls.Add(this.lblCity, 0, 4);
      this.tlpGlobal.Controls.Add(this.lblCountry, 0, 5);
      this.tlpGlobal.Controls.Add(this.edtZip, 1, 3);
      this.tlpGlobal.Controls.Add(this.edtCity, 1, 4);
      this.tlpGlobal.Controls.Add(this.edtCountry, 1, 5);
      this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
      this.tlpGlobal.Name = "tlpGlobal";
      this.tlpGlobal.RowCount = 7;
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpGlobal.Size = new System.Drawing.Size(430, 263);
      this.tlpGlobal.TabIndex = 0;
      // 
      // lblName
      // 
      this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblName.AutoSize = true;
      this.lblName.Location = new System.Drawing.Point(3, 6);
      this.lblName.Name = "lblName";
      this.lblName.Size = new System.Drawing.Size(45, 13);
      this.lblName.TabIndex = 10;
      this.lblName.Text = "lblName";
      // 
      // lblAddress
      // 
      this.lblAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblAddress.AutoSize = true;
      this.lblAddress.Location = new System.Drawing.Point(3, 58);
      this.lblAddress.Name = "lblAddress";
      this.lblAddress.Size = new System.Drawing.Size(55, 13);
      this.lblAddress.TabIndex = 12;
      this.lblAddress.Text = "lblAddress";
      // 
      // edtName
      // 
      this.edtName.Dock = System.Windows.Forms.DockStyle.Fill;
      this.edtName.Location = new System.Drawing.Point(64, 3);
      this.edtName.Name = "edtName";
      this.edtName.Size = new System.Drawing.Size(363, 20);
      this.edtName.TabIndex = 0;
      this.edtName.TextChanged += new System.EventHandler(this.wasChanged);
      // 
      // edtName2
      // 
      this.edtName2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.edtName2.Location = new System.Drawing.Point(64, 29);
      this.edtName2.Name = "edtName2";
      this.edtName2.Size = new System.Drawing.Size(363, 20);
      this.edtName2.TabIndex = 1;
      this.edtName2.TextChanged += new System.EventHandler(this.wasChanged);
      // 
      // edtAddress
      // 
      this.edtAddress.Dock = System.Windows.Forms.DockStyle.Fill;
      this.edtAddress.Location = new System.Drawing.Point(64, 55);
      this.edtAddress.Name = "edtAddress";
      this.edtAddress.Size = new System.Drawing.Size(363, 20);
      this.edtAddress.TabIndex = 2;
      this.edtAddress.TextChanged += new System.EventHandler(this.wasChanged);
      // 
      // lblName2
      // 
      this.lblName2.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblName2.AutoSize = true;
      this.lblName2.Location = new System.Drawing.Point(3, 32);
      this.lblName2.Name = "lblName2";
      this.lblName2.Size = new System.Drawing.Size(51, 13);
      this.lblName2.TabIndex = 11;
      this.lblName2.Text = "lblName2";
      // 
      // lblZip
      // 
      this.lblZip.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblZip.AutoSize = true;
      this.lblZip.Location = new System.Drawing.Point(3, 84);
      this.lblZip.Name = "lblZip";
      this.lblZip.Size = new System.Drawing.Size(32, 13);
      this.lblZip.TabIndex = 12;
      this.lblZip.Text = "lblZip";
      // 
      // lblCity
      // 
      this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblCity.AutoSize = true;
      this.lblCity.Location = new System.Drawing.Point(3, 110);
      this.lblCity.Name = "lblCity";
      this.lblCity.Size = new System.Drawing.Size(34, 13);
      this.lblCity.TabIndex = 12;
      this.lblCity.Text = "lblCity";
      // 
      // lblCountry
      // 
      this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblCountry.AutoSize = true;
      this.lblCountry.Location = new System.Drawing.Point(3, 136);
      this.lblCountry.Name = "lblCountry";
      this.lblCountry.Size = new System.Drawing.Size(53, 13);
      this.lblCountry.TabIndex = 12;
      this.lblCountry.Text = "lblCountry";
      // 
      // edtZip
      // 
      this.edtZip.Dock = System.Windows.Forms.DockStyle.Fill;
      this.edtZip.Location = new System.Drawing.Point(64, 81);
      this.edtZip.Name = "edtZip";
      this.edtZip.Size = new System.Drawing.Size(363, 20);
      this.edtZip.TabIndex = 3;
      this.edtZip.TextChanged += new System.EventHandler(this.wasChanged);
      // 
      // edtCity
      // 
      this.edtCity.Dock = System.Windows.Forms.DockStyle.Fill;
      this.edtCity.Location = new System.Drawing.Point(64, 107);
      this.edtCity.Name = "edtCity";
      this.edtCity.Size = new System.Drawing.Size(363, 20);
      this.edtCity.TabIndex = 4;
      this.edtCity.TextChanged += new System.EventHandler(this.wasChanged);
      // 
      // edtCountry
      // 
      this.edtCountry.Dock = System.Windows.Forms.DockStyle.Fill;
      this.edtCountry.Location = new System.Drawing.Point(64, 133);
      this.edtCountry.Name = "edtCountry";
      this.edtCountry.Size = new System.Drawing.Size(363, 20);
      this.edtCountry.TabIndex = 5;
      this.edtCountry.TextChanged += new System.EventHandler(this.wasChanged);
      // 
      // UcLocationSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.tlpGlobal);
      this.Name = "UcLocationSettings";
      this.Size = new System.Drawing.Size(430, 263);
      this.tlpGlobal.ResumeLayout(false);
      this.tlpGlobal.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    #endregion

    #region Objekte des Designer

    private System.Windows.Forms.TableLayoutPanel tlpGlobal;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.Label lblAddress;
    private System.Windows.Forms.TextBox edtName;
    private System.Windows.Forms.TextBox edtName2;
    private System.Windows.Forms.TextBox edtAddress;
    private System.Windows.Forms.Label lblName2;
    private System.Windows.Forms.Label lblZip;
    private System.Windows.Forms.Label lblCity;
    private System.Windows.Forms.Label lblCountry;
    private System.Windows.Forms.TextBox edtZip;
    private System.Windows.Forms.TextBox edtCity;
    private System.Windows.Forms.TextBox edtCountry;
    #endregion 
  }
}
