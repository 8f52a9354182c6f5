using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Button bar of the pages: Save, Cancel, New, Delete, a special button (own caption and image)
    /// and Duplicate. Delete is hidden while no record is loaded or a new record is being edited.
    /// </summary>
    public class UcSaveCancelDelete : UcFooter
    {
        // ReSharper disable once InconsistentNaming
        public Button btnSave, btnCancel, btnDelete, btnNewEntry, btnSpecial, btnDuplicate, btnExit;
        private Panel pnlGlobal;
        private bool newEntryVisible = true;
        private bool deleteVisible = true;

        public UcSaveCancelDelete(bool withExit)
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.None;
            FormUtils.SetMainFrameFooterScheme(this, null);
            btnExit.Visible = withExit;
            btnSave.Text = Ausgabetexte.Save;
            btnCancel.Text = Ausgabetexte.Cancel;
            btnDelete.Text = Ausgabetexte.Delete;
            btnNewEntry.Text = Ausgabetexte.New;
            btnExit.Text = Ausgabetexte.Exit;
            btnDuplicate.Text = Ausgabetexte.Select;
            btnSpecial.Visible = false;
            btnDuplicate.Visible = false;
            SetSaveCancelExitButton(btnSave, btnCancel, withExit ? btnExit : null, btnDuplicate);
            SetDataChangedControl(true);
            SetButtonFooter(false, false);
        }

        /// <summary>
        /// Shows the buttons for the state of the page: Delete only with a loaded record outside
        /// the new mode, New only outside the new mode; the new mode colours the bar green.
        /// </summary>
        internal void SetButtonFooter(bool dataLoaded = false, bool newEntryMode = false)
        {
            btnSave.Visible = true;
            btnCancel.Visible = true;
            btnDelete.Visible = deleteVisible && dataLoaded && !newEntryMode;
            btnNewEntry.Visible = newEntryVisible && !newEntryMode;
            if (newEntryMode)
            {
                BackColor = Color.Green;
            }
            else
            {
                FormUtils.SetMainFrameFooterScheme(this, null);
            }
        }

        internal void SetDeleteVisible(bool visible)
        {
            deleteVisible = visible;
            btnDelete.Visible = visible;
        }

        internal void SetNewEntryVisible(bool visible)
        {
            newEntryVisible = visible;
            btnNewEntry.Visible = visible;
        }

        internal void SetSpecialVisible(bool visible)
        {
            btnSpecial.Visible = visible;
        }

        internal void SetSpecialImage(Image image)
        {
            btnSpecial.Image = image;
        }

        internal void SetBtnDuplicateVisible(bool visible)
        {
            btnDuplicate.Visible = visible;
        }

        internal void SetDeleteText(string text)
        {
            btnDelete.Text = text;
        }

        internal static Button NewFooterButton(string name, Image image, DockStyle dock, int width, int tabIndex)
        {
            return new Button
            {
                Name = name,
                Dock = dock,
                Image = image,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight,
                Size = new Size(width, 34),
                TabIndex = tabIndex,
                UseVisualStyleBackColor = true,
            };
        }

        private void InitializeComponent()
        {
            btnSave = NewFooterButton("btnSave", Properties.Resources.Speichern_On_32px, DockStyle.Left, 111, 0);
            btnCancel = NewFooterButton("btnCancel", Properties.Resources.Abbruch_On_32px, DockStyle.Left, 120, 1);
            btnSpecial = NewFooterButton("btnSpecial", null, DockStyle.Left, 120, 2);
            btnDuplicate = NewFooterButton("btnDuplicate", Properties.Resources.Duplicate_32px, DockStyle.Left, 140, 3);
            btnNewEntry = NewFooterButton("btnNewEntry", Properties.Resources.Add_On_32px, DockStyle.Right, 83, 4);
            btnDelete = NewFooterButton("btnDelete", Properties.Resources.Delete_On_32px, DockStyle.Right, 140, 5);
            btnExit = NewFooterButton("btnExit", Properties.Resources.Abbruch_On_32px, DockStyle.Right, 111, 6);
            pnlGlobal = new Panel
            {
                Dock = DockStyle.Fill,
                Name = "pnlGlobal",
                Padding = new Padding(5),
            };
            SuspendLayout();
            pnlGlobal.Controls.Add(btnNewEntry);
            pnlGlobal.Controls.Add(btnDelete);
            pnlGlobal.Controls.Add(btnExit);
            pnlGlobal.Controls.Add(btnDuplicate);
            pnlGlobal.Controls.Add(btnSpecial);
            pnlGlobal.Controls.Add(btnCancel);
            pnlGlobal.Controls.Add(btnSave);
            Controls.Add(pnlGlobal);
            Name = "UcSaveCancelDelete";
            Size = new Size(974, 44);
            ResumeLayout(false);
        }
    }
}
