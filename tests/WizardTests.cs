/*
 * Shows the Wizard form and lets pending messages run with Application.DoEvents. It then finds the
 * DialogPanel and its children by control name and checks the texts and title image width set on
 * them. Toggling the check box must switch the text box's Enabled to match.
 */
using Application = System.Windows.Forms.Application;
using Addins.NSISWizard;
using Org.MimeRex.SoftwareStudio.GUI.Forms;
using Xunit;

namespace Tests
{
    public class WizardTests
    {
        [Fact]
        public void StartShowsTheFormAndTheCheckBoxEnablesTheTextBox()
        {
            using (Wizard wizard = new Wizard())
            {
                wizard.Show();
                Application.DoEvents();
                DialogPanel panel = (DialogPanel)wizard.Controls["panel1"];
                Assert.Equal("Test Form", wizard.Text);
                Assert.Equal("fdssdf", panel.Title);
                Assert.Equal("rfes", panel.SubTitle);
                Assert.Equal(40, panel.TitleImage.Width);

                CheckBox checkBox = (CheckBox)panel.Controls["checkBox1"];
                TextBox textBox = (TextBox)panel.Controls["textBox1"];
                Assert.Equal("Text Box Enable", checkBox.Text);
                // Unchecking first means the test sees Enabled follow the check box in both
                // directions.
                checkBox.Checked = false;
                Assert.False(textBox.Enabled);
                checkBox.Checked = true;
                Assert.True(textBox.Enabled);
            }
        }
    }
}
