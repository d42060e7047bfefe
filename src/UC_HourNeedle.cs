/*
 * A Windows Forms user control lets the user pick the hour needle for a watch face and reports
 * each pick to its host through HourNeedleChangeEvent. Tiles for fixed-pivot needles store a digit
 * code in selectedNeedle. Tiles for custom needles store a bitmap path and also show the pivot and
 * fixed-point coordinates from CommonData. Every successful click assigns selectedNeedle first,
 * then calls SetAllBackGroundDefault, which raises the event, and only then re-highlights its tile
 * and shows the coordinate boxes. A user-chosen image is converted to a one-bit bitmap in the temp
 * folder before it is selected.
 */
namespace WatchFaceStudio {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Windows.Forms;
    using WatchFaceStudio.Properties;
    
    public class UC_HourNeedle : UserControl {
        /// <summary>
        /// Handlers receive the value of selectedNeedle at the moment of the change.
        /// </summary>
        public delegate void DigitHandler(string Value);
        
        /// <summary>
        /// Raised only from SetAllBackGroundDefault, before the new tile is highlighted and before
        /// the pivot and fix-point boxes are refilled, so handlers still see the previous text box
        /// values.
        /// </summary>
        public event DigitHandler HourNeedleChangeEvent;
        
        private IContainer components = null;
        
        /// <summary>
        /// Holds "0", "1" or "2" for the fixed-pivot tiles, or a file path for a custom needle; it
        /// is the value passed to HourNeedleChangeEvent.
        /// </summary>
        private string selectedNeedle = "";
        
        /// <summary>
        /// Incremented before each import, so the first imported image is written as "_21.bmp" in
        /// the temp folder and later imports get new names.
        /// </summary>
        private int tempFileNumber = 20;
        
        private PictureBox pictureBox1;
        
        private PictureBox pictureBox2;
        
        private PictureBox pictureBox3;
        
        private PictureBox pictureBox4;
        
        private PictureBox pictureBox5;
        
        private PictureBox pictureBox6;
        
        private GroupBox groupBox1;
        
        private PictureBox pictureBox7;
        
        private PictureBox pictureBox8;
        
        private GroupBox groupBox2;
        
        private GroupBox groupPivot;
        
        private TextBox textPivX;
        
        private TextBox textPivY;
        
        private GroupBox groupFixPoint;
        
        private TextBox textFixX;
        
        private TextBox textFixY;
        
        private Label label_image;
        
        /// <summary>
        /// Starts with the second fixed needle ("1") highlighted. No handler can be subscribed yet,
        /// so the event raised inside SetAllBackGroundDefault reaches nobody here.
        /// </summary>
        public UC_HourNeedle() {
            this.InitializeComponent();
            this.selectedNeedle = "1";
            this.SetAllBackGroundDefault(null);
            this.pictureBox2.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
        }
        
