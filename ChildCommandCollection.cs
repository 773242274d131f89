using System;
using System.Collections;
using System.Collections.Generic;

namespace CommandTagLauncher
{
	/// <summary>
	/// Children of a group. It refuses null and nested GroupCommand items, so a group cannot
	/// contain a group.
	/// </summary>
	public class ChildCommandCollection : IList<Command>
	{
		readonly List<Command> _parameter = null;

		public ChildCommandCollection()
		{
			_parameter = new List<Command>();
		}

		/// <summary>
		/// Called on every add, insert and set, so no path can store an invalid item.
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
			return _parameter.IndexOf(item);
		}

		public void Insert(int index, Command item)
		{
			ValidateItem(item);
			_parameter.Insert(index, item);
		}

		public void RemoveAt(int index)
		{
			_parameter.RemoveAt(index);
		}

		public Command this[int index]
		{
			get
			{
				return _parameter[index];
			}
			set
			{
				ValidateItem(value);
				_parameter[index] = value;
			}
		}

		public void Add(Command item)
		{
			ValidateItem(item);
			_parameter.Add(item);
		}

		public void Clear()
		{
			_parameter.Clear();
		}

		public bool Contains(Command item)
		{
			return _parameter.Contains(item);
		}

		public void CopyTo(Command[] array, int arrayIndex)
		{
			_parameter.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get { return _parameter.Count; ; }
		}

		public bool IsReadOnly
		{
			get { return ((IList<Command>)_parameter).IsReadOnly; }
		}

		public bool Remove(Command item)
		{
			return _parameter.Remove(item);
		}

		public IEnumerator<Command> GetEnumerator()
		{
			return _parameter.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _parameter.GetEnumerator();
		}
		#endregion
	}
}
