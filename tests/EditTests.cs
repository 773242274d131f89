using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Velnelia.Windows.Forms;
using Xunit;

namespace CommandTagLauncher.Tests
{
    /// <summary>
    /// Tests for the edit, delete, options and tag dialogs. Each dialog is filled by a handler that
    /// Dialogs runs once the dialog is showing.
    /// </summary>
    public class EditTests
    {
        /// <summary>
        /// Controls are found by their designer field names through reflection, so renaming such a
        /// field breaks these tests.
        /// </summary>
        private static TextBox Box(CommandEditForm form, string field)
        {
            return Ui.Field<LabeledTextBox>(form, field).TextBox;
        }

        private static void PressOK(Form form)
        {
            // The pump lets a message box opened by the click be answered before the next step.
            Ui.Field<OKCancelPanel>(form, "okCancelPanel1").OKButton.PerformClick();
            Ui.Pump();
        }

        [Fact]
        public void NewFileCommandIsCheckedThenAdded()
        {
            using (var launcher = new Launcher())
            {
                var stayedOpen = 0;
                // The same dialog is rejected three times in a row: first with no name, then with
                // no file name, then with a missing file. Only then is it filled validly.
                launcher.Dialogs.On<CommandEditForm>(form =>
                {
                    PressOK(form);
                    // The quotes, the colon and the surrounding spaces are all dropped, so the
                    // name ends up as "newtool".
                    Box(form, "labeledTextBoxName").Text = " \"new:tool\" ";
                    PressOK(form);
                    Box(form, "labeledTextBoxFileName").Text = launcher.File("missing");
                    PressOK(form);
                    // This is 3 only if the dialog is still open and unanswered after the third
                    // rejection.
                    stayedOpen = form.Visible && form.DialogResult == DialogResult.None ? 3 : 0;
                    Box(form, "labeledTextBoxFileName").Text = "/bin/true";
                    // Blank lines and padding are dropped from the tags, leaving "Develop" and
                    // "Tool".
                    Box(form, "labeledTextBoxTags").Text = "Develop\r\n\r\n Tool \r\n";
                    Ui.Field<LabeledComboBox>(form, "labeledComboBoxProcessPriority").ComboBox.SelectedIndex = 2;
                    PressOK(form);
                });
                // The shortcut returns only after the modal dialog has closed, so the asserts
                // below see its result.
                launcher.Shortcut(Keys.Control | Keys.N);

                // The messages come in the order of the checks: name, then file name, then whether
                // the file exists.
                Assert.Equal(new[] { "コマンド名を入力してください。", "ファイル名を入力してください。", launcher.File("missing") + " が見つかりません。" }, launcher.Dialogs.Messages);
                Assert.Equal(3, stayedOpen);
                var command = (FileCommand)launcher.Form.Commands.Single();
                Assert.Equal(new object[] { "newtool", "/bin/true", ProcessPriority.High, "Develop", "Tool" },
                    new object[] { command.Name, command.FileName, command.ProcessPriority }.Concat(command.Tags));
                // The new command is found by the filter, not only stored.
                launcher.Type("new");
                Assert.Equal(new[] { "newtool" }, launcher.Listed);
            }
        }

        [Fact]
        public void NewGroupCommandResolvesMembersAndDropsUnknownNames()
        {
            using (var launcher = new Launcher())
            {
                launcher.Add("member");
                launcher.Dialogs.On<CommandEditForm>(form =>
                {
                    // No file name is given here, yet no message about one is expected from a
                    // group dialog.
                    Box(form, "labeledTextBoxName").Text = "group";
                    Box(form, "labeledTextBoxGroupMembers").Text = "member\r\nunknown\r\n";
                    PressOK(form);
                });
                launcher.Shortcut(Keys.Control | Keys.G);

                Assert.Equal("unknown というコマンドが見つかりませんでした。", launcher.Dialogs.Messages.Single());
                var group = (GroupCommand)launcher.Form.Commands[1];
                // The member named by text resolves to the existing command. The unknown name is
                // reported and dropped.
                Assert.Equal(new[] { launcher.Form.Commands[0] }, group.Items);
            }
        }

