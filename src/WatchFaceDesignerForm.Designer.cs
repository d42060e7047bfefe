namespace WatchFaceStudio
{
    partial class WatchFaceDesignerForm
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
            this.panelMaster = new System.Windows.Forms.Panel();
            this.panelScreen = new System.Windows.Forms.Panel();
            this.pictureBoxHour = new System.Windows.Forms.PictureBox();
            this.pictureBoxHourNeedle = new System.Windows.Forms.PictureBox();
            this.uc_Hour = new WatchFaceStudio.UC_Hour();
            this.uc_HourNeedle = new WatchFaceStudio.UC_HourNeedle();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.panelMaster.SuspendLayout();
            this.panelScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHourNeedle)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMaster
            // 
            this.panelMaster.BackColor = System.Drawing.Color.Gray;
            this.panelMaster.Controls.Add(this.panelScreen);
            this.panelMaster.Location = new System.Drawing.Point(12, 12);
            this.panelMaster.Name = "panelMaster";
            this.panelMaster.Size = new System.Drawing.Size(300, 300);
            this.panelMaster.TabIndex = 0;
            // 
            // panelScreen
            // 
            this.panelScreen.BackColor = System.Drawing.Color.Black;
            this.panelScreen.Controls.Add(this.pictureBoxHour);
            this.panelScreen.Controls.Add(this.pictureBoxHourNeedle);
            this.panelScreen.Location = new System.Drawing.Point(30, 30);
            this.panelScreen.Name = "panelScreen";
            this.panelScreen.Size = new System.Drawing.Size(240, 240);
            this.panelScreen.TabIndex = 0;
            this.panelScreen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelScreen_MouseMove);
            // 
            // pictureBoxHour
            // 
            this.pictureBoxHour.BackColor = System.Drawing.Color.LightGray;
            this.pictureBoxHour.Location = new System.Drawing.Point(20, 100);
            this.pictureBoxHour.Name = "pictureBoxHour";
            this.pictureBoxHour.Size = new System.Drawing.Size(50, 30);
            this.pictureBoxHour.TabIndex = 0;
            this.pictureBoxHour.TabStop = false;
            this.pictureBoxHour.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxHour_MouseMove);
            // 
            // pictureBoxHourNeedle
            // 
            this.pictureBoxHourNeedle.BackColor = System.Drawing.Color.White;
            this.pictureBoxHourNeedle.Location = new System.Drawing.Point(113, 78);
            this.pictureBoxHourNeedle.Name = "pictureBoxHourNeedle";
            this.pictureBoxHourNeedle.Size = new System.Drawing.Size(14, 42);
            this.pictureBoxHourNeedle.TabIndex = 1;
            this.pictureBoxHourNeedle.TabStop = false;
            this.pictureBoxHourNeedle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxHourNeedle_MouseMove);
            // 
            // uc_Hour
            // 
            this.uc_Hour.Location = new System.Drawing.Point(330, 12);
            this.uc_Hour.Name = "uc_Hour";
            this.uc_Hour.TabIndex = 1;
            // 
            // uc_HourNeedle
            // 
            this.uc_HourNeedle.Location = new System.Drawing.Point(330, 220);
            this.uc_HourNeedle.Name = "uc_HourNeedle";
            this.uc_HourNeedle.TabIndex = 2;
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(12, 330);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 3;
            this.buttonNew.Text = "New";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(93, 330);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // WatchFaceDesignerForm
            // 
            // Not scaled, so that the preview stays in the watch screen's own pixels.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(870, 540);
            this.Controls.Add(this.panelMaster);
            this.Controls.Add(this.uc_Hour);
            this.Controls.Add(this.uc_HourNeedle);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonSave);
            this.Name = "WatchFaceDesignerForm";
            this.Text = "Watch Face Studio";
            this.panelMaster.ResumeLayout(false);
            this.panelScreen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHourNeedle)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelMaster;
        private System.Windows.Forms.Panel panelScreen;
        private System.Windows.Forms.PictureBox pictureBoxHour;
        private System.Windows.Forms.PictureBox pictureBoxHourNeedle;
        private WatchFaceStudio.UC_Hour uc_Hour;
        private WatchFaceStudio.UC_HourNeedle uc_HourNeedle;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonSave;
    }
}
