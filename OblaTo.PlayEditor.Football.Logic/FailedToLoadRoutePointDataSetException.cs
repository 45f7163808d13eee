/*
 * Defines the error LoadRoutePointDataSetException stands for: LoadRoutePointDataSet throws it
 * when the route's points cannot be copied into a data set for saving. Each constructor forwards
 * its arguments unchanged to FootballRouteException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a route fails to load its route point data set during a load of the whole route.</summary>
    [Serializable]
    public class FailedToLoadRoutePointDataSetException : FootballRouteException
    {
        public FailedToLoadRoutePointDataSetException() { }
        public FailedToLoadRoutePointDataSetException(string message) : base(message) { }
        public FailedToLoadRoutePointDataSetException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToLoadRoutePointDataSetException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Adds nothing: the base class decides which exception is innermost.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
