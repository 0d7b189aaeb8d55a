/*
 * Checks ConvertForm's window through Ui: its title, icon and defaults at start, the file dialogs
 * that fill the path boxes, the password check boxes, and the removal of the temporary folder.
 * Each test opens a fresh window, and Ui's Dispose closes it with its Close button before the
 * folder check in the last test.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace vallelix.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartOpensTheWindowWithItsIconAndTheNormalLevel()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("RAR to ZIP Converter", ui.Get(f => f.Text));
                // A new Form's default icon differs from the window's, so the window must set an
                // icon of its own.
                Assert.NotSame(ui.Get(f => new Form().Icon), ui.Get(f => f.Icon));
                // At start the Normal level is ticked and both password boxes are disabled.
                Assert.True(ui.Control<RadioButton>("normalLevelRadioButton").Checked);
                Assert.False(ui.Control<TextBox>("rarPasswordTextBox").Enabled);
                Assert.False(ui.Control<TextBox>("zipPasswordTextBox").Enabled);
            }
        }

        [Fact]
        public void BrowseFillsTheSourceProposesTheTargetAndResetsProgress()
        {
            using (Ui ui = new Ui())
            {
                // The name carries a volume suffix before .rar, and the proposed target drops
                // both, giving x.zip in the same folder.
                string source = ui.File("x.part01.rar");
                // The file is written so that it exists when chosen in the open dialog.
                File.WriteAllText(source, "");
                ProgressBar progress = ui.Control<ProgressBar>("progressBar");
                // A value other than 0 makes the reset visible.
                ui.Do(f => progress.Value = 50);
                ui.Click("rarButton");
                ui.Choose(source);
                Assert.Equal(source, ui.Control<TextBox>("rarTextBox").Text);
                Assert.Equal(ui.File("x.zip"), ui.Control<TextBox>("zipTextBox").Text);
                Assert.Equal(0, progress.Value);
            }
        }

        [Fact]
        public void SaveAsFillsTheTarget()
        {
            using (Ui ui = new Ui())
            {
                ui.Click("zipButton");
                // The save dialog takes a name that does not exist yet and puts it straight into
                // the target box.
                ui.Choose(ui.File("y.zip"));
                Assert.Equal(ui.File("y.zip"), ui.Control<TextBox>("zipTextBox").Text);
            }
        }

        /// <summary>
        /// Each password check box works the same way on its own text box.
        /// </summary>
        [Theory]
        [InlineData("rarPasswordCheckBox", "rarPasswordTextBox")]
        [InlineData("zipPasswordCheckBox", "zipPasswordTextBox")]
        public void PasswordBoxEnablesItsFieldAndClearsItWhenUnticked(string checkBoxName, string textBoxName)
        {
            using (Ui ui = new Ui())
            {
                CheckBox checkBox = ui.Control<CheckBox>(checkBoxName);
                TextBox textBox = ui.Control<TextBox>(textBoxName);
                ui.Do(f => checkBox.Checked = true);
                Assert.True(textBox.Enabled);
                ui.Do(f => textBox.Text = "secret");
                ui.Do(f => checkBox.Checked = false);
                Assert.False(textBox.Enabled);
                // Unticking clears the text as well as disabling the box.
                Assert.Equal("", textBox.Text);
            }
        }

        [Fact]
        public void CloseRemovesTheTemporaryFolderOfAFailedConversion()
        {
            string temp;
            using (Ui ui = new Ui())
            {
                string source = ui.File("text.rar");
                // Text that is not an archive makes the conversion fail when it opens the source.
                File.WriteAllText(source, "not an archive");
                ui.Do(f => ui.Control<TextBox>("rarTextBox").Text = source);
                ui.Do(f => ui.Control<TextBox>("zipTextBox").Text = ui.File("text.zip"));
                ui.Click("convertButton");
                Assert.Equal("Cannot open file " + source + ".", ui.Answer());
                temp = (string)ui.Field("Temp_Path");
                // The failed conversion leaves its temporary folder in place while the window is
                // open.
                Assert.True(Directory.Exists(temp));
            }
            // This is checked after Dispose has closed the window, which must remove the folder.
            Assert.False(Directory.Exists(temp));
        }
    }
}
