/*
 * Declares the exception that Explorer.FindNodeByText throws when walking a node's children raises
 * any error. The control builds it with its own ToString() text, the number 1007 and the original
 * error as the inner exception. The disposed and null-argument checks run before that walk, so
 * those failures throw their own exception types rather than this one. All constructors forward to
 * ExplorerException, so a handler for that base type also catches this one.
 */
using System;
using OblaTo.ExceptionHandling;

namespace OblaTo.IControls.ExplorerControl
{
	/// <summary>
	/// Summary description for FailedToFindNodeByTextException.
	/// </summary>
	public class FailedToFindNodeByTextException : ExplorerException
	{
		/// <summary>
		/// Default instance, supress the error number's use --- no error number is requried.
		/// </summary>
		public FailedToFindNodeByTextException():base(){}

		/// <summary>
		/// Description only constructor and use.
		/// </summary>
		/// <param name="message">Description Instance</param>
		/// <returns>None</returns>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToNullReferenceException"></exception>
		public FailedToFindNodeByTextException(string message):base(message){}

		/// <summary>
		/// Description and an initial numerical error/exception reference/number.  A table of standard errors within this system as used as a methodology within this library and generated class chain originating from it.
		/// </summary>
		/// <param name="message">Error/Exception Description</param>
		/// <param name="initErrorNumber">Class Error Identification Number</param>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToNullReferenceException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentNullException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentOutOfRangeException"></exception>
		public FailedToFindNodeByTextException(string message, int initErrorNumber):base(message, initErrorNumber){}

		/// <summary>
		/// Default and inner exception use constructor.
		/// </summary>
		/// <param name="message">Error/Exception Description</param>
		/// <param name="initErrorNumber">Class Error Identification Number</param>
		/// <param name="inner">Inner Exception that caused this error (if any)</param>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToNullReferenceException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentNullException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentOutOfRangeException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentException"></exception>
		public FailedToFindNodeByTextException(string message, int initErrorNumber, Exception inner):
			base(message, initErrorNumber, inner){}

		/// <summary>
		/// Pipped Overloader to access the base method directly.
		/// </summary>
		/// <returns>Exception</returns>
		public override Exception GetBaseException()
		{
			// Defers to the inherited implementation, so unwrapping behaves the same as for
			// ExplorerException.
			return base.GetBaseException();
		}
	}
}
