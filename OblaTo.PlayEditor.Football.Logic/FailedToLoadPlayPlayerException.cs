/*
 * Defines the error for a play that cannot create one of its players during a load. All four
 * constructors pass their arguments unchanged to FootballPlayException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Play fails to create a new FootballPlayPlayer during a Load.</summary>
    [Serializable]
    public class FailedToLoadPlayPlayerException : FootballPlayException
    {
        public FailedToLoadPlayPlayerException() { }
        public FailedToLoadPlayPlayerException(string message) : base(message) { }
        public FailedToLoadPlayPlayerException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToLoadPlayPlayerException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Delegates to the base class and adds no behaviour of its own.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
