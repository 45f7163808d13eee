/*
 * Defines the error for a player that cannot be loaded by its ID. Each constructor passes its
 * message, error number and inner exception unchanged to FootballPlayerException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Player fails to load using its ID #.</summary>
    [Serializable]
    public class FailedToLoadPlayerException : FootballPlayerException
    {
        public FailedToLoadPlayerException() { }
        public FailedToLoadPlayerException(string message) : base(message) { }
        public FailedToLoadPlayerException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToLoadPlayerException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Adds nothing of its own: it returns whatever the base class returns.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
