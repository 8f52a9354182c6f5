using System;
using System.Windows.Forms;
using ObsaTra.Model.PWA;
using ObsaTra.Model;
using ObsaTra.HelpFct;
using System.Net.Sockets;

namespace ObsaTra.Formulare
{
    partial class FrmPwaCrtTask
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.dtpckScheduledDate = new System.Windows.Forms.DateTimePicker();
            this.lblTask = new System.Windows.Forms.Label();
            this.lblTaskValue = new System.Windows.Forms.Label();
            this.lblTaskDetail1 = new System.Windows.Forms.Label();
            this.lblTaskDetail1Value = new System.Windows.Forms.Label();
            this.lblTaskDetail2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblScheduled = new System.Windows.Forms.Label();
            this.dtpckScheduledTime = new System.Windows.Forms.DateTimePicker();
            this.lblExpireMinutes = new System.Windows.Forms.Label();
            this.cmbxTaskDetail2Value = new System.Windows.Forms.ComboBox();
            this.btnOpenVNC = new System.Windows.Forms.Button();
            this.btnOpenSlaveVNC = new System.Windows.Forms.Button();
            this.btnOpenCustomPort = new System.Windows.Forms.Button();
            this.btnOpenWebInterface = new System.Windows.Forms.Button();
            this.lblExpireMe = new System.Windows.Forms.Label();
            this.lblScheduledTime = new System.Windows.Forms.Label();
            this.nmExpire = new System.Windows.Forms.NumericUpDown();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlFooter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnDelete);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.BtnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(4, 319);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(437, 40);
            this.pnlFooter.TabIndex = 3;
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = true;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDelete.Image = global::ObsaTra.Properties.Resources.Delete_On_32px;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(105, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(105, 40);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "btnDelete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSave.Image = global::ObsaTra.Properties.Resources.Ok_On_32px;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(0, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 40);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "BtnSave";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCancel.Location = new System.Drawing.Point(327, 0);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BtnCancel.Size = new System.Drawing.Size(110, 40);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "BtnCancel";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // dtpckScheduledDate
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.dtpckScheduledDate, 2);
            this.dtpckScheduledDate.Location = new System.Drawing.Point(100, 93);
            this.dtpckScheduledDate.Name = "dtpckScheduledDate";
            this.dtpckScheduledDate.Size = new System.Drawing.Size(208, 20);
            this.dtpckScheduledDate.TabIndex = 4;
            // 
            // lblTask
            // 
            this.lblTask.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTask.AutoSize = true;
            this.lblTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTask.Location = new System.Drawing.Point(3, 8);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new System.Drawing.Size(41, 13);
            this.lblTask.TabIndex = 5;
            this.lblTask.Text = "lblTask";
            // 
            // lblTaskValue
            // 
            this.lblTaskValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTaskValue.AutoSize = true;
            this.lblTaskValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskValue.Location = new System.Drawing.Point(100, 8);
            this.lblTaskValue.Name = "lblTaskValue";
            this.lblTaskValue.Size = new System.Drawing.Size(68, 13);
            this.lblTaskValue.TabIndex = 6;
            this.lblTaskValue.Text = "lblTaskValue";
            // 
            // lblTaskDetail1
            // 
            this.lblTaskDetail1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTaskDetail1.AutoSize = true;
            this.lblTaskDetail1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskDetail1.Location = new System.Drawing.Point(3, 38);
            this.lblTaskDetail1.Name = "lblTaskDetail1";
            this.lblTaskDetail1.Size = new System.Drawing.Size(74, 13);
            this.lblTaskDetail1.TabIndex = 7;
            this.lblTaskDetail1.Text = "lblTaskDetail1";
            // 
            // lblTaskDetail1Value
            // 
            this.lblTaskDetail1Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTaskDetail1Value.AutoSize = true;
            this.lblTaskDetail1Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskDetail1Value.Location = new System.Drawing.Point(100, 38);
            this.lblTaskDetail1Value.Name = "lblTaskDetail1Value";
            this.lblTaskDetail1Value.Size = new System.Drawing.Size(101, 13);
            this.lblTaskDetail1Value.TabIndex = 10;
            this.lblTaskDetail1Value.Text = "lblTaskDetail1Value";
            // 
            // lblTaskDetail2
            // 
            this.lblTaskDetail2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTaskDetail2.AutoSize = true;
            this.lblTaskDetail2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskDetail2.Location = new System.Drawing.Point(3, 68);
            this.lblTaskDetail2.Name = "lblTaskDetail2";
            this.lblTaskDetail2.Size = new System.Drawing.Size(74, 13);
            this.lblTaskDetail2.TabIndex = 9;
            this.lblTaskDetail2.Text = "lblTaskDetail2";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblTask, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTaskDetail2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTaskDetail1Value, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTaskValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTaskDetail1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblScheduled, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.dtpckScheduledTime, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.dtpckScheduledDate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblExpireMinutes, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmbxTaskDetail2Value, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenVNC, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenSlaveVNC, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenCustomPort, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenWebInterface, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblExpireMe, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblScheduledTime, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.nmExpire, 1, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(431, 263);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // lblScheduled
            // 
            this.lblScheduled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblScheduled.AutoSize = true;
            this.lblScheduled.Location = new System.Drawing.Point(3, 98);
            this.lblScheduled.Name = "lblScheduled";
            this.lblScheduled.Size = new System.Drawing.Size(68, 13);
            this.lblScheduled.TabIndex = 11;
            this.lblScheduled.Text = "lblScheduled";
            // 
            // dtpckScheduledTime
            // 
            this.dtpckScheduledTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpckScheduledTime.Location = new System.Drawing.Point(100, 123);
            this.dtpckScheduledTime.Name = "dtpckScheduledTime";
            this.dtpckScheduledTime.Size = new System.Drawing.Size(110, 20);
            this.dtpckScheduledTime.TabIndex = 14;
            // 
            // lblExpireMinutes
            // 
            this.lblExpireMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExpireMinutes.AutoSize = true;
            this.lblExpireMinutes.Location = new System.Drawing.Point(3, 159);
            this.lblExpireMinutes.Name = "lblExpireMinutes";
            this.lblExpireMinutes.Size = new System.Drawing.Size(83, 13);
            this.lblExpireMinutes.TabIndex = 12;
            this.lblExpireMinutes.Text = "lblExpireMinutes";
            // 
            // cmbxTaskDetail2Value
            // 
            this.cmbxTaskDetail2Value.FormattingEnabled = true;
            this.cmbxTaskDetail2Value.Location = new System.Drawing.Point(100, 63);
            this.cmbxTaskDetail2Value.Name = "cmbxTaskDetail2Value";
            this.cmbxTaskDetail2Value.Size = new System.Drawing.Size(121, 21);
            this.cmbxTaskDetail2Value.TabIndex = 15;
            // 
            // btnOpenVNC
            // 
            this.btnOpenVNC.Image = global::ObsaTra.Properties.Resources.displays_32;
            this.btnOpenVNC.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenVNC.Location = new System.Drawing.Point(314, 3);
            this.btnOpenVNC.Name = "btnOpenVNC";
            this.tableLayoutPanel1.SetRowSpan(this.btnOpenVNC, 2);
            this.btnOpenVNC.Size = new System.Drawing.Size(61, 48);
            this.btnOpenVNC.TabIndex = 29;
            this.btnOpenVNC.Text = "Fernsteuerung";
            this.btnOpenVNC.UseVisualStyleBackColor = true;
            this.btnOpenVNC.Click += new System.EventHandler(this.BtnOpenVNC_ClickAsync);
            // 
            // btnOpenSlaveVNC
            // 
            this.btnOpenSlaveVNC.Image = global::ObsaTra.Properties.Resources.displays_32;
            this.btnOpenSlaveVNC.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenSlaveVNC.Location = new System.Drawing.Point(314, 63);
            this.btnOpenSlaveVNC.Name = "btnOpenSlaveVNC";
            this.tableLayoutPanel1.SetRowSpan(this.btnOpenSlaveVNC, 2);
            this.btnOpenSlaveVNC.Size = new System.Drawing.Size(61, 45);
            this.btnOpenSlaveVNC.TabIndex = 31;
            this.btnOpenSlaveVNC.Text = "Fernsteuerung Slave";
            this.btnOpenSlaveVNC.UseVisualStyleBackColor = true;
            this.btnOpenSlaveVNC.Click += new System.EventHandler(this.BtnOpenSlaveVNC_Click);
            // 
            // btnOpenCustomPort
            // 
            this.btnOpenCustomPort.Image = global::ObsaTra.Properties.Resources.settings;
            this.btnOpenCustomPort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenCustomPort.Location = new System.Drawing.Point(314, 153);
            this.btnOpenCustomPort.Name = "btnOpenCustomPort";
            this.tableLayoutPanel1.SetRowSpan(this.btnOpenCustomPort, 2);
            this.btnOpenCustomPort.Size = new System.Drawing.Size(61, 52);
            this.btnOpenCustomPort.TabIndex = 32;
            this.btnOpenCustomPort.Text = "Fernsteuerung";
            this.btnOpenCustomPort.UseVisualStyleBackColor = true;
            this.btnOpenCustomPort.Click += new System.EventHandler(this.BtnOpenCustomPort_Click);
            // 
            // btnOpenWebInterface
            // 
            this.btnOpenWebInterface.Image = global::ObsaTra.Properties.Resources.displays_32;
            this.btnOpenWebInterface.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenWebInterface.Location = new System.Drawing.Point(314, 213);
            this.btnOpenWebInterface.Name = "btnOpenWebInterface";
            this.tableLayoutPanel1.SetRowSpan(this.btnOpenWebInterface, 2);
            this.btnOpenWebInterface.Size = new System.Drawing.Size(61, 44);
            this.btnOpenWebInterface.TabIndex = 36;
            this.btnOpenWebInterface.Text = "WEB-Interface";
            this.btnOpenWebInterface.UseVisualStyleBackColor = true;
            this.btnOpenWebInterface.Click += new System.EventHandler(this.BtnOpenWebInterface_Click);
            // 
            // lblExpireMe
            // 
            this.lblExpireMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExpireMe.AutoSize = true;
            this.lblExpireMe.Location = new System.Drawing.Point(227, 159);
            this.lblExpireMe.Name = "lblExpireMe";
            this.lblExpireMe.Size = new System.Drawing.Size(61, 13);
            this.lblExpireMe.TabIndex = 33;
            this.lblExpireMe.Text = "lblExpireMe";
            // 
            // lblScheduledTime
            // 
            this.lblScheduledTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblScheduledTime.AutoSize = true;
            this.lblScheduledTime.Location = new System.Drawing.Point(3, 128);
            this.lblScheduledTime.Name = "lblScheduledTime";
            this.lblScheduledTime.Size = new System.Drawing.Size(91, 13);
            this.lblScheduledTime.TabIndex = 34;
            this.lblScheduledTime.Text = "lblScheduledTime";
            // 
            // nmExpire
            // 
            this.nmExpire.Location = new System.Drawing.Point(100, 153);
            this.nmExpire.Name = "nmExpire";
            this.nmExpire.Size = new System.Drawing.Size(54, 20);
            this.nmExpire.TabIndex = 35;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(4, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(437, 47);
            this.lblInfo.TabIndex = 12;
            this.lblInfo.Text = "lblInfo";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmPwaCrtTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 363);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlFooter);
            this.Name = "FrmPwaCrtTask";
            this.Padding = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSelect";
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmExpire)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlFooter;
        public Button btnSave;
        public Button BtnCancel;
        private DateTimePicker dtpckScheduledDate;
        private Label lblTask;
        private Label lblTaskValue;
        private Label lblTaskDetail1;
        private Label lblTaskDetail1Value;
        private Label lblTaskDetail2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblScheduled;
        private Label lblExpireMinutes;
        private Label lblInfo;
        private DateTimePicker dtpckScheduledTime;
        public Button btnDelete;
        private ComboBox cmbxTaskDetail2Value;
        private Button btnOpenVNC;
        private Button btnOpenSlaveVNC;
        private Button btnOpenCustomPort;
        private Button btnOpenWebInterface;
        private Label lblExpireMe;
        private Label lblScheduledTime;
        private NumericUpDown nmExpire;
    }
}
