using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WatchFaceStudio
{
    /// <summary>
    /// Main window: the watch screen preview with its draggable elements, the panels whose choices
    /// go into CommonData, and New and Save for the face script.
    /// </summary>
    public partial class WatchFaceDesignerForm : Form
    {
        private PanalDrag screenDrag;
        private PicBoxDrag hourDrag;
        private PicBoxDrag hourNeedleDrag;

        public WatchFaceDesignerForm()
        {
            InitializeComponent();
            screenDrag = new PanalDrag(panelScreen, panelMaster);
            hourDrag = new PicBoxDrag(this, pictureBoxHour, panelScreen.Width, panelScreen.Height, PicBoxDrag.ControlType.Hour);
            hourNeedleDrag = new PicBoxDrag(this, pictureBoxHourNeedle, panelScreen.Width, panelScreen.Height, PicBoxDrag.ControlType.NeedleHour);

            uc_Hour.HourStyleChangeEvent1 += new UC_Hour.DigitHandler(this.HourStyleChange);
            uc_Hour.HourStyleChangeEvent += new EventHandler(this.ChoiceChange);
            uc_HourNeedle.HourNeedleChangeEvent += new UC_HourNeedle.DigitHandler(this.HourNeedleChange);
            InitPanels();
        }

        /// <summary>
        /// Shows each panel's default choice and puts it into CommonData. Nothing is changed by
        /// the user yet, so Save stays disabled.
        /// </summary>
        private void InitPanels()
        {
            uc_Hour.init();
            uc_HourNeedle.init();
            buttonSave.Enabled = false;
        }

        public void EnableSave()
        {
            buttonSave.Enabled = true;
        }

        /// <summary>
        /// The face script: the line of each preview box in order. A hidden box gives null and so
        /// no line.
        /// </summary>
        public string GetFaceScript()
        {
            StringBuilder script = new StringBuilder();
            foreach (PicBoxDrag drag in new PicBoxDrag[] { hourDrag, hourNeedleDrag })
            {
                script.Append(drag.GetScript());
            }
            return script.ToString();
        }

        private void HourStyleChange(string value)
        {
            CommonData.Hour_Style = value;
        }

        private void ChoiceChange(object sender, EventArgs e)
        {
            EnableSave();
        }

        /// <summary>
        /// A fixed pivot needle comes as its index, a custom needle as its bitmap's file name or
        /// path.
        /// </summary>
        private void HourNeedleChange(string value)
        {
            int index;
            if (Int32.TryParse(value, out index))
            {
                CommonData.H_needle_Type = "0";
                CommonData.H_needle_Sel = value;
            }
            else
            {
                CommonData.H_needle_Type = "1";
                CommonData.H_needle_Path = value;
                using (Image needle = Image.FromFile(value))
                {
                    CommonData.H_needle_Width = needle.Width.ToString();
                    CommonData.H_needle_Height = needle.Height.ToString();
                }
            }
            EnableSave();
        }

        private void panelScreen_MouseMove(object sender, MouseEventArgs e)
        {
            screenDrag.MouseMove(e);
        }

        private void pictureBoxHour_MouseMove(object sender, MouseEventArgs e)
        {
            hourDrag.MouseMove(e);
        }

        private void pictureBoxHourNeedle_MouseMove(object sender, MouseEventArgs e)
        {
            hourNeedleDrag.MouseMove(e);
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            CommonData.ResetAll();
            InitPanels();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dia = new SaveFileDialog())
            {
                dia.Filter = "Text Files (*.txt)|*.txt";
                if (dia.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(dia.FileName, GetFaceScript());
                }
            }
        }
    }
}
