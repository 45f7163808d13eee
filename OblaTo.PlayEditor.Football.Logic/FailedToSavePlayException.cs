/*
 * Defines the error for a play that fails to save. Its four constructors pass their arguments
 * unchanged to FootballPlayException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Play fails to save.</summary>
    [Serializable]
    public class FailedToSavePlayException : FootballPlayException
    {
        public FailedToSavePlayException() { }
        public FailedToSavePlayException(string message) : base(message) { }
        public FailedToSavePlayException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToSavePlayException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Delegates to the base class, so results match the base type exactly.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
