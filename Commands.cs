/*
 * Observable list of commands that raises Updated after each change to its contents and whenever a
 * contained command notifies it. Each command stored through Add, Insert, the indexer or AddRange
 * is registered with this list as its observer and is given the list's history cap. The removal
 * paths detach the observer first. A new cap is pushed down to every contained command, and Find
 * looks up a command by exact name in a plain list.
 */
using System;
using System.Collections.Generic;

namespace CommandTagLauncher
{
	public class Commands : IList<Command>, ICommandObserver
	{
		public event EventHandler<UpdatedEventArgs> Updated;

		protected virtual void OnUpdated(UpdatedEventArgs e)
		{
			if (Updated != null)
			{
				Updated(this, e);
			}
		}

		readonly List<Command> innerList = new List<Command>();
		/// <summary>
		/// Starting at int.MaxValue, commands added before SetArgumentsHistoryMaxCount is called
		/// keep their whole history.
		/// </summary>
		int argumentsHistoryMaxCount = int.MaxValue;

#region IList<Command>

		public int IndexOf(Command item)
		{
			return innerList.IndexOf(item);
		}

		public void Insert(int index, Command item)
		{
			innerList.Insert(index, item);
			SetObserverAndArgumentsHistoryMaxCount(item);
			OnUpdated(new UpdatedEventArgs());
		}

		public void RemoveAt(int index)
		{
			innerList[index].DeleteObserver(this);
			innerList.RemoveAt(index);
			OnUpdated(new UpdatedEventArgs());
		}

		public Command this[int index]
		{
			get { return innerList[index]; }
			set
			{
				// The replaced command is detached first, as in RemoveAt, so that it no longer
				// raises Updated here and a command put back in place is observed once.
				innerList[index].DeleteObserver(this);
				innerList[index] = value;
				SetObserverAndArgumentsHistoryMaxCount(value);
				OnUpdated(new UpdatedEventArgs());
			}
		}

		public void Add(Command item)
		{
			innerList.Add(item);
			SetObserverAndArgumentsHistoryMaxCount(item);
			OnUpdated(new UpdatedEventArgs());
		}

		public void Clear()
		{
			foreach (Command command in innerList)
			{
				command.DeleteObserver(this);
			}
			innerList.Clear();
			OnUpdated(new UpdatedEventArgs());
		}

		public bool Contains(Command item)
		{
			return innerList.Contains(item);
		}

		public void CopyTo(Command[] array, int arrayIndex)
		{
			innerList.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get { return innerList.Count; }
		}

		public bool IsReadOnly
		{
			get { return ((IList<Command>)innerList).IsReadOnly; }
		}

		public bool Remove(Command item)
		{
			item.DeleteObserver(this);
			bool succeed = innerList.Remove(item);

			// Updated is raised even when item was not in the list.
			OnUpdated(new UpdatedEventArgs());
			return succeed;
		}
		public IEnumerator<Command> GetEnumerator()
		{
			return innerList.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return innerList.GetEnumerator();
		}
		
#endregion IList<Command>
		
		/// <summary>
		/// A contained command calls this when its Name changes, and the call is forwarded as
		/// Updated so listeners also see renames.
		/// </summary>
		public void Update(Command command)
		{
			OnUpdated(new UpdatedEventArgs());
		}

		public void AddRange(IEnumerable<Command> collection)
		{
			innerList.AddRange(collection);
			// The collection is enumerated twice, once by AddRange and once here, and a single
			// Updated is raised for the whole batch.
			foreach (Command command in collection)
			{
				SetObserverAndArgumentsHistoryMaxCount(command);
			}
			OnUpdated(new UpdatedEventArgs());
		}
			
		void SetObserverAndArgumentsHistoryMaxCount(Command command)
		{
			command.AddObserver(this);
			command.SetArgumentsHistoryMaxCount(argumentsHistoryMaxCount);
		}

		public List<Command> ToList()
		{
			List<Command> commands = new List<Command>();
			commands.AddRange(this);
			return commands;
		}

		public int GetArgumentsHistoryMaxCount()
		{
			return argumentsHistoryMaxCount;
		}
	
		public void SetArgumentsHistoryMaxCount(int value)
		{
			// An unchanged value returns early and skips the pass over all commands.
			if (argumentsHistoryMaxCount == value)
			{
				return;
			}

			argumentsHistoryMaxCount = value;
		
			foreach (Command command in this)
			{
				command.SetArgumentsHistoryMaxCount(value);
			}
		}

		/// <summary>
		/// Find passes the searched name to the HasMatchedName predicate through this static field.
		/// </summary>
		static string findTargetName;
		
		/// <summary>
		/// Returns the first command whose Name is exactly equal, or null when there is none.
		/// </summary>
		public static Command Find(string name, List<Command> source)
		{
			findTargetName = name;
			return source.Find(HasMatchedName);
		}
		
		static bool HasMatchedName(Command command)
		{
			return findTargetName == command.Name;
		}
	}
}