        /// <summary>
        /// Repeats the constructor's default selection after construction, when subscribers exist,
        /// so this call does notify the host with "1".
        /// </summary>
        public void init() {
            this.selectedNeedle = "1";
            this.SetAllBackGroundDefault(null);
            this.pictureBox2.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates and lays out all tiles: fixed needles in the upper group and custom needles in
        /// the lower one. Every tile starts with the unselected background, and both coordinate
        /// groups start hidden.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_image = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.textFixY = new System.Windows.Forms.TextBox();
            this.textFixX = new System.Windows.Forms.TextBox();
            this.groupFixPoint = new System.Windows.Forms.GroupBox();
            this.textPivY = new System.Windows.Forms.TextBox();
            this.textPivX = new System.Windows.Forms.TextBox();
            this.groupPivot = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupFixPoint.SuspendLayout();
            this.groupPivot.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(444, 100);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fixed Pivot Needles";
            this.pictureBox1.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::WatchFaceStudio.Properties.Resources.Hour;
            this.pictureBox1.Location = new System.Drawing.Point(11, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(20);
            this.pictureBox1.Size = new System.Drawing.Size(80, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox2.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Image = global::WatchFaceStudio.Properties.Resources.Hour2;
            this.pictureBox2.Location = new System.Drawing.Point(97, 17);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Padding = new System.Windows.Forms.Padding(20);
            this.pictureBox2.Size = new System.Drawing.Size(80, 80);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBox3.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Image = global::WatchFaceStudio.Properties.Resources.HourAna3;
            this.pictureBox3.Location = new System.Drawing.Point(183, 17);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Padding = new System.Windows.Forms.Padding(20);
            this.pictureBox3.Size = new System.Drawing.Size(80, 80);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 16;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.groupBox2.Controls.Add(this.label_image);
            this.groupBox2.Controls.Add(this.pictureBox8);
            this.groupBox2.Controls.Add(this.pictureBox6);
            this.groupBox2.Controls.Add(this.pictureBox7);
            this.groupBox2.Controls.Add(this.pictureBox5);
            this.groupBox2.Controls.Add(this.pictureBox4);
            this.groupBox2.Location = new System.Drawing.Point(3, 103);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(443, 101);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Custom Needles";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            this.label_image.AutoSize = true;
            this.label_image.BackColor = System.Drawing.Color.Transparent;
            this.label_image.ForeColor = System.Drawing.Color.Black;
            this.label_image.Location = new System.Drawing.Point(375, 71);
            this.label_image.Name = "label_image";
            this.label_image.Size = new System.Drawing.Size(36, 13);
            this.label_image.TabIndex = 34;
            this.label_image.Text = "Image";
            this.pictureBox8.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox8.Image = global::WatchFaceStudio.Properties.Resources.hour_decor;
            this.pictureBox8.Location = new System.Drawing.Point(183, 15);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Padding = new System.Windows.Forms.Padding(20);
            this.pictureBox8.Size = new System.Drawing.Size(80, 80);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox8.TabIndex = 33;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.pictureBox8_Click);
            this.pictureBox6.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox6.Image = global::WatchFaceStudio.Properties.Resources.hour_simple;
            this.pictureBox6.Location = new System.Drawing.Point(11, 15);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Padding = new System.Windows.Forms.Padding(20);
            this.pictureBox6.Size = new System.Drawing.Size(80, 80);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 30;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            this.pictureBox7.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox7.Image = global::WatchFaceStudio.Properties.Resources.hour_straight_thick;
            this.pictureBox7.Location = new System.Drawing.Point(97, 15);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Padding = new System.Windows.Forms.Padding(20);
            this.pictureBox7.Size = new System.Drawing.Size(80, 80);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox7.TabIndex = 32;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            this.pictureBox5.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox5.Image = global::WatchFaceStudio.Properties.Resources.HC;
            this.pictureBox5.Location = new System.Drawing.Point(355, 15);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Padding = new System.Windows.Forms.Padding(8, 6, 8, 8);
            this.pictureBox5.Size = new System.Drawing.Size(80, 80);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 18;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            this.pictureBox4.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox4.Image = global::WatchFaceStudio.Properties.Resources.BoneHour;
            this.pictureBox4.Location = new System.Drawing.Point(269, 15);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Padding = new System.Windows.Forms.Padding(20);
            this.pictureBox4.Size = new System.Drawing.Size(80, 80);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 17;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            this.textFixY.Location = new System.Drawing.Point(60, 19);
            this.textFixY.Name = "textFixY";
            this.textFixY.Size = new System.Drawing.Size(41, 20);
            this.textFixY.TabIndex = 25;
            this.textFixX.Location = new System.Drawing.Point(11, 19);
            this.textFixX.Name = "textFixX";
            this.textFixX.Size = new System.Drawing.Size(42, 20);
            this.textFixX.TabIndex = 24;
            this.groupFixPoint.Controls.Add(this.textFixX);
            this.groupFixPoint.Controls.Add(this.textFixY);
            this.groupFixPoint.Location = new System.Drawing.Point(287, 222);
            this.groupFixPoint.Name = "groupFixPoint";
            this.groupFixPoint.Size = new System.Drawing.Size(108, 44);
            this.groupFixPoint.TabIndex = 29;
            this.groupFixPoint.TabStop = false;
            this.groupFixPoint.Text = "Fix Point: X, Y";
            this.groupFixPoint.Visible = false;
            this.textPivY.Location = new System.Drawing.Point(59, 14);
            this.textPivY.Name = "textPivY";
            this.textPivY.Size = new System.Drawing.Size(42, 20);
            this.textPivY.TabIndex = 25;
            this.textPivX.Location = new System.Drawing.Point(11, 14);
            this.textPivX.Name = "textPivX";
            this.textPivX.Size = new System.Drawing.Size(42, 20);
            this.textPivX.TabIndex = 24;
            this.groupPivot.Controls.Add(this.textPivX);
            this.groupPivot.Controls.Add(this.textPivY);
            this.groupPivot.Location = new System.Drawing.Point(158, 222);
            this.groupPivot.Name = "groupPivot";
            this.groupPivot.Size = new System.Drawing.Size(108, 40);
            this.groupPivot.TabIndex = 28;
            this.groupPivot.TabStop = false;
            this.groupPivot.Text = "Pivot: X, Y";
            this.groupPivot.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupFixPoint);
            this.Controls.Add(this.groupPivot);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "UC_HourNeedle";
            this.Size = new System.Drawing.Size(451, 270);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupFixPoint.ResumeLayout(false);
            this.groupFixPoint.PerformLayout();
            this.groupPivot.ResumeLayout(false);
            this.groupPivot.PerformLayout();
            this.ResumeLayout(false);
        }
        
