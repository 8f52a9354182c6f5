namespace ObsaTra.Formulare
{
    partial class UcArticleImages
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcArticleImages));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("", "FLOW_COUNTER.PNG");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("", "CAN_NODE_NO_DISPLAY.PNG");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("", "VALVES_AND_TAPS.PNG");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("fffffff");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Hallo");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("Test 1234");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("Hoppla");
            this.imglstsmartImages = new System.Windows.Forms.ImageList(this.components);
            this.pnlImages = new System.Windows.Forms.Panel();
            this.chkOnlyUnusedImages = new System.Windows.Forms.CheckBox();
            this.btnLoadImagesFromSsc = new System.Windows.Forms.Button();
            this.lstvImages = new System.Windows.Forms.ListView();
            this.btnLoadNewImage = new System.Windows.Forms.Button();
            this.pnlArtikel = new System.Windows.Forms.Panel();
            this.chkOnlyArticlesWithoutImage = new System.Windows.Forms.CheckBox();
            this.searchPictureBox = new System.Windows.Forms.PictureBox();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.lstvArticle = new System.Windows.Forms.ListView();
            this.btnSwitch = new System.Windows.Forms.Button();
            this.btnRemoveImage = new System.Windows.Forms.Button();
            this.btnReplaceImage = new System.Windows.Forms.Button();
            this.btnSetImage = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnDeleteImage = new System.Windows.Forms.Button();
            this.btnDeleteUnusedImages = new System.Windows.Forms.Button();
            this.lblImageInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlImages.SuspendLayout();
            this.pnlArtikel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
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
            // pnlImages
            // 
            this.pnlImages.Controls.Add(this.chkOnlyUnusedImages);
            this.pnlImages.Controls.Add(this.btnLoadImagesFromSsc);
            this.pnlImages.Controls.Add(this.lstvImages);
            this.pnlImages.Controls.Add(this.btnLoadNewImage);
            this.pnlImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImages.Location = new System.Drawing.Point(283, 3);
            this.pnlImages.Name = "pnlImages";
            this.pnlImages.Size = new System.Drawing.Size(274, 488);
            this.pnlImages.TabIndex = 43;
            // 
            // chkOnlyUnusedImages
            // 
            this.chkOnlyUnusedImages.AutoSize = true;
            this.chkOnlyUnusedImages.Location = new System.Drawing.Point(7, 36);
            this.chkOnlyUnusedImages.Name = "chkOnlyUnusedImages";
            this.chkOnlyUnusedImages.Size = new System.Drawing.Size(129, 17);
            this.chkOnlyUnusedImages.TabIndex = 67;
            this.chkOnlyUnusedImages.Text = "chkOnlyUnusedImages";
            this.chkOnlyUnusedImages.UseVisualStyleBackColor = true;
            this.chkOnlyUnusedImages.CheckedChanged += new System.EventHandler(this.ChkOnlyUnusedImages_CheckedChanged);
            // 
            // btnLoadImagesFromSsc
            // 
            this.btnLoadImagesFromSsc.Image = global::ObsaTra.Properties.Resources.Add_On_16px;
            this.btnLoadImagesFromSsc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoadImagesFromSsc.Location = new System.Drawing.Point(147, 3);
            this.btnLoadImagesFromSsc.Name = "btnLoadImagesFromSsc";
            this.btnLoadImagesFromSsc.Size = new System.Drawing.Size(130, 25);
            this.btnLoadImagesFromSsc.TabIndex = 66;
            this.btnLoadImagesFromSsc.Text = "btnLoadImagesFromSsc";
            this.btnLoadImagesFromSsc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoadImagesFromSsc.UseVisualStyleBackColor = true;
            this.btnLoadImagesFromSsc.Click += new System.EventHandler(this.BtnLoadImagesFromSsc_Click);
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
            this.lstvImages.Location = new System.Drawing.Point(4, 60);
            this.lstvImages.MultiSelect = false;
            this.lstvImages.Name = "lstvImages";
            this.lstvImages.Size = new System.Drawing.Size(270, 425);
            this.lstvImages.TabIndex = 42;
            this.lstvImages.TileSize = new System.Drawing.Size(70, 70);
            this.lstvImages.UseCompatibleStateImageBehavior = false;
            this.lstvImages.View = System.Windows.Forms.View.Tile;
            this.lstvImages.SelectedIndexChanged += new System.EventHandler(this.LstvImages_SelectedIndexChanged);
            this.lstvImages.DoubleClick += new System.EventHandler(this.LstvImages_DoubleClick);
            // 
            // btnLoadNewImage
            // 
            this.btnLoadNewImage.Image = global::ObsaTra.Properties.Resources.Add_On_16px;
            this.btnLoadNewImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoadNewImage.Location = new System.Drawing.Point(3, 3);
            this.btnLoadNewImage.Name = "btnLoadNewImage";
            this.btnLoadNewImage.Size = new System.Drawing.Size(128, 25);
            this.btnLoadNewImage.TabIndex = 61;
            this.btnLoadNewImage.Text = "btnLoadNewImage";
            this.btnLoadNewImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoadNewImage.UseVisualStyleBackColor = true;
            this.btnLoadNewImage.Click += new System.EventHandler(this.BtnLoadNewImage_Click);
            // 
            // pnlArtikel
            // 
            this.pnlArtikel.Controls.Add(this.chkOnlyArticlesWithoutImage);
            this.pnlArtikel.Controls.Add(this.searchPictureBox);
            this.pnlArtikel.Controls.Add(this.searchTextBox);
            this.pnlArtikel.Controls.Add(this.lstvArticle);
            this.pnlArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlArtikel.Location = new System.Drawing.Point(3, 3);
            this.pnlArtikel.Name = "pnlArtikel";
            this.pnlArtikel.Size = new System.Drawing.Size(274, 488);
            this.pnlArtikel.TabIndex = 44;
            // 
            // chkOnlyArticlesWithoutImage
            // 
            this.chkOnlyArticlesWithoutImage.AutoSize = true;
            this.chkOnlyArticlesWithoutImage.Location = new System.Drawing.Point(8, 36);
            this.chkOnlyArticlesWithoutImage.Name = "chkOnlyArticlesWithoutImage";
            this.chkOnlyArticlesWithoutImage.Size = new System.Drawing.Size(160, 17);
            this.chkOnlyArticlesWithoutImage.TabIndex = 70;
            this.chkOnlyArticlesWithoutImage.Text = "chkOnlyArticlesWithoutImage";
            this.chkOnlyArticlesWithoutImage.UseVisualStyleBackColor = true;
            this.chkOnlyArticlesWithoutImage.CheckedChanged += new System.EventHandler(this.ChkOnlyArticlesWithoutImage_CheckedChanged);
            // 
            // searchPictureBox
            // 
            this.searchPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.searchPictureBox.Image = global::ObsaTra.Properties.Resources.Search_16px;
            this.searchPictureBox.Location = new System.Drawing.Point(8, 3);
            this.searchPictureBox.Name = "searchPictureBox";
            this.searchPictureBox.Size = new System.Drawing.Size(25, 25);
            this.searchPictureBox.TabIndex = 69;
            this.searchPictureBox.TabStop = false;
            this.searchPictureBox.Click += new System.EventHandler(this.PictureBox2_Click);
            // 
            // searchTextBox
            // 
            this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchTextBox.Location = new System.Drawing.Point(39, 3);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(157, 20);
            this.searchTextBox.TabIndex = 68;
            this.searchTextBox.Text = "Suchen";
            this.searchTextBox.TextChanged += new System.EventHandler(this.TxtbxButtonMenueFilter_TextChanged);
            this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtbxButtonMenueFilter_KeyDown);
            // 
            // lstvArticle
            // 
            this.lstvArticle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstvArticle.FullRowSelect = true;
            this.lstvArticle.HideSelection = false;
            this.lstvArticle.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7});
            this.lstvArticle.Location = new System.Drawing.Point(3, 60);
            this.lstvArticle.Name = "lstvArticle";
            this.lstvArticle.Size = new System.Drawing.Size(263, 425);
            this.lstvArticle.TabIndex = 43;
            this.lstvArticle.UseCompatibleStateImageBehavior = false;
            this.lstvArticle.View = System.Windows.Forms.View.List;
            this.lstvArticle.SelectedIndexChanged += new System.EventHandler(this.LstvArticle_SelectedIndexChanged);
            // 
            // btnSwitch
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnSwitch, 2);
            this.btnSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSwitch.Image = global::ObsaTra.Properties.Resources.Refresh_32px;
            this.btnSwitch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSwitch.Location = new System.Drawing.Point(3, 497);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(554, 44);
            this.btnSwitch.TabIndex = 45;
            this.btnSwitch.Text = "btnSwitch";
            this.btnSwitch.UseVisualStyleBackColor = true;
            this.btnSwitch.Click += new System.EventHandler(this.BtnSwitch_Click);
            // 
            // btnRemoveImage
            // 
            this.btnRemoveImage.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.btnRemoveImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveImage.Location = new System.Drawing.Point(27, 240);
            this.btnRemoveImage.Name = "btnRemoveImage";
            this.btnRemoveImage.Size = new System.Drawing.Size(170, 40);
            this.btnRemoveImage.TabIndex = 46;
            this.btnRemoveImage.Text = "btnRemoveImage";
            this.btnRemoveImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveImage.UseVisualStyleBackColor = true;
            this.btnRemoveImage.Click += new System.EventHandler(this.BtnRemoveImage_Click);
            // 
            // btnReplaceImage
            // 
            this.btnReplaceImage.Image = global::ObsaTra.Properties.Resources.Refresh_32px;
            this.btnReplaceImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReplaceImage.Location = new System.Drawing.Point(27, 286);
            this.btnReplaceImage.Name = "btnReplaceImage";
            this.btnReplaceImage.Size = new System.Drawing.Size(170, 40);
            this.btnReplaceImage.TabIndex = 62;
            this.btnReplaceImage.Text = "btnReplaceImage";
            this.btnReplaceImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReplaceImage.UseVisualStyleBackColor = true;
            this.btnReplaceImage.Click += new System.EventHandler(this.BtnReplaceImage_Click);
            // 
            // btnSetImage
            // 
            this.btnSetImage.Image = global::ObsaTra.Properties.Resources.Ok_On_32px;
            this.btnSetImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetImage.Location = new System.Drawing.Point(27, 194);
            this.btnSetImage.Name = "btnSetImage";
            this.btnSetImage.Size = new System.Drawing.Size(170, 40);
            this.btnSetImage.TabIndex = 63;
            this.btnSetImage.Text = "btnSetImage";
            this.btnSetImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetImage.UseVisualStyleBackColor = true;
            this.btnSetImage.Click += new System.EventHandler(this.BtnSetImage_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Info;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(44, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 140);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 64;
            this.pictureBox1.TabStop = false;
            // 
            // btnDeleteImage
            // 
            this.btnDeleteImage.Image = global::ObsaTra.Properties.Resources.Delete_On_32px;
            this.btnDeleteImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteImage.Location = new System.Drawing.Point(27, 331);
            this.btnDeleteImage.Name = "btnDeleteImage";
            this.btnDeleteImage.Size = new System.Drawing.Size(170, 40);
            this.btnDeleteImage.TabIndex = 65;
            this.btnDeleteImage.Text = "btnDeleteImage";
            this.btnDeleteImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteImage.UseVisualStyleBackColor = true;
            this.btnDeleteImage.Click += new System.EventHandler(this.BtnDeleteImage_Click);
            // 
            // btnDeleteUnusedImages
            // 
            this.btnDeleteUnusedImages.Image = global::ObsaTra.Properties.Resources.Delete_On_32px;
            this.btnDeleteUnusedImages.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteUnusedImages.Location = new System.Drawing.Point(27, 377);
            this.btnDeleteUnusedImages.Name = "btnDeleteUnusedImages";
            this.btnDeleteUnusedImages.Size = new System.Drawing.Size(170, 40);
            this.btnDeleteUnusedImages.TabIndex = 66;
            this.btnDeleteUnusedImages.Text = "btnDeleteUnusedImages";
            this.btnDeleteUnusedImages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteUnusedImages.UseVisualStyleBackColor = true;
            this.btnDeleteUnusedImages.Click += new System.EventHandler(this.BtnDeleteUnusedImages_Click);
            // 
            // lblImageInfo
            // 
            this.lblImageInfo.AutoSize = true;
            this.lblImageInfo.Location = new System.Drawing.Point(41, 160);
            this.lblImageInfo.Name = "lblImageInfo";
            this.lblImageInfo.Size = new System.Drawing.Size(64, 13);
            this.lblImageInfo.TabIndex = 67;
            this.lblImageInfo.Text = "lblImageInfo";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.pnlArtikel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSwitch, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlImages, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(842, 564);
            this.tableLayoutPanel1.TabIndex = 68;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.lblImageInfo);
            this.panel3.Controls.Add(this.btnSetImage);
            this.panel3.Controls.Add(this.btnDeleteImage);
            this.panel3.Controls.Add(this.btnRemoveImage);
            this.panel3.Controls.Add(this.btnReplaceImage);
            this.panel3.Controls.Add(this.btnDeleteUnusedImages);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(563, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(276, 488);
            this.panel3.TabIndex = 1;
            // 
            // UcArticleImages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcArticleImages";
            this.Size = new System.Drawing.Size(842, 564);
            this.pnlImages.ResumeLayout(false);
            this.pnlArtikel.ResumeLayout(false);
            this.pnlArtikel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imglstsmartImages;
        private System.Windows.Forms.Panel pnlImages;
        private System.Windows.Forms.ListView lstvImages;
        private System.Windows.Forms.Panel pnlArtikel;
        private System.Windows.Forms.ListView lstvArticle;
        private System.Windows.Forms.Button btnSwitch;
        private System.Windows.Forms.Button btnRemoveImage;
        private System.Windows.Forms.Button btnLoadNewImage;
        private System.Windows.Forms.Button btnReplaceImage;
        private System.Windows.Forms.Button btnSetImage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnDeleteImage;
        private System.Windows.Forms.PictureBox searchPictureBox;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.Button btnLoadImagesFromSsc;
        private System.Windows.Forms.Button btnDeleteUnusedImages;
        private System.Windows.Forms.Label lblImageInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkOnlyArticlesWithoutImage;
        private System.Windows.Forms.CheckBox chkOnlyUnusedImages;
    }
}
