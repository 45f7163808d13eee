/*
 * Defines the error LoadRouteDataRow throws when the route's single detached row cannot be built
 * for saving. Its constructors pass message, error number and cause to FootballRouteException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a route fails to load its route data row during a load of the whole route.</summary>
    [Serializable]
    public class FailedToLoadRouteDataRowException : FootballRouteException
    {
        public FailedToLoadRouteDataRowException() { }
        public FailedToLoadRouteDataRowException(string message) : base(message) { }
        public FailedToLoadRouteDataRowException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToLoadRouteDataRowException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Delegates without change to the base class.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
