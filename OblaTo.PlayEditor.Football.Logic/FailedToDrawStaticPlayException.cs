/*
 * Defines the error for a play that fails to draw statically. Its constructors forward message,
 * error number and inner exception to FootballPlayException without change.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Play fails to Draw Statically.</summary>
    [Serializable]
    public class FailedToDrawStaticPlayException : FootballPlayException
    {
        public FailedToDrawStaticPlayException() { }
        public FailedToDrawStaticPlayException(string message) : base(message) { }
        public FailedToDrawStaticPlayException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToDrawStaticPlayException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Returns exactly what the base class's version returns, adding nothing.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
