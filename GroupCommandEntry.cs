/*
 * Stored form of a GroupCommand that keeps the group's properties and its children's names instead
 * of the children themselves. SetGroupCommand copies these from a group. GetGroupCommand builds a
 * new group and resolves each name against a given list. Names that match nothing are reported in
 * a message box and skipped.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommandTagLauncher
{
	public class GroupCommandEntry : Command
	{
		List<string> childCommandNames = new List<string>();

		public List<string> ChildCommandNames
		{
			get { return childCommandNames; }
			set { childCommandNames = value; }
		}

		public void SetGroupCommand(GroupCommand command)
		{
			Name = command.Name;
			Description = command.Description;
			// The Tags and ArgumentsHistory lists are assigned by reference, so the entry and the
			// group share the same list objects.
			Tags = command.Tags;
			LastExecutedTime = command.LastExecutedTime;
			DefaultArguments = command.DefaultArguments;
			ArgumentsHistory = command.ArgumentsHistory;
			
			foreach (Command child in command.Items)
			{
				// Names are appended to any that are already present, so calling this twice lists
				// each child twice.
				childCommandNames.Add(child.Name);
			}
		}
	
		public GroupCommand GetGroupCommand(List<Command> childCommandsReferencesResolveSource)
		{
			GroupCommand groupCommand = new GroupCommand();
			groupCommand.Name = Name;
			groupCommand.Description = Description;
			groupCommand.Tags = Tags;
			groupCommand.LastExecutedTime = LastExecutedTime;
			groupCommand.DefaultArguments = DefaultArguments;
			groupCommand.ArgumentsHistory = ArgumentsHistory;
			ResolveChildCommandsReferences(groupCommand, childCommandsReferencesResolveSource);
			return groupCommand;
		}

		void ResolveChildCommandsReferences(GroupCommand command, List<Command> childCommandsReferencesResolveSource)
		{
			foreach (string childCommandName in childCommandNames)
			{
				// Each name resolves to the first command in the source list with that exact Name.
				Command childCommand = Commands.Find(childCommandName, childCommandsReferencesResolveSource);
				if (childCommand == null)
				{
					string errorMessage = command.Name + "のメンバである " + childCommandName + " というコマンドが見つかりませんでした。";
					MessageBox.Show(errorMessage);
					continue;
				}
				command.Items.Add(childCommand);
			}
		}

		protected override void DoExecute(string arguments)
		{
			// no instance execution
		}
	}
}
