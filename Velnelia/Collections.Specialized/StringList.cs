using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Velnelia.Collections.Specialized
{
    /// <summary>
    /// A list of lines that is read from and written to a text file.
    /// </summary>
    public class StringList : List<string>
    {
        public StringList()
        {
        }

        public StringList(string fileName, Encoding encoding)
            : base(File.ReadAllLines(fileName, encoding))
        {
        }

        public void SaveToFile(string fileName, Encoding encoding)
        {
            File.WriteAllLines(fileName, this, encoding);
        }
    }
}
