using System;
using System.Collections;
using System.Collections.Generic;

namespace CommandTagLauncher
{
    /// <summary>
    /// Comparer for mixed display of Command class and String class
    /// </summary>
    public class ItemComparer : IComparer
    {
        private IComparer<Command> commandComparer = new CommandComparer();

        /// <summary>
        /// Compare two objects
        /// </summary>
        public int Compare(object x, object y)
        {
            // Both must be Command for the launcher's ordering to apply.
            if (x is Command && y is Command)
            {
                return this.commandComparer.Compare((Command)x, (Command)y);
            }

            // A Command paired with a string falls here too, ordering by displayed text; a null
            // item throws because ToString is called on it.
            return x.ToString().CompareTo(y.ToString());
        }
    }
}
