/*
 * Holds the watch-face editor's shared settings as public static fields that any code in the
 * program can read and overwrite. Most fields store numbers as text, such as "0", and are grouped
 * by face element: a Sel value, an optional Style, X and Y positions, and, for the two needles,
 * type, size, pivot and image path. ResetAll puts the grouped fields and a few general settings
 * back to fixed values. The fields declared after ResetAll, along with Simulator and OldPath, are
 * outside that reset and keep their values.
 */
using System.Diagnostics;
using System.Windows.Forms;


namespace WatchFaceStudio
{
    static class CommonData
    {
        /// <summary>
        /// Each text element (minute, hour, date, month, year, weekday) has the same four string
        /// fields, all starting at "0".
        /// </summary>
        public static string Minute_Sel = "0";
        public static string Minute_Style = "0";
        public static string Minute_X = "0";
        public static string Minute_Y = "0";

        public static string Hour_Sel = "0";
        public static string Hour_Style = "0";
        public static string Hour_X = "0";
        public static string Hour_Y = "0";

        public static string Date_Sel = "0";
        public static string Date_Style = "0";
        public static string Date_X = "0";
        public static string Date_Y = "0";

        public static string Month_Sel = "0";
        public static string Month_Style = "0";
        public static string Month_X = "0";
        public static string Month_Y = "0";

        public static string Year_Sel = "0";
        public static string Year_Style = "0";
        public static string Year_X = "0";
        public static string Year_Y = "0";

        public static string WeekDays_Sel = "0";
        public static string WeekDays_Style = "0";
        public static string WeekDays_X = "0";
        public static string WeekDays_Y = "0";

        /// <summary>
        /// BlueTooth and Battery have no Style field, only a Sel value and a position.
        /// </summary>
        public static string BlueTooth_Sel = "0";
        public static string BlueTooth_X = "0";
        public static string BlueTooth_Y = "0";

        public static string Battery_Sel = "0";
        public static string Battery_X = "0";
        public static string Battery_Y = "0";

        /// <summary>
        /// The hour needle's pivot fields are spelled Piv_X/Piv_Y, while the minute needle below
        /// uses PivX/PivY and a lowercase M_needle_type, so references must match each spelling
        /// exactly.
        /// </summary>
        public static string H_needle_Sel = "0";
        public static string H_needle_Type = "0";
        public static string H_needle_Style = "0";
        public static string H_needle_X = "0";
        public static string H_needle_Y = "0";
        public static string H_needle_Width = "0";
        public static string H_needle_Height = "0";
        public static string H_needle_Piv_X = "0";
        public static string H_needle_Piv_Y = "0";
        public static string H_needle_Path = "";

        public static string M_needle_Sel = "0";
        public static string M_needle_type = "0";
        public static string M_needle_Style = "0";
        public static string M_needle_X = "0";
        public static string M_needle_Y = "0";
        public static string M_needle_PivX = "0";
        public static string M_needle_PivY = "0";
        public static string M_needle_Width = "0";
        public static string M_needle_Height = "0";
        public static string M_needle_Path = "";


        public static string Bg_Sel = "0";
        public static string Bg_Style = "0";

        /// <summary>
        /// This has no initializer, so it is null until ResetAll sets it to "".
        /// </summary>
        public static string backgroundImage;
        public static bool genHotFile = false;
        /// <summary>
        /// The startup value is "D", but ResetAll sets "A", so a fresh start and a reset give
        /// different face types.
        /// </summary>
        public static string watchFaceType = "D";
        public static string screenSlot = "1";
        public static string colan = "0";
        public static Process Simulator;
        public static string OldPath;





        /// <summary>
        /// Gives every grouped field and the general settings above it a fixed value; for example,
        /// Simulator and OldPath are left untouched, so a running process handle survives a reset.
        /// </summary>
        public static void ResetAll()
        {
            Minute_Sel = "0";
            Minute_Style = "0";
            Minute_X = "0";
            Minute_Y = "0";
            
            Hour_Sel = "0";
            Hour_Style = "0";
            Hour_X = "0";
            Hour_Y = "0";
            
            Date_Sel = "0";
            Date_Style = "0";
            Date_X = "0";
            Date_Y = "0";
            
            Month_Sel = "0";
            Month_Style = "0";
            Month_X = "0";
            Month_Y = "0";
            
            Year_Sel = "0";
            Year_Style = "0";
            Year_X = "0";
            Year_Y = "0";
            
            WeekDays_Sel = "0";
            WeekDays_Style = "0";
            WeekDays_X = "0";
            WeekDays_Y = "0";

            BlueTooth_Sel = "0";
            BlueTooth_X = "0";
            BlueTooth_Y = "0";

            Battery_Sel = "0";
            Battery_X = "0";
            Battery_Y = "0";

            H_needle_Sel = "0";
            H_needle_Type = "0";
            H_needle_Style = "0";
            H_needle_X = "0";
            H_needle_Y = "0";
            H_needle_Width = "0";
            H_needle_Height = "0";
            H_needle_Piv_X = "0";
            H_needle_Piv_Y = "0";
            H_needle_Path = "";

            M_needle_Sel = "0";
            M_needle_type = "0";
            M_needle_Style = "0";
            M_needle_X = "0";
            M_needle_Y = "0";
            M_needle_PivX = "0";
            M_needle_PivY = "0";
            M_needle_Width = "0";
            M_needle_Height = "0";
            M_needle_Path = "";

            // Reset uses "1" here, although the field's declared starting value is "0".
            Bg_Sel = "1";
            Bg_Style = "0";

            backgroundImage = "";
            genHotFile = false;
            watchFaceType = "A";
            screenSlot = "1";
            colan = "0";
        }       
        
        /// <summary>
        /// These colon fields and the counters below are declared after ResetAll and are not
        /// assigned by it, so they keep their values across resets.
        /// </summary>
        public static string ColonStyle = "0";
        public static string Colon_X = "0";
        public static string Colon_Y = "0";

        public static int NeedleMoved = 0 ;
        public static string HotFilePath = "";

        public static int ItemCount = 0;

        /// <summary>
        /// Only ClickCtrl_Y has an initializer, but ClickCtrl_X is still 0 because static int
        /// fields default to zero.
        /// </summary>
        public static int ClickCtrl_X, ClickCtrl_Y = 0;
    }
}
