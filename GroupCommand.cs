/*
 * Runs each child in order with the child's own DefaultArguments and ignores the arguments given
 * to the group itself.
 */
using System.Diagnostics.CodeAnalysis;
using System;

namespace CommandTagLauncher
{
	public sealed class GroupCommand : Command
	{
		readonly ChildCommandCollection items = new ChildCommandCollection();

		public ChildCommandCollection Items
		{
			get { return items; }
		}

		protected override void DoExecute(string arguments)
		{
			foreach (Command command in items)
			{
				ExecuteChildCommand(command);
			}
		}

		void ExecuteChildCommand(Command command)
		{
			// Each child's LastExecutedTime is restored after it runs, so only the group shows as
			// recently executed, while the child's argument history is still updated.
			DateTime lastExecutedTime = command.LastExecutedTime;

			command.Execute(command.DefaultArguments);
			
			command.LastExecutedTime = lastExecutedTime;
		}
	}
}
