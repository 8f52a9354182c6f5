namespace ObsaTra.Formulare.Templates
{
    partial class UcTemplatePlayTapLayout_V2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnExecuteTemplate;
        private System.Windows.Forms.Panel pnlStep;
        private System.Windows.Forms.Panel pnlTree;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ComboBox cmbxTemplates;
        private System.Windows.Forms.TableLayoutPanel tlpExecuteTemplate;
        private System.Windows.Forms.Label lblTextInput01;
        private System.Windows.Forms.TextBox edtDescription;
        private System.Windows.Forms.Label lblCanMember;
        private System.Windows.Forms.ComboBox drpCanNode;
        private System.Windows.Forms.ComboBox drpCanNodeNumber;
        private System.Windows.Forms.Button btnAddCanNode;
        private System.Windows.Forms.Label lblValveGroup;
        private System.Windows.Forms.NumericUpDown edtValveGroup;
        private System.Windows.Forms.Label lblHeaderTemplateItemStep;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcTemplatePlayTapLayout_V2));
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnExecuteTemplate = new System.Windows.Forms.Button();
            this.pnlStep = new System.Windows.Forms.Panel();
            this.tlpExecuteTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.lblTextInput01 = new System.Windows.Forms.Label();
            this.edtDescription = new System.Windows.Forms.TextBox();
            this.lblCanMember = new System.Windows.Forms.Label();
            this.drpCanNode = new System.Windows.Forms.ComboBox();
            this.drpCanNodeNumber = new System.Windows.Forms.ComboBox();
            this.btnAddCanNode = new System.Windows.Forms.Button();
            this.lblValveGroup = new System.Windows.Forms.Label();
            this.edtValveGroup = new System.Windows.Forms.NumericUpDown();
            this.lblHeaderTemplateItemStep = new System.Windows.Forms.Label();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.cmbxTemplates = new System.Windows.Forms.ComboBox();
            this.pnlStep.SuspendLayout();
            this.tlpExecuteTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtValveGroup)).BeginInit();
            this.pnlTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(16, 57);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "lblDescription";
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(656, 40);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "lblHeader";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExecuteTemplate
            // 
            this.btnExecuteTemplate.Image = global::ObsaTra.Properties.Resources.Duplicate_32px;
            this.btnExecuteTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExecuteTemplate.Location = new System.Drawing.Point(3, 372);
            this.btnExecuteTemplate.Name = "btnExecuteTemplate";
            this.btnExecuteTemplate.Size = new System.Drawing.Size(645, 45);
            this.btnExecuteTemplate.TabIndex = 5;
            this.btnExecuteTemplate.Text = "btnExecuteTemplate";
            this.btnExecuteTemplate.UseVisualStyleBackColor = true;
            this.btnExecuteTemplate.Click += new System.EventHandler(this.BtnExecuteTemplate_Click);
            // 
            // pnlStep
            // 
            this.pnlStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStep.Controls.Add(this.tlpExecuteTemplate);
            this.pnlStep.Location = new System.Drawing.Point(221, 95);
            this.pnlStep.Name = "pnlStep";
            this.pnlStep.Size = new System.Drawing.Size(427, 271);
            this.pnlStep.TabIndex = 4;
            // 
            // tlpExecuteTemplate
            // 
            this.tlpExecuteTemplate.ColumnCount = 5;
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 189F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpExecuteTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpExecuteTemplate.Controls.Add(this.lblTextInput01, 0, 1);
            this.tlpExecuteTemplate.Controls.Add(this.edtDescription, 1, 1);
            this.tlpExecuteTemplate.Controls.Add(this.lblCanMember, 0, 2);
            this.tlpExecuteTemplate.Controls.Add(this.drpCanNode, 1, 2);
            this.tlpExecuteTemplate.Controls.Add(this.btnAddCanNode, 3, 2);
            this.tlpExecuteTemplate.Controls.Add(this.lblValveGroup, 0, 3);
            this.tlpExecuteTemplate.Controls.Add(this.edtValveGroup, 1, 3);
            this.tlpExecuteTemplate.Controls.Add(this.lblHeaderTemplateItemStep, 0, 0);
            this.tlpExecuteTemplate.Controls.Add(this.drpCanNodeNumber, 2, 2);
            this.tlpExecuteTemplate.Location = new System.Drawing.Point(3, 3);
            this.tlpExecuteTemplate.Name = "tlpExecuteTemplate";
            this.tlpExecuteTemplate.RowCount = 7;
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpExecuteTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpExecuteTemplate.Size = new System.Drawing.Size(403, 233);
            this.tlpExecuteTemplate.TabIndex = 70;
            // 
            // lblTextInput01
            // 
            this.lblTextInput01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTextInput01.AutoSize = true;
            this.lblTextInput01.Location = new System.Drawing.Point(3, 55);
            this.lblTextInput01.Name = "lblTextInput01";
            this.lblTextInput01.Size = new System.Drawing.Size(74, 13);
            this.lblTextInput01.TabIndex = 0;
            this.lblTextInput01.Text = "lblTextInput01";
            // 
            // edtDescription
            // 
            this.edtDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpExecuteTemplate.SetColumnSpan(this.edtDescription, 3);
            this.edtDescription.Location = new System.Drawing.Point(94, 51);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(299, 20);
            this.edtDescription.TabIndex = 0;
            // 
            // lblCanMember
            // 
            this.lblCanMember.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCanMember.AutoSize = true;
            this.lblCanMember.Location = new System.Drawing.Point(3, 96);
            this.lblCanMember.Name = "lblCanMember";
            this.lblCanMember.Size = new System.Drawing.Size(74, 13);
            this.lblCanMember.TabIndex = 10;
            this.lblCanMember.Text = "lblCanMember";
            // 
            // drpCanNode
            // 
            this.drpCanNode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpCanNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpCanNode.FormattingEnabled = true;
            this.drpCanNode.Location = new System.Drawing.Point(94, 92);
            this.drpCanNode.Name = "drpCanNode";
            this.drpCanNode.Size = new System.Drawing.Size(183, 21);
            this.drpCanNode.TabIndex = 1;
            this.drpCanNode.SelectedIndexChanged += new System.EventHandler(this.DrpCanNode_SelectedIndexChanged);
            // 
            // drpCanNodeNumber
            // 
            this.drpCanNodeNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpCanNodeNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpCanNodeNumber.FormattingEnabled = true;
            this.drpCanNodeNumber.Location = new System.Drawing.Point(283, 92);
            this.drpCanNodeNumber.Name = "drpCanNodeNumber";
            this.drpCanNodeNumber.Size = new System.Drawing.Size(60, 21);
            this.drpCanNodeNumber.TabIndex = 2;
            // 
            // btnAddCanNode
            // 
            this.btnAddCanNode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddCanNode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddCanNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddCanNode.BackgroundImage")));
            this.btnAddCanNode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddCanNode.Location = new System.Drawing.Point(349, 91);
            this.btnAddCanNode.Name = "btnAddCanNode";
            this.btnAddCanNode.Size = new System.Drawing.Size(44, 23);
            this.btnAddCanNode.TabIndex = 3;
            this.btnAddCanNode.UseVisualStyleBackColor = true;
            this.btnAddCanNode.Click += new System.EventHandler(this.BtnAddCanNode_Click);
            // 
            // lblValveGroup
            // 
            this.lblValveGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValveGroup.AutoSize = true;
            this.lblValveGroup.Location = new System.Drawing.Point(3, 131);
            this.lblValveGroup.Name = "lblValveGroup";
            this.lblValveGroup.Size = new System.Drawing.Size(73, 13);
            this.lblValveGroup.TabIndex = 74;
            this.lblValveGroup.Text = "lblValveGroup";
            // 
            // edtValveGroup
            // 
            this.edtValveGroup.Location = new System.Drawing.Point(94, 126);
            this.edtValveGroup.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtValveGroup.Name = "edtValveGroup";
            this.edtValveGroup.Size = new System.Drawing.Size(66, 20);
            this.edtValveGroup.TabIndex = 4;
            this.edtValveGroup.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblHeaderTemplateItemStep
            // 
            this.lblHeaderTemplateItemStep.BackColor = System.Drawing.SystemColors.Info;
            this.tlpExecuteTemplate.SetColumnSpan(this.lblHeaderTemplateItemStep, 4);
            this.lblHeaderTemplateItemStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderTemplateItemStep.Location = new System.Drawing.Point(3, 0);
            this.lblHeaderTemplateItemStep.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblHeaderTemplateItemStep.Name = "lblHeaderTemplateItemStep";
            this.lblHeaderTemplateItemStep.Size = new System.Drawing.Size(396, 41);
            this.lblHeaderTemplateItemStep.TabIndex = 6;
            this.lblHeaderTemplateItemStep.Text = "lblHeaderTemplateItemStep";
            this.lblHeaderTemplateItemStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTree
            // 
            this.pnlTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlTree.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlTree.Controls.Add(this.treeView1);
            this.pnlTree.Location = new System.Drawing.Point(3, 98);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(212, 268);
            this.pnlTree.TabIndex = 3;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(212, 268);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView1_BeforeSelect);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView1_AfterSelect);
            // 
            // cmbxTemplates
            // 
            this.cmbxTemplates.FormattingEnabled = true;
            this.cmbxTemplates.Location = new System.Drawing.Point(92, 54);
            this.cmbxTemplates.Name = "cmbxTemplates";
            this.cmbxTemplates.Size = new System.Drawing.Size(292, 21);
            this.cmbxTemplates.TabIndex = 2;
            this.cmbxTemplates.SelectedIndexChanged += new System.EventHandler(this.CmbxTemplates_SelectedIndexChanged);
            // 
            // UcTemplatePlayTapLayout_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbxTemplates);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pnlTree);
            this.Controls.Add(this.pnlStep);
            this.Controls.Add(this.btnExecuteTemplate);
            this.Controls.Add(this.lblHeader);
            this.Name = "UcTemplatePlayTapLayout_V2";
            this.Size = new System.Drawing.Size(656, 429);
            this.pnlStep.ResumeLayout(false);
            this.tlpExecuteTemplate.ResumeLayout(false);
            this.tlpExecuteTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtValveGroup)).EndInit();
            this.pnlTree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
