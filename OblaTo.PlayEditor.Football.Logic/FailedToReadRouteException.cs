/*
 * Defines the error Read throws when fetching a route by ID fails. The cause, possibly itself a
 * load error, travels as the inner exception.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Route fails to read using its ID #.</summary>
    [Serializable]
    public class FailedToReadRouteException : FootballRouteException
    {
        public FailedToReadRouteException() { }
        public FailedToReadRouteException(string message) : base(message) { }
        public FailedToReadRouteException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToReadRouteException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Pure delegation to FootballRouteException with no added logic.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
