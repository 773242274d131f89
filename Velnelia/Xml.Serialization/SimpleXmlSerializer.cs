using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Velnelia.Xml.Serialization
{
    public static class SimpleXmlSerializer
    {
        /// <summary>
        /// Reads the file with the encoding its XML declaration names.
        /// </summary>
        public static T Deserialize<T>(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static T Deserialize<T>(string fileName, Encoding encoding)
        {
            using (var reader = new StreamReader(fileName, encoding))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
