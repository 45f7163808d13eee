/*
 * Defines the error LoadRoute throws when a fetched row or point cannot be turned into route
 * styles and points. Its constructors forward every argument unchanged.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a route fails to load a route.</summary>
    [Serializable]
    public class FailedToLoadRouteException : FootballRouteException
    {
        public FailedToLoadRouteException() { }
        public FailedToLoadRouteException(string message) : base(message) { }
        public FailedToLoadRouteException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToLoadRouteException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Only calls the base version and returns its result.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
