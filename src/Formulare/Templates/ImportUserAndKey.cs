/*
 * Imports users and their access codes from a semicolon-separated file through a WinForms dialog.
 * Opening a file loads it into the grid for preview and compares its first line with the user
 * controller's export header; only a matching header enables Import. Import parses every data row
 * into users and codes, then either replaces all stored users and codes or merges them in, and
 * closes the form. The chosen file name is kept in actFileName between the open and import clicks.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace ObsaTra.Formulare.Templates {
  public class ImportUserAndKey : Form {


    /// <summary>
    /// Positions of each field within a split data row; ImportFile reads every row through these.
    /// </summary>
    private int indexUserId = 0;
    private int indexName = 1;
    private int indexUserGroupId = 2;
    private int indexTeam = 3;
    private int indexDeleteAble = 4;
    private int indexBillingGroup = 5;
    private int indexAccessCodes = 6;
    /// <summary>
    /// Set by the file-open handler and read by the Import button; stays empty until a file is
    /// chosen.
    /// </summary>
    private string actFileName = "";
    private readonly string projectPath;
    private readonly UserCtl userCtl;
    private readonly AccessCodeCtl accessCodeCtl;
    readonly UserGroupCtl userGroupCtl;
    /// <summary>
    /// Used both for the header check and for splitting data rows.
    /// </summary>
    private readonly char splitter = ';';

    private IContainer components;
    public Button btnImport;
    public Button btnCancel;
    private DataGridView dgvSourceData;
    private Button btnFileOpen;
    private CheckBox chkbxAddCodes;
    private CheckBox chkbxReplaceData;

    /// <summary>
    /// All three controllers come from the shared data loader; the project path becomes the file
    /// dialog's start folder.
    /// </summary>
    public ImportUserAndKey(string argProjectPath) {
      InitializeComponent();
      TranslateComponent();
      this.projectPath = argProjectPath;
      userCtl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetUserCtl();
      accessCodeCtl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetAccessCodeCtl();
      userGroupCtl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetUserGroupCtl();
    }

    private void TranslateComponent() {
      Text = Ausgabetexte.Import;
    }

    private void BtnFileOpen_Click(object sender, EventArgs e) {
      OpenFileDialog openFileDialog = new OpenFileDialog {
        InitialDirectory = this.projectPath,
        Filter = "Artikel CSV|*.csv|Artikel XLS|*.xls|Artikel XLSX|*.xlsx",
        Title = "Select a Artikel File"
      };
      // Import is disabled and the grid cleared before the dialog opens, so a cancelled dialog
      // leaves Import off until a file passes the header check.
      btnImport.Enabled = false;
      dgvSourceData.DataSource = null;
      if (openFileDialog.ShowDialog() == DialogResult.OK) {
        actFileName = openFileDialog.FileName;
        ImportSourceFile(actFileName);
        // The header check runs even if the grid preview failed to load.
        if (ImportPossible(actFileName, splitter)) {
          btnImport.Enabled = true;
        } else {
          btnImport.Enabled = false;
          MessageBox.Show(Ausgabetexte.ImportHasWrongVersion, Ausgabetexte.Import, MessageBoxButtons.OK,
            MessageBoxIcon.Hand);
        }
      }
    }

    private void ImportSourceFile(string fileName) {
      if (string.IsNullOrEmpty(fileName)) {
        return;
      }
      dgvSourceData.DataSource = ImportExport.ReadCsvXls(fileName);
      if (dgvSourceData.DataSource == null) {
        MessageBox.Show(Ausgabetexte.Error + " " + Ausgabetexte.Import, Ausgabetexte.Import, MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation);
      }
    }

    private void BtnImport_Click(object sender, EventArgs e) {
      ImportFile(actFileName, splitter);
    }

    /// <summary>
    /// Both headers are reduced to letters and digits without umlauts or ß and compared ignoring
    /// case; for example "Id;Name" and "ID; Name" both become "IdName" and match. An empty or
    /// unreadable file throws, shows the message and returns false.
    /// </summary>
    private bool ImportPossible(string filename, char splitter) {
      try {
        string header = userCtl.GetExportHeader(splitter);
        string actHeader = File.ReadLines(filename, Encoding.UTF8).Take(1).First();
        header = RemoveSpecialGermanCharacters(RemoveNonAlphanumeric(header));
        actHeader = RemoveSpecialGermanCharacters(RemoveNonAlphanumeric(actHeader));
        bool result = string.Equals(header, actHeader, StringComparison.OrdinalIgnoreCase);
        if (!result) {
          MessageBox.Show(header + Environment.NewLine + actHeader);
        }
        return result;
      } catch (Exception ex) {
        MessageBox.Show(ex.Message);
        return false;
      }
    }

    /// <summary>
    /// Umlauts count as letters and survive here; the next step removes them.
    /// </summary>
    private string RemoveNonAlphanumeric(string input) {
      StringBuilder result = new StringBuilder();
      foreach (char c in input) {
        if (char.IsLetterOrDigit(c)) {
          result.Append(c);
        }
      }
      return result.ToString();
    }

    /// <summary>
    /// Drops these characters instead of transliterating, so headers differing only in them still
    /// compare equal.
    /// </summary>
    private string RemoveSpecialGermanCharacters(string input) {
      return input
          .Replace("ä", "")
          .Replace("ö", "")
          .Replace("ü", "")
          .Replace("Ä", "")
          .Replace("Ö", "")
          .Replace("Ü", "")
          .Replace("ß", "");
    }

    /// <summary>
    /// All rows are parsed into lists before anything is stored, so a bad number or a row with too
    /// few fields aborts the whole import without writing data.
    /// </summary>
    private void ImportFile(string filename, char splitter) {
      List<User> newUsers = new List<User>();
      List<AccessCode> newAccessCodes = new List<AccessCode>();
      try {
      // Skip(1) drops the header line already checked by ImportPossible.
      foreach (string line in File.ReadLines(filename).Skip(1)) {
        String[] lineSplit = Regex.Unescape(line).Split(splitter);
        User user = new User() {
          Id = Convert.ToInt32(lineSplit[indexUserId]),
          CustomName = lineSplit[indexName]
        };
        // The group number is cast to the enum; an unknown group yields null and falls back below.
        user.SetUserGroup(userGroupCtl.GetUserGroup((UserGroupEnum)Convert.ToInt32(lineSplit[indexUserGroupId])));
        if (user.UserGroup == null) {
          // Fallback, wenn Importdatei alte Userzuordnung noch hat 
          user.SetUserGroup(userGroupCtl.GetDefaultUserGroup());
        }
        user.Team = Convert.ToInt32(lineSplit[indexTeam]);
        user.Deletable = Convert.ToInt32(lineSplit[indexDeleteAble]);
        user.BillingGroup = Convert.ToInt32(lineSplit[indexBillingGroup]);
        newUsers.Add(user);
        
        // Codes are separated by '|' and empty entries are skipped, so "A1||B2|" yields A1 and B2,
        // each linked to this user.
        string codesString = lineSplit[indexAccessCodes];
        if (!string.IsNullOrEmpty(codesString)) {
          string[] codeArray = codesString.Split('|');
          foreach (string code in codeArray) {
            if (!string.IsNullOrEmpty(code)) {
              AccessCode codeToInsert = new AccessCode();
              codeToInsert.Code = code;
              codeToInsert.SetUser(user);
              newAccessCodes.Add(codeToInsert);
            }
          }
        }
      }
      } catch (Exception ex) {
        MessageBox.Show(ex.Message, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }

      // Replace mode ignores the add-codes option; the checkbox is disabled to match.
      if (chkbxReplaceData.Checked) {
        ReplaceData(newUsers, newAccessCodes);
      } else {
        UpdateData(newUsers, newAccessCodes, chkbxAddCodes.Checked);
      }
      MessageBox.Show(Ausgabetexte.ImportDone);
      Close();
    }

    /// <summary>
    /// Users are matched by DBKey: missing ones are inserted, differing ones updated, equal ones
    /// left untouched. Existing codes are never removed.
    /// </summary>
    private void UpdateData(List<User> newUsers, List<AccessCode> newAccessCodes, bool addCodes) {
      foreach (User actUser in newUsers) {
        User userToCheck = userCtl.GetReservoir().GetSmartProduct(actUser.DBKey, true);
        if (userToCheck == null) {
          // User nicht vorhanden - Neuer Benutzer -> einfach einfügen
          userCtl.Insert(actUser);
        } else {
          if (!actUser.Equals(userToCheck)) {
            // User vorhanden - aber anders -> update bzw nichts zu tun, wenn nderungen identsch sind
            userCtl.Update(actUser, actUser.DBKey);
          }
        }
      }
      // Schlüsselcodes nur hinzufügen - keien löschung vorhandener bewusst nicht implementiert
      if (addCodes) {
        foreach (AccessCode accessCode in newAccessCodes) {
          // A code is inserted only if that user and code pair is not already stored.
          if (!accessCodeCtl.CheckUserAndCodeExist(accessCode.User, accessCode.Code) &&
              !string.IsNullOrEmpty(accessCode.Code)) {
            accessCodeCtl.Insert(accessCode);
          }
        }
      }
    }

    /// <summary>
    /// Every user from GetUserToEdit is deleted before the imported users are inserted; codes are
    /// then inserted without any existence check.
    /// </summary>
    private void ReplaceData(List<User> newUsers, List<AccessCode> newAccessCodes) {
      // Ersatzdaten einlesen./ alle bestehenden daten löschen, neue einlesen da management wirft ausnahmefehler
      foreach (User userToDelete in userCtl.GetUserToEdit()) {
        userCtl.Delete(userToDelete, null);
      }
      foreach (User newUser in newUsers) {
        userCtl.Insert(newUser);
      }
      // alle bishierigen Schlüsselcodes sind gelöscht worden. neue einlesen
      foreach (AccessCode accessCode in newAccessCodes) {
        accessCodeCtl.Insert(accessCode);
      }
    }

    /// <summary>
    /// Only Cancel sets DialogResult; a finished import just closes the form.
    /// </summary>
    private void BtnCancel_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Keeps the add-codes option inactive while replace mode is on, since ReplaceData never reads
    /// it.
    /// </summary>
    private void ChkbxReplaceData_CheckedChanged(object sender, EventArgs e) {
      chkbxAddCodes.Enabled = !chkbxReplaceData.Checked;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Import starts disabled and adding codes starts checked; replace mode starts unchecked.
    /// </summary>
    private void InitializeComponent() {
      this.btnImport = new Button();
      this.btnCancel = new Button();
      this.dgvSourceData = new DataGridView();
      this.btnFileOpen = new Button();
      this.chkbxAddCodes = new CheckBox();
      this.chkbxReplaceData = new CheckBox();
      ((ISupportInitialize)this.dgvSourceData).BeginInit();
      this.SuspendLayout();
      // 
      // btnImport
      // 
      this.btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.btnImport.AutoSize = true;
      this.btnImport.BackColor = SystemColors.ControlLight;
      this.btnImport.Enabled = false;
      this.btnImport.Image = Resources.Download_32px;
      this.btnImport.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnImport.Location = new Point(11, 382);
      this.btnImport.Name = "btnImport";
      this.btnImport.Size = new Size(108, 38);
      this.btnImport.TabIndex = 0;
      this.btnImport.Text = "Import";
      this.btnImport.TextAlign = ContentAlignment.MiddleRight;
      this.btnImport.UseVisualStyleBackColor = false;
      this.btnImport.Click += new EventHandler(this.BtnImport_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnCancel.BackColor = SystemColors.ControlLight;
      this.btnCancel.Image = Resources.Abbruch_On_32px;
      this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new Point(668, 382);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.RightToLeft = RightToLeft.No;
      this.btnCancel.Size = new Size(113, 38);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Abbrechen";
      this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
      // 
      // dgvSourceData
      // 
      this.dgvSourceData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.dgvSourceData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvSourceData.Location = new Point(11, 49);
      this.dgvSourceData.MultiSelect = false;
      this.dgvSourceData.Name = "dgvSourceData";
      this.dgvSourceData.ReadOnly = true;
      this.dgvSourceData.Size = new Size(773, 246);
      this.dgvSourceData.TabIndex = 29;
      // 
      // btnFileOpen
      // 
      this.btnFileOpen.Image = Resources.folder_16px;
      this.btnFileOpen.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnFileOpen.Location = new Point(11, 12);
      this.btnFileOpen.Name = "btnFileOpen";
      this.btnFileOpen.Size = new Size(108, 31);
      this.btnFileOpen.TabIndex = 27;
      this.btnFileOpen.Text = "Datei Öffnen";
      this.btnFileOpen.TextAlign = ContentAlignment.MiddleRight;
      this.btnFileOpen.UseVisualStyleBackColor = true;
      this.btnFileOpen.Click += new EventHandler(this.BtnFileOpen_Click);
      // 
      // chkbxAddCodes
      // 
      this.chkbxAddCodes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.chkbxAddCodes.AutoSize = true;
      this.chkbxAddCodes.Checked = true;
      this.chkbxAddCodes.CheckState = CheckState.Checked;
      this.chkbxAddCodes.Location = new Point(11, 319);
      this.chkbxAddCodes.Name = "chkbxAddCodes";
      this.chkbxAddCodes.Size = new Size(256, 17);
      this.chkbxAddCodes.TabIndex = 30;
      this.chkbxAddCodes.Text = "Neue Schlüsselcodes den Benutzern hinzufügen";
      this.chkbxAddCodes.UseVisualStyleBackColor = true;
      // 
      // chkbxReplaceData
      // 
      this.chkbxReplaceData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.chkbxReplaceData.AutoSize = true;
      this.chkbxReplaceData.Location = new Point(11, 342);
      this.chkbxReplaceData.Name = "chkbxReplaceData";
      this.chkbxReplaceData.Size = new Size(269, 17);
      this.chkbxReplaceData.TabIndex = 31;
      this.chkbxReplaceData.Text = "Bestehende Benutzer und Schlüsselcodes ersetzen";
      this.chkbxReplaceData.UseVisualStyleBackColor = true;
      this.chkbxReplaceData.CheckedChanged += new EventHandler(this.ChkbxReplaceData_CheckedChanged);
      // 
      // ImportUserAndKey
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(797, 432);
      this.Controls.Add(this.chkbxReplaceData);
      this.Controls.Add(this.chkbxAddCodes);
      this.Controls.Add(this.dgvSourceData);
      this.Controls.Add(this.btnFileOpen);
      this.Controls.Add(this.btnImport);
      this.Controls.Add(this.btnCancel);
      this.Name = "ImportUserAndKey";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Form1";
      ((ISupportInitialize)this.dgvSourceData).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
