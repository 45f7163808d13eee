/*
 * Defines the error for a play whose player data set cannot be built during a save. Its
 * constructors pass message, error number and inner exception straight to FootballPlayException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Play fails to load a play player data set during a save.</summary>
    [Serializable]
    public class FailedToLoadPlayPlayerDataSetException : FootballPlayException
    {
        public FailedToLoadPlayPlayerDataSetException() { }
        public FailedToLoadPlayPlayerDataSetException(string message) : base(message) { }
        public FailedToLoadPlayPlayerDataSetException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToLoadPlayPlayerDataSetException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Pure delegation: the innermost exception is whatever the base class reports.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
