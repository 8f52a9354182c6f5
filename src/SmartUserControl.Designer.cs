namespace ObsaTra {
	partial class SmartUserControl {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && _filter != null) {
				System.Windows.Forms.Application.RemoveMessageFilter(_filter);
			}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// SmartUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Name = "SmartUserControl";
			this.Size = new System.Drawing.Size(529, 364);
			this.Validating += new System.ComponentModel.CancelEventHandler(this.SmartUserControl_Validating);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
