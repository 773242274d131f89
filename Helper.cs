/*
 * Filters commands against a typed search string. PrepareIsMatchedItemArguments splits the string
 * into words, sorts words starting with ':' into tag filters and the rest into name words,
 * optionally compiles a Migemo regex per word, and stores the result in a field. The one-argument
 * IsMatchedItem then tests each command against that stored state, so Prepare must run first and
 * again whenever the filter text changes. A command matches only when every tag filter is a prefix
 * of one of its tags and every word matches its name.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using KaoriYa.Migemo;

namespace CommandTagLauncher
{
    /// <summary>
    /// Parsed form of one filter string, built by PrepareIsMatchedItemArguments and read by the
    /// matching methods; with no tags and no words every command matches, since both checks loop
    /// over empty lists and return true.
    /// </summary>
    public class IsMatchedItemArguments
    {
        private List<string> tags = new List<string>();
        private List<string> words = new List<string>();
        private bool initialSearch;
        private bool romajiMatching;
        /// <summary>
        /// Keyed by the original word; a word with no entry makes the romaji match fail for that
        /// word rather than being skipped.
        /// </summary>
        private Dictionary<string, Regex> regexes = new Dictionary<string, Regex>();

        public List<string> Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public List<string> Words
        {
            get { return words; }
            set { words = value; }
        }

        public Dictionary<string, Regex> Regexes
        {
            get { return regexes; }
            set { regexes = value; }
        }

        public bool InitialSearch
        {
            get { return initialSearch; }
            set { initialSearch = value; }
        }

        public bool RomajiMatching
        {
            get { return romajiMatching; }
            set { romajiMatching = value; }
        }
    }

    public class Helper
    {
        private Migemo migemo;
        private IsMatchedItemArguments arguments;
        /// <summary>
        /// Migemo patterns of this length or longer are not compiled, so with romaji matching on
        /// their word matches no command.
        /// </summary>
        private int maxPatternLength = 500;

        public Helper()
        {
            InitializeMigemo();
        }

        /// <summary>
        /// If the dictionary cannot be loaded, migemo stays null, no regex is ever built, and with
        /// RomajiMatching on any filter that contains a word matches nothing.
        /// </summary>
        private void InitializeMigemo()
        {
            try
            {
                migemo = new Migemo("./dict/migemo-dict");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                migemo = null;
            }
        }

        /// <summary>
        /// Relies on the arguments saved by the last PrepareIsMatchedItemArguments call, which must
        /// have happened before this is used.
        /// </summary>
        internal bool IsMatchedItem(Command command)
        {
            return IsMatchedItem(command, arguments);
        }

        internal void PrepareIsMatchedItemArguments(string filter, bool initialSearch, bool romajiMatching)
        {
            string[] words = SplitFilter(filter);

            IsMatchedItemArguments arguments = new IsMatchedItemArguments();
            arguments.InitialSearch = initialSearch;
            arguments.RomajiMatching = romajiMatching;

            foreach (string word in words)
            {
                if (IsTagFilter(word))
                {
                    // Strips the colon; a bare ':' leaves an empty tag, which is dropped here.
                    string tag = word.Substring(1);
                    if (tag != string.Empty)
                    {
                        arguments.Tags.Add(tag);
                    }
                }
                else
                {
                    arguments.Words.Add(word);
                }
            }

            // Each word's regex is compiled once here so that testing many commands reuses it.
            if (romajiMatching && migemo != null)
            {
                foreach (string word in arguments.Words)
                {
                    string pattern = migemo.Query(word);
                    // The anchor is added before the length check, so it counts toward
                    // maxPatternLength.
                    if (initialSearch)
                    {
                        pattern = "^" + pattern;
                    }

                    if (pattern.Length < maxPatternLength)
                    {
                        try
                        {
                            // Dictionary.Add throws ArgumentException for a repeated word, as the
                            // Regex constructor does for a bad pattern; both land in the catch
                            // below, so a repeated word keeps its first regex.
                            arguments.Regexes.Add(word, new Regex(pattern, RegexOptions.IgnoreCase));
                        }
                        catch (ArgumentException e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                }
            }

            // Assigned only once the object is fully built, so IsMatchedItem never sees a
            // half-filled set of arguments.
            this.arguments = arguments;
        }

        public bool IsMatchedItem(Command command, IsMatchedItemArguments arguments)
        {
            if (!HasAllTags(command, arguments))
            {
                return false;
            }

            if (!IsMatchedItemWithAllWords(command, arguments))
            {
                return false;
            }

            return true;
        }

        private bool HasAllTags(Command command, IsMatchedItemArguments arguments)
        {
            foreach (string tag in arguments.Tags)
            {
                if (!HasTag(command, tag))
                {
                    return false;
                }
            }
            return true;
        }

        private bool HasTag(Command command, string tag)
        {
            foreach (string commandTag in command.Tags)
            {
                // Prefix match, case-insensitive in the current culture: tag 'dev' matches a
                // command tag 'Development'.
                if (commandTag.StartsWith(tag, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsTagFilter(string word)
        {
            return word.StartsWith(":");
        }

        private bool IsMatchedItemWithAllWords(Command command, IsMatchedItemArguments arguments)
        {
            foreach (string word in arguments.Words)
            {
                if (!IsMatchedItemWithWord(command, arguments, word))
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsMatchedItemWithWord(Command command, IsMatchedItemArguments arguments, string word)
        {
            if (arguments.RomajiMatching)
            {
                return IsMatchedItemWithRomajiMatching(command, arguments, word);
            }
            return IsMatchedItemWithoutRomajiMatching(command, arguments, word);
        }

        private bool IsMatchedItemWithoutRomajiMatching(Command command, IsMatchedItemArguments arguments, string word)
        {
            // Initial search needs the name to begin with the word; otherwise the word may appear
            // anywhere, e.g. 'pad' matches 'Notepad' only when initial search is off.
            if (arguments.InitialSearch)
            {
                return command.Name.StartsWith(word, StringComparison.CurrentCultureIgnoreCase);
            }
            return command.Name.ToLower().Contains(word.ToLower());
        }

        private bool IsMatchedItemWithRomajiMatching(Command command, IsMatchedItemArguments arguments, string word)
        {
            if (!arguments.Regexes.ContainsKey(word))
            {
                return false;
            }

            Regex regex = arguments.Regexes[word];
            try
            {
                return regex.IsMatch(command.Name);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Splits on spaces while keeping double-quoted runs whole: foo "bar baz" :tag gives foo,
        /// bar baz and :tag. Empty pieces, such as from a quoted "", are not returned.
        /// </summary>
        public string[] SplitFilter(string filter)
        {
            string buffer = filter.Trim();
            List<string> result = new List<string>();

            while (0 < buffer.Length)
            {
                string word = CutOffFirstElement(ref buffer);
                if (word != string.Empty)
                {
                    result.Add(word);
                }
            }

            return result.ToArray();
        }

        private string CutOffFirstElement(ref string filter)
        {
            string word;
            // The opening quote is removed and the word runs to the next quote; an unclosed quote
            // takes the rest of the text, trimmed.
            if (filter[0] == '\"')
            {
                filter = filter.Remove(0, 1);
                word = DoCutOffFirstElement(ref filter, '\"');
            }
            else
            {
                word = DoCutOffFirstElement(ref filter, ' ');
            }
            // Trimming drops spaces after the word so the next call starts on a word's first
            // character, and the loop in SplitFilter stops once nothing is left.
            filter = filter.Trim();
            return word;
        }

        private string DoCutOffFirstElement(ref string filter, char endOfElement)
        {
            string word;
            int index = filter.IndexOf(endOfElement);
            // No terminator found, so the remainder is the last word.
            if (index == -1)
            {
                word = filter.Trim();
                filter = string.Empty;
            }
            else
            {
                word = filter.Substring(0, index);
                // index + 1 also removes the terminator itself, e.g. the closing quote.
                filter = filter.Remove(0, index + 1);
            }

            return word;
        }
    }
}
