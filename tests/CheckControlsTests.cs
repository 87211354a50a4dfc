/*
 * Paints the custom CheckBox and RadioButton at their default size and reads pixels where the
 * check mark, indeterminate mark, box border and radio dot are expected. The checks cover enabled
 * and disabled states and a right-aligned box.
 */
using System.Drawing;
using System.Windows.Forms;
using CheckBox = Org.MimeRex.SoftwareStudio.GUI.Forms.CheckBox;
using RadioButton = Org.MimeRex.SoftwareStudio.GUI.Forms.RadioButton;
using Xunit;

namespace Tests
{
    // At the default size of 104x24 the 12x12 box sits at (0,5).
    public class CheckControlsTests
    {
        /// <summary>
        /// (3,10) lies inside the checked mark and (9,14) inside the indeterminate mark of the box
        /// at (0,5).
        /// </summary>
        [Theory]
        [InlineData(CheckState.Checked, true, 3, 10)]
        [InlineData(CheckState.Checked, false, 3, 10)]
        [InlineData(CheckState.Indeterminate, true, 9, 14)]
        public void CheckBoxMarkTakesTheColorOfTheEnabledState(CheckState state, bool enabled, int x, int y)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.CheckState = state;
            checkBox.Enabled = enabled;
            Pixels.Is(enabled ? CheckBox.ActiveMarkColor : CheckBox.PassiveMarkColor, Pixels.Draw(checkBox).GetPixel(x, y));
        }

        [Fact]
        public void CheckBoxAlignedRightHasItsBoxAtTheRightEdge()
        {
            CheckBox checkBox = new CheckBox();
            checkBox.CheckAlign = ContentAlignment.MiddleRight;
            Bitmap bitmap = Pixels.Draw(checkBox);
            // With the box moved to the right, column Width - 13 is expected on its border and
            // column 0 no longer is.
            Pixels.Is(CheckBox.borderColor, bitmap.GetPixel(checkBox.Width - 13, 11));
            Assert.NotEqual(CheckBox.borderColor.ToArgb(), bitmap.GetPixel(0, 11).ToArgb());
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void RadioButtonDotIsDrawnWhenChecked(bool isChecked, bool enabled)
        {
            RadioButton radioButton = new RadioButton();
            radioButton.Checked = isChecked;
            radioButton.Enabled = enabled;
            // (6,11) is the middle of the 12x12 box at (0,5): 0+6 across and 5+6 down.
            Color center = Pixels.Draw(radioButton).GetPixel(6, 11);
            if (isChecked)
                Pixels.Is(enabled ? RadioButton.ActiveMarkColor : RadioButton.PassiveMarkColor, center);
            else
                Assert.NotEqual(RadioButton.ActiveMarkColor.ToArgb(), center.ToArgb());
        }
    }
}
