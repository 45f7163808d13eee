/*
 * Defines the error types the playbook data layer throws: one shared base derived from
 * OblaToException and one subclass per failing step. Those steps are reading, reading one,
 * deleting, inserting, building or submitting insert parameters, and building or submitting update
 * parameters. Every class offers the same four constructors, each passing its arguments unchanged
 * to the base. A handler can therefore catch FootballPlaybookDataException for all of them or a
 * specific type for one step. The error number carries the failure code, and the inner exception
 * holds the original ADO.NET or argument error.
 */
using System;
using OblaTo.ExceptionHandling;

namespace OblaTo.Data
{
	/// <summary>
	/// Root of the playbook data errors; FootballPlaybookData uses the three-argument constructor,
	/// passing a message, a numeric code and the caught exception.
	/// </summary>
	public class FootballPlaybookDataException : OblaToException
	{
		public FootballPlaybookDataException() : base() {}
		public FootballPlaybookDataException(string message) : base(message) {}

		public FootballPlaybookDataException(string message, int initErrorNumber)
									: base(message, initErrorNumber) {}

		public FootballPlaybookDataException(string message, int initErrorNumber, 
									Exception inner)
									: base(message, initErrorNumber, inner) {}

		/// <summary>
		/// Adds no behaviour and defers to OblaToException's implementation.
		/// </summary>
		public override Exception GetBaseException() {return base.GetBaseException ();}
	}

	public class FailedToReadPlaybooksException : FootballPlaybookDataException
	{
		public FailedToReadPlaybooksException() : 
				base() {}

		public FailedToReadPlaybooksException(string message) : 
				base(message) {}

		public FailedToReadPlaybooksException(string message, int initErrorNumber) : 
				base(message, initErrorNumber) {}

		public FailedToReadPlaybooksException(string message, int initErrorNumber, 
				Exception inner) : base(message, initErrorNumber, inner) {}

				public override Exception GetBaseException() {return base.GetBaseException();}
	}

	/// <summary>
	/// Thrown by ReadOnePlaybook when either read path fails, with the cause kept as the inner
	/// exception.
	/// </summary>
	public class FailedToReadOnePlaybookException : FootballPlaybookDataException
	{
		public FailedToReadOnePlaybookException() : 
				base() {}

		public FailedToReadOnePlaybookException(string message) : 
				base(message) {}

		public FailedToReadOnePlaybookException(string message, int initErrorNumber) : 
				base(message, initErrorNumber) {}

		public FailedToReadOnePlaybookException(string message, int initErrorNumber, 
				Exception inner) : base(message, initErrorNumber, inner) {}

				public override Exception GetBaseException() {return base.GetBaseException();}
	}


	public class FailedToDeletePlaybookException  : FootballPlaybookDataException
	{
		public FailedToDeletePlaybookException() : 
				base() {}

		public FailedToDeletePlaybookException(string message) : 
				base(message) {}

		public FailedToDeletePlaybookException(string message, int initErrorNumber) : 
				base(message, initErrorNumber) {}

		public FailedToDeletePlaybookException(string message, int initErrorNumber, 
				Exception inner) : base(message, initErrorNumber, inner) {}

				public override Exception GetBaseException() {return base.GetBaseException();}
	}

	/// <summary>
	/// Thrown by the InsertPlaybook overload that also writes plays, wrapping any failure from the
	/// playbook insert or from the play layer.
	/// </summary>
	public class FailedToInsertPlaybookException : FootballPlaybookDataException
	{
		public FailedToInsertPlaybookException() : 
				base() {}

		public FailedToInsertPlaybookException(string message) : 
				base(message) {}

		public FailedToInsertPlaybookException(string message, int initErrorNumber) : 
				base(message, initErrorNumber) {}

		public FailedToInsertPlaybookException(string message, int initErrorNumber, 
				Exception inner) : base(message, initErrorNumber, inner) {}

				public override Exception GetBaseException() {return base.GetBaseException();}
	}

	/// <summary>
	/// Raised when building the two insert parameters fails; its message is the GenericDataObjects
	/// type name.
	/// </summary>
	public class FailedToCreatePlaybookInsertCommandParametersException : FootballPlaybookDataException
	{
		public FailedToCreatePlaybookInsertCommandParametersException() : 
				base() {}

		public FailedToCreatePlaybookInsertCommandParametersException(string message) : 
				base(message) {}

		public FailedToCreatePlaybookInsertCommandParametersException(string message, int initErrorNumber) : 
				base(message, initErrorNumber) {}

		public FailedToCreatePlaybookInsertCommandParametersException(string message, int initErrorNumber, 
				Exception inner) : base(message, initErrorNumber, inner) {}

				public override Exception GetBaseException() {return base.GetBaseException();}
	}

	/// <summary>
	/// Wraps a failure in running the INSERT or in reading back and storing the new identity.
	/// </summary>
	public class FailedToSubmitPlaybookInsertException : FootballPlaybookDataException
	{
		public FailedToSubmitPlaybookInsertException() : 
				base() {}

		public FailedToSubmitPlaybookInsertException(string message) : 
				base(message) {}

		public FailedToSubmitPlaybookInsertException(string message, int initErrorNumber) : 
				base(message, initErrorNumber) {}

		public FailedToSubmitPlaybookInsertException(string message, int initErrorNumber, 
				Exception inner) : base(message, initErrorNumber, inner) {}

				public override Exception GetBaseException() {return base.GetBaseException();}
	}

	/// <summary>
	/// Raised when building the three update parameters fails; its message is likewise the
	/// GenericDataObjects type name.
	/// </summary>
	public class FailedToCreatePlaybookUpdateParametersException : FootballPlaybookDataException
	{
		public FailedToCreatePlaybookUpdateParametersException() : 
				base() {}

		public FailedToCreatePlaybookUpdateParametersException(string message) : 
				base(message) {}

		public FailedToCreatePlaybookUpdateParametersException(string message, int initErrorNumber) : 
				base(message, initErrorNumber) {}

		public FailedToCreatePlaybookUpdateParametersException(string message, int initErrorNumber, 
				Exception inner) : base(message, initErrorNumber, inner) {}

				public override Exception GetBaseException() {return base.GetBaseException();}
	}

	/// <summary>
	/// Wraps a failure in running the UPDATE; UpdatePlaybook and SavePlaybook let it pass to their
	/// caller unchanged.
	/// </summary>
	public class FailedToSubmitPlaybookUpdateException : FootballPlaybookDataException
	{
		public FailedToSubmitPlaybookUpdateException() : 
				base() {}

		public FailedToSubmitPlaybookUpdateException(string message) : 
				base(message) {}

		public FailedToSubmitPlaybookUpdateException
			(string message, int initErrorNumber) : 
			base(message, initErrorNumber) {}

		public FailedToSubmitPlaybookUpdateException(
			string message, int initErrorNumber, 
			Exception inner) : base(message, initErrorNumber, inner) {}

				public override Exception GetBaseException() {return base.GetBaseException();}
	}
}
