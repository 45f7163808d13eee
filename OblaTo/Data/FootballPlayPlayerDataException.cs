/*
 * Defines the exceptions for play-player data operations. All of them derive from
 * FootballPlayPlayerDataException, which derives from OblaToException, so catching the base type
 * catches every specific failure while callers can still catch a single operation's type. Every
 * class offers the same four constructors that forward to the base: none, message, message with
 * error number, and message with error number and inner exception. The GetBaseException overrides
 * only return the base result.
 */
using System;
using OblaTo.ExceptionHandling;

namespace OblaTo.Data
{
    /// <summary>
    /// Base exception for play player data operations.
    /// </summary>
    /// <remarks>
    /// Custom exceptions should all inherit from OblaToException and
    /// constructors should call the base constructors since by design
    /// OblaToException requires an initError number...this is what
    /// we use to "map"out "nicer" friendlier error strings from what
    /// the .NET Framework natively provides...
    /// </remarks>
    
    public class FootballPlayPlayerDataException : OblaToException
    {
        /// <summary>
        /// The parameterless and message-only forms pass no error number, so whatever default
        /// OblaToException uses applies.
        /// </summary>
        public FootballPlayPlayerDataException() : base() { }
        public FootballPlayPlayerDataException(string message) : base(message) { }
        /// <summary>
        /// initErrorNumber is the numeric code that OblaToException uses to select a friendlier
        /// error message.
        /// </summary>
        public FootballPlayPlayerDataException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        /// <summary>
        /// This form keeps the original error as the inner exception, so GetBaseException can walk
        /// back to it through the chain.
        /// </summary>
        public FootballPlayPlayerDataException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }
        // Sends back the...mmmm...base exception...or, gets the first exception thrown
        public override Exception GetBaseException()
        {
            // Returns exactly what OblaToException returns, so this override behaves the same as
            // having none.
            return base.GetBaseException();
        }
    }

    // You'll notice that each different inherited exception is
    // qualified with each custom exception "business context"
    // e.g. "FailedToSavePlayerException"...this is how we can "key"
    // off specific pre-meditated exceptions for more clear business
    // logic and/or exception handling in parent classes...
    
    
    /************* "Inherited" - More Specific - Exceptions *************/

    // Exceptions for read operations...
    public class FailedToReadPlayPlayersException : FootballPlayPlayerDataException
    {
        /// <summary>
        /// Read failures for a set of play players; the wrapped cause goes in the inner-exception
        /// form.
        /// </summary>
        public FailedToReadPlayPlayersException() : base() { }
        public FailedToReadPlayPlayersException(string message) : base(message) { }
        public FailedToReadPlayPlayersException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToReadPlayPlayersException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }
        /// <summary>
        /// Defers to the base chain, as every override in this hierarchy does.
        /// </summary>
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }

    }
    // Exceptions for save operations...
    public class FailedToSavePlayPlayersException : FootballPlayPlayerDataException
    {
        /// <summary>
        /// Save failures for a set of play players, distinct from the read type so callers can tell
        /// the two apart.
        /// </summary>
        public FailedToSavePlayPlayersException() : base() { }
        public FailedToSavePlayPlayersException(string message) : base(message) { }
        public FailedToSavePlayPlayersException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToSavePlayPlayersException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
    // Exceptions for read operations...
    public class FailedToReadOnePlayPlayerException : FootballPlayPlayerDataException
    {
        /// <summary>
        /// Read failures for a single play player, separate from the multi-row read type.
        /// </summary>
        public FailedToReadOnePlayPlayerException() : base() { }
        public FailedToReadOnePlayPlayerException(string message) : base(message) { }
        public FailedToReadOnePlayPlayerException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToReadOnePlayPlayerException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
    // Delete operations...
    public class FailedToDeletePlayPlayerException : FootballPlayPlayerDataException
    {
        /// <summary>
        /// Delete failures; one type serves every delete path.
        /// </summary>
        public FailedToDeletePlayPlayerException() : base() { }
        public FailedToDeletePlayPlayerException(string message) : base(message) { }
        public FailedToDeletePlayPlayerException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToDeletePlayPlayerException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }

    }
    // Generic insert errors
    // ~ DataRow parameters
    public class FailedToCreatePlayPlayerInsertCommandParametersException : FootballPlayPlayerDataException
    {
        /// <summary>
        /// Raised when building the insert parameter array fails, before any SQL runs.
        /// </summary>
        public FailedToCreatePlayPlayerInsertCommandParametersException() : base() { }
        public FailedToCreatePlayPlayerInsertCommandParametersException(string message) : base(message) { }
        public FailedToCreatePlayPlayerInsertCommandParametersException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToCreatePlayPlayerInsertCommandParametersException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
    // ~ Submitting the insert
    public class FailedToSubmitPlayPlayerInsertException : FootballPlayPlayerDataException
    {
        /// <summary>
        /// Raised when running the insert itself, or the steps after it, fails.
        /// </summary>
        public FailedToSubmitPlayPlayerInsertException() : base() { }
        public FailedToSubmitPlayPlayerInsertException(string message) : base(message) { }
        public FailedToSubmitPlayPlayerInsertException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToSubmitPlayPlayerInsertException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
    // Generic update errors
    // ~ DataRow parameters
    public class FailedToCreatePlayPlayerUpdateParametersException : FootballPlayPlayerDataException
    {
        /// <summary>
        /// Raised when building the update parameter array fails, before the UPDATE is sent.
        /// </summary>
        public FailedToCreatePlayPlayerUpdateParametersException() : base() { }
        public FailedToCreatePlayPlayerUpdateParametersException(string message) : base(message) { }
        public FailedToCreatePlayPlayerUpdateParametersException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToCreatePlayPlayerUpdateParametersException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
    // ~ Submitting the update
    public class FailedToSubmitPlayPlayerUpdateException : FootballPlayPlayerDataException
    {
        /// <summary>
        /// Raised when running the update fails; the cause goes in the inner-exception form.
        /// </summary>
        public FailedToSubmitPlayPlayerUpdateException() : base() { }
        public FailedToSubmitPlayPlayerUpdateException(string message) : base(message) { }
        public FailedToSubmitPlayPlayerUpdateException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
        public FailedToSubmitPlayPlayerUpdateException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner) { }
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }

    /************* End "Inherited" - More Specific - Exceptions *************/


} // end namespace OblaTo.Data
