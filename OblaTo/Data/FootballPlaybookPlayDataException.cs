/*
 * Defines a family of exceptions for play-level data failures. One base type derives from
 * OblaToException, and eight subclasses cover reading, saving, reading one, deleting, and building
 * or submitting insert and update commands. Every class offers the same four constructors, which
 * pass the message, error number and inner exception unchanged to the base, so the thrower chooses
 * the number and can keep the original failure attached. Each class forwards GetBaseException
 * upward without adding behaviour. Catching the base type handles all eight subclasses at once,
 * while catching a subclass singles out one operation.
 */
using System;
using System.Data.OleDb;
using OblaTo.ExceptionHandling;

namespace OblaTo.Data
{
    #region FootballPlaybookPlayDataException

    /// <summary>
    /// Class representing an FootballPlaybookPlayDataException exception
    /// </summary>
    public class FootballPlaybookPlayDataException : OblaToException
    {
        /// <summary>
        /// Public constructor for <see cref="FootballPlaybookPlayDataException"/>
        /// </summary>
        public FootballPlaybookPlayDataException()
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FootballPlaybookPlayDataException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        public FootballPlaybookPlayDataException(string message) : base(message)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FootballPlaybookPlayDataException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        public FootballPlaybookPlayDataException(string message, int initErrorNumber) : base(message, initErrorNumber)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FootballPlaybookPlayDataException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        /// <param name="inner">Gets or sets the Exception inner exception</param>
        public FootballPlaybookPlayDataException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns the <see cref="T:System.Exception"/> that is the root 
        /// cause of one or more subsequent exceptions.
        /// </summary>
        /// <returns>
        /// The first exception thrown in a chain of exceptions. If the <see cref="P:System.Exception.InnerException"/> 
        /// property of the current exception is a null reference (Nothing in Visual Basic), 
        /// this property returns the current exception.
        /// </returns>
		/// <exception cref="T:System.Security.SecurityException"><see cref="T:System.Security.Permissions.SecurityPermission"/></exception>		
        public override System.Exception GetBaseException()
        {
            // Forwards to OblaToException, so the root-cause lookup for the whole family lives
            // there or in System.Exception. Every subclass below forwards to this method, so
            // changing root-cause behaviour for all eight types needs only this one override. A
            // handler after the original failure should call GetBaseException rather than read
            // InnerException once, because a wrapper can itself wrap another wrapper.
            return base.GetBaseException();
        }
    }

	#endregion
    #region FailedToReadPlaybookPlaysException

    /// <summary>
    /// Class representing an FailedToReadPlaybookPlaysException exception
    /// </summary>	
    public class FailedToReadPlaybookPlaysException : FootballPlaybookPlayDataException
    {
        /// <summary>
        /// Public constructor for <see cref="FailedToReadPlaybookPlaysException"/>
        /// </summary>
        public FailedToReadPlaybookPlaysException()
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToReadPlaybookPlaysException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        public FailedToReadPlaybookPlaysException(string message) : base(message)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToReadPlaybookPlaysException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        public FailedToReadPlaybookPlaysException(string message, int initErrorNumber) : base(message, initErrorNumber)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToReadPlaybookPlaysException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        /// <param name="inner">Gets or sets the Exception inner exception</param>
        public FailedToReadPlaybookPlaysException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns the <see cref="T:System.Exception"/> that is the root 
        /// cause of one or more subsequent exceptions.
        /// </summary>
        /// <returns>
        /// The first exception thrown in a chain of exceptions. If the <see cref="P:System.Exception.InnerException"/> 
        /// property of the current exception is a null reference (Nothing in Visual Basic), 
        /// this property returns the current exception.
        /// </returns>
		/// <exception cref="T:System.Security.SecurityException"><see cref="T:System.Security.Permissions.SecurityPermission"/></exception>		
        public override System.Exception GetBaseException()
        {
            // Climbs to FootballPlaybookPlayDataException and from there to OblaToException, so
            // this read failure reports the same root cause its base would. A handler for the base
            // type also catches this one. To treat read failures differently, catch this type in
            // an earlier clause, because C# rejects a derived-type clause after a base-type clause
            // that already covers it.
            return base.GetBaseException();
        }
    }

	#endregion
	#region FailedToSavePlaybookPlaysException

