/*
 * Defines the error for a play that fails to draw dynamically. Each constructor forwards its
 * message, error number and inner cause unchanged to FootballPlayException.
 */
using System;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>An exception that is thrown when a Play fails to Draw Dynamically using its ID #.</summary>
    [Serializable]
    public class FailedToDrawDynamicPlayException : FootballPlayException
    {
        public FailedToDrawDynamicPlayException() { }
        public FailedToDrawDynamicPlayException(string message) : base(message) { }
        public FailedToDrawDynamicPlayException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToDrawDynamicPlayException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }

        /// <summary>
        /// Plain delegation, so the innermost exception comes from the base logic.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
