/*
 * Declares the common base for the explorer control's exceptions, derived from OblaToException.
 * Each constructor passes its message, error number and inner exception on unchanged to the base,
 * so this type adds no state of its own. The Explorer control throws three subclasses of it, each
 * built with the control's ToString() text, a fixed error number and the caught exception as
 * inner, so callers can catch ExplorerException to handle every wrapped search or removal failure
 * in one place.
 */
using System;
using OblaTo.ExceptionHandling;

namespace OblaTo.IControls.ExplorerControl
{
	/// <summary>
	/// Base exception for the explorer control.
	/// </summary>
	public class ExplorerException : OblaToException
	{
		/// <summary>
		/// Default instance, supress the error number's use --- no error number is requried.
		/// </summary>
		public ExplorerException():base(){}

		/// <summary>
		/// Description only constructor and use.
		/// </summary>
		/// <param name="message">Description Instance</param>
		/// <returns>None</returns>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToNullReferenceException"></exception>
		public ExplorerException(string message):base(message){}

		/// <summary>
		/// Description and an initial numerical error/exception reference/number.  A table of standard errors within this system as used as a methodology within this library and generated class chain originating from it.
		/// </summary>
		/// <param name="message">Error/Exception Description</param>
		/// <param name="initErrorNumber">Class Error Identification Number</param>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToNullReferenceException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentNullException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentOutOfRangeException"></exception>
		public ExplorerException(string message, int initErrorNumber):base(message, initErrorNumber){}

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
		public ExplorerException(string message, int initErrorNumber, Exception inner):
				base(message, initErrorNumber, inner){}

		/// <summary>
		/// Pipped Overloader to access the base method directly.
		/// </summary>
		/// <returns>Exception</returns>
		public override Exception GetBaseException()
		{
			// Defers to the inherited implementation, so the result is the same as for any
			// OblaToException; the override only keeps the method declared on this type.
			return base.GetBaseException();
		}
	}
}