    /// <summary>
    /// Class representing an FailedToSavePlaybookPlaysException exception
    /// </summary>		
    public class FailedToSavePlaybookPlaysException : FootballPlaybookPlayDataException
	{
        /// <summary>
        /// Public constructor for <see cref="FailedToSavePlaybookPlaysException"/>
        /// </summary>
        public FailedToSavePlaybookPlaysException()
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToSavePlaybookPlaysException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        public FailedToSavePlaybookPlaysException(string message) : base(message)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToSavePlaybookPlaysException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        public FailedToSavePlaybookPlaysException(string message, int initErrorNumber) : base(message, initErrorNumber)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToSavePlaybookPlaysException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        /// <param name="inner">Gets or sets the Exception inner exception</param>
        public FailedToSavePlaybookPlaysException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns the <see cref="T:System.Exception"/> that is the root 
        /// cause of one or more subsequent exceptions.
        /// </summary>
        /// <returns>
        /// The first exception thrown in a chain of exceptions. If the <see cref="P:System.Exception.InnerException"/> 
        /// property of the current exception is a null reference (Nothing in Visual Basic), 
        /// this property returns the current exception.
        /// </returns>
		/// <exception cref="T:System.Security.SecurityException"><see cref="T:System.Security.Permissions.SecurityPermission"/></exception>		
        public override System.Exception GetBaseException()
        {
            // Keeps no state of its own. All four constructors hand their arguments to the base
            // unchanged, so the error number and inner exception live wherever OblaToException
            // keeps them. Only the three-argument constructor attaches an underlying failure; the
            // parameterless and message-only forms pass no inner exception, so any root cause
            // reported then comes from the base alone.
            return base.GetBaseException();
        }
    }

	#endregion
	#region FailedToReadOnePlaybookPlayException

    /// <summary>
    /// Class representing an FailedToReadOnePlaybookPlayException exception
    /// </summary>		
    public class FailedToReadOnePlaybookPlayException : FootballPlaybookPlayDataException
    {
        /// <summary>
        /// Public constructor for <see cref="FailedToReadOnePlaybookPlayException"/>
        /// </summary>
        public FailedToReadOnePlaybookPlayException()
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToReadOnePlaybookPlayException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        public FailedToReadOnePlaybookPlayException(string message) : base(message)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToReadOnePlaybookPlayException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        public FailedToReadOnePlaybookPlayException(string message, int initErrorNumber) : base(message, initErrorNumber)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToReadOnePlaybookPlayException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        /// <param name="inner">Gets or sets the Exception inner exception</param>
        public FailedToReadOnePlaybookPlayException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns the <see cref="T:System.Exception"/> that is the root 
        /// cause of one or more subsequent exceptions.
        /// </summary>
        /// <returns>
        /// The first exception thrown in a chain of exceptions. If the <see cref="P:System.Exception.InnerException"/> 
        /// property of the current exception is a null reference (Nothing in Visual Basic), 
        /// this property returns the current exception.
        /// </returns>
		/// <exception cref="T:System.Security.SecurityException"><see cref="T:System.Security.Permissions.SecurityPermission"/></exception>		
        public override System.Exception GetBaseException()
        {
            // A three-level chain: this class, FootballPlaybookPlayDataException, then
            // OblaToException. Each level only calls the next, so the result is the same as
            // calling GetBaseException on the OblaToException part of this object. Adding logic at
            // any level changes the result for this type and everything beneath it.
            return base.GetBaseException();
        }
    }

	#endregion
    #region FailedToDeletePlaybookPlayException

