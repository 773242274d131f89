using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Xml.Serialization.GeneratedAssembly;
using Velnelia.Collections.Generic;
using Velnelia.Xml.Serialization;

namespace CommandTagLauncher
{
    public class CommandsSerializer
    {
        public static Commands Load(string fileName)
        {
            // Throws if the specified file does not exist.
            if (File.Exists(fileName))
            {
                // Load commands file.
                CommandsFile commandsFile = SimpleXmlSerializer.Deserialize<CommandsFile>(fileName);
                // Create new commands using loaded commands file.
                Commands commands = new Commands();
                // File commands must be added first, because group entries are resolved against
                // this list. A group that refers to another group is not found here.
                commands.AddRange(commandsFile.FileCommands.ToArray()); // Only add actual commands. Referencing commands are resolved after all other commands are added.
                // Resolve referencing commands of group commands.
                // A snapshot of the file commands is passed, so the groups resolved here never see
                // each other.
                List<GroupCommand> resolvedRefCommands = GetGroupCommands(commandsFile.GroupCommandEntries, commands.ToList());
                commands.AddRange(resolvedRefCommands.ToArray());
                // Return loaded commands.
                return commands;
            }
            else
            {
                // File not found.
                throw new FileNotFoundException();
            }
        }

        /// <summary>
        /// Groups come back in the same order as their entries. An empty entry list gives an empty
        /// result.
        /// </summary>
        private static List<GroupCommand> GetGroupCommands(
            List<GroupCommandEntry> list,
            List<Command> childCommandsReferencesResolveSource)
        {
            List<GroupCommand> groupCommands = new List<GroupCommand>();
            // For each group command entry.
            foreach (GroupCommandEntry entry in list)
            {
                groupCommands.Add(entry.GetGroupCommand(childCommandsReferencesResolveSource));
            }
            return groupCommands;
        }

        public static void Save(Commands commands, string fileName)
        {
            // ExtractOfTypeToList is called on a fresh list each time. File commands and group
            // commands are split into separate lists, and Commands itself is left as it is.
            List<FileCommand> fileCommands = commands.ToList().ExtractOfTypeToList<Command, FileCommand>();
            List<GroupCommand> groupCommands = commands.ToList().ExtractOfTypeToList<Command, GroupCommand>();
            // Create commands file
            CommandsFile commandsFile = new CommandsFile();
            commandsFile.FileCommands = fileCommands;
            // Groups are stored as entries that refer to their children rather than holding
            // copies. Load rebuilds them from the saved file commands.
            commandsFile.GroupCommandEntries = GetGroupCommandEntries(groupCommands);
            // Save commands file.
            DoSave(commandsFile, fileName);
        }

        private static void DoSave(CommandsFile commandsFile, string fileName)
        {
            CommandsFileSerializer serializer = new CommandsFileSerializer();
            // Truncates an existing file, so a failure while serializing can leave it partly
            // written.
            using (TextWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                serializer.Serialize(writer, commandsFile);
            }
        }

        private static List<GroupCommandEntry> GetGroupCommandEntries(List<GroupCommand> groups)
        {
            List<GroupCommandEntry> entries = new List<GroupCommandEntry>();
            foreach (GroupCommand group in groups)
            {
                GroupCommandEntry entry = new GroupCommandEntry();
                entry.SetGroupCommand(group);
                entries.Add(entry);
            }
            return entries;
        }
    }
}