        private void pictureBox1_Click(object sender, EventArgs e) {
            this.selectedNeedle = "0";
            this.SetAllBackGroundDefault(e);
            this.pictureBox1.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
        }
        
        private void pictureBox2_Click(object sender, EventArgs e) {
            this.selectedNeedle = "1";
            this.SetAllBackGroundDefault(e);
            this.pictureBox2.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
        }
        
        private void pictureBox3_Click(object sender, EventArgs e) {
            this.selectedNeedle = "2";
            this.SetAllBackGroundDefault(e);
            this.pictureBox3.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
        }
        
        private void pictureBox4_Click(object sender, EventArgs e) {
            // The bitmap is looked up by a relative path, so it must sit in the process's current
            // directory. If it is missing, the method returns before the event fires and the
            // previous highlight stays.
            this.selectedNeedle = "BoneHour.bmp";
            if (!System.IO.File.Exists(this.selectedNeedle)) {
                MessageBox.Show("Failed to load Needle File");
                return;
            }
            this.SetAllBackGroundDefault(e);
            this.pictureBox4.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
            this.groupFixPoint.Visible = true;
            this.groupPivot.Visible = true;
            // This needle writes its own coordinates into the shared CommonData, replacing
            // whatever another needle left there: pivot (9, 27) and fixed point (74, 84).
            CommonData.H_needle_Piv_X = "9";
            CommonData.H_needle_Piv_Y = "27";
            CommonData.H_needle_X = "74";
            CommonData.H_needle_Y = "84";

            int x, y;
            // A value that does not parse leaves x or y at 0, so the text boxes then show 0.
            Int32.TryParse(CommonData.H_needle_Piv_X, out x);
            Int32.TryParse(CommonData.H_needle_Piv_Y, out y);
            UpdatePivot(x, y);
            Int32.TryParse(CommonData.H_needle_X, out x);
            Int32.TryParse(CommonData.H_needle_Y, out y);
            UpdateFixPt(x, y);
        }
        
