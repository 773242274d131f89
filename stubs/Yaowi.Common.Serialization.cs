// Stand-in for Yaowi.Common.Serialization (outside code that no package registry serves): a small
// working replacement of the deep XML serializer, with only the members this program calls.
// An object is written with its type name, and each public read/write property either as text
// through its TypeConverter (Font, Color, bool, ...) or as a nested object.
using System;
using System.ComponentModel;
using System.Xml.Linq;

namespace Yaowi.Common.Serialization
{
    public class XmlSerializer
    {
        public void Serialize(object obj, string fileName)
        {
            new XDocument(ToElement("object", obj)).Save(fileName);
        }

        private static XElement ToElement(string name, object obj)
        {
            var type = obj.GetType();
            var element = new XElement(name, new XAttribute("type", type.AssemblyQualifiedName));
            if (IsText(type))
            {
                element.Value = TypeDescriptor.GetConverter(type).ConvertToInvariantString(obj);
                return element;
            }
            foreach (var property in type.GetProperties())
            {
                var value = property.CanRead && property.CanWrite ? property.GetValue(obj) : null;
                if (value != null)
                {
                    element.Add(ToElement(property.Name, value));
                }
            }
            return element;
        }

        internal static bool IsText(Type type)
        {
            var converter = TypeDescriptor.GetConverter(type);
            return converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string));
        }
    }

    public class XmlDeserializer
    {
        public object Deserialize(string fileName)
        {
            return FromElement(XDocument.Load(fileName).Root);
        }

        private static object FromElement(XElement element)
        {
            var type = Type.GetType((string)element.Attribute("type"), true);
            if (XmlSerializer.IsText(type))
            {
                return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(element.Value);
            }
            var obj = Activator.CreateInstance(type);
            foreach (var child in element.Elements())
            {
                type.GetProperty(child.Name.LocalName).SetValue(obj, FromElement(child));
            }
            return obj;
        }
    }
}
