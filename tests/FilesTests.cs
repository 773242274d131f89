/*
 * These tests cover how the launcher reads and writes the files it keeps beside the exe. Each test
 * builds a Launcher, which can first write files into its own folder, then starts FormMain and
 * checks what the form loaded or saved. The CommandsSerializer round trips check which command
 * fields survive a Save and Load, and how group members are linked back to the top-level commands.
 * The exit-and-restart test shows that the files written on exit drive the next start. The tag
 * menu tests check that tags are sorted and distinct, both in a written file and in a message box.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velnelia.Windows.Forms;
using Xunit;

namespace CommandTagLauncher.Tests
{
    public class FilesTests
    {
        [Fact]
        public void StartLoadsTheFilesBesideTheExeAndHidesWhenLoaded()
        {
            // The prepare callback runs after the folder exists but before Start, so the files
            // written here are the ones FormMain finds when it is first shown.
            using (var launcher = new Launcher(prepare =>
            {
                var commands = new Commands();
                commands.Add(new FileCommand { Name = "alpha" });
                commands.Add(new FileCommand { Name = "beta" });
                CommandsSerializer.Save(commands, prepare.File("Commands.xml"));
                // HideWhenLoaded should make the form start hidden, and a MaxShowItemsCount of 1
                // caps the list at a single entry.
                CommonOptionsSerializer.Save(new CommonOptions { HideWhenLoaded = true, InitialSearch = false, MaxShowItemsCount = 1 }, prepare.File("CommonOptions.xml"));
            }))
            {
                Assert.False(launcher.Form.Visible);
                Assert.Equal(new[] { "alpha", "beta" }, launcher.Form.Commands.Select(command => command.Name));
                launcher.Type("a");
                // Both "alpha" and "beta" contain "a", but the cap of 1 lets only one of them be
                // listed.
                Assert.Single(launcher.Listed);
            }
        }

        [Fact]
        public void StartWithoutFilesUsesDefaults()
        {
            // There is no prepare callback, so the folder is empty and every file the form looks
            // for is missing.
            using (var launcher = new Launcher())
            {
                Assert.True(launcher.Form.Visible);
                Assert.Empty(launcher.Form.Commands);
                Assert.True(launcher.Get<CheckBox>("checkBoxInitialSearch").Checked);
                // Alt+X is the default show/hide key, the same key that HotKeyTests sends through
                // xdotool.
                Assert.Equal(Keys.X | Keys.Alt, launcher.Get<SystemHotKey>("systemHotKeyToggleMainWindowVisible").HotKey);
            }
        }

        [Fact]
        public void ABrokenViewOptionsFileFallsBackToDefaults()
        {
            // The file names a type that doesn't exist and is never closed, so it cannot be
            // loaded, yet the form must still start and use default view options.
            using (var launcher = new Launcher(prepare => File.WriteAllText(prepare.File("ViewOptions.xml"), "<object type=\"NoSuchType\">")))
            {
                Assert.True(launcher.Form.Visible);
                Assert.Equal(Color.Black, launcher.List.TextBackColor);
                Assert.Equal(new ViewOptions().Font.Size, launcher.List.Font.Size);
            }
        }

        [Fact]
        public void CommandsFileKeepsFileAndGroupCommandsAndDropsAMissingMember()
        {
            using (var launcher = new Launcher())
            {
                var commands = new Commands();
                // Each field checked after the reload gets a non-default value here, so a field
                // that isn't saved would come back as its default and fail the comparison.
                var first = new FileCommand { Name = "first", FileName = "/bin/true", DefaultArguments = "-x", MultipleExecution = false, ProcessPriority = ProcessPriority.High };
                first.Tags.Add("Develop");
                first.ArgumentsHistory.Add("-y");
                var second = new FileCommand { Name = "second" };
                var group = new GroupCommand { Name = "group" };
                group.Items.Add(first);
                group.Items.Add(second);
                // first and second are saved both as top-level commands and as members of group.
                commands.AddRange(new Command[] { first, second, group });
                var fileName = launcher.File("Saved.xml");
                CommandsSerializer.Save(commands, fileName);

                var loaded = CommandsSerializer.Load(fileName);
                var loadedFirst = (FileCommand)loaded[0];
                Assert.Equal(new[] { "first", "second", "group" }, loaded.Select(command => command.Name));
                Assert.Equal(new object[] { "/bin/true", "-x", false, ProcessPriority.High, "Develop", "-y" },
                    new object[] { loadedFirst.FileName, loadedFirst.DefaultArguments, loadedFirst.MultipleExecution, loadedFirst.ProcessPriority, loadedFirst.Tags.Single(), loadedFirst.ArgumentsHistory.Single() });
                // The group's items must come back matching the top-level loaded entries, in the
                // same order.
                Assert.Equal(new Command[] { loadedFirst, loaded[1] }, ((GroupCommand)loaded[2]).Items);

                // second is removed only from the top-level list while the group still holds it,
                // so the saved group names a member with no matching command.
                commands.Remove(second);
                CommandsSerializer.Save(commands, fileName);
                var withoutSecond = CommandsSerializer.Load(fileName);
                // On load, the unknown member is dropped and the group keeps only first; the group
                // is now at index 1.
                Assert.Equal(new[] { "first" }, ((GroupCommand)withoutSecond[1]).Items.Select(command => command.Name));
                // One message box names the group and the missing command; Dialogs records its
                // text and answers OK.
                Assert.Equal("groupのメンバである second というコマンドが見つかりませんでした。", launcher.Dialogs.Messages.Single());
            }
        }

        [Fact]
        public void ExitSavesEverythingAndARestartShowsItAgain()
        {
            using (var launcher = new Launcher())
            {
                // The single string binds to the params array as one tag.
                launcher.Add("alpha", tags: "Develop");
                launcher.Get<CheckBox>("checkBoxInitialSearch").Checked = false;
                // Clicking the menu item turns TopMost on, which the restart below must keep.
                launcher.Click("toolStripMenuItemTopMost");
                var font = new Font("DejaVu Serif", 15f, FontStyle.Bold);
                // The handler is registered before the click because the options dialog is modal:
                // the click blocks in ShowDialog until the Dialogs timer runs this handler.
                launcher.Dialogs.On<OptionsForm>(form =>
                {
                    // The sample text box's font and colors are what the dialog applies on OK, so
                    // they are set here directly.
                    var sample = Ui.Field<LabeledTextBox>(form, "labeledTextBoxFontSample").TextBox;
                    sample.Font = font;
                    sample.ForeColor = Color.Yellow;
                    sample.BackColor = Color.Navy;
                    Ui.Field<OKCancelPanel>(form, "okCancelPanel1").OKButton.PerformClick();
                });
                launcher.Click("toolStripMenuItemOptions");
                // After the bounds change, the pump lets the form handle the move and resize
                // before Exit.
                launcher.Form.Bounds = new Rectangle(123, 77, 640, 480);
                Ui.Pump();
                launcher.Exit();

                foreach (var file in new[] { "Commands.xml", "CommonOptions.xml", "ViewOptions.xml", "Windowstate.xml" })
                {
                    Assert.True(File.Exists(launcher.File(file)), file);
                }

                // Start builds a new FormMain pointed at the same folder, so everything checked
                // below comes from the files saved on exit.
                launcher.Start();
                Assert.Equal("Develop", launcher.Form.Commands.Single().Tags.Single());
                Assert.False(launcher.Get<CheckBox>("checkBoxInitialSearch").Checked);
                Assert.True(launcher.Form.TopMost);
                // Colors are compared through ToArgb because Color equality also compares how the
                // color was named, not only its value.
                Assert.Equal(new object[] { font.Name, font.Size, font.Style, Color.Yellow.ToArgb(), Color.Navy.ToArgb() },
                    new object[] { launcher.List.Font.Name, launcher.List.Font.Size, launcher.List.Font.Style, launcher.List.TextForeColor.ToArgb(), launcher.List.TextBackColor.ToArgb() });
                Assert.Equal(new Rectangle(123, 77, 640, 480), launcher.Form.Bounds);
            }
        }

        [Fact]
        public void TagListFileHoldsEveryDistinctTagSortedInUtf8()
        {
            using (var launcher = new Launcher())
            {
                // Beta is carried by both commands, and the file must hold it once.
                launcher.Add("one", tags: new[] { "日本", "Beta" });
                launcher.Add("two", tags: new[] { "Alpha", "Beta" });
                // SaveAs registers the answer for the save dialog before the menu click opens it.
                launcher.Dialogs.SaveAs(launcher.File("tags.txt"));
                launcher.Click("toolStripMenuItemCreateTagsFileFromAllTags");

                // The file is read as UTF-8 so the Japanese tag compares as written; the Latin
                // tags sort ahead of it.
                Assert.Equal(new[] { "Alpha", "Beta", "日本" }, File.ReadAllLines(launcher.File("tags.txt"), Encoding.UTF8));
            }
        }

        [Fact]
        public void AllTagsAreShownSorted()
        {
            using (var launcher = new Launcher())
            {
                launcher.Add("one", tags: new[] { "Zeta", "Beta" });
                launcher.Add("two", tags: new[] { "Beta" });
                launcher.Click("toolStripMenuItemDisplayAllTags");

                // The tags are shown one per line, each line ending in "\n", with Beta listed once
                // although two commands carry it.
                Assert.Equal("Beta\nZeta\n", launcher.Dialogs.Messages.Single());
            }
        }
    }
}
