/*
 * Defines the error for a player whose data row cannot be built. Its constructors forward message,
 * error number and inner cause to FootballPlayerException without change.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Player fails to load its player data row.</summary>
    [Serializable]
    public class FailedToLoadPlayerDataRowException : FootballPlayerException
    {
        public FailedToLoadPlayerDataRowException() { }
        public FailedToLoadPlayerDataRowException(string message) : base(message) { }
        public FailedToLoadPlayerDataRowException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToLoadPlayerDataRowException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Only delegates, so the innermost exception is found exactly as the base class finds it.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
