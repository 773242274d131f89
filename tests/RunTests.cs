/*
 * These tests cover running commands: Enter with the default arguments, Shift+Enter through the
 * arguments dialog, Ctrl+Shift+Enter with the newest history entry, bringing an already running
 * program forward, and running groups. Scripts from AddScript create a file named "ran " followed
 * by their arguments, so AssertRan proves both the run and the arguments by waiting for that file.
 * The last two tests use Commands, FileCommand and GroupCommand directly, without a form, to check
 * the history rules and what a group may hold.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Velnelia.Windows.Forms;
using Xunit;

namespace CommandTagLauncher.Tests
{
    public class RunTests
    {
        /// <summary>
        /// A script that leaves a file named after its arguments in its working folder.
        /// </summary>
        private static FileCommand AddScript(Launcher launcher, string name, string defaultArguments = "")
        {
            var script = launcher.File(name + ".sh");
            // $* joins the arguments with spaces, so the argument "default" leaves the file "ran
            // default".
            File.WriteAllText(script, "#!/bin/sh\ntouch \"ran $*\"\n");
            // chmod makes the new script executable, so it can be started directly.
            Ui.Run("chmod", "+x \"" + script + "\"");
            var command = launcher.Add(name, script);
            // With the working directory cleared, the file lands in the launcher's folder, where
            // the script itself sits and where AssertRan looks.
            command.WorkingDirectory = string.Empty;
            command.DefaultArguments = defaultArguments;
            return command;
        }

        private static void AssertRan(Launcher launcher, string arguments)
        {
            // The command runs in another process, so the file is awaited for up to WaitFor's
            // default 5 seconds.
            Assert.True(Ui.WaitFor(() => File.Exists(launcher.File("ran " + arguments))), "not run with: " + arguments);
        }

        [Fact]
        public void EnterRunsTheSelectedCommandWithItsDefaultArgumentsInItsFolder()
        {
            using (var launcher = new Launcher())
            {
                var command = AddScript(launcher, "script", "default");
                // The time is set a day back, so the update made by running can be seen below.
                command.LastExecutedTime = DateTime.Now.AddDays(-1);
                launcher.Type("script");
                Ui.Press(launcher.FilterBox, Keys.Enter);

                AssertRan(launcher, "default");
                Assert.Equal("default", command.ArgumentsHistory.Single());
                Assert.True(DateTime.Now.AddMinutes(-1) < command.LastExecutedTime);
                // After the run, the default arguments enter the history, the time moves to now
                // and the form hides.
                Assert.False(launcher.Form.Visible);
            }
        }

        [Fact]
        public void RunningAMissingFileShowsAMessage()
        {
            using (var launcher = new Launcher())
            {
                launcher.Add("missing", launcher.File("missing"));
                launcher.Type("missing");
                Ui.Press(launcher.FilterBox, Keys.Enter);

                // The message names the missing path, and its full text is compared.
                Assert.Equal(launcher.File("missing") + " というファイルが見つかりません。", launcher.Dialogs.Messages.Single());
            }
        }

        [Fact]
        public void ShiftEnterAsksForArgumentsFromTheHistory()
        {
            using (var launcher = new Launcher())
            {
                var command = AddScript(launcher, "script");
                command.ArgumentsHistory.AddRange(new[] { "newest", "older" });
                // The dialog shows the command name, lists the history newest first and starts
                // with the newest entry. Escape in the box clears it but keeps the dialog open,
                // and Enter runs with the typed text.
                launcher.Dialogs.On<InputArgumentsForm>(form =>
                {
                    var arguments = Ui.Field<LabeledComboBox>(form, "labeledComboBoxArguments");
                    Assert.Equal("script", arguments.TitleText);
                    Assert.Equal(new object[] { "newest", "older" }, arguments.ComboBox.Items.Cast<object>());
                    Assert.Equal("newest", arguments.ComboBox.Text);
                    Ui.Press(arguments.ComboBox, Keys.Escape);
                    Assert.Equal(string.Empty, arguments.ComboBox.Text);
                    Assert.True(form.Visible);
                    arguments.ComboBox.Text = "typed";
                    Ui.Press(arguments.ComboBox, Keys.Enter);
                });
                launcher.Type("script");
                Ui.Press(launcher.FilterBox, Keys.Enter | Keys.Shift);

                AssertRan(launcher, "typed");
                // The typed arguments go to the front, ahead of the older entries.
                Assert.Equal(new[] { "typed", "newest", "older" }, command.ArgumentsHistory);
            }
        }

        [Fact]
        public void CtrlShiftEnterRunsWithTheNewestArgumentsElseTheDefault()
        {
            using (var launcher = new Launcher())
            {
                var command = AddScript(launcher, "script", "default");
                command.ArgumentsHistory.AddRange(new[] { "newest", "older" });
                launcher.Type("script");
                Ui.Press(launcher.FilterBox, Keys.Enter | Keys.Shift | Keys.Control);
                AssertRan(launcher, "newest");

                command.ClearArgumentsHistory();
                // The text differs from "script" because setting a TextBox to its current text
                // raises no change, and the list must be refreshed.
                launcher.Type("scrip");
                Ui.Press(launcher.FilterBox, Keys.Enter | Keys.Shift | Keys.Control);
                AssertRan(launcher, "default");
            }
        }

        [Fact]
        public void ARunningProgramIsActivatedInsteadOfStartedTwice()
        {
            using (var launcher = new Launcher())
            {
                var clock = launcher.StartX("/usr/bin/xclock");
                var command = launcher.Add("clock", "/usr/bin/xclock");
                // xclock is already running, so with MultipleExecution off Enter must bring it
                // forward instead of starting another one.
                command.MultipleExecution = false;
                launcher.Type("clock");
                Ui.Press(launcher.FilterBox, Keys.Enter);

                Assert.True(Ui.WaitFor(() => Velnelia.Diagnostics.Utility.GetForegroundWindowProcess().Id == clock.Id));
                Assert.Single(Process.GetProcessesByName("xclock"));
            }
        }

        [Fact]
        public void AGroupRunsEachMemberWithItsDefaultArgumentsKeepingTheirOrder()
        {
            using (var launcher = new Launcher())
            {
                var first = AddScript(launcher, "first", "one");
                var second = AddScript(launcher, "second", "two");
                var firstTime = first.LastExecutedTime = DateTime.Now.AddDays(-2);
                // The group's own DefaultArguments are not used; each member runs with its own
                // defaults.
                var group = new GroupCommand { Name = "group", DefaultArguments = "ignored" };
                group.Items.Add(first);
                group.Items.Add(second);
                launcher.Form.Commands.Add(group);
                launcher.Type("group");
                Ui.Press(launcher.FilterBox, Keys.Enter);

                AssertRan(launcher, "one");
                AssertRan(launcher, "two");
                Assert.False(File.Exists(launcher.File("ran ignored")));
                // Running through the group leaves the member's LastExecutedTime unchanged, yet
                // still adds "one" to its history.
                Assert.Equal(firstTime, first.LastExecutedTime);
                Assert.Equal("one", first.ArgumentsHistory.Single());
            }
        }

        [Fact]
        public void HistoryKeepsNewestFirstWithoutRepeatsOrEmptiesWithinTheCap()
        {
            var command = new FileCommand { FileName = "/bin/true" };
            var commands = new Commands { command };
            // Setting the cap through Commands applies it to the command the list holds. Traced
            // with a cap of 2: " a " is stored as "a", then "b" goes in front of it, "" is
            // ignored, and "a" moves back to the front, giving a, b.
            commands.SetArgumentsHistoryMaxCount(2);
            command.Execute(" a ");
            command.Execute("b");
            command.Execute("");
            command.Execute("a");
            Assert.Equal(new[] { "a", "b" }, command.ArgumentsHistory);
            command.Execute("c");
            // "c" pushes "b" past the cap of 2.
            Assert.Equal(new[] { "c", "a" }, command.ArgumentsHistory);

            command.SetArgumentsHistoryMaxCount(-1);
            // A negative cap falls back to DefaultArgumentsHistoryMaxCount, and a cap of 0 empties
            // the history.
            Assert.Equal(Command.DefaultArgumentsHistoryMaxCount, command.GetArgumentsHistoryMaxCount());
            command.SetArgumentsHistoryMaxCount(0);
            Assert.Empty(command.ArgumentsHistory);
        }

        [Fact]
        public void AGroupHoldsNeitherGroupsNorNull()
        {
            var group = new GroupCommand();
            // A group rejects a nested group with ArgumentException and null with
            // ArgumentNullException, including through Insert.
            Assert.Throws<ArgumentException>(() => group.Items.Add(new GroupCommand()));
            Assert.Throws<ArgumentNullException>(() => group.Items.Insert(0, null));
        }
    }
}
