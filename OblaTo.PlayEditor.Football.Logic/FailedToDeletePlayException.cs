/*
 * Defines the error for a play that fails to delete. Its constructors forward message, error
 * number and inner exception to FootballPlayException as given.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Play fails to delete.</summary>
    [Serializable]
    public class FailedToDeletePlayException : FootballPlayException
    {
        public FailedToDeletePlayException() { }
        public FailedToDeletePlayException(string message) : base(message) { }
        public FailedToDeletePlayException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToDeletePlayException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Only calls the base version and returns its result unchanged.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
