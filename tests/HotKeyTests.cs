/*
 * These tests check the global hot keys and the tray icon against a running X display. They send
 * real key presses with xdotool, so the keys reach the form from outside it. Alt+X toggles the
 * window, Pause opens a new command for the foreground program, and a second launcher reports each
 * key it could not take.
 */
using System.Linq;
using System.Windows.Forms;
using Velnelia.Windows.Forms;
using Xunit;

namespace CommandTagLauncher.Tests
{
    public class HotKeyTests
    {
        [Fact]
        public void TheShowHideKeyTogglesTheWindowFromAnywhereAndATrayClickShowsIt()
        {
            using (var launcher = new Launcher())
            {
                Assert.True(launcher.Form.Visible);
                // The key comes through the display rather than a method call, so the change is
                // awaited with WaitFor.
                Ui.Run("xdotool", "key alt+x");
                Assert.True(Ui.WaitFor(() => !launcher.Form.Visible));
                Ui.Run("xdotool", "key alt+x");
                Assert.True(Ui.WaitFor(() => launcher.Form.Visible));

                launcher.Form.Hide();
                // The tray click is made by calling the icon's OnMouseClick with a left single
                // click.
                Ui.Invoke(launcher.Get<NotifyIcon>("notifyIcon1"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(launcher.Form.Visible);
            }
        }

        [Fact]
        public void TheCaptureKeyOpensANewCommandForTheForegroundProgram()
        {
            using (var launcher = new Launcher())
            {
                var clock = launcher.StartX("/usr/bin/xclock");
                string captured = null;
                // The handler reads the prefilled name and file, then cancels, so no command is
                // added.
                launcher.Dialogs.On<CommandEditForm>(form =>
                {
                    captured = Ui.Field<LabeledTextBox>(form, "labeledTextBoxName").TextBox.Text + " " + Ui.Field<LabeledTextBox>(form, "labeledTextBoxFileName").TextBox.Text;
                    form.DialogResult = DialogResult.Cancel;
                });
                launcher.Form.Hide();
                // The first window id of xclock is focused, and --sync waits for the focus to land
                // before Pause is sent.
                Ui.Run("xdotool", "windowfocus --sync " + Ui.Run("xdotool", "search --pid " + clock.Id).Split('\n')[0]);
                Ui.Run("xdotool", "key Pause");

                Assert.True(Ui.WaitFor(() => captured != null), string.Join("|", launcher.Dialogs.Messages));
                Assert.Equal("xclock /usr/bin/xclock", captured);
                Assert.Empty(launcher.Form.Commands);
                Assert.False(launcher.Form.Visible);
            }
        }

        [Fact]
        public void AKeyTakenByAnotherRegistrationIsReported()
        {
            using (var first = new Launcher())
            using (var second = new Launcher())
            {
                var messages = first.Dialogs.Messages.Concat(second.Dialogs.Messages);
                // Across both launchers exactly two messages appear, each with its key between '['
                // and ']'; Split takes the text between the brackets.
                Assert.Equal(new[] { "X, Alt", "Pause" }, messages.Select(message => message.Split('[', ']')[1].Trim()));
            }
        }
    }
}
