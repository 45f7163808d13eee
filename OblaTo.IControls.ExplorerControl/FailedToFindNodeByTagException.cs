/*
 * Declares the exception that Explorer.FindNodeByTag throws when walking a node's children raises
 * any error. The usual cause is a child whose Tag is null or not a boxed int, which makes the
 * unboxing cast fail. The control builds it with its own ToString() text, the number 1012 and that
 * original error as the inner exception, while a non-positive id or a null start node is reported
 * by its own exception type. The constructors forward everything to ExplorerException.
 */
using System;
using OblaTo.ExceptionHandling;

namespace OblaTo.IControls.ExplorerControl
{
	/// <summary>
	/// Summary description for FailedToFindNodeByTagException.
	/// </summary>
	public class FailedToFindNodeByTagException : ExplorerException
	{
		/// <summary>
		/// Default instance, supress the error number's use --- no error number is requried.
		/// </summary>
		public FailedToFindNodeByTagException():base(){}

		/// <summary>
		/// Description only constructor and use.
		/// </summary>
		/// <param name="message">Description Instance</param>
		/// <returns>None</returns>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToNullReferenceException"></exception>
		public FailedToFindNodeByTagException(string message):base(message){}

		/// <summary>
		/// Description and an initial numerical error/exception reference/number.  A table of standard errors within this system as used as a methodology within this library and generated class chain originating from it.
		/// </summary>
		/// <param name="message">Error/Exception Description</param>
		/// <param name="initErrorNumber">Class Error Identification Number</param>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToNullReferenceException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentNullException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentOutOfRangeException"></exception>
		public FailedToFindNodeByTagException(string message, int initErrorNumber):base(message, initErrorNumber){}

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
		public FailedToFindNodeByTagException(string message, int initErrorNumber, Exception inner):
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
