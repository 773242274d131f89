/*
 * Orders commands with the most recently executed first, and by Name when two have the same
 * LastExecutedTime.
 */
using System.Collections.Generic;

namespace CommandTagLauncher
{
	public class CommandComparer : IComparer<Command>
	{
		#region IComparer<Command> メンバ

		int IComparer<Command>.Compare(Command x, Command y)
		{
			// y is compared with x, the reverse of the usual order, so later times sort first.
			int comparative = y.LastExecutedTime.CompareTo(x.LastExecutedTime);
			if (comparative == 0)
			{
				// 時間で優劣がつかなければ名前でソートする。
				return x.Name.CompareTo(y.Name);
			}
			return comparative;
		}

		#endregion
	}
}
