namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    partial class UcListPoolAndFollow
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblThis = new System.Windows.Forms.Label();
            this.pnlTapLayoutsAvailable = new System.Windows.Forms.Panel();
            this.flowlpTapLayouts = new System.Windows.Forms.FlowLayoutPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnAddTapPool = new System.Windows.Forms.Button();
            this.chkAllLocks = new System.Windows.Forms.CheckBox();
            this.btnAddFollowLoan = new System.Windows.Forms.Button();
            this.pnlTapLayoutData = new System.Windows.Forms.TableLayoutPanel();
            this.SscButton = new System.Windows.Forms.Button();
            this.nmMenge = new System.Windows.Forms.TextBox();
            this.lblMe = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlTapLayoutsAvailable.SuspendLayout();
            this.flowlpTapLayouts.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlTapLayoutData.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblThis
            // 
            this.lblThis.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThis.Location = new System.Drawing.Point(0, 0);
            this.lblThis.Name = "lblThis";
            this.lblThis.Size = new System.Drawing.Size(1020, 15);
            this.lblThis.TabIndex = 3;
            this.lblThis.Text = "lblThis";
            this.lblThis.Visible = false;
            // 
            // pnlTapLayoutsAvailable
            // 
            this.pnlTapLayoutsAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTapLayoutsAvailable.Controls.Add(this.flowlpTapLayouts);
            this.pnlTapLayoutsAvailable.Controls.Add(this.pnlButton);
            this.pnlTapLayoutsAvailable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTapLayoutsAvailable.Location = new System.Drawing.Point(0, 15);
            this.pnlTapLayoutsAvailable.Name = "pnlTapLayoutsAvailable";
            this.pnlTapLayoutsAvailable.Size = new System.Drawing.Size(289, 528);
            this.pnlTapLayoutsAvailable.TabIndex = 132;
            // 
            // flowlpTapLayouts
            // 
            this.flowlpTapLayouts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowlpTapLayouts.AutoScroll = true;
            this.flowlpTapLayouts.Controls.Add(this.button2);
            this.flowlpTapLayouts.Location = new System.Drawing.Point(4, 7);
            this.flowlpTapLayouts.Name = "flowlpTapLayouts";
            this.flowlpTapLayouts.Size = new System.Drawing.Size(278, 476);
            this.flowlpTapLayouts.TabIndex = 2;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(3, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 100);
            this.button2.TabIndex = 9;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButton.Controls.Add(this.btnAddTapPool);
            this.pnlButton.Controls.Add(this.chkAllLocks);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 489);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(287, 37);
            this.pnlButton.TabIndex = 11;
            // 
            // btnAddTapPool
            // 
            this.btnAddTapPool.Image = global::ObsaTra.Properties.Resources.Add_On_16px;
            this.btnAddTapPool.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddTapPool.Location = new System.Drawing.Point(4, 3);
            this.btnAddTapPool.Margin = new System.Windows.Forms.Padding(5);
            this.btnAddTapPool.Name = "btnAddTapPool";
            this.btnAddTapPool.Size = new System.Drawing.Size(118, 31);
            this.btnAddTapPool.TabIndex = 10;
            this.btnAddTapPool.Text = "btnAddTapPool";
            this.btnAddTapPool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddTapPool.UseVisualStyleBackColor = true;
            this.btnAddTapPool.Click += new System.EventHandler(this.BtnAddTapPool_Click);
            // 
            // chkAllLocks
            // 
            this.chkAllLocks.AutoSize = true;
            this.chkAllLocks.Location = new System.Drawing.Point(130, 10);
            this.chkAllLocks.Name = "chkAllLocks";
            this.chkAllLocks.Size = new System.Drawing.Size(80, 17);
            this.chkAllLocks.TabIndex = 11;
            this.chkAllLocks.Text = "chkAllLocks";
            this.chkAllLocks.UseVisualStyleBackColor = true;
            this.chkAllLocks.CheckedChanged += new System.EventHandler(this.ChkAllLocks_CheckedChanged);
            // 
            // btnAddFollowLoan
            // 
            this.btnAddFollowLoan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddFollowLoan.Image = global::ObsaTra.Properties.Resources.Folgekredit_On_16px;
            this.btnAddFollowLoan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFollowLoan.Location = new System.Drawing.Point(295, 508);
            this.btnAddFollowLoan.Name = "btnAddFollowLoan";
            this.btnAddFollowLoan.Size = new System.Drawing.Size(131, 29);
            this.btnAddFollowLoan.TabIndex = 2;
            this.btnAddFollowLoan.Text = "btnAddFollowLoan";
            this.btnAddFollowLoan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddFollowLoan.UseVisualStyleBackColor = true;
            this.btnAddFollowLoan.Click += new System.EventHandler(this.BtnFollowLoanButton_Click);
            // 
            // pnlTapLayoutData
            // 
            this.pnlTapLayoutData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTapLayoutData.AutoSize = true;
            this.pnlTapLayoutData.ColumnCount = 6;
            this.pnlTapLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlTapLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlTapLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlTapLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlTapLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlTapLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlTapLayoutData.Controls.Add(this.SscButton, 0, 0);
            this.pnlTapLayoutData.Controls.Add(this.nmMenge, 1, 0);
            this.pnlTapLayoutData.Controls.Add(this.lblMe, 2, 0);
            this.pnlTapLayoutData.Controls.Add(this.btnDelete, 3, 0);
            this.pnlTapLayoutData.Location = new System.Drawing.Point(289, 15);
            this.pnlTapLayoutData.Name = "pnlTapLayoutData";
            this.pnlTapLayoutData.Padding = new System.Windows.Forms.Padding(5);
            this.pnlTapLayoutData.RowCount = 5;
            this.pnlTapLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.pnlTapLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.pnlTapLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.pnlTapLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.pnlTapLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.pnlTapLayoutData.Size = new System.Drawing.Size(727, 488);
            this.pnlTapLayoutData.TabIndex = 133;
            // 
            // SscButton
            // 
            this.SscButton.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.SscButton.Location = new System.Drawing.Point(8, 8);
            this.SscButton.Name = "SscButton";
            this.SscButton.Size = new System.Drawing.Size(144, 34);
            this.SscButton.TabIndex = 119;
            this.SscButton.Text = "SscButton";
            this.SscButton.UseVisualStyleBackColor = false;
            // 
            // nmMenge
            // 
            this.nmMenge.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nmMenge.Location = new System.Drawing.Point(158, 15);
            this.nmMenge.Name = "nmMenge";
            this.nmMenge.Size = new System.Drawing.Size(72, 20);
            this.nmMenge.TabIndex = 2;
            this.nmMenge.Text = "nmMenge";
            this.nmMenge.TextChanged += new System.EventHandler(this.NmPiecesDedicatedArticle_TextChanged);
            // 
            // lblMe
            // 
            this.lblMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMe.AutoSize = true;
            this.lblMe.Location = new System.Drawing.Point(236, 18);
            this.lblMe.Name = "lblMe";
            this.lblMe.Size = new System.Drawing.Size(32, 13);
            this.lblMe.TabIndex = 1;
            this.lblMe.Text = "lblMe";
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::ObsaTra.Properties.Resources.Delete_On_16px;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(274, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(25, 34);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // UcListPoolAndFollow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTapLayoutData);
            this.Controls.Add(this.btnAddFollowLoan);
            this.Controls.Add(this.pnlTapLayoutsAvailable);
            this.Controls.Add(this.lblThis);
            this.Name = "UcListPoolAndFollow";
            this.Size = new System.Drawing.Size(1020, 543);
            this.pnlTapLayoutsAvailable.ResumeLayout(false);
            this.flowlpTapLayouts.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.pnlTapLayoutData.ResumeLayout(false);
            this.pnlTapLayoutData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblThis;
        private System.Windows.Forms.Panel pnlTapLayoutsAvailable;
        private System.Windows.Forms.FlowLayoutPanel flowlpTapLayouts;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnAddTapPool;
        private System.Windows.Forms.CheckBox chkAllLocks;
        private System.Windows.Forms.Button btnAddFollowLoan;
        private System.Windows.Forms.TableLayoutPanel pnlTapLayoutData;
        private System.Windows.Forms.Button SscButton;
        private System.Windows.Forms.TextBox nmMenge;
        private System.Windows.Forms.Label lblMe;
        private System.Windows.Forms.Button btnDelete;
    }
}
