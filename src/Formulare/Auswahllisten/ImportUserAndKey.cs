/*
 * Imports users and their access codes from a file into the user and access-code stores. Choosing
 * a file previews it in the grid, then compares the file's first line with the user export header;
 * only a match enables the Import button. Import parses every row into a User and its AccessCodes,
 * then either merges them into existing data or deletes and recreates them, depending on the
 * checkboxes. actFileName and splitter are shared between the file-open step and the import step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.Auswahllisten
{
    public partial class ImportUserAndKey : Form
    {
        /// <summary>
        /// Zero-based field positions within each data row. Every field from indexAccessCodes to
        /// the end of the row is an access code.
        /// </summary>
        private int indexUserId = 0;
        private int indexName = 1;
        private int indexUserGroupId = 2;
        private int indexTeam = 3;
        private int indexDeleteAble = 4;
        private int indexBillingGroup = 5;
        private int indexAccessCodes = 6;
        /// <summary>
        /// Set when a file is chosen and read when Import is clicked; it stays empty until a file
        /// has been picked.
        /// </summary>
        private string actFileName = "";
        private char splitter = ';';

        private UserCtl userCtl;
        private AccessCodeCtl accessCodeCtl;
        private UserGroupCtl userGroupCtl;

        public ImportUserAndKey()
        {
            InitializeComponent();
            TranslateComponent();

            // These three controllers are used by the import and update steps below.
            userCtl = DataLoaderFactory.Instance.GetDataLoader().GetUserCtl();
            accessCodeCtl = DataLoaderFactory.Instance.GetDataLoader().GetAccessCodeCtl();
            userGroupCtl = DataLoaderFactory.Instance.GetDataLoader().GetUserGroupCtl();
        }

        private DataTable CreateImportTable()
        {
            return
                new DataTable
                {
                    Columns =
                    {
                        Ausgabetexte.UserGroup,
                        Ausgabetexte.UserGroup + " ID",
                        //User allocation
                        Ausgabetexte.UserId,
                        Ausgabetexte.AccessCode,
                        //User settings
                        Ausgabetexte.Team,
                        Ausgabetexte.BillingGroup,
                    }
                };
        }

        private void TranslateComponent()
        {
            this.Text = Ausgabetexte.Export;
        }

        private void BtnFileOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                InitialDirectory = ObsaTraConfig.Instance.DefaultDatabaseDirectory,
                Filter = "Artikel CSV|*.csv|Artikel XLS|*.xls|Artikel XLSX|*.xlsx",
                Title = "Select a Artikel File"
            };

            // The previous preview is cleared and Import is disabled before the dialog opens. If
            // the dialog is cancelled, nothing stays importable.
            BtnImport.Enabled = false;
            dgvSourceData.DataSource = null;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                actFileName = openFileDialog.FileName;
                ImportSourceFile(actFileName);

                // The grid preview stays visible even when the header does not match; only the
                // Import button depends on this check.
                if (ImportPossible(actFileName, splitter))
                {
                    BtnImport.Enabled = true;
                    return;
                }

                BtnImport.Enabled = false;
                MessageBox.Show(actFileName + " " + Ausgabetexte.HasWrong.Replace("{0}", "Header"), Ausgabetexte.Export, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ImportSourceFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) { return; }

            // The preview always splits on ';'. A null result only shows a warning; the header
            // check still runs afterwards.
            dgvSourceData.DataSource = ImportExport.ReadCsvXls(fileName, ';');
            if (dgvSourceData.DataSource == null)
            {
                MessageBox.Show(Ausgabetexte.Error + " " + Ausgabetexte.Import, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void BtnImport_Click(object sender, EventArgs e)
        {
            ImportFile(actFileName, splitter);
        }

        /// <summary>
        /// Compares the raw first line of the file, exactly and case-sensitively, with the export
        /// header. Any exception, such as an unreadable or empty file where First throws, yields
        /// false.
        /// </summary>
        private bool ImportPossible(string filename, char splitter)
        {
            try
            {
                return userCtl.GetExportHeader(splitter).Equals(File.ReadLines(filename).Take(1).First());
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Every row is parsed before anything is written. A non-numeric field or a row that is too
        /// short aborts the whole import with an error message and leaves the stores unchanged.
        /// </summary>
        private void ImportFile(string filename, char splitter)
        {
            List<User> newUsers = new List<User>();
            List<AccessCode> newAccessCodes = new List<AccessCode>();

            try
            {
            foreach (string line in File.ReadLines(filename).Skip(1))
            {
                // Regex.Unescape resolves escape sequences in the line before it is split on the
                // splitter.
                string[] lineValues = Regex.Unescape(line).Split(splitter);

                User user = new User();
                user.Id = Convert.ToInt32(lineValues[indexUserId]);
                user.CustomName = lineValues[indexName];
                user.SetUserGroup(userGroupCtl.GetUserGroup(Convert.ToInt32(lineValues[indexUserGroupId])));
                // A user group ID that leaves the user without a group falls back to the default
                // user group.
                if (user.UserGroup == null) { user.SetUserGroup(userGroupCtl.GetDefaultUserGroup()); }
                user.Team = Convert.ToInt32(lineValues[indexTeam]);
                user.Deletable = Convert.ToInt32(lineValues[indexDeleteAble]);
                user.BillingGroup = Convert.ToInt32(lineValues[indexBillingGroup]);

                newUsers.Add(user);

                // Rebuilds the code part of the row. For example, "5;N;2;1;0;3;A1;B2;" gives
                // "A1;B2;", which splits into A1 and B2 because empty entries are dropped. A row
                // with only six fields yields no codes.
                string codes = string.Join(splitter.ToString(), lineValues.Skip(indexAccessCodes));
                if (!string.IsNullOrEmpty(codes))
                {
                    foreach (string code in codes.Split(new[] { splitter }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        AccessCode accessCode = new AccessCode();
                        accessCode.Code = code;
                        accessCode.SetUser(user);
                        newAccessCodes.Add(accessCode);
                    }
                }
            }
            }
            catch (Exception)
            {
                MessageBox.Show(Ausgabetexte.Error + " " + Ausgabetexte.Import, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Replace takes precedence, and the add-codes option is ignored in that case.
            if (chkbxReplaceData.Checked)
            {
                ReplaceData(newUsers, newAccessCodes);
            }
            else
            {
                UpdateData(newUsers, newAccessCodes, chkbxAddCodes.Checked);
            }

            // The form closes after a successful import without setting DialogResult.
            MessageBox.Show(Ausgabetexte.ImportDone);
            this.Close();
        }

        /// <summary>
        /// Looks up each parsed user by DBKey. Unknown users are inserted, and existing ones are
        /// updated only when they differ by Equals. Codes are added only if requested, and only
        /// when that user and code pair does not already exist.
        /// </summary>
        private void UpdateData(List<User> newUsers, List<AccessCode> newAccessCodes, bool addCodes)
        {

            foreach (User user in newUsers)
            {
                User actUser = userCtl.GetReservoir().GetSmartProduct(user.DBKey, true);
                if (actUser == null)
                {
                    userCtl.Insert(user);
                    continue;
                }

                if (!user.Equals(actUser))
                {
                    userCtl.Update(user, user.DBKey, false);
                }
            }

            if (addCodes)
            {
                foreach (AccessCode codes in newAccessCodes)
                {
                    if (accessCodeCtl.CheckCodeExist(codes.User, codes.Code)) { continue; }

                    accessCodeCtl.Insert(codes);
                }
            }
        }

        /// <summary>
        /// Deletes the users returned for the displayable user groups, then inserts every parsed
        /// user and every code without checking for duplicates.
        /// </summary>
        private void ReplaceData(List<User> newUsers, List<AccessCode> newAccessCodes)
        {
            foreach (User user in userCtl.GetUserToEdit(DataLoaderFactory.Instance.GetDataLoader().GetUserGroupCtl().GetUserGroupDisplayable()))
            {
                userCtl.Delete(user, null);
            }

            foreach (User user in newUsers)
            {
                userCtl.Insert(user);
            }

            foreach (AccessCode codes in newAccessCodes)
            {
                accessCodeCtl.Insert(codes);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ChkbxReplaceData_CheckedChanged(object sender, EventArgs e)
        {
            // Replacing all data makes the add-codes choice irrelevant, so that checkbox is
            // disabled while replace is checked.
            chkbxAddCodes.Enabled = !chkbxReplaceData.Checked;
        }
    }
}
