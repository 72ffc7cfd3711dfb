/*
 * Tests IconButton by rendering it through a Probe subclass and reading single pixels, and by
 * raising mouse events through the protected handlers directly. Expected backgrounds are the first
 * pixel of the embedded hover and down PNGs, so the tests follow whatever those resources hold.
 * They cover which icon is drawn when enabled or disabled, background changes across enter, press,
 * release and leave, and the preferred size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MessengerActivityMonitor.Tests
{
    public class IconButtonTests
    {
        /// <summary>
        /// Colors are compared as ARGB ints, because Color equality also compares names.
        /// </summary>
        static readonly int Hover = Background("hover"), Pressed = Background("down"), Red = Color.Red.ToArgb();
        static readonly MouseEventArgs LeftClick = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        class Probe : IconButton
        {
            public Probe() { Size = new Size(22, 22); }
            /// <summary>
            /// Each call draws the whole control afresh with DrawToBitmap, so the pixel reflects
            /// the current state.
            /// </summary>
            public int At(int x, int y)
            {
                var bitmap = new Bitmap(22, 22);
                DrawToBitmap(bitmap, new Rectangle(0, 0, 22, 22));
                return bitmap.GetPixel(x, y).ToArgb();
            }
            public void PointerEnter() => OnMouseEnter(EventArgs.Empty);
            public void PointerLeave() => OnMouseLeave(EventArgs.Empty);
            public void Press() => OnMouseDown(LeftClick);
            public void Release() => OnMouseUp(LeftClick);
        }

        /// <summary>
        /// Pixel (0,0) lies outside the icon, so it stands for the background.
        /// </summary>
        static int Background(string name) => new Bitmap(typeof(IconButton), "Properties.icnbtn_" + name + ".png").GetPixel(0, 0).ToArgb();

        static Bitmap Square(Color color)
        {
            var square = new Bitmap(32, 32);
            using (var g = Graphics.FromImage(square))
                g.Clear(color);
            return square;
        }

        [Fact]
        public void DrawsTheIconOfTheEnabledState()
        {
            // The asserts place the icon starting at (3,3) and still covering (18,18), so the
            // 32-pixel image is drawn smaller inside the 22-pixel button.
            var button = new Probe { Image = Square(Color.Red), DisabledImage = Square(Color.Blue) };
            Assert.Equal(Red, button.At(3, 3));
            Assert.Equal(Red, button.At(18, 18));
            Assert.NotEqual(Red, button.At(2, 2));
            button.Enabled = false;
            Assert.Equal(Color.Blue.ToArgb(), button.At(3, 3));
            button.DisabledImage = null;
            // With no disabled icon, the disabled button does not fall back to the enabled image.
            Assert.NotEqual(Red, button.At(3, 3));
        }

        [Fact]
        public void MouseSwitchesTheBackground()
        {
            var button = new Probe();
            int normal = button.At(0, 0);
            button.PointerEnter();
            Assert.Equal(Hover, button.At(0, 0));
            button.Press();
            Assert.Equal(Pressed, button.At(0, 0));
            button.Release();
            Assert.Equal(Hover, button.At(0, 0));
            button.PointerLeave();
            Assert.Equal(normal, button.At(0, 0));
            // A press made after leaving is kept when the pointer enters again.
            button.Press();
            button.PointerEnter();
            Assert.Equal(Pressed, button.At(0, 0));
        }

        [Fact]
        public void SizeIsAlways22By22()
        {
            // The proposed 100x7 is ignored; the result is fixed at 22x22.
            Assert.Equal(new Size(22, 22), new IconButton().GetPreferredSize(new Size(100, 7)));
        }
    }
}
