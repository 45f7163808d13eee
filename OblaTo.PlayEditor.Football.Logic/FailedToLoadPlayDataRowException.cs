/*
 * Defines the error for a play whose data row cannot be built during a save. Its constructors
 * forward message, error number and inner cause unchanged to FootballPlayException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Play fails to load its play data row during a save.</summary>
    [Serializable]
    public class FailedToLoadPlayDataRowException : FootballPlayException
    {
        public FailedToLoadPlayDataRowException() { }
        public FailedToLoadPlayDataRowException(string message) : base(message) { }
        public FailedToLoadPlayDataRowException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToLoadPlayDataRowException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Returns the base class's result exactly, so the innermost cause is found the same way.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
