using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Reads what a control paints as pixels, and raises its protected event methods as the window
    /// system would.
    /// </summary>
    static class Pixels
    {
        public static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        /// <summary>
        /// What the screen shows of a control on a shown form, its non-client border included.
        /// </summary>
        public static Bitmap Capture(Control control)
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.CopyFromScreen(control.Parent.PointToScreen(control.Location), Point.Empty, control.Size);
            return bitmap;
        }

        public static void Raise(Control control, string method, object args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { args });
        }

        public static void Is(Color expected, Color actual)
        {
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }
    }
}
