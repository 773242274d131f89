/*
 * Event data for Commands.Updated, which carries no details about what changed.
 */
using System;

namespace CommandTagLauncher
{
	public class UpdatedEventArgs : EventArgs
	{
		public UpdatedEventArgs() { }
	}
}
