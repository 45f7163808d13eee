/*
 * Defines the error for a play that cannot be read by its ID. Its constructors hand message, error
 * number and inner cause straight to FootballPlayException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Play fails to read using its ID #.</summary>
    [Serializable]
    public class FailedToReadPlayException : FootballPlayException
    {
        public FailedToReadPlayException() { }
        public FailedToReadPlayException(string message) : base(message) { }
        public FailedToReadPlayException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToReadPlayException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Pure delegation to the base class, with no extra behaviour.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
