/*
 * A fixed-size button that draws a hover or pressed background image under a 16x16 icon, and uses
 * a separate icon while disabled. The constructor's mouse handlers write a single state field and
 * repaint at once. The Paint handler then reads that field to pick the background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MessengerActivityMonitor
{
    public class IconButton : Control
    {
        /// <summary>
        /// Selects the background in the Paint handler; Normal draws no background, only the icon.
        /// </summary>
        private MouseState mouseState;

        public IconButton()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);

            Paint += IconButton_Paint;

            MouseDown += (s, e) =>
            {
                UpdateMouseState(MouseState.Down);
            };
            MouseEnter += (s, e) =>
            {
                // A press keeps its pressed look on entry instead of turning into hover.
                if (mouseState == MouseState.Down)
                    return;
                UpdateMouseState(MouseState.Hover);
            };
            MouseLeave += (s, e) =>
            {
                UpdateMouseState(MouseState.Normal);
            };
            MouseUp += (s, e) =>
            {
                // Release shows hover rather than normal, wherever the pointer is.
                UpdateMouseState(MouseState.Hover);
            };
        }

        public override bool AutoSize
        {
            get
            {
                return true;
            }
        }
        public Image DisabledImage { get; set; }
        public Image Image { get; set; }
        /// <summary>
        /// Minimum, maximum and preferred size all return 22x22, so layout cannot resize the
        /// control away from the size the icon offset is worked out for.
        /// </summary>
        public override Size MaximumSize
        {
            get
            {
                return new Size(22, 22);
            }
        }
        public override Size MinimumSize
        {
            get
            {
                return new Size(22, 22);
            }
        }

        private void IconButton_Paint(object sender, PaintEventArgs e)
        {
            if (mouseState == MouseState.Hover)
            {
                e.Graphics.DrawImage(Properties.Resources.icnbtn_hover, 0, 0);
            }
            else if (mouseState == MouseState.Down)
            {
                e.Graphics.DrawImage(Properties.Resources.icnbtn_down, 0, 0);
            }
            Image icon = (Enabled) ? Image : DisabledImage;
            if (icon != null)
            {
                // Both coordinates use the width, so the icon is centred only because the button
                // is square. The icon is drawn at 16x16 whatever its size: 22/2 - 16/2 = 3, at (3, 3).
                int coor = Width / 2 - 16 / 2;
                e.Graphics.DrawImage(icon, coor, coor, 16, 16);
            }
        }

        private void UpdateMouseState(MouseState state)
        {
            this.mouseState = state;
            // Refresh repaints synchronously, so each state change shows without waiting for a
            // later paint.
            Refresh();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(22, 22);
        }
    }
}
