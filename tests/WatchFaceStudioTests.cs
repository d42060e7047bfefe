/*
 * xUnit tests that drive the designer form the way a user would, by raising its controls'
 * protected click and mouse-move handlers through reflection, and then check the face script, the
 * drag limits, the Save button, New's reset of CommonData and the 1-bpp needle conversion. Each
 * test gets a freshly reset CommonData and a new, shown form, and disposes the form afterwards.
 * CommonData is static, so every test depends on the reset done in the constructor.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// CommonData is shared by the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WatchFaceStudio.Tests
{
    public class WatchFaceStudioTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so no form is shared between
        /// tests.
        /// </summary>
        private readonly WatchFaceDesignerForm form;

        public WatchFaceStudioTests()
        {
            // The built-in needle files lie beside the program, where the start command runs it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The reset comes before the form is built, so the defaults the constructor's panels
            // put into CommonData are not mixed with values an earlier test left behind.
            CommonData.ResetAll();
            form = new WatchFaceDesignerForm();
            // A box that is not shown gives no script line, so the form is shown as Program runs it.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; a name that matches nothing makes indexing the empty
            // array throw.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Raises a control's event (OnClick, OnMouseMove) as a user's action does.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            // These On methods are protected on Control, hence the NonPublic lookup; a misspelled
            // name gives a null method and a NullReferenceException.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private static void Drag(Control control, int x, int y)
        {
            // Left button, zero clicks and zero wheel delta, at x and y in the control's own
            // coordinates.
            Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
        }

        [Fact]
        public void ChosenNeedleGivesItsScriptLine()
        {
            UC_HourNeedle needles = Find<UC_HourNeedle>(form, "uc_HourNeedle");

            Raise(Find<PictureBox>(needles, "pictureBox1"), "OnClick", EventArgs.Empty);
            Assert.Contains("DisplayOsHourNeedle 0\r\n", form.GetFaceScript());

            Raise(Find<PictureBox>(needles, "pictureBox4"), "OnClick", EventArgs.Empty);
            Assert.Contains("DisplayHourNeedle BoneHour.bmp,14,42,74,84,9,27\r\n", form.GetFaceScript());
        }

        [Fact]
        public void DigitStyleClickIsRaisedByUC_Hour()
        {
            UC_Hour hour = new UC_Hour();
            string style = null;
            object sender = null;
            hour.HourStyleChangeEvent1 += value => style = value;
            hour.HourStyleChangeEvent += (s, e) => sender = s;

            Raise(Find<PictureBox>(hour, "pictureBox3"), "OnClick", EventArgs.Empty);

            Assert.Equal("2", style);
            Assert.Same(hour, sender);
        }

        [Fact]
        public void DraggedHourBoxStaysOnScreenAndEnablesSave()
        {
            PictureBox box = Find<PictureBox>(form, "pictureBoxHour");
            Button save = Find<Button>(form, "buttonSave");
            // Save starts disabled because the constructor's InitPanels turns it off.
            Assert.False(save.Enabled);

            // The second move lands far outside the screen, so the location checked is the one at
            // the edge: 240 − 50 − 4 = 186 and 240 − 30 − 4 = 206.
            Drag(box, 0, 0);
            Drag(box, 500, 500);

            // 240 px screen, 50 x 30 box, 4 px margin.
            Assert.Equal(new Point(186, 206), box.Location);
            Assert.True(save.Enabled);

            // The second hour style is chosen before reading the script, which is why its hour
            // line ends in 1.
            Raise(Find<PictureBox>(Find<UC_Hour>(form, "uc_Hour"), "pictureBox2"), "OnClick", EventArgs.Empty);
            Assert.StartsWith("DisplayTimeParts hh,186,206,1\r\n", form.GetFaceScript());
        }

        [Fact]
        public void NewRestoresTheDefaults()
        {
            // Non-default values give New something to undo.
            CommonData.Bg_Sel = "0";
            CommonData.watchFaceType = "D";
            CommonData.backgroundImage = null;
            CommonData.H_needle_Type = "1";

            Find<Button>(form, "buttonNew").PerformClick();

            Assert.Equal("1", CommonData.Bg_Sel);
            Assert.Equal("A", CommonData.watchFaceType);
            Assert.Equal("", CommonData.backgroundImage);
            // The hour line carries the box's designer location, 20,100.
            Assert.Equal("DisplayTimeParts hh,20,100,0\r\nDisplayOsHourNeedle 1\r\n", form.GetFaceScript());
        }

        [Fact]
        public void ScreenDragStaysInsideMasterPanel()
        {
            Panel screen = Find<Panel>(form, "panelScreen");

            Drag(screen, 0, 0);
            // -500 lies beyond the master panel's top-left corner.
            Drag(screen, -500, -500);
            Assert.Equal(new Point(0, 0), screen.Location);

            // 300 − 240 = 60 on each axis.
            Drag(screen, 1000, 1000);
            // 300 px master panel, 240 px screen.
            Assert.Equal(new Point(60, 60), screen.Location);
        }

        [Fact]
        public void ScriptSkipsHiddenBoxAndKeepsPathOneToken()
        {
            Find<PictureBox>(form, "pictureBoxHour").Visible = false;
            CommonData.H_needle_Type = "1";
            CommonData.H_needle_Path = "my needle.bmp";

            // The hour box is hidden, so the script starts with the needle line, and the space in
            // the path comes out as *.
            Assert.StartsWith("DisplayHourNeedle my*needle.bmp,", form.GetFaceScript());
        }

        [Fact]
        public void BitmapTo1BppThresholdsAtHalfBrightness()
        {
            // Gray levels 140 and 110 lie on either side of 128, half of 255.
            Color bright = Color.FromArgb(140, 140, 140);
            Color dark = Color.FromArgb(110, 110, 110);
            Bitmap source = new Bitmap(14, 2);
            for (int y = 0; y < 2; y++)
                for (int x = 0; x < 14; x++)
                    source.SetPixel(x, y, (x + y) % 3 == 0 ? bright : dark);

            Bitmap result = UC_HourNeedle.BitmapTo1Bpp(source);

            for (int y = 0; y < 2; y++)
                for (int x = 0; x < 14; x++)
                {
                    bool isBright = (x + y) % 3 == 0;
                    Assert.Equal((isBright ? Color.White : Color.Black).ToArgb(), result.GetPixel(x, y).ToArgb());
                    // The source bitmap must be unchanged after the conversion.
                    Assert.Equal((isBright ? bright : dark).ToArgb(), source.GetPixel(x, y).ToArgb());
                }
        }
    }
}
