/*
 * Checks the custom GroupBox, Panel and DialogPanel by painting them to bitmaps and sampling
 * pixels. The checks cover where the group border starts, the Panel's vertical gradient, border
 * and text placement, and the DialogPanel's OK button and white header. They also cover the bounds
 * of PaintHelper's rounded path. One test raises paint handlers at zero height and passes only if
 * nothing throws, and another shows that the BackColor and BorderStyle setters leave the Panel
 * unchanged.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Org.MimeRex.SoftwareStudio.GUI.Forms;
using Org.MimeRex.SoftwareStudio.GUI.Misc;
using Button = Org.MimeRex.SoftwareStudio.GUI.Forms.Button;
using GroupBox = Org.MimeRex.SoftwareStudio.GUI.Forms.GroupBox;
using Panel = Org.MimeRex.SoftwareStudio.GUI.Forms.Panel;
using Xunit;

namespace Tests
{
    public class PanelTests
    {
        [Fact]
        public void GroupBoxBorderStartsAtFiveWithTheCaptionOverAGap()
        {
            GroupBox groupBox = new GroupBox();
            groupBox.Size = new Size(200, 100);
            groupBox.Text = "Caption";
            Bitmap bitmap = Pixels.Draw(groupBox);
            // The top border shows on row 5 but not on row 4, so it starts at y = 5. Column 10 on
            // that row is left blank for the caption.
            Pixels.Is(GroupBox.borderColor, bitmap.GetPixel(150, 5));
            Pixels.Is(GroupBox.borderColor, bitmap.GetPixel(0, 50));
            Assert.NotEqual(GroupBox.borderColor.ToArgb(), bitmap.GetPixel(150, 4).ToArgb());
            Assert.NotEqual(GroupBox.borderColor.ToArgb(), bitmap.GetPixel(10, 5).ToArgb());
        }

        [Fact]
        public void PanelPaintsItsGradientBorderAndText()
        {
            Panel panel = new Panel();
            panel.Size = new Size(200, 100);
            panel.BackgroundHighColor = Color.Black;
            panel.BorderColor = Color.Blue;
            panel.TextColor = Color.Red;
            panel.StringDirection = StringDirection.Horizontal;
            panel.TextAlign = ContentAlignment.MiddleCenter;
            panel.Text = "Panel";
            Bitmap bitmap = Pixels.Draw(panel);
            // BackgroundHighColor black shows near the top, with red below 20 at row 3. The other
            // end of the gradient is nearly white near the bottom, with red above 235 at row 96.
            Assert.True(bitmap.GetPixel(20, 3).R < 20);
            Assert.True(bitmap.GetPixel(20, 96).R > 235);
            Pixels.Is(Color.Blue, bitmap.GetPixel(0, 50));
            bool textShown = false;
            // Centered text crosses the middle row 50, so one red pixel on that row is enough.
            for (int x = 0; x < 200; x++)
                textShown |= bitmap.GetPixel(x, 50).ToArgb() == Color.Red.ToArgb();
            Assert.True(textShown);
        }

        [Fact]
        public void HorizontalPanelTextTakesTheColumnAcrossAndTheRowDown()
        {
            Panel panel = new Panel();
            panel.Size = new Size(400, 200);
            panel.TextColor = Color.Red;
            panel.StringDirection = StringDirection.Horizontal;
            panel.TextAlign = ContentAlignment.BottomLeft;
            panel.Text = "Panel";
            Bitmap bitmap = Pixels.Draw(panel);
            bool bottomLeft = false, topRight = false;
            // The 400x200 panel is split into 200x100 quarters. BottomLeft must put red in the
            // lower-left quarter and none in the upper-right one.
            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 100; y++)
                {
                    bottomLeft |= bitmap.GetPixel(x, y + 100).ToArgb() == Color.Red.ToArgb();
                    topRight |= bitmap.GetPixel(x + 200, y).ToArgb() == Color.Red.ToArgb();
                }
            Assert.True(bottomLeft);
            Assert.False(topRight);
        }

        [Fact]
        public void GradientControlsSizedToZeroHeightPaintWithoutThrowing()
        {
            Panel panel = new Panel();
            panel.Size = new Size(100, 0);
            Button button = new Button();
            button.Size = new Size(75, 0);
            using (Bitmap bitmap = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // An empty clip rectangle on a small bitmap is enough, since only the absence of
                // an exception is checked.
                Pixels.Raise(panel, "OnPaintBackground", new PaintEventArgs(g, Rectangle.Empty));
                Pixels.Raise(button, "OnPaint", new PaintEventArgs(g, Rectangle.Empty));
            }
        }

        [Fact]
        public void PanelIgnoresBackColorAndBorderStyle()
        {
            Panel panel = new Panel();
            panel.BackColor = Color.Red;
            panel.BorderStyle = BorderStyle.Fixed3D;
            Assert.NotEqual(Color.Red, panel.BackColor);
            Assert.Equal(BorderStyle.None, panel.BorderStyle);
        }

        [Fact]
        public void DialogPanelKeepsItsOkButtonAtTheCornerAndPaintsAWhiteHeader()
        {
            DialogPanel dialogPanel = new DialogPanel();
            dialogPanel.Size = new Size(300, 200);
            dialogPanel.Title = "Title";
            dialogPanel.SubTitle = "";
            Control ok = dialogPanel.Controls[0];
            Assert.IsType<Button>(ok);
            // In the 300x200 panel, that leaves 80 columns and 29 rows between the button's
            // top-left corner and the panel's bottom-right corner.
            Assert.Equal(new Point(220, 171), ok.Location);

            Bitmap bitmap = Pixels.Draw(dialogPanel);
            // The header is white through row 48 and not at row 49. Black title text must appear
            // within x 5 to 59 and y 5 to 19.
            Pixels.Is(Color.White, bitmap.GetPixel(150, 48));
            Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(150, 49).ToArgb());
            bool titleShown = false;
            for (int x = 5; x < 60; x++)
                for (int y = 5; y < 20; y++)
                    titleShown |= bitmap.GetPixel(x, y).ToArgb() == Color.Black.ToArgb();
            Assert.True(titleShown);
        }

        [Fact]
        public void RoundedRectangleRightArcsStartAt89()
        {
            // For a path 100 wide starting at x = 0, the right edge is expected at 99, one less
            // than x + width.
            using (GraphicsPath path = PaintHelper.GetRoundedRectangle(0, 0, 100, 20, 5))
                Assert.Equal(99f, path.GetBounds().Right);
        }
    }
}