        [Fact]
        public void EditChangesTheSelectedCommandInPlace()
        {
            using (var launcher = new Launcher())
            {
                var command = launcher.Add("tool", "/bin/true");
                launcher.Dialogs.On<CommandEditForm>(form =>
                {
                    Assert.Equal("/bin/true", Box(form, "labeledTextBoxFileName").Text);
                    Box(form, "labeledTextBoxDescription").Text = "edited";
                    PressOK(form);
                });
                // Typing selects the only match, which is what Ctrl+E then edits.
                launcher.Type("tool");
                launcher.Shortcut(Keys.Control | Keys.E);

                // The edit changes the command object in place rather than replacing it.
                Assert.Same(command, launcher.Form.Commands.Single());
                Assert.Equal("edited", command.Description);
                Assert.StartsWith("説明:\r\nedited", launcher.Get<TextBox>("textBoxInformation").Text);
            }
        }

        [Fact]
        public void DeleteRemovesAllSelectedAfterConfirmation()
        {
            using (var launcher = new Launcher().WithoutInitialSearch())
            {
                // Listing "o" without initial search gives "other", "two", "one", newest added
                // first. Indexes 1 and 2 are therefore "two" and "one".
                launcher.Add("one");
                launcher.Add("two");
                launcher.Add("other");
                launcher.Type("o");
                launcher.List.ClearSelected();
                launcher.List.SetSelected(1, true);
                launcher.List.SetSelected(2, true);

                launcher.Dialogs.MessageAnswer = DialogResult.Cancel;
                launcher.Shortcut(Keys.Delete);
                Assert.Equal(3, launcher.Form.Commands.Count);

                launcher.Dialogs.MessageAnswer = DialogResult.OK;
                launcher.Shortcut(Keys.Delete);
                Assert.Equal(new[] { "other" }, launcher.Form.Commands.Select(command => command.Name));
                // Both deletes asked for confirmation, including the cancelled one.
                Assert.Equal(2, launcher.Dialogs.Messages.Count);
            }
        }

        [Fact]
        public void ClearingTheHistoryOfTheSelectedAsksFirst()
        {
            using (var launcher = new Launcher().WithoutInitialSearch())
            {
                var one = launcher.Add("one");
                var two = launcher.Add("two");
                one.ArgumentsHistory.Add("a");
                two.ArgumentsHistory.Add("b");
                // "two" is listed first and selected on its own. Selecting index 1 adds "one", so
                // both are selected.
                launcher.Type("o");
                launcher.List.SetSelected(1, true);

                launcher.Dialogs.MessageAnswer = DialogResult.Cancel;
                launcher.Click("toolStripMenuItemClearArgumentsHistory");
                Assert.Single(one.ArgumentsHistory);

                launcher.Dialogs.MessageAnswer = DialogResult.OK;
                launcher.Click("toolStripMenuItemClearArgumentsHistory");
                Assert.Empty(one.ArgumentsHistory);
                Assert.Empty(two.ArgumentsHistory);
            }
        }

        /// <summary>
        /// Opens the edit dialog, points its tag files at the test's folder and presses タグを追加,
        /// picking the first tag if a list opens.
        /// </summary>
        private static string AddTag(Launcher launcher)
        {
            var tags = string.Empty;
            // The tag list opens from inside the edit dialog's handler. Its handler must be
            // registered first so that Dialogs can answer it too.
            launcher.Dialogs.On<TagListForm>(form =>
            {
                var list = Ui.Field<ListBox>(form, "listBoxTags");
                list.SelectedIndex = 0;
                Ui.Invoke(list, "OnClick", System.EventArgs.Empty);
            });
            launcher.Dialogs.On<CommandEditForm>(form =>
            {
                // The tag file names are pointed at the test folder before the button is pressed.
                Ui.SetField(form, "sampleTagsFileName", launcher.File("SampleTags.txt"));
                Ui.SetField(form, "tagsFileName", launcher.File("Tags.txt"));
                Box(form, "labeledTextBoxTags").Text = "Mine";
                Ui.Field<Button>(form, "buttonAddTag").PerformClick();
                Ui.Pump();
                tags = Box(form, "labeledTextBoxTags").Text;
                // Cancelling adds no command; only the tag text is kept.
                form.DialogResult = DialogResult.Cancel;
            });
            launcher.Shortcut(Keys.Control | Keys.N);
            return tags;
        }

        [Fact]
        public void ATagPickedFromTheSampleTagListIsAppended()
        {
            // SampleTags.txt is copied from the test's working directory into the launcher's
            // folder.
            using (var launcher = new Launcher(prepare => File.Copy("SampleTags.txt", prepare.File("SampleTags.txt"))))
            {
                Assert.Equal("Mine\r\n" + File.ReadLines("SampleTags.txt").First(), AddTag(launcher));
                // Tags.txt is created as a copy of the sample tags.
                Assert.Equal(File.ReadAllLines("SampleTags.txt"), File.ReadAllLines(launcher.File("Tags.txt")));
            }
        }

