// Stand-in for KaoriYa.Migemo (outside code that no package registry serves): a small working
// replacement with only the members this program calls. It hands the work on to C/Migemo
// (Debian's libmigemo1) with a UTF-8 dictionary (Debian's cmigemo-common); strings cross as UTF-8.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace KaoriYa.Migemo
{
    public class Migemo
    {
        private const string Library = "libmigemo.so.1";

        private readonly IntPtr migemo;

        /// <summary>
        /// Throws when the dictionary can't be loaded.
        /// </summary>
        public Migemo(string dictionaryPath)
        {
            migemo = migemo_open(ToUtf8(dictionaryPath));
            if (migemo == IntPtr.Zero || migemo_is_enable(migemo) == 0)
            {
                migemo_close(migemo);
                GC.SuppressFinalize(this);
                throw new ArgumentException("Migemo dictionary could not be loaded: " + dictionaryPath);
            }
        }

        ~Migemo()
        {
            migemo_close(migemo);
        }

        /// <summary>
        /// Returns a regular expression that matches the word and what it reads as in Japanese.
        /// </summary>
        public string Query(string word)
        {
            var result = migemo_query(migemo, ToUtf8(word));
            try
            {
                var bytes = new List<byte>();
                for (var i = 0; Marshal.ReadByte(result, i) != 0; i++)
                {
                    bytes.Add(Marshal.ReadByte(result, i));
                }
                return Encoding.UTF8.GetString(bytes.ToArray());
            }
            finally
            {
                migemo_release(migemo, result);
            }
        }

        private static byte[] ToUtf8(string text)
        {
            return Encoding.UTF8.GetBytes(text + "\0");
        }

        [DllImport(Library)]
        private static extern IntPtr migemo_open(byte[] dict);

        [DllImport(Library)]
        private static extern void migemo_close(IntPtr migemo);

        [DllImport(Library)]
        private static extern int migemo_is_enable(IntPtr migemo);

        [DllImport(Library)]
        private static extern IntPtr migemo_query(IntPtr migemo, byte[] query);

        [DllImport(Library)]
        private static extern void migemo_release(IntPtr migemo, IntPtr str);
    }
}
