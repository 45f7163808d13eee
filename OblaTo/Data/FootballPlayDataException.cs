/*
 * Defines the exceptions raised by the Play data class: one base type derived from OblaToException
 * and one subtype per failing operation. Each forwards a message, an error number and an optional
 * inner exception to its base. Callers can catch FootballPlayDataException for any play data
 * failure, or a subtype for one operation.
 */
using System;
using System.Data.SqlClient;

using OblaTo.ExceptionHandling;

namespace OblaTo.Data
{
	/// <summary>
	/// Generic Play OblaToException.
	/// </summary>
	public class FootballPlayDataException : OblaToException
	{
		/// <summary>
		/// The constructors forward unchanged to OblaToException. FootballPlayData uses the
		/// overloads that take an error number, passing a type name as the message and a number
		/// that identifies the failing step.
		/// </summary>
		public FootballPlayDataException()
		{}

		public FootballPlayDataException( string message )
			: base ( message )
		{}

		public FootballPlayDataException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		public FootballPlayDataException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{}

		/// <summary>
		/// Adds no behaviour over the base implementation; each subtype repeats this same
		/// delegation.
		/// </summary>
		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}

	///////////////////////////////
	// Error Methods

	/// <summary>
	/// This method thrown in FootballPlayData.ReadPlay()
	/// </summary>
	public class FailedToReadPlaysException : FootballPlayDataException
	{		public FailedToReadPlaysException()
		{}

		/// <summary>
		/// Raised by ReadPlays with number 1000, with the data layer's exception as the inner
		/// exception.
		/// </summary>
		public FailedToReadPlaysException( string message )
			: base ( message )
		{}

		public FailedToReadPlaysException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		public FailedToReadPlaysException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}

	/// <summary>
	/// This method thrown in FootballPlayData.ReadOnePlay()
	/// </summary>
	public class FailedToReadOnePlayException : FootballPlayDataException
	{		public FailedToReadOnePlayException()
		{}

		/// <summary>
		/// Raised by both ReadOnePlay overloads: 1001 when the query or the reader copy fails, and
		/// 1028 when the play row or its players cannot be read as a pair.
		/// </summary>
		public FailedToReadOnePlayException( string message )
			: base ( message )
		{}

		public FailedToReadOnePlayException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		/// <summary>
		/// Both throw sites in the data class pass the original cause here, so the inner exception
		/// explains the failure.
		/// </summary>
		public FailedToReadOnePlayException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{
		}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}

	/// <summary>
	/// This method thrown in FootballPlayData.DeletePlay()
	/// </summary>
	public class FailedToDeletePlayException : FootballPlayDataException
	{		public FailedToDeletePlayException()
		{}

		/// <summary>
		/// Raised with 1002 when the DELETE of a play row fails, and with 1030 by
		/// GetNextUniqueName, so a handler for this type receives both kinds of failure.
		/// </summary>
		public FailedToDeletePlayException( string message )
			: base ( message )
		{}

		public FailedToDeletePlayException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		public FailedToDeletePlayException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}

	/// <summary>
	/// This method thrown in FootballPlayData.InsertPlay()
	/// </summary>
	public class FailedToInsertPlayException : FootballPlayDataException
	{
		public FailedToInsertPlayException()
		{}

		/// <summary>
		/// Raised with 1026 by the InsertPlay overload that also inserts players. The single-row
		/// overload lets SubmitInsert's own exception through instead.
		/// </summary>
		public FailedToInsertPlayException( string message )
			: base ( message )
		{}

		public FailedToInsertPlayException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		public FailedToInsertPlayException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}

	/// <summary>
	/// This method thrown in FootballPlayData.CreatePlayInsertCommandParameters()
	/// </summary>
	public class FailedToCreatePlayInsertCommandParametersException : FootballPlayDataException
	{
		public FailedToCreatePlayInsertCommandParametersException()
		{}

		/// <summary>
		/// Raised with 1003 when building the five INSERT parameters fails.
		/// </summary>
		public FailedToCreatePlayInsertCommandParametersException( string message )
			: base ( message )
		{}

		public FailedToCreatePlayInsertCommandParametersException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		public FailedToCreatePlayInsertCommandParametersException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}

	/// <summary>
	/// This method thrown in FootballPlayData.SubmitPlayInsert()
	/// </summary>
	public class FailedToSubmitPlayInsertException : FootballPlayDataException
	{
		public FailedToSubmitPlayInsertException()
		{}

		/// <summary>
		/// Raised with 1004 when the INSERT or the identity read-back fails, in which case the
		/// row's ID may not have been set.
		/// </summary>
		public FailedToSubmitPlayInsertException( string message )
			: base ( message )
		{}

		public FailedToSubmitPlayInsertException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		public FailedToSubmitPlayInsertException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}

	/// <summary>
	/// This method thrown in FootballPlayData.CreatePlayUpdateCommandParameters()
	/// </summary>
	public class FailedToCreatePlayUpdateParametersException : FootballPlayDataException
	{
		public FailedToCreatePlayUpdateParametersException()
		{}

		/// <summary>
		/// Raised with 1005 when building the six UPDATE parameters fails.
		/// </summary>
		public FailedToCreatePlayUpdateParametersException( string message )
			: base ( message )
		{}

		public FailedToCreatePlayUpdateParametersException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		public FailedToCreatePlayUpdateParametersException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}

	/// <summary>
	/// This method thrown in FootballPlayData.SubmitPlayUpdate()
	/// </summary>
	public class FailedToSubmitPlayUpdateException : FootballPlayDataException
	{
		public FailedToSubmitPlayUpdateException()
		{}

		/// <summary>
		/// Raised with 1006 when the UPDATE statement fails; the two-argument UpdatePlay lets it
		/// propagate as is.
		/// </summary>
		public FailedToSubmitPlayUpdateException( string message )
			: base ( message )
		{}

		public FailedToSubmitPlayUpdateException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		public FailedToSubmitPlayUpdateException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}

	/// <summary>
	/// This method thrown in FootballPlayData.GetNextUniqueName()
	/// </summary>
	public class GetNextUniqueNamePlayException : FootballPlayDataException
	{
		public GetNextUniqueNamePlayException()
		{}

		/// <summary>
		/// Carries the same set of constructors as its sibling types, so it can be raised with a
		/// number and a cause like them.
		/// </summary>
		public GetNextUniqueNamePlayException( string message )
			: base ( message )
		{}

		public GetNextUniqueNamePlayException( string message, int initErrorNumber )
			: base ( message, initErrorNumber )
		{}

		public GetNextUniqueNamePlayException( string message, int initErrorNumber, Exception inner )
			: base ( message, initErrorNumber, inner )
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}
	}
}
