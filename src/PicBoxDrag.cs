/*
 * Drags one PictureBox with left-button mouse moves, clamps it to the rectangle from the
 * constructor and SetDragMaxAndMini, stores the result in CommonData and calls EnableSave on the
 * designer form. Status and GrabPoint link successive MouseMove calls. The first left-button move
 * records where the box was grabbed, later moves follow the cursor from that point, and a move
 * without the left button ends the drag. GetScript builds one text line from controlType, the box
 * position and CommonData fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WatchFaceStudio
{
    /// <summary>
    /// This class moves one preview PictureBox within set limits and writes its script line.
    /// miniX/miniY start at 0 until SetDragMaxAndMini changes them.
    /// </summary>
    class PicBoxDrag
    {
        /// <summary>
        /// 0 means no drag is in progress; 1 means GrabPoint holds the cursor offset inside the box
        /// for the current drag.
        /// </summary>
        int Status = 0;

        Point GrabPoint;
        public int maxX;
        public int maxY;
        public int miniX;
        public int miniY;
        PictureBox PicBox;
        private ControlType controlType;
        private WatchFaceDesignerForm parent;
        /// <summary>
        /// X and Y become maxX and maxY, the right and bottom limits that MouseMove clamps against.
        /// </summary>
        public PicBoxDrag(WatchFaceDesignerForm parent,PictureBox pictureBox, int X, int Y, ControlType type)
        {
            PicBox = pictureBox;
            maxX = X;
            maxY = Y;
            controlType = type;
            this.parent = parent;
        }
        /// <summary>
        /// Replaces spaces with '*', so an image path written into the script line contains no
        /// spaces.
        /// </summary>
        private string PathProcessor(string path) {
            return path.Replace(' ', '*');
        }

        /// <summary>
        /// Returns null for a hidden box. H_Pivot and M_Pivot have no case, so they return an empty
        /// string. Every other type returns one command ending in CRLF, for example
        /// "DisplayTimeParts hh,20,35," plus Hour_Style for an Hour box at Left 20, Top 35.
        /// </summary>
        public string GetScript()
        {
            string result = "";
            if (PicBox.Visible == false) {
                return null;
            }
            switch (controlType)
            {
                case ControlType.Background:
                    // The background line carries only the image path, not the box position, and
                    // has two spaces after the command name.
                    result = "SetBackgroundImage  " + PathProcessor(CommonData.backgroundImage) + "\r\n";
                    break;
                case ControlType.Battery:
                    result = "DisplayBatteryStatus " + PicBox.Left + "," + PicBox.Top + "\r\n";
                    break;
                case ControlType.Bluetooth:
                    result = "DisplayBlueToothStatus " + PicBox.Left + "," + PicBox.Top + "\r\n";
                    break;
                case ControlType.Colan:
                    result = "DisplayDigitSeparator " + PicBox.Left + "," + PicBox.Top + "," + CommonData.ColonStyle + "\r\n";
                    break;
                case ControlType.Date:
                    result = "DisplayDateParts DD," + PicBox.Left + "," + PicBox.Top + "," + CommonData.Date_Style + "\r\n";
                    break;
                case ControlType.DayOfWeek:
                    result = "DisplayDateParts dd," + PicBox.Left + "," + PicBox.Top + "," + CommonData.WeekDays_Style + "\r\n";
                    break;
                case ControlType.Hour:
                    result = "DisplayTimeParts hh," + PicBox.Left + "," + PicBox.Top + "," + CommonData.Hour_Style + "\r\n";
                    break;
                case ControlType.Minute:
                    result = "DisplayTimeParts mm," + PicBox.Left + "," + PicBox.Top + "," + CommonData.Minute_Style + "\r\n";
                    break;
                case ControlType.Month:
                    result = "DisplayDateParts MM," + PicBox.Left + "," + PicBox.Top + "," + CommonData.Month_Style + "\r\n";
                    break;
                case ControlType.NeedleHour:
                    // For type "0" only the selection value is written. Otherwise the hour
                    // needle's image, size, position and pivot come from CommonData, not from
                    // PicBox.
                    if (CommonData.H_needle_Type == "0")	//系统指针类型
                    {
                        result = "DisplayOsHourNeedle " + CommonData.H_needle_Sel + "\r\n";
                    }
                    else
                    {
                        result = "DisplayHourNeedle " + PathProcessor(CommonData.H_needle_Path) + "," + CommonData.H_needle_Width + "," +
                        CommonData.H_needle_Height + "," + CommonData.H_needle_X + "," + CommonData.H_needle_Y + "," +
                        CommonData.H_needle_Piv_X + "," + CommonData.H_needle_Piv_Y + "\r\n";
                    }
                    break;
                case ControlType.NeedleMinute:
                    if (CommonData.M_needle_type == "0")	//系统指针类型
                    {
                        result = "DisplayOsMinuteNeedle " + CommonData.M_needle_Sel + "\r\n";
                    }
                    else
                    {
                        result = "DisplayMinuteNeedle " + PathProcessor(CommonData.M_needle_Path) + "," + CommonData.M_needle_Width + "," +
                        CommonData.M_needle_Height + "," + CommonData.M_needle_X + "," + CommonData.M_needle_Y + "," +
                        CommonData.M_needle_PivX + "," + CommonData.M_needle_PivY + "\r\n";
                    }
                    break;
                case ControlType.Year:
                    result = "DisplayDateParts YY," + PicBox.Left + "," + PicBox.Top + "," + CommonData.Year_Style + "\r\n";

                    break;

            }

            return result;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public  bool MouseMove(MouseEventArgs e)
        {
   
            if (e.Button == MouseButtons.Left)
            {
                if (Status == 0)
                {
                    GrabPoint = e.Location;
                    Status = 1;
                }
                // The new left edge is the cursor X inside the box, plus the current Left, minus
                // the grab offset, so the grabbed point stays under the cursor. With Left 50,
                // GrabPoint.X 10 and e.X 15, X is 55.
                int X = e.X + PicBox.Left - GrabPoint.X;
                int Y = e.Y + PicBox.Top - GrabPoint.Y;

                // The right and bottom clamps keep a 4-pixel margin: with maxX 240 and width 60, X
                // is capped at 176. The minimum checks run afterwards, so when the range is too
                // small for the box, miniX or miniY wins.
                if (X + PicBox.Width + 4 > maxX)
                {

                    X = maxX - PicBox.Width - 4;
                }
                if (X < miniX)
                {
                    X = miniX;
                }
                if (Y + PicBox.Height + 4 > maxY)
                {

                    Y = maxY - PicBox.Height - 4;

                }
                if (Y < miniY)
                {
                    Y = miniY;
                }

                PicBox.Left = X;
                PicBox.Top = Y;
                // Other code reading CommonData sees the last dragged position here.
                CommonData.ClickCtrl_X = X;
                CommonData.ClickCtrl_Y = Y;
                parent.EnableSave();
             


            }
            else
            {
                // Ending the drag here makes the next left-button move record a fresh GrabPoint.
                Status = 0;
            }
            return false;
        }

        /// <summary>
        /// Replaces all four limits at once. Until this is called, miniX and miniY stay 0.
        /// </summary>
        public void SetDragMaxAndMini(int MaxX, int MaxY, int MiniX, int MiniY)
        {
            maxX = MaxX;
            maxY = MaxY;

            miniX = MiniX;
            miniY = MiniY;
        }
        /// <summary>
        /// Declaration order fixes each member's integer value.
        /// </summary>
        public enum ControlType
        {
            Minute,
            Hour,
            DayOfWeek,
            Date,
            Month,
            Year,
            NeedleMinute,
            NeedleHour,
            Background,
            Bluetooth,
            Battery,
            H_Pivot,
            M_Pivot,
            Colan
        }
    }
}
