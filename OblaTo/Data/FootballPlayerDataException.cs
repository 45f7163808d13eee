/*
 * Defines the exception types the player data layer throws, all deriving from one shared base so
 * callers can catch any player data failure in a single clause. Each type only forwards its
 * constructors to the base; the thrower passes a type name as message, a numeric error code and
 * usually the original exception as inner.
 */
using System;

namespace OblaTo.Data
{
	/// <summary>
	/// Common base for every player data failure; the error number passed in tells which operation
	/// failed.
	/// </summary>
	public class FootballPlayerDataException : OblaTo.ExceptionHandling.OblaToException
	{
		public FootballPlayerDataException() { }
		public FootballPlayerDataException(string message) : base(message) { }
		public FootballPlayerDataException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
		public FootballPlayerDataException(string message, int initErrorNumber, System.Exception inner) : base(message, initErrorNumber, inner) { }
		/// <summary>
		/// Returns whatever the base type's GetBaseException returns, unchanged; the same
		/// pass-through appears in every subclass below.
		/// </summary>
		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	/// <summary>
	/// Raised by ReadPlayers with number 1000 when listing all players fails.
	/// </summary>
	public class FailedToReadPlayersException : FootballPlayerDataException
	{
		public FailedToReadPlayersException() { }
		public FailedToReadPlayersException(string message) : base(message) { }
		public FailedToReadPlayersException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
		public FailedToReadPlayersException(string message, int initErrorNumber, System.Exception inner) : base(message, initErrorNumber, inner) { }
		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	/// <summary>
	/// Raised by both ReadOnePlayer overloads, with 1001 from the DataSet-returning one and 1020
	/// from the out-parameter one, which can wrap a 1001 instance inside it.
	/// </summary>
	public class FailedToReadOnePlayerException : FootballPlayerDataException
	{
		public FailedToReadOnePlayerException() { }
		public FailedToReadOnePlayerException(string message) : base(message) { }
		public FailedToReadOnePlayerException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
		public FailedToReadOnePlayerException(string message, int initErrorNumber, System.Exception inner) : base(message, initErrorNumber, inner) { }
		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	/// <summary>
	/// Raised with 1002 when the Player row delete fails; a failure while removing placements first
	/// is not converted to this type.
	/// </summary>
	public class FailedToDeletePlayerException : FootballPlayerDataException
	{
		public FailedToDeletePlayerException() { }
		public FailedToDeletePlayerException(string message) : base(message) { }
		public FailedToDeletePlayerException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
		public FailedToDeletePlayerException(string message, int initErrorNumber, System.Exception inner) : base(message, initErrorNumber, inner) { }
		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	/// <summary>
	/// Raised with 1003 while building the six insert parameters.
	/// </summary>
	public class FailedToCreatePlayerInsertCommandParametersException : FootballPlayerDataException
	{
		public FailedToCreatePlayerInsertCommandParametersException() { }
		public FailedToCreatePlayerInsertCommandParametersException(string message) : base(message) { }
		public FailedToCreatePlayerInsertCommandParametersException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
		public FailedToCreatePlayerInsertCommandParametersException(string message, int initErrorNumber, System.Exception inner) : base(message, initErrorNumber, inner) { }
		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	/// <summary>
	/// Raised with 1004 for any failure inside SubmitInsert's try block, including the insert
	/// itself, the identity fetch and writing the ID back into the row.
	/// </summary>
	public class FailedToSubmitPlayerInsertException : FootballPlayerDataException
	{
		public FailedToSubmitPlayerInsertException() { }
		public FailedToSubmitPlayerInsertException(string message) : base(message) { }
		public FailedToSubmitPlayerInsertException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
		public FailedToSubmitPlayerInsertException(string message, int initErrorNumber, System.Exception inner) : base(message, initErrorNumber, inner) { }

		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	/// <summary>
	/// Raised with 1005 while building the seven update parameters.
	/// </summary>
	public class FailedToCreatePlayerUpdateParametersException : FootballPlayerDataException
	{
		public FailedToCreatePlayerUpdateParametersException() { }
		public FailedToCreatePlayerUpdateParametersException(string message) : base(message) { }
		public FailedToCreatePlayerUpdateParametersException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
		public FailedToCreatePlayerUpdateParametersException(string message, int initErrorNumber, System.Exception inner) : base(message, initErrorNumber, inner) { }
		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	/// <summary>
	/// Raised with 1006 when reading the row's values for the UPDATE or executing it fails.
	/// </summary>
	public class FailedToSubmitPlayerUpdateException : FootballPlayerDataException
	{
		public FailedToSubmitPlayerUpdateException() { }
		public FailedToSubmitPlayerUpdateException(string message) : base(message) { }
		public FailedToSubmitPlayerUpdateException(string message, int initErrorNumber) : base(message, initErrorNumber) { }
		public FailedToSubmitPlayerUpdateException(string message, int initErrorNumber, System.Exception inner) : base(message, initErrorNumber, inner) { }
		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}
}
