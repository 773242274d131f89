/*
 * Base class for a launchable command, holding its name, description, tags, default arguments and
 * a history of past arguments with the most recent first. Execute trims the arguments, hands them
 * to the subclass's DoExecute, stamps LastExecutedTime and then records the arguments in the
 * history. The history is cut to a cap that SetArgumentsHistoryMaxCount can change. Setting Name
 * is the only change here that calls NotifyObservers, which passes the command to each registered
 * ICommandObserver.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CommandTagLauncher
{
	public abstract class Command
	{
		public const int DefaultArgumentsHistoryMaxCount = 32;

		string name = string.Empty;
		string description = string.Empty;
		DateTime lastExecutedTime = DateTime.Now;
		List<string> tags = new List<string>();
		string defaultArguments;
		List<string> argumentsHistory = new List<string>();
		readonly List<ICommandObserver> observers = new List<ICommandObserver>();
		int argumentsHistoryMaxCount = DefaultArgumentsHistoryMaxCount;

		public string Name
		{
			get { return name; }
			set
			{
				name = value;
				NotifyObservers();
			}
		}

		[DefaultValue("")]
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
		
		public DateTime LastExecutedTime
		{
			get { return lastExecutedTime; }
			set { lastExecutedTime = value; }
		}

		public List<string> Tags
		{
			get { return tags; }
			set { tags = value; }
		}

		[DefaultValue("")]
		public string DefaultArguments
		{
			get
			{
				// A null value reads back as empty, so callers such as GroupCommand can pass it
				// straight to Execute, which calls Trim on it.
				if (defaultArguments == null)
				{
					return string.Empty;
				}
				return defaultArguments;
			}
			set { defaultArguments = value; }
		}

		public List<string> ArgumentsHistory
		{
			get { return argumentsHistory; }
			set { argumentsHistory = value; }
		}
		
		public void Execute(string arguments)
		{
			// arguments must not be null. The time and history are updated only after DoExecute
			// returns, so an exception there leaves both unchanged.
			string trimmedArguments = arguments.Trim();
			DoExecute(trimmedArguments);
			LastExecutedTime = DateTime.Now;
			UpdateHistory(trimmedArguments);
		}
		
		void UpdateHistory(string arguments)
		{
			// Blank or whitespace-only arguments are already trimmed to empty here and are not
			// recorded.
			if (arguments == string.Empty)
			{
				return;
			}

			// Repeated arguments move to the front instead of being duplicated: for history
			// ["a","b","c"], running "c" gives ["c","a","b"].
			if (ArgumentsHistory.Contains(arguments))
			{
				MoveToFirst(arguments);
			}
			else
			{
				ArgumentsHistory.Insert(0, arguments);
			}

			AdjustArgumentsHistoryCount();
		}
	
		void AdjustArgumentsHistoryCount()
		{
			// For example, with a cap of 2 and history ["x","a","b"], RemoveRange(2, 1) drops "b".
			// A cap of 0 empties the history.
			if (argumentsHistoryMaxCount < ArgumentsHistory.Count)
			{
				ArgumentsHistory.RemoveRange(argumentsHistoryMaxCount, ArgumentsHistory.Count - argumentsHistoryMaxCount);
			}
		}

		void MoveToFirst(string arguments)
		{
			ArgumentsHistory.Remove(arguments);
			ArgumentsHistory.Insert(0, arguments);
		}

#region Command

		protected abstract void DoExecute(string arguments);

#endregion Command

#region Observer

		public void AddObserver(ICommandObserver observer)
		{
			observers.Add(observer);
		}

		public void DeleteObserver(ICommandObserver observer)
		{
			observers.Remove(observer);
		}

		protected void NotifyObservers()
		{
			foreach (ICommandObserver observer in observers)
			{
				observer.Update(this);
			}
		}

#endregion Observer

		public int GetArgumentsHistoryMaxCount()
		{
			return argumentsHistoryMaxCount;
		}
	
		public void SetArgumentsHistoryMaxCount(int value)
		{
			// A negative value falls back to the default of 32 instead of throwing, and the new
			// cap is applied to the existing history at once.
			if (value < 0)
			{
				argumentsHistoryMaxCount = DefaultArgumentsHistoryMaxCount;
			}
			else
			{
				argumentsHistoryMaxCount = value;
			}
			AdjustArgumentsHistoryCount();
		}
		
		public void ClearArgumentsHistory()
		{
			ArgumentsHistory.Clear();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
