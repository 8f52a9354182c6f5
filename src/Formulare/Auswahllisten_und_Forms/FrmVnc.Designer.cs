using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms {
    partial class FrmVnc {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RemoteViewing.Windows.Forms.VncControl vncControl;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            components = new System.ComponentModel.Container();
            vncControl = new RemoteViewing.Windows.Forms.VncControl();
            SuspendLayout();
            // 
            // vncControl
            // 
            vncControl.Dock = DockStyle.Fill;
            vncControl.Location = new Point(0, 0);
            vncControl.Name = "vncControl";
            vncControl.Size = new Size(544, 441);
            vncControl.TabIndex = 0;
            // 
            // FrmVnc
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(544, 441);
            Controls.Add(vncControl);
            DoubleBuffered = true;
            MaximizeBox = true;
            MinimizeBox = true;
            Name = "FrmVnc";
            Text = "Form1";
            FormClosing += FrmVnc_FormClosing;
            ResumeLayout(false);
        }

        #endregion
    }
}