        [Fact]
        public void WithoutSampleTagsAnEmptyTagFileIsMadeAndReported()
        {
            using (var launcher = new Launcher())
            {
                Assert.Equal("Mine", AddTag(launcher));
                // Without sample tags, Tags.txt is still created, but empty, and the tag text is
                // left unchanged.
                Assert.Equal(string.Empty, File.ReadAllText(launcher.File("Tags.txt")));
                Assert.Equal("タグファイルが空です。", launcher.Dialogs.Messages.Single());
            }
        }

        [Fact]
        public void InformationPanelAndTopMostToggleWithTheirCheckMarks()
        {
            using (var launcher = new Launcher())
            {
                launcher.Click("toolStripMenuItemInformation");
                launcher.Click("toolStripMenuItemTopMost");
                launcher.Get<ToolStripMenuItem>("toolStripMenuItemView").Invalidate();
                Ui.Pump();

                // Both items start the other way round: the information panel is shown and the
                // form is not topmost.
                Assert.True(launcher.Get<SplitContainer>("splitContainer1").Panel2Collapsed);
                Assert.True(launcher.Form.TopMost);
                Assert.False(launcher.Get<ToolStripMenuItem>("toolStripMenuItemInformation").Checked);
                Assert.True(launcher.Get<ToolStripMenuItem>("toolStripMenuItemTopMost").Checked);
            }
        }

        [Fact]
        public void OptionsRejectAnInvalidNumberAndApplyAtOnce()
        {
            using (var launcher = new Launcher().WithoutInitialSearch())
            {
                var stayedOpen = false;
                launcher.Dialogs.On<OptionsForm>(form =>
                {
                    var maxShowItemsCount = Ui.Field<LabeledComboBox>(form, "labeledComboBoxMaxShowItemsCount").ComboBox;
                    Assert.Equal("50", maxShowItemsCount.Text);
                    // A value that is not a number is rejected with a message and the dialog stays
                    // open.
                    maxShowItemsCount.Text = "many";
                    PressOK(form);
                    stayedOpen = form.Visible;
                    maxShowItemsCount.Text = "1";
                    // A history limit of 1 trims the existing two entries to one as soon as the
                    // options are applied.
                    Ui.Field<LabeledComboBox>(form, "labeledComboBoxCommandsArgumentsHistoryMaxCount").ComboBox.Text = "1";
                    // The execute key becomes Ctrl+Space.
                    Ui.Press(Ui.Field<LabeledKeysInput>(form, "labeledKeysInputExecute").KeysInput, Keys.Space | Keys.Control);
                    // With confirmation off, the Delete below removes the command without a
                    // message.
                    Ui.Field<CheckBox>(form, "checkBoxConfirmWhenRemovingItems").Checked = false;
                    Ui.Field<LabeledTextBox>(form, "labeledTextBoxFontSample").TextBox.ForeColor = Color.Lime;
                    PressOK(form);
                });
                var command = launcher.Add("one");
                // This history is set before the options dialog opens.
                command.ArgumentsHistory.AddRange(new[] { "a", "b" });
                launcher.Add("two").DefaultArguments = "two";
                launcher.Click("toolStripMenuItemOptions");

                Assert.Equal("編集結果が不正です。引数履歴保存数などを確認してください。", launcher.Dialogs.Messages.Single());
                Assert.True(stayedOpen);
                Assert.Single(command.ArgumentsHistory);
                Assert.Equal(Color.Lime, launcher.List.TextForeColor);
                launcher.Type("o");
                // With a limit of 1, only "two", the newest added, is listed.
                Assert.Single(launcher.Listed);
                Ui.Press(launcher.FilterBox, Keys.Space | Keys.Control);
                // "two" runs /usr/bin/touch with its default argument "two" in the test folder, so
                // that file appears.
                Assert.True(Ui.WaitFor(() => File.Exists(launcher.File("two"))));
                launcher.Shortcut(Keys.Delete);
                Assert.Equal(new[] { "one" }, launcher.Form.Commands.Select(c => c.Name));
            }
        }

        [Fact]
        public void VersionIsShown()
        {
            using (var launcher = new Launcher())
            {
                launcher.Click("toolStripMenuItemVersion");
                Assert.Equal("1.05", launcher.Dialogs.Messages.Single());
            }
        }
    }
}
