/*
 * Moves a panel with the left mouse button while keeping it inside the bounds of a master panel.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WatchFaceStudio
{
    /// <summary>
    /// 面板拖动
    /// </summary>
    class PanalDrag
    {
        /// <summary>
        /// 0 means no drag has started; 1 means GrabPoint holds the cursor offset for the current
        /// drag.
        /// </summary>
        private int Status = 0;
        private Point GrabPoint;
        private Panel panel;
        private int maxX; 
        private int maxY;

        /// <summary>
        /// The bounds are read once here, so later size changes to the master panel are not seen.
        /// </summary>
        public PanalDrag(Panel dragPanel, Panel masterPanel) {
            this.panel = dragPanel;
            this.maxX = masterPanel.Width;
            this.maxY = masterPanel.Height;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        public void MouseMove(MouseEventArgs e) {
            if (e.Button == MouseButtons.Left)
            {
                if (Status == 0)
                {
                    GrabPoint = e.Location;
                    Status = 1;
                }
                //根据开始值，进行范围控制
                int x = e.X + panel.Left - GrabPoint.X;
                if (x < 0)
                {
                    x = 0;
                }
                // This check runs after the zero check, so a panel wider than maxX ends with a
                // negative x.
                if (x + panel.Width > maxX)
                {
                    x = maxX - panel.Width;
                }

                int y = e.Y + panel.Top - GrabPoint.Y;
                if (y < 0)
                {
                    y = 0;
                }
                if (y + panel.Height > maxY)
                {
                    y = maxY - panel.Height;
                }
                this.panel.Left = x;
                this.panel.Top = y;
            }
            else
            {
                // The drag state clears only on a move without the left button, not on a mouse-up
                // event.
                Status = 0;
            }
        }
    }
}
