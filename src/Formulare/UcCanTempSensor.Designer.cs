using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;

namespace ObsaTra.Formulare {
    partial class UcCanTempSensor {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.TlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.trvAnzeigedisplays = new System.Windows.Forms.TreeView();
            this.PnlGlobal = new System.Windows.Forms.Panel();
            this.TlpGlobal.SuspendLayout();
            this.PnlGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpGlobal
            // 
            this.TlpGlobal.ColumnCount = 2;
            this.TlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpGlobal.Controls.Add(this.trvAnzeigedisplays, 1, 2);
            this.TlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.TlpGlobal.Name = "TlpGlobal";
            this.TlpGlobal.RowCount = 6;
            this.TlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpGlobal.Size = new System.Drawing.Size(353, 310);
            this.TlpGlobal.TabIndex = 1;
            // 
            // trvAnzeigedisplays
            // 
            this.trvAnzeigedisplays.CheckBoxes = true;
            this.trvAnzeigedisplays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvAnzeigedisplays.Location = new System.Drawing.Point(3, 3);
            this.trvAnzeigedisplays.Name = "trvAnzeigedisplays";
            this.trvAnzeigedisplays.Size = new System.Drawing.Size(347, 304);
            this.trvAnzeigedisplays.TabIndex = 3;
            this.trvAnzeigedisplays.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TrvAnzeigedisplays_AfterCheck);
            // 
            // PnlGlobal
            // 
            this.PnlGlobal.Controls.Add(this.TlpGlobal);
            this.PnlGlobal.Location = new System.Drawing.Point(3, 10);
            this.PnlGlobal.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.PnlGlobal.Name = "PnlGlobal";
            this.PnlGlobal.Size = new System.Drawing.Size(361, 332);
            this.PnlGlobal.TabIndex = 2;
            // 
            // UcCanTempSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PnlGlobal);
            this.Name = "UcCanTempSensor";
            this.Size = new System.Drawing.Size(368, 351);
            this.TlpGlobal.ResumeLayout(false);
            this.PnlGlobal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private Panel PnlGlobal;
        private TableLayoutPanel TlpGlobal;
        private TreeView trvAnzeigedisplays;
    }
}
