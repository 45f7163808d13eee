using System;
using System.Data.SqlClient;
using OblaTo.ExceptionHandling;


namespace OblaTo.Data
{
    //************************************************************************
    public class FootballRouteDataException : OblaToException
    {
        //********************************************************************
        public FootballRouteDataException()
            : base()
        {
        }
        //********************************************************************

        //********************************************************************
        public FootballRouteDataException( string message )
            : base( message )
        {
        }
        //********************************************************************

        //********************************************************************
        public FootballRouteDataException( string message, int initErrorNumber )
            : base( message, initErrorNumber )
        {
        }
        //********************************************************************

        //********************************************************************
        public FootballRouteDataException( string message, int initErrorNumber, Exception inner )
            : base( message, initErrorNumber, inner )
        {
        }
        //********************************************************************

        //********************************************************************
        public override Exception GetBaseException()
        {
            // Return the first exception in the collection of inner exceptions.
            return ( base.GetBaseException() );
        }
        //********************************************************************
    }


    //************************************************************************
    public class FailedToReadRoutesException : FootballRouteDataException
    {
        //********************************************************************
        public FailedToReadRoutesException()
            : base()
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToReadRoutesException( string message )
            : base( message )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToReadRoutesException( string message, int initErrorNumber )
            : base( message, initErrorNumber )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToReadRoutesException( string message, int initErrorNumber, Exception inner )
            : base( message, initErrorNumber, inner )
        {
        }
        //********************************************************************

        //********************************************************************
        public override Exception GetBaseException()
        {
            // Return the first exception in the collection of inner exceptions.
            return ( base.GetBaseException() );
        }
        //********************************************************************
    }

    //************************************************************************
    public class FailedToInsertRouteException : FootballRouteDataException
    {
        //********************************************************************
        public FailedToInsertRouteException()
            : base()
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToInsertRouteException( string message )
            : base( message )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToInsertRouteException( string message, int initErrorNumber )
            : base( message, initErrorNumber )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToInsertRouteException( string message, int initErrorNumber, Exception inner )
            : base( message, initErrorNumber, inner )
        {
        }
        //********************************************************************

        //********************************************************************
        public override Exception GetBaseException()
        {
            // Return the first exception in the collection of inner exceptions.
            return ( base.GetBaseException() );
        }
        //********************************************************************
    }


    //************************************************************************
    public class FailedToReadOneRouteException : FootballRouteDataException
    {
        //********************************************************************
        public FailedToReadOneRouteException()
            : base()
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToReadOneRouteException( string message )
            : base( message )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToReadOneRouteException( string message, int initErrorNumber )
            : base( message, initErrorNumber )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToReadOneRouteException( string message, int initErrorNumber, Exception inner )
            : base( message, initErrorNumber, inner )
        {
        }
        //********************************************************************

        //********************************************************************
        public override Exception GetBaseException()
        {
            // Return the first exception in the collection of inner exceptions.
            return ( base.GetBaseException() );
        }
        //********************************************************************
    }

    //************************************************************************
    public class FailedToDeleteRouteException : FootballRouteDataException
    {
        //********************************************************************
        public FailedToDeleteRouteException()
            : base()
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToDeleteRouteException( string message )
            : base( message )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToDeleteRouteException( string message, int initErrorNumber )
            : base( message, initErrorNumber )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToDeleteRouteException( string message, int initErrorNumber, Exception inner )
            : base( message, initErrorNumber, inner )
        {
        }
        //********************************************************************

        //********************************************************************
        public override Exception GetBaseException()
        {
            // Return the first exception in the collection of inner exceptions.
            return ( base.GetBaseException() );
        }
        //********************************************************************
    }

    //************************************************************************
    public class FailedToCreateRouteInsertCommandParametersException : FootballRouteDataException
    {
        //********************************************************************
        public FailedToCreateRouteInsertCommandParametersException()
            : base()
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToCreateRouteInsertCommandParametersException( string message )
            : base( message )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToCreateRouteInsertCommandParametersException( string message, int initErrorNumber )
            : base( message, initErrorNumber )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToCreateRouteInsertCommandParametersException( string message, int initErrorNumber, Exception inner )
            : base( message, initErrorNumber, inner )
        {
        }
        //********************************************************************

        //********************************************************************
        public override Exception GetBaseException()
        {
            // Return the first exception in the collection of inner exceptions.
            return ( base.GetBaseException() );
        }
        //********************************************************************
    }

    //************************************************************************
    public class FailedToSubmitRouteInsertException : FootballRouteDataException
    {
        //********************************************************************
        public FailedToSubmitRouteInsertException()
            : base()
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToSubmitRouteInsertException( string message )
            : base( message )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToSubmitRouteInsertException( string message, int initErrorNumber )
            : base( message, initErrorNumber )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToSubmitRouteInsertException( string message, int initErrorNumber, Exception inner )
            : base( message, initErrorNumber, inner )
        {
        }
        //********************************************************************

        //********************************************************************
        public override Exception GetBaseException()
        {
            // Return the first exception in the collection of inner exceptions.
            return ( base.GetBaseException() );
        }
        //********************************************************************
    }

    //************************************************************************
    public class FailedToCreateRouteUpdateParametersException : FootballRouteDataException
    {
        //********************************************************************
        public FailedToCreateRouteUpdateParametersException()
            : base()
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToCreateRouteUpdateParametersException( string message )
            : base( message )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToCreateRouteUpdateParametersException( string message, int initErrorNumber )
            : base( message, initErrorNumber )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToCreateRouteUpdateParametersException( string message, int initErrorNumber, Exception inner )
            : base( message, initErrorNumber, inner )
        {
        }
        //********************************************************************

        //********************************************************************
        public override Exception GetBaseException()
        {
            // Return the first exception in the collection of inner exceptions.
            return ( base.GetBaseException() );
        }
        //********************************************************************
    }

    //************************************************************************
    public class FailedToSubmitRouteUpdateException : FootballRouteDataException
    {
        //********************************************************************
        public FailedToSubmitRouteUpdateException()
            : base()
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToSubmitRouteUpdateException( string message )
            : base( message )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToSubmitRouteUpdateException( string message, int initErrorNumber )
            : base( message, initErrorNumber )
        {
        }
        //********************************************************************

        //********************************************************************
        public FailedToSubmitRouteUpdateException( string message, int initErrorNumber, Exception inner )
            : base( message, initErrorNumber, inner )
        {
        }
        //********************************************************************

        //********************************************************************
        public override Exception GetBaseException()
        {
            // Return the first exception in the collection of inner exceptions.
            return ( base.GetBaseException() );
        }
        //********************************************************************
    }
}
