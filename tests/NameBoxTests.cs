/*
 * Checks the name box and the port controls through real clicks and keys on a running window. It
 * covers how the placeholder, an empty box and a typed name set the launch buttons, which warning
 * each bad name raises, and when the port field and its help appear. Warnings are read from the
 * message boxes that WindowTest closes, each recorded as caption, colon and text, so "Error: " is
 * the caption of these name warnings.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LilithPort
{
    /// <summary>
    /// Jobs 2 to 5: the name box, its rules, the offline state and the listen port.
    /// </summary>
    public class NameBoxTests : WindowTest
    {
        [Fact]
        public void TypingANameLowersItAndEnablesTheLaunch()
        {
            RunMain(() =>
            {
                TextBox box = Find<TextBox>("textBoxName");
                // The first click clears the placeholder and turns the text black. Typed capitals
                // are lowered, and a name enables both OK and the port button.
                Click("textBoxName");
                Assert.Equal("", box.Text);
                Assert.Equal(Color.Black, box.ForeColor);
                Type("Bob");
                Assert.Equal("bob", box.Text);
                Assert.True(Find<Button>("buttonOK").Enabled);
                Assert.True(Find<Button>("buttonOpenPort").Enabled);
                Assert.Equal(PlayPlace, Find<Button>("buttonFake").Location);
                // Leaving the box and coming back clears only the placeholder, not a real name.
                ClickBackground();
                Click("textBoxName");
                Assert.Equal("bob", box.Text);
            });
        }

        [Fact]
        public void KeyReleaseAndMouseUpWarnForTheFirstRuleTheNameBreaks()
        {
            // Each row holds a name and the one warning it should raise, with none for the
            // placeholder. Rows break several rules at once to pin the order of checks: "a b1!"
            // breaks spaces, symbols and digits, yet only the space warning appears. The fourth
            // row's 24 letters exceed 20 but give the invalid-entry warning, so the length check
            // alone catches the 21 letters of the fifth.
            string[][] names =
            {
                new string[] { "a b1!", "No blank spaces are allowed within name.\n" },
                new string[] { "b1!", "No special characters are allowed.\n" },
                new string[] { "nazi1", "No numbers or digits are allowed.\n" },
                new string[] { "nazinazinazinazinazinazi", "Invalid entry for a name.\n" },
                new string[] { "abcdefghijklmnopqrstu", "Maximum character limit is 20.\n" },
                new string[] { "Enter player name" },
            };
            RunMain(() =>
            {
                TextBox box = Find<TextBox>("textBoxName");
                // After a warning the box is out of focus: each name is put in after the box has
                // the focus again.
                foreach (string[] name in names)
                {
                    OnWindow(() =>
                    {
                        box.Focus();
                        // Setting Text directly raises no warning. The End key that follows leaves
                        // the text as it is, so any warning comes from the key release.
                        box.Text = name[0];
                    });
                    Messages.Clear();
                    Key("End");
                    // Skip(1) gives an empty list for the placeholder row, so that row must raise
                    // no message at all.
                    Assert.Equal(name.Skip(1).Select(message => "Error: " + message), Messages);
                    Assert.Equal(name[0], box.Text);
                }
                // A mouse-up on the box checks the name just as a key release does.
                OnWindow(() => box.Text = "bob1");
                Click("textBoxName");
                Assert.Equal(new string[] { "Error: No numbers or digits are allowed.\n" }, Messages);
                // A name already warned of is not warned of again when the box is clicked or a key
                // leaves it as it is; a further letter warns once.
                Messages.Clear();
                Click("textBoxName");
                Key("End");
                Assert.Empty(Messages);
                // A typed letter changes the text, so the digit warning comes once more.
                Type("x");
                Assert.Equal(new string[] { "Error: No numbers or digits are allowed.\n" }, Messages);
            });
        }

        [Fact]
        public void LeavingTheBoxEmptyGivesOfflineMode()
        {
            RunMain(() =>
            {
                Click("textBoxName");
                ClickBackground();
                // An emptied box that is left with a background click becomes Offline Mode, with
                // only Cancel enabled.
                Assert.Equal("Offline Mode", Find<TextBox>("textBoxName").Text);
                Assert.False(Find<Button>("buttonOK").Enabled);
                Assert.True(Find<Button>("buttonCancel").Enabled);
            });
        }

        [Fact]
        public void PanelClickWithAnEmptyBoxPutsBackThePlaceholderAndPlayButton()
        {
            RunMain(() =>
            {
                Click("textBoxName");
                // A click on the panel, unlike one on the form background, restores the
                // placeholder instead of Offline Mode.
                ClickPanel();
                AssertPlaceholder();
            });
        }

        /// <summary>
        /// The box is empty and out of focus when the last launch saved an empty name.
        /// </summary>
        [Fact]
        public void FormClickWithAnEmptyBoxPutsBackThePlaceholderAndPlayButton()
        {
            Module1.SaveSettings("", 7500);
            RunMain(() =>
            {
                // The box never had a click here, so the background click alone restores the
                // placeholder.
                ClickBackground();
                AssertPlaceholder();
            });
        }

        private void AssertPlaceholder()
        {
            Assert.Equal("Enter player name", Find<TextBox>("textBoxName").Text);
            Assert.False(Find<Button>("buttonOK").Enabled);
            Assert.Equal(PlayPlace, Find<Button>("buttonCancel").Location);
        }

        [Fact]
        public void PortButtonShowsTheListenPortAndHelpUntilABackgroundClick()
        {
            RunMain(() =>
            {
                NumericUpDown port = Find<NumericUpDown>("numericUpDownOpenPort");
                Button portButton = Find<Button>("buttonOpenPort");
                Button help = Find<Button>("buttonHelp");
                Click("textBoxName");
                Type("bob");
                // The port button works only once a name is typed. Pressing it swaps the button
                // for the port field and the help button.
                Click("buttonOpenPort");
                Assert.True(port.Visible);
                Assert.True(help.Visible && help.Enabled);
                Assert.False(portButton.Visible);
                Click("buttonHelp");
                Assert.Single(Messages);
                Assert.StartsWith("Port Help: To allow for network gaming", Messages[0]);
                // A background click undoes the swap and leaves the port button usable again.
                ClickBackground();
                Assert.False(port.Visible);
                Assert.True(portButton.Visible && portButton.Enabled);
                Assert.False(help.Visible);
            });
        }

        [Fact]
        public void PortButtonStaysInertWithoutAName()
        {
            RunMain(() =>
            {
                // With no name the port button is disabled, so this click changes nothing.
                Click("buttonOpenPort");
                Assert.False(Find<NumericUpDown>("numericUpDownOpenPort").Visible);
                Assert.False(Find<Button>("buttonHelp").Visible);
                Assert.False(Find<Button>("buttonOpenPort").Enabled);
            });
        }
    }
}
