/*
 * Defines the error for a play that cannot be loaded by its ID. Its constructors forward message,
 * error number and inner cause to FootballPlayException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Play fails to load using its ID #.</summary>
    [Serializable]
    public class FailedToLoadPlayException : FootballPlayException
    {
        public FailedToLoadPlayException() { }
        public FailedToLoadPlayException(string message) : base(message) { }
        public FailedToLoadPlayException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToLoadPlayException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Only calls the base version; the result is the base class's unchanged.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
