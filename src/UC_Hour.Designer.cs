namespace WatchFaceStudio
{
    partial class UC_Hour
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
            this.SuspendLayout();
            // 
            // UC_Hour
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_Hour";
            this.Size = new System.Drawing.Size(451, 177);
            this.Load += new System.EventHandler(this.UC_Hour_Load);
            this.ResumeLayout(false);
        }
    }
}
