/*
 * Checks the custom Button by painting it into a bitmap and reading single pixels. It covers
 * border and corner colors, a flat disabled fill, a gradient that stays light at the top until the
 * left mouse goes down inside, a click passing its DialogResult to the form, and an oversized
 * image. Protected handlers are called through Pixels.Raise, so no real mouse input is needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Button = Org.MimeRex.SoftwareStudio.GUI.Forms.Button;
using Xunit;

namespace Tests
{
    public class ButtonTests
    {
        /// <summary>
        /// Every test uses 75x23, so the fixed pixel positions below hold: column 37 is the middle,
        /// and rows 0 and 22 are the edges.
        /// </summary>
        static Button NewButton()
        {
            Button button = new Button();
            button.Size = new Size(75, 23);
            return button;
        }

        /// <summary>
        /// Compares red at row 5 against row 17 in the middle column. The normal look makes the
        /// upper one brighter and the pushed look does not, so false here means pushed.
        /// </summary>
        static bool LightAtTheTop(Button button)
        {
            Bitmap bitmap = Pixels.Draw(button);
            return bitmap.GetPixel(37, 5).R > bitmap.GetPixel(37, 17).R;
        }

        [Fact]
        public void NormalLookIsARoundedBorderAroundAGradientLightAtTheTop()
        {
            Button button = NewButton();
            Bitmap bitmap = Pixels.Draw(button);
            Pixels.Is(Button.borderColor, bitmap.GetPixel(37, 0));
            Pixels.Is(Button.borderColor, bitmap.GetPixel(37, 22));
            // The corner pixel lies outside the rounded border, so it shows BackColor.
            Pixels.Is(button.BackColor, bitmap.GetPixel(0, 0));
            Assert.True(LightAtTheTop(button));
        }

        [Fact]
        public void DisabledLookIsFlat()
        {
            Button button = NewButton();
            button.Enabled = false;
            Bitmap bitmap = Pixels.Draw(button);
            Pixels.Is(Button.borderDisabledColor, bitmap.GetPixel(37, 0));
            Pixels.Is(Button.highDisabledColor, bitmap.GetPixel(37, 11));
        }

        [Theory]
        [InlineData(10, 10, true)]
        [InlineData(-5, 10, false)]
        public void LeftMouseDownInsidePushesTheButton(int x, int y, bool pushed)
        {
            Button button = NewButton();
            // (-5,10) is left of the button, so that case must leave the normal look.
            Pixels.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Assert.Equal(!pushed, LightAtTheTop(button));
        }

        [Fact]
        public void ClickSetsTheFormsDialogResultAndEndsThePushedLook()
        {
            using (Form form = new Form())
            {
                Button button = NewButton();
                button.DialogResult = DialogResult.OK;
                form.Controls.Add(button);
                Pixels.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Pixels.Raise(button, "OnClick", EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // After the click the gradient is light at the top again, so the pushed look from
                // the mouse down no longer shows.
                Assert.True(LightAtTheTop(button));
            }
        }

        [Fact]
        public void ImageLargerThanTheButtonIsCutOff()
        {
            // The 100x50 image is red with a blue 50x25 top-left quarter, larger than the 75x23
            // button, and column 60, row 5 is expected to show red.
            Bitmap image = new Bitmap(100, 50);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Red);
                g.FillRectangle(Brushes.Blue, 0, 0, 50, 25);
            }
            Button button = NewButton();
            button.Image = image;
            Pixels.Is(Color.Red, Pixels.Draw(button).GetPixel(60, 5));
        }
    }
}
