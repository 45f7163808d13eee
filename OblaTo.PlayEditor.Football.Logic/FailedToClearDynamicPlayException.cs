/*
 * Defines the error for a play whose dynamically drawn part cannot be cleared. Its constructors
 * hand every argument straight through to FootballPlayException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a play fails to clear the dynamically drawn portion.</summary>
    [Serializable]
    public class FailedToClearDynamicPlayException : FootballPlayException
    {
        public FailedToClearDynamicPlayException() { }
        public FailedToClearDynamicPlayException(string message) : base(message) { }
        public FailedToClearDynamicPlayException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToClearDynamicPlayException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Delegates without change, so callers get the base class's result.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
