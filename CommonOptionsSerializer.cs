/*
 * Writes a CommonOptions object to a file as XML, using the same-named serializer class from the
 * generated-assembly namespace, which is why that class is written with its full name.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Xml.Serialization.GeneratedAssembly;

namespace CommandTagLauncher
{
    public class CommonOptionsSerializer
    {
        public static void Save(CommonOptions options, string fileName)
        {
            Microsoft.Xml.Serialization.GeneratedAssembly.CommonOptionsSerializer serializer = new Microsoft.Xml.Serialization.GeneratedAssembly.CommonOptionsSerializer();
            // The false argument overwrites any existing file instead of appending, and the text
            // is written as UTF-8.
            using (TextWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                serializer.Serialize(writer, options);
            }
        }
    }
}
