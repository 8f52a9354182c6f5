/*
 * Footer control with save, cancel, save-and-exit, new, delete and exit buttons; the owning form
 * switches their labels, widths, visibility and colour through the internal setters. The
 * constructor builds the buttons, applies the footer scheme and localized texts, and starts
 * outside new mode with save-and-new and save-and-exit turned off.
 */
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public class UcSaveCancelDeleteNew : UcFooter
    {
        // ReSharper disable once InconsistentNaming
        public Button btnSave, btnCancel, btnDelete, btnExit, btnNew;

        private global::System.ComponentModel.IContainer components;
        private Panel pnlGlobal;
        public Button btnSaveAndExit;

        public UcSaveCancelDeleteNew(bool withExit = false)
        {
            this.InitializeComponent();
            // This replaces the Font scaling mode that InitializeComponent has just set.
            AutoScaleMode = AutoScaleMode.None;
            FormUtils.SetMainFrameFooterScheme(this, null);
            this.btnExit.Visible = withExit;
            if (!withExit)
            {
                // Without the exit button, delete is moved so its right edge sits where exit's
                // right edge was; with the designer sizes that gives 858 + 111 − 120 = 849.
                btnDelete.Left = btnExit.Left + btnExit.Width - btnDelete.Width;
            }

            this.btnCancel.Text = Ausgabetexte.Cancel;
            this.btnSave.Text = Ausgabetexte.Save;
            this.btnSaveAndExit.Text = Ausgabetexte.SaveAndExit;
            this.btnDelete.Text = Ausgabetexte.Delete;

            this.SetNewEditMode(false);
            this.SetSaveAndNewVisible(false);
            this.SetSaveAndExitVisible(false);
            this.SetSaveCancelExitButton(this.btnSave, this.btnCancel, this.btnExit, null);
            this.SetDataChangedControl(false);
        }

        internal void SetSaveAndNewVisible(bool visible)
        {
            if (visible)
            {
                this.btnSave.Text = Ausgabetexte.SaveAndNew;
                // The wider width fits the longer save-and-new label, and 110 restores the normal
                // width.
                this.btnSave.Width = 160;
            }
            else
            {
                this.btnSave.Text = Ausgabetexte.Save;
                this.btnSave.Width = 110;
            }
        }

        internal void SetNewEditMode(bool state)
        {
            // New mode colours the footer green and hides delete; leaving new mode reapplies the
            // footer scheme and shows delete again.
            if (state)
            {
                BackColor = System.Drawing.Color.Green;
            }
            else
            {
                FormUtils.SetMainFrameFooterScheme(this, null);
            }
            btnDelete.Visible = !state;
        }

        internal void SetDeleteVisible(bool visible)
        {
            btnDelete.Visible = visible;
        }

        internal void SetNewVisible(bool visible)
        {
            btnNew.Visible = visible;
        }

        internal void SetSaveAndExitVisible(bool visible)
        {
            btnSaveAndExit.Visible = visible;
        }

        internal void SetDeleteText(string text)
        {
            btnDelete.Text = text;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlGlobal = new System.Windows.Forms.Panel();
            this.btnSaveAndExit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.pnlGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.Image = global::ObsaTra.Properties.Resources.Delete_On_32px;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(738, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 34);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnExit
            // 
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(858, 5);
            this.btnExit.Name = "btnExit";
            this.btnExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnExit.Size = new System.Drawing.Size(111, 34);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "&Exit";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSave.Image = global::ObsaTra.Properties.Resources.Speichern_On_32px;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(5, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(5);
            this.btnSave.Size = new System.Drawing.Size(111, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Speichern";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(116, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(120, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlGlobal
            // 
            this.pnlGlobal.Controls.Add(this.btnNew);
            this.pnlGlobal.Controls.Add(this.btnSaveAndExit);
            this.pnlGlobal.Controls.Add(this.btnDelete);
            this.pnlGlobal.Controls.Add(this.btnExit);
            this.pnlGlobal.Controls.Add(this.btnCancel);
            this.pnlGlobal.Controls.Add(this.btnSave);
            this.pnlGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGlobal.Location = new System.Drawing.Point(0, 0);
            this.pnlGlobal.Name = "pnlGlobal";
            this.pnlGlobal.Padding = new System.Windows.Forms.Padding(5);
            this.pnlGlobal.Size = new System.Drawing.Size(974, 44);
            this.pnlGlobal.TabIndex = 5;
            // 
            // btnSaveAndExit
            // 
            this.btnSaveAndExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSaveAndExit.Image = global::ObsaTra.Properties.Resources.Speichern_On_32px;
            this.btnSaveAndExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveAndExit.Location = new System.Drawing.Point(236, 5);
            this.btnSaveAndExit.Name = "btnSaveAndExit";
            this.btnSaveAndExit.Size = new System.Drawing.Size(126, 34);
            this.btnSaveAndExit.TabIndex = 4;
            this.btnSaveAndExit.Text = "Speichern && Exit";
            this.btnSaveAndExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveAndExit.UseVisualStyleBackColor = true;
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNew.Image = global::ObsaTra.Properties.Resources.Add_On_32px;
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Location = new System.Drawing.Point(655, 5);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(83, 34);
            this.btnNew.TabIndex = 5;
            this.btnNew.Text = "Neu";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.UseVisualStyleBackColor = true;
            // 
            // UcSaveCancelDeleteNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGlobal);
            this.Name = "UcSaveCancelDeleteNew";
            this.Size = new System.Drawing.Size(974, 44);
            this.pnlGlobal.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
