/*
 * Root of the route error types. It derives from OblaToException and passes message, error number
 * and inner exception straight through, so catching it catches every route failure below.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>The base exception for all other Route Exceptions.</summary>
    [Serializable]
    public class FootballRouteException : OblaTo.ExceptionHandling.OblaToException
    {
        public FootballRouteException() { }
        public FootballRouteException(string message) : base(message) { }
        public FootballRouteException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FootballRouteException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Delegates to OblaToException and adds no behaviour of its own.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