    /// <summary>
    /// Class representing an FailedToDeletePlaybookPlayException exception
    /// </summary>	
    public class FailedToDeletePlaybookPlayException : FootballPlaybookPlayDataException
    {
        /// <summary>
        /// Public constructor for <see cref="FailedToDeletePlaybookPlayException"/>
        /// </summary>
        public FailedToDeletePlaybookPlayException()
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToDeletePlaybookPlayException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        public FailedToDeletePlaybookPlayException(string message) : base(message)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToDeletePlaybookPlayException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        public FailedToDeletePlaybookPlayException(string message, int initErrorNumber) : base(message, initErrorNumber)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToDeletePlaybookPlayException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        /// <param name="inner">Gets or sets the Exception inner exception</param>
        public FailedToDeletePlaybookPlayException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns the <see cref="T:System.Exception"/> that is the root 
        /// cause of one or more subsequent exceptions.
        /// </summary>
        /// <returns>
        /// The first exception thrown in a chain of exceptions. If the <see cref="P:System.Exception.InnerException"/> 
        /// property of the current exception is a null reference (Nothing in Visual Basic), 
        /// this property returns the current exception.
        /// </returns>
		/// <exception cref="T:System.Security.SecurityException"><see cref="T:System.Security.Permissions.SecurityPermission"/></exception>		
        public override System.Exception GetBaseException()
        {
            // Forwards like its siblings. A thrower that wraps a failed delete statement with the
            // three-argument constructor keeps that statement's exception reachable through this
            // chain. The one- and two-argument forms carry only a message, and optionally a
            // number, with nothing wrapped.
            return base.GetBaseException();
        }
    }

	#endregion		
	#region FailedToCreatePlaybookPlayInsertCommandParametersException

    /// <summary>
    /// Class representing an FailedToCreatePlaybookPlayInsertCommandParametersException exception
    /// </summary>		
    public class FailedToCreatePlaybookPlayInsertCommandParametersException : FootballPlaybookPlayDataException
    {
        /// <summary>
        /// Public constructor for <see cref="FailedToCreatePlaybookPlayInsertCommandParametersException"/>
        /// </summary>
        public FailedToCreatePlaybookPlayInsertCommandParametersException()
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToCreatePlaybookPlayInsertCommandParametersException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        public FailedToCreatePlaybookPlayInsertCommandParametersException(string message) : base(message)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToCreatePlaybookPlayInsertCommandParametersException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        public FailedToCreatePlaybookPlayInsertCommandParametersException(string message, int initErrorNumber) :
            base(message, initErrorNumber)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToCreatePlaybookPlayInsertCommandParametersException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        /// <param name="inner">Gets or sets the Exception inner exception</param>
        public FailedToCreatePlaybookPlayInsertCommandParametersException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns the <see cref="T:System.Exception"/> that is the root 
        /// cause of one or more subsequent exceptions.
        /// </summary>
        /// <returns>
        /// The first exception thrown in a chain of exceptions. If the <see cref="P:System.Exception.InnerException"/> 
        /// property of the current exception is a null reference (Nothing in Visual Basic), 
        /// this property returns the current exception.
        /// </returns>
		/// <exception cref="T:System.Security.SecurityException"><see cref="T:System.Security.Permissions.SecurityPermission"/></exception>		
        public override System.Exception GetBaseException()
        {
            // Identical in behaviour to the other subclasses. The two-argument constructor above
            // splits its base call across two lines, which changes nothing. Being a direct
            // subclass of FootballPlaybookPlayDataException, a failure to build insert parameters
            // is caught by any handler for that base type.
            return base.GetBaseException();
        }
    }

	#endregion		
	#region FailedToSubmitPlaybookPlayInsertException

    /// <summary>
    /// Class representing an FailedToSubmitPlaybookPlayInsertException exception
    /// </summary>	
    public class FailedToSubmitPlaybookPlayInsertException : FootballPlaybookPlayDataException
    {
        /// <summary>
        /// Public constructor for <see cref="FailedToSubmitPlaybookPlayInsertException"/>
        /// </summary>
        public FailedToSubmitPlaybookPlayInsertException()
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToSubmitPlaybookPlayInsertException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        public FailedToSubmitPlaybookPlayInsertException(string message) : base(message)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToSubmitPlaybookPlayInsertException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        public FailedToSubmitPlaybookPlayInsertException(string message, int initErrorNumber) :
            base(message, initErrorNumber)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToSubmitPlaybookPlayInsertException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        /// <param name="inner">Gets or sets the Exception inner exception</param>
        public FailedToSubmitPlaybookPlayInsertException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns the <see cref="T:System.Exception"/> that is the root 
        /// cause of one or more subsequent exceptions.
        /// </summary>
        /// <returns>
        /// The first exception thrown in a chain of exceptions. If the <see cref="P:System.Exception.InnerException"/> 
        /// property of the current exception is a null reference (Nothing in Visual Basic), 
        /// this property returns the current exception.
        /// </returns>
		/// <exception cref="T:System.Security.SecurityException"><see cref="T:System.Security.Permissions.SecurityPermission"/></exception>		
        public override System.Exception GetBaseException()
        {
            // Forwards upward unchanged. This type and the parameter-building one above are
            // separate siblings, neither derived from the other, so a handler can tell a failed
            // insert submission from a failed parameter build by type alone, without reading the
            // error number.
            return base.GetBaseException();
        }
    }

