/*
 * Priority choices for launched files, where NoControl, the zero value, leaves the priority alone.
 */
namespace CommandTagLauncher
{
	public enum ProcessPriority
	{
		NoControl, RealTime, High, AboveNormal, Normal, BelowNormal, Idle
	}
}
