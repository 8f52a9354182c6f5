namespace ObsaTra.Formulare
{
    partial class UcFooter
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UcFooter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UcFooter";
            this.Size = new System.Drawing.Size(249, 40);
            this.ResumeLayout(false);
        }
    }
}
