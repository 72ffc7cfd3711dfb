/*
 * Builds a form holding two IconButtons, one enabled and one disabled, each given a sea-green icon
 * and a gray disabled icon drawn at runtime, then runs it as the application's main window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MessengerActivityMonitor.Example
{
    static class Program
    {
        static void Main()
        {
            var form = new Form();
            // The enabled button goes at x=30 and the disabled one at x=70, so the two 22-pixel
            // buttons sit apart.
            foreach (bool enabled in new[] { true, false })
                form.Controls.Add(new IconButton
                {
                    Location = new Point(enabled ? 30 : 70, 20),
                    Size = new Size(22, 22),
                    Image = Square(Color.SeaGreen),
                    DisabledImage = Square(Color.Gray),
                    Enabled = enabled
                });
            Application.Run(form);
        }

        static Bitmap Square(Color color)
        {
            var square = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(square))
                g.Clear(color);
            return square;
        }
    }
}
