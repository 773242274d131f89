/*
 * These tests cover how the filter text box picks and orders commands in the list and what the
 * form shows for the selected command. The checks include substring and start-of-name matching,
 * tag words starting with ':', quoted phrases, romaji matching and key movement between the filter
 * and the list. Start writes CommonOptions before the form starts, so each test can choose the
 * initial-search mode and the list cap. Commands are added straight to Form.Commands, the filter
 * is set through Launcher.Type, and the list is read back by name through Launcher.Listed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CommandTagLauncher.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// By default initial search is off and up to 50 items may show, so a word found anywhere
        /// in a name matches.
        /// </summary>
        private static Launcher Start(bool initialSearch = false, int maxShowItemsCount = 50)
        {
            return new Launcher(prepare => CommonOptionsSerializer.Save(
                new CommonOptions { InitialSearch = initialSearch, MaxShowItemsCount = maxShowItemsCount },
                prepare.File("CommonOptions.xml")));
        }

        [Fact]
        public void TypingListsMatchesNewestFirstAndTheSelectionFillsTheInformation()
        {
            // Four of the five names contain "a"; the cap of 3 cuts the oldest, Grape, and Cherry
            // has no "a".
            using (var launcher = Start(maxShowItemsCount: 3))
            {
                var now = DateTime.Now;
                launcher.Add("Banana").LastExecutedTime = now;
                launcher.Add("Apple").LastExecutedTime = now;
                var newest = launcher.Add("Papaya");
                newest.LastExecutedTime = now.AddMinutes(1);
                newest.Description = "fruit";
                newest.Tags.Add("Food");
                newest.ArgumentsHistory.AddRange(new[] { "new", "old" });
                launcher.Add("Grape").LastExecutedTime = now.AddMinutes(-1);
                launcher.Add("Cherry");

                // An empty filter lists nothing, even though five commands exist.
                Assert.Empty(launcher.Listed);
                launcher.Type("a");
                // Papaya is newest. Banana and Apple share a time, and the later-added Apple comes
                // first, the same tie order the other tests here show.
                Assert.Equal(new[] { "Papaya", "Apple", "Banana" }, launcher.Listed);
                Assert.Equal("Papaya", launcher.List.GetSelectedItem<Command>().Name);
                Assert.Equal("Papaya", launcher.Get<Label>("labelSelectedItemName").Text);
                // The text holds the description, the tags and only the newest history entry, so
                // "old" is left out.
                Assert.Equal("説明:\r\nfruit\r\n\r\nタグ:\r\nFood\r\n\r\n最新の引数履歴:\r\nnew", launcher.Get<TextBox>("textBoxInformation").Text);

                // Row 1 is Apple; the pump lets the selection change update the name label.
                launcher.ListBox.ClearSelected();
                launcher.ListBox.SetSelected(1, true);
                Ui.Pump();
                Assert.Equal("Apple", launcher.Get<Label>("labelSelectedItemName").Text);

                launcher.Type("");
                Assert.Empty(launcher.Listed);
                // With nothing listed, the label falls back to "No Match".
                Assert.Equal("No Match", launcher.Get<Label>("labelSelectedItemName").Text);
            }
        }

        [Fact]
        public void InitialSearchMatchesOnlyTheStartOfAName()
        {
            using (var launcher = Start(initialSearch: true))
            {
                launcher.Add("Tool");
                launcher.Add("Photo");
                // "to" starts "Tool" but sits inside "Photo", so with initial search only Tool
                // matches.
                launcher.Type("to");
                Assert.Equal(new[] { "Tool" }, launcher.Listed);

                // Unchecking the box filters the list again without any new typing, once the pump
                // has run.
                launcher.Get<CheckBox>("checkBoxInitialSearch").Checked = false;
                Ui.Pump();
                Assert.Equal(new[] { "Photo", "Tool" }, launcher.Listed);
            }
        }

        [Fact]
        public void TagWordsMatchTagPrefixesInAnyCaseAndQuotesMakeOneWord()
        {
            using (var launcher = Start())
            {
                launcher.Add("Editor", tags: "Develop");
                launcher.Add("Viewer", tags: "Image");
                // Tags "Develop" and "develop" differ only in case.
                launcher.Add("Text Editor", tags: "develop");

                // A tag word matches tag prefixes whatever their case, so ":DEV" finds both.
                launcher.Type(":DEV");
                Assert.Equal(new[] { "Text Editor", "Editor" }, launcher.Listed);
                // Quoted, "t e" is one word that must occur whole, and only "Text Editor" contains
                // it; unquoted, t and e are separate words that each occur in both names.
                launcher.Type(":dev \"t e\"");
                Assert.Equal(new[] { "Text Editor" }, launcher.Listed);
                launcher.Type(":dev t e");
                Assert.Equal(new[] { "Text Editor", "Editor" }, launcher.Listed);
                // Every tag word must match, and no command carries both tags.
                launcher.Type(":dev :image");
                Assert.Empty(launcher.Listed);
            }
        }

        [Fact]
        public void RomajiMatchesJapaneseNamesThroughMigemo()
        {
            using (var launcher = Start())
            {
                launcher.Add("検索ツール");
                launcher.Add("表示", tags: "View");
                launcher.Get<CheckBox>("checkBoxRomajiMatching").Checked = true;
                launcher.Type("kensaku");
                Assert.Equal(new[] { "検索ツール" }, launcher.Listed);
                launcher.Type("hyouji");
                Assert.Equal(new[] { "表示" }, launcher.Listed);
            }
        }

        [Fact]
        public void WithoutTheDictionaryRomajiWordsMatchNothingButTagsStillDo()
        {
            // The current directory points at the test's own folder only while the form starts, so
            // anything loaded relative to it during start-up is looked for there. It is set back
            // at once, and again in finally in case the constructor throws.
            var workingDirectory = Environment.CurrentDirectory;
            Launcher launcher = null;
            try
            {
                launcher = new Launcher(prepare =>
                {
                    CommonOptionsSerializer.Save(new CommonOptions { RomajiMatching = true }, prepare.File("CommonOptions.xml"));
                    Environment.CurrentDirectory = prepare.Folder;
                });
                Environment.CurrentDirectory = workingDirectory;
                launcher.Add("表示", tags: "View");
                launcher.Type("hyouji");
                // The romaji word matches nothing, while the tag word still finds the command.
                Assert.Empty(launcher.Listed);
                launcher.Type(":view");
                Assert.Equal(new[] { "表示" }, launcher.Listed);
            }
            finally
            {
                Environment.CurrentDirectory = workingDirectory;
                launcher?.Dispose();
            }
        }

        [Fact]
        public void KeysMoveBetweenTheFilterAndTheList()
        {
            using (var launcher = Start())
            {
                launcher.Add("alpha");
                launcher.Add("beta");
                launcher.Type("a");
                Assert.Equal(new[] { "beta", "alpha" }, launcher.Listed);

                // Down in the filter box moves focus into the list and moves the selection from
                // the first row to the second.
                Ui.Press(launcher.FilterBox, Keys.Down);
                Assert.Equal("alpha", launcher.List.GetSelectedItem<Command>().Name);
                Assert.True(launcher.ListBox.Focused);

                // Up from the second row stays in the list; only with the top row selected does Up
                // hand focus back to the filter box.
                Ui.Press(launcher.ListBox, Keys.Up);
                Assert.True(launcher.ListBox.Focused);
                launcher.ListBox.ClearSelected();
                launcher.ListBox.SetSelected(0, true);
                Ui.Press(launcher.ListBox, Keys.Up);
                Assert.True(launcher.FilterBox.Focused);

                launcher.ListBox.Focus();
                // Ctrl+F is handled by the form itself, so the call goes to the form's OnKeyDown
                // while the list has focus.
                Ui.Invoke(launcher.Form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.F));
                Assert.True(launcher.FilterBox.Focused);

                // Escape empties the filter, which also empties the list.
                Ui.Press(launcher.FilterBox, Keys.Escape);
                Assert.Equal(string.Empty, launcher.FilterBox.Text);
                Assert.Empty(launcher.Listed);
            }
        }

        [Fact]
        public void SplitFilterKeepsQuotedPhrasesAndDropsEmptyOnes()
        {
            // Spaces split words and a quoted phrase stays whole with its inner spaces, so " a "
            // keeps its padding. The empty "" is dropped, and the unclosed quote runs to the end
            // with its trailing spaces trimmed to "rest of it".
            Assert.Equal(new[] { "foo", "bar baz", ":t", " a ", "rest of it" },
                new Helper().SplitFilter("  foo \"bar baz\" :t \"\" \" a \" \"rest of it  "));
        }

        [Fact]
        public void ABareColonAddsNoTagFilter()
        {
            using (var launcher = Start())
            {
                launcher.Add("Editor");
                // A lone ':' adds no tag condition, and "ed" still matches "Editor" despite the
                // capital E.
                launcher.Type(": ed");
                Assert.Equal(new[] { "Editor" }, launcher.Listed);
            }
        }
    }
}
