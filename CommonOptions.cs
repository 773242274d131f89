/*
 * Holds general launcher settings as a bag of defaults. Each private field carries its starting
 * value, and a matching public property reads or replaces it with no checks. The settings do not
 * depend on each other, so they may be set in any order, and a new instance always starts from the
 * values written on the fields.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CommandTagLauncher
{
	public class CommonOptions
	{
		private bool initialSearch = true;

		public bool InitialSearch {
			get { return initialSearch; }
			set { initialSearch = value; }
		}

		private bool romajiMatching;

		public bool RomajiMatching {
			get { return romajiMatching; }
			set { romajiMatching = value; }
		}

		private bool hideWhenLoaded;

		public bool HideWhenLoaded {
			get { return hideWhenLoaded; }
			set { hideWhenLoaded = value; }
		}

		private bool topMost;

		public bool TopMost {
			get { return topMost; }
			set { topMost = value; }
		}

		/// <summary>
		/// Starts from the shared default on Command rather than a literal. The setter accepts any
		/// int, including zero or negatives.
		/// </summary>
		private int commandsArgumentsHistoryMaxCount = Command.DefaultArgumentsHistoryMaxCount;

		public int CommandsArgumentsHistoryMaxCount {
			get { return commandsArgumentsHistoryMaxCount; }
			set { commandsArgumentsHistoryMaxCount = value; }
		}

		private int maxShowItemsCount = 50;

		public int MaxShowItemsCount {
			get { return maxShowItemsCount; }
			set { maxShowItemsCount = value; }
		}

		private Keys captureCurrentProgramKey = Keys.Pause;

		public Keys CaptureCurrentProgramKey {
			get { return captureCurrentProgramKey; }
			set { captureCurrentProgramKey = value; }
		}

		/// <summary>
		/// Keys values combine one key code with modifier flags by bitwise OR, so this default is
		/// the X key held together with Alt.
		/// </summary>
		private Keys toggleMainWindowVisibleKey = Keys.X | Keys.Alt;

		public Keys ToggleMainWindowVisibleKey {
			get { return toggleMainWindowVisibleKey; }
			set { toggleMainWindowVisibleKey = value; }
		}

		private Keys executeKey = Keys.Enter;

		public Keys ExecuteKey {
			get { return executeKey; }
			set { executeKey = value; }
		}

		/// <summary>
		/// The three execute shortcuts all use Enter and differ only in modifiers: none, then
		/// Shift, then Shift plus Control. That keeps each chord a distinct value.
		/// </summary>
		private Keys executeWithInputArgumentsKey = Keys.Enter | Keys.Shift;

		public Keys ExecuteWithInputArgumentsKey {
			get { return executeWithInputArgumentsKey; }
			set { executeWithInputArgumentsKey = value; }
		}

		private Keys executeWithMostRecentUsedArgumentsKey = Keys.Enter | Keys.Shift | Keys.Control;

		public Keys ExecuteWithMostRecentUsedArgumentsKey {
			get { return executeWithMostRecentUsedArgumentsKey; }
			set { executeWithMostRecentUsedArgumentsKey = value; }
		}

		private bool confirmWhenRemovingItems = true;

		public bool ConfirmWhenRemovingItems {
			get { return confirmWhenRemovingItems; }
			set { confirmWhenRemovingItems = value; }
		}

		private bool confirmWhenClearArgumentsHistory = true;

		public bool ConfirmWhenClearArgumentsHistory {
			get { return confirmWhenClearArgumentsHistory; }
			set { confirmWhenClearArgumentsHistory = value; }
		}
	}
}
