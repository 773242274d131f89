/*
 * Data holder pairing file commands with group command entries, which refer to their children by
 * name instead of holding them.
 */
using System.Collections.Generic;

namespace CommandTagLauncher
{
	public class CommandsFile
	{
		List<FileCommand> fileCommands = new List<FileCommand>();
		/// <summary>
		/// Unlike FileCommands, this starts as null until it is set.
		/// </summary>
		List<GroupCommandEntry> groupCommandEntries;

		public List<FileCommand> FileCommands
		{
			get { return fileCommands; }
			set { fileCommands = value; }
		}

		public List<GroupCommandEntry> GroupCommandEntries
		{
			get { return groupCommandEntries; }
			set { groupCommandEntries = value; }
		}
	}
}
