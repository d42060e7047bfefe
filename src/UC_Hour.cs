/*
 * Wraps one UC_Digit child, created and added in the constructor, and relays its two style-change
 * events outward as this control's own events, so a parent subscribes only here; init passes
 * straight through to the child.
 */
using System;
using System.Windows.Forms;
using FileOps;

namespace WatchFaceStudio
{
    public partial class UC_Hour : UserControl
    {
        public delegate void DigitHandler(string Value);
        
        /// <summary>
        /// Carries the child's string unchanged; nothing is raised when no handler is attached.
        /// </summary>
        public event DigitHandler HourStyleChangeEvent1;
        /// <summary>
        /// Raised with this control as sender while keeping the child's EventArgs, so handlers
        /// never see the inner UC_Digit.
        /// </summary>
        public event EventHandler HourStyleChangeEvent;

        private UC_Digit uc_digit;

        public UC_Hour()
        {
            InitializeComponent();

            uc_digit = new UC_Digit();
            this.Controls.Add(uc_digit);
            uc_digit.DigitStyleChangeEvent += new System.EventHandler(this.DigitChange);
            uc_digit.DigitStyleChangeEvent1 += new UC_Digit.DigitHandler(this.DigitChange1);
        }
        public void init()
        {
            uc_digit.init();
            
        }
        private void UC_Hour_Load(object sender, EventArgs e)
        {
            
        }
        private void DigitChange(object sender, EventArgs e)
        {
            // forward the event up another level
            if (HourStyleChangeEvent != null)
                HourStyleChangeEvent(this, e);
        }
        private void DigitChange1(string select)
        {
            // forward the event up another level
            if (HourStyleChangeEvent1 != null)
                HourStyleChangeEvent1(select);
        }
    }
}
