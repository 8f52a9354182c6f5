namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    partial class FrmSelectImages
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("", "FLOW_COUNTER.PNG");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("", "CAN_NODE_NO_DISPLAY.PNG");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("", "VALVES_AND_TAPS.PNG");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectImages));
            this.lstvImages = new System.Windows.Forms.ListView();
            this.imglstsmartImages = new System.Windows.Forms.ImageList(this.components);
            this.btnSelectImages = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstvImages
            // 
            this.lstvImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstvImages.FullRowSelect = true;
            this.lstvImages.GridLines = true;
            this.lstvImages.HideSelection = false;
            this.lstvImages.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lstvImages.LargeImageList = this.imglstsmartImages;
            this.lstvImages.Location = new System.Drawing.Point(2, 12);
            this.lstvImages.MultiSelect = false;
            this.lstvImages.Name = "lstvImages";
            this.lstvImages.Size = new System.Drawing.Size(536, 299);
            this.lstvImages.TabIndex = 43;
            this.lstvImages.TileSize = new System.Drawing.Size(70, 70);
            this.lstvImages.UseCompatibleStateImageBehavior = false;
            this.lstvImages.View = System.Windows.Forms.View.Tile;
            // 
            // imglstsmartImages
            // 
            this.imglstsmartImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstsmartImages.ImageStream")));
            this.imglstsmartImages.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstsmartImages.Images.AddStrip(new System.Drawing.Bitmap(64, 16));
            this.imglstsmartImages.Images.SetKeyName(0, "FLOW_COUNTER.PNG");
            this.imglstsmartImages.Images.SetKeyName(1, "CAN_NODE_NO_DISPLAY.PNG");
            this.imglstsmartImages.Images.SetKeyName(2, "TAPPOOL.PNG");
            this.imglstsmartImages.Images.SetKeyName(3, "VALVES_AND_TAPS.PNG");
            // 
            // btnSelectImages
            // 
            this.btnSelectImages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectImages.Image = global::ObsaTra.Properties.Resources.Download_32px;
            this.btnSelectImages.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectImages.Location = new System.Drawing.Point(2, 317);
            this.btnSelectImages.Name = "btnSelectImages";
            this.btnSelectImages.Size = new System.Drawing.Size(536, 48);
            this.btnSelectImages.TabIndex = 46;
            this.btnSelectImages.Text = "btnSwitch";
            this.btnSelectImages.UseVisualStyleBackColor = true;
            this.btnSelectImages.Click += new System.EventHandler(this.BtnSelectImages_Click);
            // 
            // FrmSelectImages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 367);
            this.Controls.Add(this.btnSelectImages);
            this.Controls.Add(this.lstvImages);
            this.Name = "FrmSelectImages";
            this.Text = "FrmSelectImages";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView lstvImages;
        private System.Windows.Forms.Button btnSelectImages;
        private System.Windows.Forms.ImageList imglstsmartImages;
    }
}