        private void pictureBox5_Click(object sender, EventArgs e) {
            OpenFileDialog dia = new OpenFileDialog();
            dia.Filter = "Bitmap Files (*.bmp)|*.bmp|Jpeg file (*.jpg)|*.jpg";
            // A cancelled dialog leaves the selection, highlight and temp folder untouched.
            DialogResult res = dia.ShowDialog();
            dia.Dispose();
            if (res == DialogResult.OK) {
                selectedNeedle = dia.FileName;
                Image sourceImage = Image.FromFile(selectedNeedle);
                string fileName = System.IO.Path.GetFileName(selectedNeedle);
                string tempPath = System.IO.Path.GetTempPath();
                // A file chosen from the temp folder itself is the user's own and is not deleted.
                if (System.IO.File.Exists(tempPath + fileName) && !string.Equals(System.IO.Path.GetFullPath(tempPath + fileName), System.IO.Path.GetFullPath(selectedNeedle), StringComparison.OrdinalIgnoreCase)) {
                    // A stale file in the temp folder with the chosen image's name is removed.
                    System.IO.File.Delete(tempPath + fileName);
                }
                tempFileNumber = tempFileNumber + 1;
                // The converted needle is saved under the numbered name, not the original file
                // name.
                string newPath = tempPath + "_" + tempFileNumber.ToString() + ".bmp";
                
                // Redrawing into a new Bitmap at the same size gives a bitmap that no longer
                // depends on the source file, so the source image can be disposed right away.
                Bitmap bitmap = new Bitmap(sourceImage, new Size(sourceImage.Width, sourceImage.Height));
                sourceImage.Dispose();
                // Collapses colour to one brightness channel, weighting red, green and blue by the
                // given coefficients, which sum to 1.
                AForge.Imaging.Filters.Grayscale filter = new AForge.Imaging.Filters.Grayscale(0.2125, 0.7154, 0.0721);
                // Each using block disposes the previous bitmap once the filter has returned its
                // replacement, so only the final one-bit bitmap remains to dispose.
                using (Bitmap color = bitmap) bitmap = filter.Apply(color);
                using (Bitmap gray = bitmap) bitmap = BitmapTo1Bpp(gray);
                bitmap.Save(newPath, System.Drawing.Imaging.ImageFormat.Bmp);
                selectedNeedle = newPath;
                // The size limit is 14 pixels wide by 42 high and is checked on the converted
                // bitmap. A rejected image still leaves the saved temp file and the new
                // selectedNeedle, but no event fires and the highlight is unchanged.
                if (bitmap.Width > 14) {
                    bitmap.Dispose();
                    MessageBox.Show("Size exceeds the max pixels,Hour Needle Max pixel limited to 14 x 42 pixel");
                    return;
                }
                if (bitmap.Height > 42) {
                    bitmap.Dispose();
                    MessageBox.Show("Size exceeds the max pixels,Hour Needle Max pixel limited to 14 x 42 pixel");
                    return;
                }
                bitmap.Dispose();
                this.SetAllBackGroundDefault(e);
                this.pictureBox5.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
                this.groupFixPoint.Visible = true;
                this.groupPivot.Visible = true;
                int x, y;
                // Unlike the Bone tile, an imported needle reuses whatever coordinates CommonData
                // already holds.
                Int32.TryParse(CommonData.H_needle_Piv_X, out x);
                Int32.TryParse(CommonData.H_needle_Piv_Y, out y);
                UpdatePivot(x, y);
                Int32.TryParse(CommonData.H_needle_X, out x);
                Int32.TryParse(CommonData.H_needle_Y, out y);
                UpdateFixPt(x, y);
            }
        }
        
