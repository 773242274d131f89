/*
 * Callback through which a Command tells its listeners that it has changed.
 */
namespace CommandTagLauncher
{
	public interface ICommandObserver
	{
		void Update(Command command);
	}
}
