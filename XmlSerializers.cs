using System.Xml.Serialization;
using CommandTagLauncher;

namespace Microsoft.Xml.Serialization.GeneratedAssembly
{
    /// <summary>
    /// The XML serializers of the stored types, in the namespace where pre-generated serializers
    /// live; the runtime builds their readers and writers.
    /// </summary>
    public sealed class CommandsFileSerializer : XmlSerializer
    {
        public CommandsFileSerializer()
            : base(typeof(CommandsFile))
        {
        }
    }

    public sealed class CommonOptionsSerializer : XmlSerializer
    {
        public CommonOptionsSerializer()
            : base(typeof(CommonOptions))
        {
        }
    }
}