	#endregion		
	#region FailedToCreatePlaybookPlayUpdateParametersException

    /// <summary>
    /// Class representing an FailedToCreatePlaybookPlayUpdateParametersException exception
    /// </summary>		
    public class FailedToCreatePlaybookPlayUpdateParametersException : FootballPlaybookPlayDataException
    {
        /// <summary>
        /// Public constructor for <see cref="FailedToCreatePlaybookPlayUpdateParametersException"/>
        /// </summary>
        public FailedToCreatePlaybookPlayUpdateParametersException()
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToCreatePlaybookPlayUpdateParametersException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        public FailedToCreatePlaybookPlayUpdateParametersException(string message) : base(message)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToCreatePlaybookPlayUpdateParametersException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        public FailedToCreatePlaybookPlayUpdateParametersException(string message, int initErrorNumber) :
            base(message, initErrorNumber)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToCreatePlaybookPlayUpdateParametersException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        /// <param name="inner">Gets or sets the Exception inner exception</param>
        public FailedToCreatePlaybookPlayUpdateParametersException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns the <see cref="T:System.Exception"/> that is the root 
        /// cause of one or more subsequent exceptions.
        /// </summary>
        /// <returns>
        /// The first exception thrown in a chain of exceptions. If the <see cref="P:System.Exception.InnerException"/> 
        /// property of the current exception is a null reference (Nothing in Visual Basic), 
        /// this property returns the current exception.
        /// </returns>
		/// <exception cref="T:System.Security.SecurityException"><see cref="T:System.Security.Permissions.SecurityPermission"/></exception>		
        public override System.Exception GetBaseException()
        {
            // Forwards upward unchanged. It pairs with the update-submission type below as two
            // siblings under the same base: one for failing to prepare update parameters, one for
            // failing to run the update. A catch of either one leaves the other uncaught.
            return base.GetBaseException();
        }
    }

	#endregion		
	#region FailedToSubmitPlaybookPlayUpdateException

    /// <summary>
    /// Class representing an FailedToSubmitPlaybookPlayUpdateException exception
    /// </summary>	
    public class FailedToSubmitPlaybookPlayUpdateException : FootballPlaybookPlayDataException
    {
        /// <summary>
        /// Public constructor for <see cref="FailedToSubmitPlaybookPlayUpdateException"/>
        /// </summary>
        public FailedToSubmitPlaybookPlayUpdateException()
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToSubmitPlaybookPlayUpdateException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        public FailedToSubmitPlaybookPlayUpdateException(string message) : base(message)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToSubmitPlaybookPlayUpdateException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        public FailedToSubmitPlaybookPlayUpdateException(string message, int initErrorNumber) :
            base(message, initErrorNumber)
        {
        }

        /// <summary>
        /// Public constructor for <see cref="FailedToSubmitPlaybookPlayUpdateException"/>
        /// </summary>
        /// <param name="message">Gets or sets the message.</param>
        /// <param name="initErrorNumber">Gets or sets the error number.</param>
        /// <param name="inner">Gets or sets the Exception inner exception</param>
        public FailedToSubmitPlaybookPlayUpdateException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns the <see cref="T:System.Exception"/> that is the root 
        /// cause of one or more subsequent exceptions.
        /// </summary>
        /// <returns>
        /// The first exception thrown in a chain of exceptions. If the <see cref="P:System.Exception.InnerException"/> 
        /// property of the current exception is a null reference (Nothing in Visual Basic), 
        /// this property returns the current exception.
        /// </returns>
		/// <exception cref="T:System.Security.SecurityException"><see cref="T:System.Security.Permissions.SecurityPermission"/></exception>		
        public override System.Exception GetBaseException()
        {
            // The last of the eight subclasses, with the same forwarding as the rest. Any new
            // exception added to this family should derive from FootballPlaybookPlayDataException
            // in the same way, so existing base-type handlers catch it and its GetBaseException
            // keeps going through the shared chain.
            return base.GetBaseException();
        }
    }

	#endregion
}
