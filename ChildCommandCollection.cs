/*
 * Holds the children of a group command by passing every operation to an inner List<Command>. Add,
 * Insert and the indexer setter reject null items and GroupCommand items, so a group's children
 * cannot themselves be groups. Reads, removals and enumeration go straight through without checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CommandTagLauncher
{
	public class ChildCommandCollection : IList<Command>
	{
		readonly List<Command> innerList;

		public ChildCommandCollection()
		{
			innerList = new List<Command>();
		}

		/// <summary>
		/// This is the shared guard for every path that stores an item. It throws before the inner
		/// list is touched, so a rejected call leaves the list unchanged.
		/// </summary>
		void ValidateItem(Command item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			if (item is GroupCommand)
			{
				throw new ArgumentException("item is GroupCommand.");
			}
		}

		#region IList<Command>

		public int IndexOf(Command item)
		{
			return innerList.IndexOf(item);
		}

		public void Insert(int index, Command item)
		{
			ValidateItem(item);
			innerList.Insert(index, item);
		}

		public void RemoveAt(int index)
		{
			innerList.RemoveAt(index);
		}

		public Command this[int index]
		{
			get
			{
				return innerList[index];
			}
			set
			{
				ValidateItem(value);
				innerList[index] = value;
			}
		}

		public void Add(Command item)
		{
			ValidateItem(item);
			innerList.Add(item);
		}

		public void Clear()
		{
			innerList.Clear();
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
			return innerList.Remove(item);
		}

		public IEnumerator<Command> GetEnumerator()
		{
			return innerList.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return innerList.GetEnumerator();
		}
		#endregion
	}
}
