namespace ObsaTra.Formulare.Auswahllisten
{
    partial class UcSelectImage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LblPgmVersion;
        private System.Windows.Forms.Button btnLoadImage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnLoadNewImage;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblPgmVersion = new System.Windows.Forms.Label();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnLoadNewImage = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // LblPgmVersion
            // 
            this.LblPgmVersion.AutoSize = true;
            this.LblPgmVersion.Location = new System.Drawing.Point(27, 40);
            this.LblPgmVersion.Name = "LblPgmVersion";
            this.LblPgmVersion.Size = new System.Drawing.Size(77, 13);
            this.LblPgmVersion.TabIndex = 9;
            this.LblPgmVersion.Text = "LblPgmVersion";
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Location = new System.Drawing.Point(469, 140);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(106, 25);
            this.btnLoadImage.TabIndex = 62;
            this.btnLoadImage.Text = "btnLoadImage";
            this.btnLoadImage.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(339, 191);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(180, 147);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 61;
            this.pictureBox1.TabStop = false;
            // 
            // btnLoadNewImage
            // 
            this.btnLoadNewImage.Location = new System.Drawing.Point(339, 140);
            this.btnLoadNewImage.Name = "btnLoadNewImage";
            this.btnLoadNewImage.Size = new System.Drawing.Size(106, 25);
            this.btnLoadNewImage.TabIndex = 63;
            this.btnLoadNewImage.Text = "btnLoadNewImage";
            this.btnLoadNewImage.UseVisualStyleBackColor = true;
            // 
            // UcSelectImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLoadImage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnLoadNewImage);
            this.Controls.Add(this.LblPgmVersion);
            this.Name = "UcSelectImage";
            this.Size = new System.Drawing.Size(858, 528);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion





    }
}
