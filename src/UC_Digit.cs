using System;
using System.Windows.Forms;

namespace FileOps
{
    /// <summary>
    /// Picker for the style in which digits are drawn. Each box's Tag holds its style value
    /// ("0" to "2"); a choice is reported through both events.
    /// </summary>
    public partial class UC_Digit : UserControl
    {
        public delegate void DigitHandler(string Value);

        /// <summary>
        /// Carries the chosen style value; the other event only reports that it changed.
        /// </summary>
        public event DigitHandler DigitStyleChangeEvent1;
        public event EventHandler DigitStyleChangeEvent;

        public UC_Digit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selects the default style "0" and raises both events to any attached handler.
        /// </summary>
        public void init()
        {
            SelectStyle(pictureBox1);
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            SelectStyle((PictureBox)sender);
        }

        private void SelectStyle(PictureBox selected)
        {
            pictureBox1.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            pictureBox2.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            pictureBox3.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg;
            selected.BackgroundImage = global::WatchFaceStudio.Properties.Resources.sel_bg_1;

            if (DigitStyleChangeEvent != null)
                DigitStyleChangeEvent(this, EventArgs.Empty);
            if (DigitStyleChangeEvent1 != null)
                DigitStyleChangeEvent1((string)selected.Tag);
        }
    }
}
