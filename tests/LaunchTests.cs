/*
 * Drives the whole program through Module1.Main, one start per test, and checks what a launch
 * prints to standard output and writes to launch.ini. Tests that seed launch.ini with
 * Module1.SaveSettings before RunMain check how the next start fills the window. The close-box
 * test runs the built program in its own process instead, since Module1.exit ends whichever
 * process calls it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LilithPort
{
    /// <summary>
    /// Jobs 1 and 6 to 9: the start, the launches, the close box and the next start.
    /// </summary>
    public class LaunchTests : WindowTest
    {
        [Fact]
        public void StartOpensTheWelcomeWindow()
        {
            RunMain(() =>
            {
                Assert.Equal("Welcome", Form.Text);
                Assert.NotNull(Form.Icon);
                Assert.NotNull(Form.BackgroundImage);
                Assert.Equal("Enter Player Name", Find<TextBox>("textBoxName").Text);
                Assert.False(Find<Button>("buttonOK").Enabled);
                // On a first start the launch button at PlayPlace is buttonFake, not buttonCancel.
                Assert.Equal(PlayPlace, Find<Button>("buttonFake").Location);
                Key("Escape");
            });
        }

        [Fact]
        public void OkSavesAndLaunchesOnlineWithTheNameAndListenPort()
        {
            // The typed "Bob" comes out as "bob" in both the output and launch.ini, because the
            // name box lowers what is typed.
            string output = RunMain(() =>
            {
                Click("textBoxName");
                Type("Bob");
                Click("buttonOpenPort");
                Click("numericUpDownOpenPort");
                // End and four BackSpaces clear a four-digit port such as the 7500 seen in the
                // offline test. Return then makes the typed 8123 the control's value before OK is
                // pressed.
                Key("End BackSpace BackSpace BackSpace BackSpace");
                Type("8123");
                Key("Return");
                Click("buttonOK");
            });
            Assert.Equal("Launching online: player bob, listen port 8123\n", output);
            Assert.Equal(new string[] { "name=bob", "port=8123" }, File.ReadAllLines(SettingsPath));
        }

        [Fact]
        public void PlayLaunchesOffline()
        {
            // The click empties the box and the panel click puts the placeholder back, so Cancel
            // launches offline with the placeholder as the player and the port left at 7500, and
            // saves both.
            string output = RunMain(() =>
            {
                Click("textBoxName");
                ClickPanel();
                Click("buttonCancel");
            });
            Assert.Equal("Launching offline: player Enter player name, listen port 7500\n", output);
            Assert.Equal(new string[] { "name=Enter player name", "port=7500" }, File.ReadAllLines(SettingsPath));
        }

        /// <summary>
        /// Module1.exit ends the whole process, so this runs the built program. Without a window
        /// manager a window has no close box: openbox gives it one, and wmctrl presses it.
        /// </summary>
        [Fact]
        public void CloseBoxEndsTheProgramWithNothingLaunched()
        {
            Process windowManager = Process.Start("openbox");
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Launcher.exe"));
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                using (Process program = Process.Start(start))
                {
                    // The window may not be up yet, so the close box is pressed once a second until
                    // the program ends.
                    for (int tries = 0; tries < 30 && !program.HasExited; tries++)
                    {
                        Process.Start("wmctrl", "-c Welcome").WaitForExit();
                        program.WaitForExit(1000);
                    }
                    // Exit code 0 and no output show that the close box ended the process before
                    // Main reached its Launching line.
                    Assert.True(program.HasExited);
                    Assert.Equal(0, program.ExitCode);
                    Assert.Equal("", program.StandardOutput.ReadToEnd());
                }
            }
            finally
            {
                windowManager.Kill();
                windowManager.WaitForExit();
            }
            // No launch.ini afterwards means closing saved nothing, since the constructor had
            // deleted any earlier file.
            Assert.False(File.Exists(SettingsPath));
        }

        [Fact]
        public void ComeBackFillsTheSavedNameAndListenPort()
        {
            // Writes launch.ini in this process before Main starts, as a previous launch would.
            Module1.SaveSettings("bob", 8123);
            RunMain(() =>
            {
                Assert.Equal("bob", Find<TextBox>("textBoxName").Text);
                Assert.Equal(8123, Find<NumericUpDown>("numericUpDownOpenPort").Value);
                Assert.True(Find<Button>("buttonOK").Enabled);
                Key("Escape");
            });
        }

        [Fact]
        public void ComeBackAfterOfflineModeGivesThePlaceholderAndPlayButton()
        {
            // Offline Mode is the text an emptied box shows, so this saved name comes back as the
            // placeholder with the Play button rather than as a name.
            Module1.SaveSettings("Offline Mode", 7500);
            RunMain(() =>
            {
                Assert.Equal("Enter player name", Find<TextBox>("textBoxName").Text);
                Assert.False(Find<Button>("buttonOK").Enabled);
                Assert.Equal(PlayPlace, Find<Button>("buttonCancel").Location);
                Key("Escape");
            });
        }
    }
}
