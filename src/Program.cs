/*
 * Runs the designer form on the Windows Forms message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace WatchFaceStudio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new WatchFaceDesignerForm());
        }
    }
}
