/*
 * Puts each framed control on a shown form and reads it back from the screen with Pixels.Capture,
 * which includes the non-client border the frame is drawn over. Corner pixels must carry one fixed
 * frame color. The ComboBox must show its own border, its arrow button border and an arrow in
 * ForeColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class FlatFrameTests
    {
        [Theory]
        [InlineData(typeof(Org.MimeRex.SoftwareStudio.GUI.Forms.TextBox))]
        [InlineData(typeof(Org.MimeRex.SoftwareStudio.GUI.Forms.ListBox))]
        [InlineData(typeof(Org.MimeRex.SoftwareStudio.GUI.Forms.CheckedListBox))]
        [InlineData(typeof(Org.MimeRex.SoftwareStudio.GUI.Forms.ListView))]
        [InlineData(typeof(Org.MimeRex.SoftwareStudio.GUI.Forms.TreeView))]
        [InlineData(typeof(Org.MimeRex.SoftwareStudio.GUI.Forms.RichTextBox))]
        public void FrameIsDrawnOverTheBorder(Type type)
        {
            using (Form form = new Form())
            {
                Control control = (Control)Activator.CreateInstance(type);
                control.Bounds = new Rectangle(10, 10, 100, 60);
                form.Controls.Add(control);
                // The form has to be shown before capturing, since the screen copy only holds what
                // the window has painted.
                form.Show();
                Bitmap bitmap = Pixels.Capture(control);
                Pixels.Is(Color.FromArgb(165, 172, 178), bitmap.GetPixel(0, 0));
                Pixels.Is(Color.FromArgb(165, 172, 178), bitmap.GetPixel(control.Width - 1, control.Height - 1));
                // Column 1 at half height lies just inside the one-pixel frame, so it must show
                // the control's own BackColor.
                Pixels.Is(control.BackColor, bitmap.GetPixel(1, control.Height / 2));
            }
        }

        [Fact]
        public void ComboBoxHasItsBorderAndArrowButton()
        {
            using (Form form = new Form())
            {
                Org.MimeRex.SoftwareStudio.GUI.Forms.ComboBox comboBox = new Org.MimeRex.SoftwareStudio.GUI.Forms.ComboBox();
                comboBox.Bounds = new Rectangle(10, 10, 121, 21);
                form.Controls.Add(comboBox);
                form.Show();
                Bitmap bitmap = Pixels.Capture(comboBox);
                Pixels.Is(Org.MimeRex.SoftwareStudio.GUI.Forms.ComboBox.borderColor, bitmap.GetPixel(0, 0));
                // Column Width - 10 on row 1 is expected on the arrow button's border, and column
                // Width - 16 on row 7 is expected to hold the arrow's ForeColor.
                Pixels.Is(Org.MimeRex.SoftwareStudio.GUI.Forms.ComboBox.buttonBorderNormalColor, bitmap.GetPixel(comboBox.Width - 10, 1));
                Pixels.Is(comboBox.ForeColor, bitmap.GetPixel(comboBox.Width - 16, 7));
            }
        }
    }
}
