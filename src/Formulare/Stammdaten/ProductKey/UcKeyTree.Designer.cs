namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    partial class UcKeyTree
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcKeyTree));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Knoten3");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Knoten4");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Knoten0", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Knoten1");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Knoten2");
            this.pnlFilterLayout = new System.Windows.Forms.Panel();
            this.tlpFilter = new System.Windows.Forms.TableLayoutPanel();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mniQualityTools = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFilterModule = new System.Windows.Forms.Button();
            this.btnFilterTyp = new System.Windows.Forms.Button();
            this.btnFilterEdit = new System.Windows.Forms.Button();
            this.pnlTextFilter = new System.Windows.Forms.Panel();
            this.tbFilterKeys = new System.Windows.Forms.TextBox();
            this.pbxSerach = new System.Windows.Forms.PictureBox();
            this.pnlFilterCanNode = new System.Windows.Forms.Panel();
            this.pnlFilterType = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.trvKeyList = new System.Windows.Forms.TreeView();
            this.productKeyImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlFilterLayout.SuspendLayout();
            this.tlpFilter.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pnlTextFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSerach)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilterLayout
            // 
            this.pnlFilterLayout.AutoSize = true;
            this.pnlFilterLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFilterLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pnlFilterLayout.Controls.Add(this.tlpFilter);
            this.pnlFilterLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilterLayout.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterLayout.Name = "pnlFilterLayout";
            this.pnlFilterLayout.Size = new System.Drawing.Size(220, 208);
            this.pnlFilterLayout.TabIndex = 14;
            // 
            // tlpFilter
            // 
            this.tlpFilter.AutoSize = true;
            this.tlpFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpFilter.ColumnCount = 1;
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFilter.Controls.Add(this.pnlFilter, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlFilterCanNode, 0, 1);
            this.tlpFilter.Controls.Add(this.pnlFilterType, 0, 2);
            this.tlpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilter.Location = new System.Drawing.Point(0, 0);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 3;
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFilter.Size = new System.Drawing.Size(220, 208);
            this.tlpFilter.TabIndex = 12;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFilter.Controls.Add(this.menuStrip1);
            this.pnlFilter.Controls.Add(this.btnFilterModule);
            this.pnlFilter.Controls.Add(this.btnFilterTyp);
            this.pnlFilter.Controls.Add(this.btnFilterEdit);
            this.pnlFilter.Controls.Add(this.pnlTextFilter);
            this.pnlFilter.Location = new System.Drawing.Point(3, 3);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(214, 65);
            this.pnlFilter.TabIndex = 13;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniQualityTools});
            this.menuStrip1.Location = new System.Drawing.Point(1, 33);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(32, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mniQualityTools
            // 
            this.mniQualityTools.Image = global::ObsaTra.Properties.Resources.next_16px;
            this.mniQualityTools.Name = "mniQualityTools";
            this.mniQualityTools.Size = new System.Drawing.Size(28, 20);
            // 
            // btnFilterModule
            // 
            this.btnFilterModule.BackgroundImage = global::ObsaTra.Properties.Resources.filter_empty_16px;
            this.btnFilterModule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFilterModule.Location = new System.Drawing.Point(38, 32);
            this.btnFilterModule.Name = "btnFilterModule";
            this.btnFilterModule.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnFilterModule.Size = new System.Drawing.Size(66, 27);
            this.btnFilterModule.TabIndex = 8;
            this.btnFilterModule.Text = "btnFilterModule";
            this.btnFilterModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFilterModule.UseVisualStyleBackColor = true;
            this.btnFilterModule.Click += new System.EventHandler(this.BtnFilterModule_Click);
            // 
            // btnFilterTyp
            // 
            this.btnFilterTyp.BackgroundImage = global::ObsaTra.Properties.Resources.filter_empty_16px;
            this.btnFilterTyp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFilterTyp.Location = new System.Drawing.Point(110, 33);
            this.btnFilterTyp.Name = "btnFilterTyp";
            this.btnFilterTyp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnFilterTyp.Size = new System.Drawing.Size(60, 26);
            this.btnFilterTyp.TabIndex = 9;
            this.btnFilterTyp.Text = "Typ";
            this.btnFilterTyp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFilterTyp.UseVisualStyleBackColor = true;
            this.btnFilterTyp.Click += new System.EventHandler(this.BtnFilterTyp_Click);
            // 
            // btnFilterEdit
            // 
            this.btnFilterEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFilterEdit.BackgroundImage")));
            this.btnFilterEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFilterEdit.Location = new System.Drawing.Point(175, 31);
            this.btnFilterEdit.Name = "btnFilterEdit";
            this.btnFilterEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnFilterEdit.Size = new System.Drawing.Size(36, 26);
            this.btnFilterEdit.TabIndex = 10;
            this.btnFilterEdit.UseVisualStyleBackColor = true;
            this.btnFilterEdit.Click += new System.EventHandler(this.BtnFilterEdit_Click);
            // 
            // pnlTextFilter
            // 
            this.pnlTextFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTextFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTextFilter.Controls.Add(this.tbFilterKeys);
            this.pnlTextFilter.Controls.Add(this.pbxSerach);
            this.pnlTextFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlTextFilter.Name = "pnlTextFilter";
            this.pnlTextFilter.Padding = new System.Windows.Forms.Padding(0, 4, 4, 0);
            this.pnlTextFilter.Size = new System.Drawing.Size(211, 27);
            this.pnlTextFilter.TabIndex = 11;
            // 
            // tbFilterKeys
            // 
            this.tbFilterKeys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilterKeys.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFilterKeys.Location = new System.Drawing.Point(30, 4);
            this.tbFilterKeys.Name = "tbFilterKeys";
            this.tbFilterKeys.Size = new System.Drawing.Size(168, 13);
            this.tbFilterKeys.TabIndex = 3;
            this.tbFilterKeys.TextChanged += new System.EventHandler(this.TbFilterKeys_TextChanged);
            this.tbFilterKeys.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbFilterKeys_KeyDown);
            // 
            // pbxSerach
            // 
            this.pbxSerach.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbxSerach.Image = global::ObsaTra.Properties.Resources.Search_16px;
            this.pbxSerach.Location = new System.Drawing.Point(0, 4);
            this.pbxSerach.Name = "pbxSerach";
            this.pbxSerach.Size = new System.Drawing.Size(30, 21);
            this.pbxSerach.TabIndex = 3;
            this.pbxSerach.TabStop = false;
            this.pbxSerach.Click += new System.EventHandler(this.PbxSerach_Click);
            // 
            // pnlFilterCanNode
            // 
            this.pnlFilterCanNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFilterCanNode.AutoScroll = true;
            this.pnlFilterCanNode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFilterCanNode.Location = new System.Drawing.Point(3, 74);
            this.pnlFilterCanNode.Name = "pnlFilterCanNode";
            this.pnlFilterCanNode.Size = new System.Drawing.Size(214, 57);
            this.pnlFilterCanNode.TabIndex = 7;
            this.pnlFilterCanNode.Visible = false;
            // 
            // pnlFilterType
            // 
            this.pnlFilterType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFilterType.AutoScroll = true;
            this.pnlFilterType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFilterType.Location = new System.Drawing.Point(3, 137);
            this.pnlFilterType.Name = "pnlFilterType";
            this.pnlFilterType.Size = new System.Drawing.Size(214, 68);
            this.pnlFilterType.TabIndex = 10;
            this.pnlFilterType.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.trvKeyList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 208);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 409);
            this.panel1.TabIndex = 15;
            // 
            // trvKeyList
            // 
            this.trvKeyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvKeyList.FullRowSelect = true;
            this.trvKeyList.HideSelection = false;
            this.trvKeyList.ImageIndex = 0;
            this.trvKeyList.ImageList = this.productKeyImageList;
            this.trvKeyList.Location = new System.Drawing.Point(0, 0);
            this.trvKeyList.Name = "trvKeyList";
            treeNode1.Name = "Knoten3";
            treeNode1.NodeFont = new System.Drawing.Font("Microsoft YaHei", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode1.Text = "Knoten3";
            treeNode2.Name = "Knoten4";
            treeNode2.Text = "Knoten4";
            treeNode3.Name = "Knoten0";
            treeNode3.Text = "Knoten0";
            treeNode4.ImageIndex = 2;
            treeNode4.Name = "Knoten1";
            treeNode4.Text = "Knoten1";
            treeNode5.Name = "Knoten2";
            treeNode5.Text = "Knoten2";
            this.trvKeyList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4,
            treeNode5});
            this.trvKeyList.SelectedImageIndex = 0;
            this.trvKeyList.Size = new System.Drawing.Size(220, 409);
            this.trvKeyList.TabIndex = 2;
            this.trvKeyList.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TrvKeyList_BeforeSelect);
            this.trvKeyList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TrvKeyList_AfterSelect);
            this.trvKeyList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrvKeyList_KeyDown);
            this.trvKeyList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrvKeyList_MouseDown);
            // 
            // productKeyImageList
            // 
            this.productKeyImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("productKeyImageList.ImageStream")));
            this.productKeyImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.productKeyImageList.Images.AddStrip(new System.Drawing.Bitmap(160, 16));
            this.productKeyImageList.Images.SetKeyName(0, "Display.png");
            this.productKeyImageList.Images.SetKeyName(1, "Buchungstaste.png");
            this.productKeyImageList.Images.SetKeyName(2, "Pooltaste.png");
            this.productKeyImageList.Images.SetKeyName(3, "Zapftaste.png");
            this.productKeyImageList.Images.SetKeyName(4, "Offenausschank.png");
            this.productKeyImageList.Images.SetKeyName(5, "Ok_On_16px.png");
            this.productKeyImageList.Images.SetKeyName(6, "Warnung_On_16px.png");
            this.productKeyImageList.Images.SetKeyName(7, "Circuitboard_On_16px.png");
            this.productKeyImageList.Images.SetKeyName(8, "next_16px.png");
            this.productKeyImageList.Images.SetKeyName(9, "UserLevelTechnician.png");
            // 
            // UcKeyTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlFilterLayout);
            this.Name = "UcKeyTree";
            this.Size = new System.Drawing.Size(220, 617);
            this.pnlFilterLayout.ResumeLayout(false);
            this.pnlFilterLayout.PerformLayout();
            this.tlpFilter.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlTextFilter.ResumeLayout(false);
            this.pnlTextFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSerach)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlFilterLayout;
        private System.Windows.Forms.TableLayoutPanel tlpFilter;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Button btnFilterModule;
        private System.Windows.Forms.Button btnFilterTyp;
        private System.Windows.Forms.Button btnFilterEdit;
        private System.Windows.Forms.Panel pnlTextFilter;
        private System.Windows.Forms.TextBox tbFilterKeys;
        private System.Windows.Forms.PictureBox pbxSerach;
        private System.Windows.Forms.Panel pnlFilterCanNode;
        private System.Windows.Forms.Panel pnlFilterType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView trvKeyList;
        private System.Windows.Forms.ImageList productKeyImageList;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mniQualityTools;
    }
}
