using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    partial class SscPopupForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(302, 154);
            KeyPreview = true;
            Name = "SscPopupForm";
            Text = "Form1";
            this.KeyDown += SscPopupForm_KeyDown;
            this.Layout += SscPopupForm_Layout;
            ResumeLayout(false);
        }

        #endregion
    }
}
