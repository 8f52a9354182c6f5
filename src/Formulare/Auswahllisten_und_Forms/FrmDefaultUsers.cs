/*
 * Edits the default users of one lock in a dialog where each entry is a row of three controls in
 * tableLayoutPanel1: a user dropdown in column 0, a time box in column 1 and a delete button in
 * column 2. The constructor gets the controllers from the shared data loader and, when a
 * default-user controller exists, builds one row per stored entry of the active module and the
 * given lock. Saving first checks every time box as hours:minutes, then rebuilds DefaultUser
 * objects from the rows and replaces the stored entries by deleting the old ones and inserting the
 * new ones. Escape closes the form without saving.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    public partial class FrmDefaultUsers : Form
    {
        /// <summary>
        /// Controllers are fetched once in the constructor; when defaultUserCtl is null no rows are
        /// loaded and noUser stays unset.
        /// </summary>
        private readonly UserCtl userCtl;
        private readonly DefaultUserCtl defaultUserCtl;
        private readonly UserGroupCtl userGroupCtl;
        /// <summary>
        /// Entry shown first in every dropdown and selected when an entry has no user.
        /// </summary>
        private readonly User noUser;
        /// <summary>
        /// Lock being edited; it selects the stored entries to load and replace, and supplies Type
        /// and LockIndex for every saved entry.
        /// </summary>
        private readonly Lock actLock;

        public FrmDefaultUsers(Lock actLock)
        {
            InitializeComponent();

            // Must follow InitializeComponent because it overwrites the captions of the buttons
            // created there.
            TranslateComponent();

            userCtl = DataLoaderFactory.Instance.GetDataLoader().GetUserCtl();
            defaultUserCtl = DataLoaderFactory.Instance.GetDataLoader().GetDefaultUserCtl();
            userGroupCtl = DataLoaderFactory.Instance.GetDataLoader().GetUserGroupCtl();

            this.actLock = actLock;
            if (defaultUserCtl != null)
            {
                // Fetched before LoadData because AddRow puts noUser into each new dropdown.
                noUser = userCtl.GetNoUserUsed();

                LoadData();
            }
        }

        private void TranslateComponent()
        {
            btnAddEntry.Text = Ausgabetexte.Add;
            btnSave.Text = Ausgabetexte.Save;
        }


        private void LoadData()
        {
            // One row per stored entry, in the order the controller returns them.
            foreach (DefaultUser defaultUser in defaultUserCtl.GetDefaultUsers(DataLoaderFactory.Instance.GetActiveModuleNr(), actLock))
            {
                AddRow(defaultUser);
            }
        }

        private void AddRow(DefaultUser defaultUser)
        {
            // RowCount is raised first so the new row's index is RowCount - 1; the designer starts
            // with RowCount 1 and no controls, so two loaded entries land in rows 1 and 2, row 0
            // stays empty, and the control names get suffixes 2 and 3.
            tableLayoutPanel1.RowCount++;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            // Create a new ComboBox
            ComboBox comboBox = new ComboBox
            {
                Name = string.Format("drpDefaultUser{0}", tableLayoutPanel1.RowCount),
                BackColor = SystemColors.Window,
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                DropDownWidth = 150,
                FormattingEnabled = true,
                Location = new Point(3, 3),
                Size = new Size(223, 21),
                DisplayMember = "DisplayMember",
            };
            // noUser comes first, then the users available for locks; an entry without a user
            // selects noUser.
            comboBox.Items.Add(noUser);
            comboBox.Items.AddRange(userGroupCtl.GetUserAvailableForLock().ToArray());
            comboBox.SelectedItem = defaultUser.User ?? noUser;

            tableLayoutPanel1.Controls.Add(comboBox, 0, tableLayoutPanel1.RowCount - 1);  // The -1 is because RowCount is 1-based

            // Create a new TextBox
            TextBox textBox = new TextBox
            {
                Name = string.Format("edtTime{0}", tableLayoutPanel1.RowCount),
            };
            // Leaving the box only recolors it; DataValid repeats the check before saving.
            textBox.Leave += new EventHandler(EdtTime_TextLeave);
            // Stored seconds are shown as text, and GetDefaultUserList turns that text back into
            // seconds with Util.TimeStampToSeconds.
            textBox.Text = Util.SecondsToTimeStamp(defaultUser.TimeEnabled);
            tableLayoutPanel1.Controls.Add(textBox, 1, tableLayoutPanel1.RowCount - 1);  // The -1 is because RowCount is 1-based

            // Create a new Button
            Button btnDelete = new Button
            {
                Name = string.Format("btnDelete{0}", tableLayoutPanel1.RowCount),
                Text = Ausgabetexte.Delete,
                Image = Properties.Resources.Delete_On_16px,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight,
            };
            // The handler captures this row's three controls, so it removes the right row even
            // after earlier rows have been deleted and the row has moved up.
            btnDelete.Click += (sender, e) => RemoveRow(comboBox, textBox, btnDelete);
            tableLayoutPanel1.Controls.Add(btnDelete, 2, tableLayoutPanel1.RowCount - 1);
        }

        private void RemoveRow(ComboBox comboBox, TextBox textBox, Button button)
        {
            // Remove the controls from the TableLayoutPanel
            tableLayoutPanel1.Controls.Remove(comboBox);
            tableLayoutPanel1.Controls.Remove(textBox);
            tableLayoutPanel1.Controls.Remove(button);

            // Adjust the rows of the remaining controls
            foreach (Control control in tableLayoutPanel1.Controls)
            {
                // Controls below the removed row move up one row, keeping rows contiguous for
                // DataValid and GetDefaultUserList, which scan indices 0 to RowCount - 1.
                TableLayoutPanelCellPosition position = tableLayoutPanel1.GetPositionFromControl(control);
                if (position.Row > tableLayoutPanel1.GetRow(comboBox))
                {
                    tableLayoutPanel1.SetRow(control, position.Row - 1);
                }
            }

            // Decrease the row count
            tableLayoutPanel1.RowCount--;
        }

        private bool IsValidTime(string input)
        {
            // Accepts H:MM or HH:MM from 0:00 to 23:59; "7:05" and "23:59" match, "24:00" and
            // "7:5" do not.
            string pattern = @"^([01]?[0-9]|2[0-3]):[0-5][0-9]$";

            return System.Text.RegularExpressions.Regex.IsMatch(input, pattern);
        }

        private void EdtTime_TextLeave(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null && !IsValidTime(textBox.Text))
            {
                textBox.BackColor = Color.Red;
            }
            else
            {
                textBox.BackColor = Color.White;
            }
        }

        private bool DataValid()
        {
            bool result = true;
            // Every row is checked even after a failure; rows without a TextBox in column 1, such
            // as the empty row 0, are skipped.
            for (int row = 0; row < tableLayoutPanel1.RowCount; row++)
            {
                TextBox tb = tableLayoutPanel1.GetControlFromPosition(1, row) as TextBox;
                if (tb != null)
                {
                    TextBox textBox = tb as TextBox;
                    if (!IsValidTime(textBox.Text))
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        private List<DefaultUser> GetDefaultUserList()
        {
            List<DefaultUser> result = new List<DefaultUser>();
            // Only rows that have both a ComboBox in column 0 and a TextBox in column 1 become
            // entries, in row order.
            for (int row = 0; row < tableLayoutPanel1.RowCount; row++)
            {
                ComboBox cb = tableLayoutPanel1.GetControlFromPosition(0, row) as ComboBox;
                if (cb != null)
                {
                    TextBox tb = tableLayoutPanel1.GetControlFromPosition(1, row) as TextBox;
                    if (tb != null)
                    {
                        DefaultUser user = new DefaultUser(DataLoaderFactory.Instance.GetActiveModuleNr());
                        // Type and LockIndex always come from actLock, so the values set in
                        // BtnAddEntry_Click are replaced here.
                        user.Type = actLock.Type;
                        user.LockIndex = actLock.LockIndex;
                        user.SetDefaultUser(cb.SelectedItem as User);
                        user.TimeEnabled = Util.TimeStampToSeconds(tb.Text);
                        result.Add(user);
                    }
                }
            }
            return result;
        }

        private bool SaveData()
        {
            // The old entries are read from the controller at save time, so the stored list is
            // fully replaced by the rows; entries whose rows were deleted are gone after saving.
            UpdateDefaultUsers(
                GetDefaultUserList(), 
                defaultUserCtl.GetDefaultUsers(DataLoaderFactory.Instance.GetActiveModuleNr(),actLock));

            return true;
        }

        public void UpdateDefaultUsers(List<DefaultUser> newList, List<DefaultUser> oldList)
        {
            // All old entries are deleted before any new one is inserted.
            foreach (DefaultUser du in oldList)
            {
                defaultUserCtl.Delete(du, null);
            }

            foreach (DefaultUser du in newList)
            {
                defaultUserCtl.Insert(du);
            }
        }

        private void BtnAddEntry_Click(object sender, EventArgs e)
        {
            // A new entry starts at zero seconds and without a user, so its dropdown shows noUser.
            DefaultUser user = new DefaultUser(DataLoaderFactory.Instance.GetActiveModuleNr());
            user.TimeEnabled = 0;
            user.Type = LockTypeEnum.LOCK_TYPE_ONBOARD;
            user.LockIndex = 0;
            user.SetDefaultUser(null);
            AddRow(user);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // With any invalid time nothing is saved and the form stays open; the form closes only
            // after SaveData has run.
            if (DataValid())
            {
                SaveData();

                Close();
            }
        }

        private void FrmDefaultUsers_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled; KeyPreview set in the designer lets the form receive the key
            // before the focused control.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
        }
    }
}