        /// <summary>
        /// Thresholds every pixel of img by brightness into a new one-bit indexed bitmap of the
        /// same size. The caller owns the result; img is only read.
        /// </summary>
        public static Bitmap BitmapTo1Bpp(Bitmap img) {
            int w = img.Width;
            int h = img.Height;
            Bitmap new_bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

            System.Drawing.Imaging.BitmapData data =
                new_bmp.LockBits(
                new Rectangle(0, 0, w, h),
                System.Drawing.Imaging.ImageLockMode.ReadWrite,
                System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            for (int y = 0; y < h; y++) {
                // Each row packs 8 pixels per byte, rounded up. A 14-pixel-wide row needs (14 + 7)
                // / 8 = 2 bytes.
                byte[] scan = new byte[(w + 7) / 8];
                for (int x = 0; x < w; x++) {
                    // Pixels with brightness of at least 0.5 set their bit, which selects palette
                    // index 1, and the leftmost pixel uses the most significant bit. For x = 9 the
                    // bit goes into byte 1 with mask 0x80 >> 1 = 0x40.
                    if (img.GetPixel(x, y).GetBrightness() >= 0.5) scan[x / 8] |= (byte)(0x80 >> (x % 8));
                }
                // Rows are placed by Stride, which can exceed scan.Length because of row padding.
                // Only the packed bytes are written, and padding bytes are left as they are.
                System.Runtime.InteropServices.Marshal.Copy(
                    scan, 0, data.Scan0 + data.Stride * y, scan.Length);
            }
            new_bmp.UnlockBits(data);
            return new_bmp;
        }
        
        /// <summary>
        /// Raises the change event with the current selectedNeedle, so callers must assign
        /// selectedNeedle before calling this. It then clears every highlight and hides both
        /// coordinate groups. Callers re-highlight and re-show afterwards.
        /// </summary>
        private void SetAllBackGroundDefault(EventArgs e) {
            // The event fires before any highlight changes.
            if (this.HourNeedleChangeEvent != null) {
                this.HourNeedleChangeEvent(this.selectedNeedle);
            }
            this.pictureBox1.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox2.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox3.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox4.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox5.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox6.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox7.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            this.pictureBox8.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;

            this.groupFixPoint.Visible = false;
            this.groupPivot.Visible = false;
        }
        
        /// <summary>
        /// Only writes the text boxes; it neither reads nor updates CommonData.
        /// </summary>
        public void UpdatePivot(int X, int Y) {
            textPivX.Text = X.ToString();
            textPivY.Text = Y.ToString();
        }
        
        public void UpdateFixPt(int X, int Y) {
            textFixX.Text = X.ToString();
            textFixY.Text = Y.ToString();
        }
        
        /// <summary>
        /// Follows the same steps as the Bone tile, but it keeps the coordinates already stored in
        /// CommonData instead of writing new ones.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e) {
            this.selectedNeedle = "hour_simple.bmp";
            if (!System.IO.File.Exists(this.selectedNeedle)) {
                MessageBox.Show("Failed to load Needle File");
                return;
            }
            this.SetAllBackGroundDefault(e);
            this.pictureBox6.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
            this.groupFixPoint.Visible = true;
            this.groupPivot.Visible = true;
            int x, y;
            Int32.TryParse(CommonData.H_needle_Piv_X, out x);
            Int32.TryParse(CommonData.H_needle_Piv_Y, out y);
            UpdatePivot(x, y);
            Int32.TryParse(CommonData.H_needle_X, out x);
            Int32.TryParse(CommonData.H_needle_Y, out y);
            UpdateFixPt(x, y);
        }
        
        private void pictureBox7_Click(object sender, EventArgs e) {
            this.selectedNeedle = "hour_straight_thick.bmp";
            if (!System.IO.File.Exists(this.selectedNeedle)) {
                MessageBox.Show("Failed to load Needle File");
                return;
            }
            this.SetAllBackGroundDefault(e);
            this.pictureBox7.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
            this.groupFixPoint.Visible = true;
            this.groupPivot.Visible = true;
            int x, y;
            Int32.TryParse(CommonData.H_needle_Piv_X, out x);
            Int32.TryParse(CommonData.H_needle_Piv_Y, out y);
            UpdatePivot(x, y);
            Int32.TryParse(CommonData.H_needle_X, out x);
            Int32.TryParse(CommonData.H_needle_Y, out y);
            UpdateFixPt(x, y);
        }
        
        private void pictureBox8_Click(object sender, EventArgs e) {
            this.selectedNeedle = "hour_decor.bmp";
            if (!System.IO.File.Exists(this.selectedNeedle)) {
                MessageBox.Show("Failed to load Needle File");
                return;
            }
            this.SetAllBackGroundDefault(e);
            this.pictureBox8.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;
            this.groupFixPoint.Visible = true;
            this.groupPivot.Visible = true;
            int x, y;
            Int32.TryParse(CommonData.H_needle_Piv_X, out x);
            Int32.TryParse(CommonData.H_needle_Piv_Y, out y);
            UpdatePivot(x, y);
            Int32.TryParse(CommonData.H_needle_X, out x);
            Int32.TryParse(CommonData.H_needle_Y, out y);
            UpdateFixPt(x, y);
        }

        /// <summary>
        /// Hooked to the Enter event of the custom-needle group; entering that group changes
        /// nothing.
        /// </summary>
        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }
    }
}
