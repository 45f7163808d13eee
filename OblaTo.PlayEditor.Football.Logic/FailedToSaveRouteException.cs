/*
 * Defines the error Save throws when building or storing a route fails. The original failure is
 * passed to FootballRouteException as the inner exception.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Route fails to save.</summary>
    [Serializable]
    public class FailedToSaveRouteException : FootballRouteException
    {
        public FailedToSaveRouteException() { }
        public FailedToSaveRouteException(string message) : base(message) { }
        public FailedToSaveRouteException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToSaveRouteException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Returns the base class's result unchanged, so the innermost cause is found the base way.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
