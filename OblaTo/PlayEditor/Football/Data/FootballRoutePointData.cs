/*
 * Reads and writes the rows of the RoutePoint table, each holding one X/Y point and the route it
 * belongs to, through the shared GenericDataMethods helpers and one static connection. Reads
 * return DataSets. Single-row inserts and updates run as positional-parameter commands: a Create
 * method builds the parameter array and a Submit method fills it from the row and executes it.
 * SaveRoutePoints joins these steps by reading a route's stored points, then either inserting
 * every given point or overwriting stored coordinates pair by pair. Every failure is rethrown as
 * one of the numbered exception types declared at the end, with the caught exception kept as the
 * inner exception.
 */
using System;
using System.Collections;
using System.Data;
using OblaTo.Data;
using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.Football.Data
{
  /// <summary>
  /// Homemade class for referencing and accessing the routepoint table from the football database.
  /// </summary>
  public class FootballRoutePointData
  {
    /// <summary>
    /// The member names become column names through ToString() in both SQL text and DataRow
    /// indexers, so each must match the table's column exactly; renaming a member changes the
    /// queries.
    /// </summary>
    public enum Column
    {
      ID,
      Route_ID,
      PointX,
      PointY
    };

    public const string TableName = "RoutePoint";
    /// <summary>
    /// Every query and command passes this one static connection, so it is shared by all instances
    /// and must be assigned before any method that reaches the database.
    /// </summary>
    private static IDbConnection connection;
    public static IDbConnection Connection
    {
      get { return connection; }
      set { connection = value; }
    }

    /// <summary>
    /// Gets the table schema for the RoutePoint table, into a DataSet parameter that user creates in calling code. 
    /// </summary>
    /// <param name="ds"></param>
    /// <returns></returns>
    public static DataTable[] GetTableSchema( DataSet ds )
    {
      // Takes the column layout from a one-row query. ReadOneRoutePoints adds its row to the first
      // table in the returned array.
      return GenericDataMethods.GetTableSchema( connection, ds, "SELECT TOP 1 * FROM RoutePoint" );
    }

    /// <summary>
    /// Constructor. 
    /// </summary>
    public FootballRoutePointData()
    {
    }

    /// <summary>
    /// Inserts a single row into the RoutePoint table. 
    /// </summary>
    /// <param name="RoutePointsDataRow"></param>
    public void InsertRoutePoints( DataRow RoutePointsDataRow )
    {
      if ( RoutePointsDataRow == null )
      {
        throw new OblaToArgumentNullException( "RoutePointsDataRow", 1011 );
      }
      // Rejects a row whose table has no columns before any command parameters are built.
      if ( RoutePointsDataRow.ItemArray.Length < 1 )
      {
        throw new OblaToArgumentOutOfRangeException( this.ToString(), 1012 );
      }
      // A fresh parameter array is built for each call, and SubmitInsert fills it from the row
      // after checking the row again on its own.
      IDbDataParameter[] commandParameters = CreateInsertCommandParameters();
      SubmitInsert( RoutePointsDataRow, commandParameters );
    }

    /// <summary>
    /// Updates a single row in the RoutePoint Table via a submitted data row. 
    /// </summary>
    /// <param name="RoutePointsDataRow"></param>
    public void UpdateRoutePoints( DataRow RoutePointsDataRow )
    {
      if ( RoutePointsDataRow == null )
      {
        throw new OblaToArgumentNullException( "RoutePointsDataRow", 1013 );
      }
      if ( RoutePointsDataRow.ItemArray.Length < 1 )
      {
        throw new OblaToArgumentOutOfRangeException( this.ToString(), 1014 );
      }
      // SubmitUpdate writes the row's Route_ID as well as its coordinates and finds the stored row
      // by its ID, so the row must carry all four columns.
      IDbDataParameter[] commandParameters = CreateUpdateCommandParameters();
      SubmitUpdate( RoutePointsDataRow, commandParameters );
    }

    /// <summary>
    /// Saves the Route Points for a particular Route. If the number of points stored for the
    /// route differs from the given ones, the stored points are deleted and all given points are
    /// inserted; otherwise the coordinates of the stored points are updated in order from the
    /// given points. 
    /// Throws exceptions if the provided dataset is null, or has a record count that is less than zero
    /// </summary>
    /// <param name="RouteID"></param>
    /// <param name="RoutePointsDataSet"></param>
    public void SaveRoutePoints( int RouteID, DataSet RoutePointsDataSet )
    {
      // make sure the routepoints dataset is not null 
      if ( RoutePointsDataSet == null )
      {
        throw new OblaToArgumentNullException( "RoutePointsDataSet", 1014 );
      }
      // make sure that the datatable of route points has at least zero points
      if ( RoutePointsDataSet.Tables[0].Rows.Count < 0 )
      {
        throw new OblaToArgumentOutOfRangeException( this.ToString(), 1015 ); 
      }
      // Everything below is wrapped into FailedToSaveRoutePointsException, including argument
      // errors raised by ReadRoutePoints, InsertRoutePoints and UpdateRoutePoints. A failed insert
      // therefore arrives as Save wrapping Submit wrapping the database error, and
      // GetBaseException reaches the innermost one.
      try
      {
        // The given rows are consumed in their order in the first table, whichever branch runs.
        IEnumerator SaveRoutePointEnumerator = RoutePointsDataSet.Tables[0].Rows.GetEnumerator();
        // The stored points come from the Route_ID query, so a RouteID below 1 fails there and is
        // wrapped like any other save failure.
        DataSet CurrentDBRoutePoints = ReadRoutePoints( RouteID );

        // if the number of stored points differs from the given ones, replace them all
        if ( CurrentDBRoutePoints.Tables[0].Rows.Count != RoutePointsDataSet.Tables[0].Rows.Count )
        {
          DeleteRoutePointsByRouteID( RouteID );
          while ( SaveRoutePointEnumerator.MoveNext() )
          {
            DataRow CurrentDataRow = ( DataRow )SaveRoutePointEnumerator.Current; 
            // Changes the caller's rows in place by stamping every given point with RouteID,
            // whatever it held before. The given table must have a Route_ID column or the indexer
            // throws.
            CurrentDataRow[FootballRoutePointData.Column.Route_ID.ToString()] = RouteID; 
            // Each point is inserted by its own command, so if one fails the loop stops there and
            // the points before it have already been sent.
            InsertRoutePoints( CurrentDataRow ); 
          }
        }
        // as many route points already exist, so perform update to the DB 
        else
        {
          // Stored rows keep their own ID and Route_ID; only their coordinates are replaced below.
          IEnumerator DBRoutePointEnumerator = CurrentDBRoutePoints.Tables[0].Rows.GetEnumerator();
          
          // Pairs given and stored rows by position; both lists are the same length here.
          while ( SaveRoutePointEnumerator.MoveNext() && DBRoutePointEnumerator.MoveNext() ) 
          {
            DataRow CurrentDBRoutePoint = ( DataRow )DBRoutePointEnumerator.Current;
            DataRow CurrentEditedRoutePoint = ( DataRow )SaveRoutePointEnumerator.Current; 
            
            // Only PointX and PointY are copied from the edited row; any ID or Route_ID it holds
            // is ignored.
            CurrentDBRoutePoint[FootballRoutePointData.Column.PointX.ToString()] = CurrentEditedRoutePoint[FootballRoutePointData.Column.PointX.ToString()];
            CurrentDBRoutePoint[FootballRoutePointData.Column.PointY.ToString()] = CurrentEditedRoutePoint[FootballRoutePointData.Column.PointY.ToString()];

            // Writes the stored row, now holding the new coordinates, so the UPDATE finds it by
            // its database ID.
            UpdateRoutePoints( CurrentDBRoutePoint );
          }
        }
      }
      catch ( Exception caughtException )
      {
        // The message is the type name from ToString(), because this class does not override it.
        throw new FailedToSaveRoutePointsException(
          this.ToString(),
          1009,
          caughtException ); 
      }
    }    

    /// <summary>
    /// Reads all RoutePoints from the underlying database. 
    /// </summary>
    /// <returns></returns>
    public DataSet ReadRoutePoints()
    {
      try
      {
        DataSet RoutePoints;
        string CommandText = "SELECT * FROM RoutePoint";
        // Returns every point of every route in one DataSet, with no filter.
        RoutePoints = GenericDataMethods.ExecuteDataset(connection, CommandType.Text, CommandText);
        return RoutePoints;
      }
      catch ( Exception caughtException )
      {
        throw new FailedToReadRoutePointsException( this.ToString(), 1000, caughtException );
      }
    }

    /// <summary>
    /// Reads one RoutePoint as a dataset using a connection and a typed RoutePointsID. 
    /// Set useDataReaderDirectly to true in order to read the row through a DataReader 
    /// directly instead of filling a DataSet from an underlying datadapter.
    /// </summary>
    /// <param name="RoutePointsID"></param>
    /// <param name="useDataReaderDirectly"></param>
    /// <returns></returns> 
    public DataSet ReadOneRoutePoints( int RoutePointsID, bool useDataReaderDirectly )
    {
      /// make sure the input is valid
      if ( RoutePointsID < 1 )
      {
        // Rejects zero as well as negative IDs, unlike the delete methods.
        throw new OblaToArgumentOutOfRangeException( this.ToString(), 1016 );
      }
      IDataReader DataReader = null;
      DataSet ds = null;
      try
      {
        // Builds the result by hand: GetTableSchema supplies an empty table of the right shape,
        // and the matching row is copied into it from a data reader.
        if ( useDataReaderDirectly )
        {
          // Create a dataset to hold the record. 
          ds = new DataSet();
          // The data reader needs to expose a schema.
          DataTable[] dataSchema = GetTableSchema( ds );
          // declare the reader
          string CommandText = "SELECT * FROM RoutePoint WHERE "
                             + FootballRoutePointData.Column.ID.ToString()
                             + " = " + RoutePointsID;
          // open the reader
          DataReader = GenericDataMethods.ExecuteReader(connection, CommandType.Text, CommandText);
          // get the first record; with none, the table stays empty
          if ( !DataReader.Read() ) return ds;

          // Rows.Add fills columns by position, so the reader's fields must come in the schema
          // table's column order. Both queries use SELECT * on the same table.
          object[] items = new object[DataReader.FieldCount];

          // get the values of the individual fields into the object array
          DataReader.GetValues(items);
          // plug the values into the new row
          dataSchema[0].Rows.Add(items);
          // The finally block also closes the reader, so it is released even when something
          // between opening it and this line throws.
          DataReader.Close();
        }
        /// otherwise, just use the dataset directly 
        else
        {
          /// setup the query to retrieve the dataset
          string sql = "SELECT * FROM RoutePoint WHERE ID = " + RoutePointsID;

          /// utilize data access layer hook to read data
          ds = GenericDataMethods.ExecuteDataset(
            connection, CommandType.Text, sql);
        }
        /// return the dataset value
        return ds;
      }
      ///
      /// exception handing code
      ///
      catch ( Exception caughtException )
      {
        // Failures from either branch end here under one error number. The ID check above is
        // outside the try and is not wrapped.
        throw new FailedToReadOneRoutePointException(
            this.ToString(),
            1001,
            caughtException);
      }
      ///
      /// end exception handling code
      ///
      finally
      {
        // Still null when the DataSet branch ran or when the reader was never opened.
        if ( DataReader != null )
        {
          DataReader.Close();
        }
      }
    }

    /// <summary>
    /// Returns a dataset of all the route points that satisfy the given RouteID
    /// </summary>
    /// <param name="RouteID"></param>
    /// <returns></returns>
    public DataSet ReadRoutePoints( int RouteID )
    {
      // Refuses a RouteID below 1 before any query runs. The check is outside the try, so a direct
      // caller receives it unwrapped.
      if ( RouteID < 1 )
      {
        throw new OblaToArgumentOutOfRangeException( this.ToString(), 1017 );
      }
      try
      {
        DataSet PointsForThisRoute = null;
        // The result may hold zero rows, which SaveRoutePoints treats as a route with no stored
        // points.
        string CommandText = "SELECT * FROM RoutePoint WHERE Route_ID = " + RouteID;
        PointsForThisRoute = GenericDataMethods.ExecuteDataset( connection, CommandType.Text, CommandText ); 
        return PointsForThisRoute; 
      }
      catch ( Exception caughtException )
      {
        // Uses the same exception type as ReadOneRoutePoints, so only the error number tells the
        // two reads apart.
        throw new FailedToReadOneRoutePointException(
          this.ToString(),
          1007,
          caughtException); 
      }
    }

    /// <summary>
    /// Deletes a RoutePoints record from the database identified by a RoutePointsID value. 
    /// </summary>
    /// <param name="RoutePointsID"></param>
    public void DeleteRoutePointsRecordByRoutePointsID(int RoutePointsID)
    {
      /// check for errors in the input parameters 
      if ( RoutePointsID < 0 )
      {
        // Zero passes this check, and an ID that matches no row simply deletes nothing.
        throw new OblaToArgumentOutOfRangeException( this.ToString(), 1018 ); 
      }
      ///
      /// catch and process any potential errors
      ///
      try
      {
        string CommandText = "DELETE FROM RoutePoint WHERE "
          + FootballRoutePointData.Column.ID.ToString()
          + " = " + RoutePointsID;
        GenericDataMethods.ExecuteNonQuery(connection, CommandType.Text, CommandText);
      }
      catch (Exception caughtException )
      {
        throw new FailedToDeleteRoutePointException(
          this.ToString(),
          1002, caughtException );
      }
    }

    /// <summary>
    /// Deletes all records from the database that belong to a particular route, in a set. 
    /// Useful in cases where a route has been completely deleted, and the points associated 
    /// with that route should also be deleted from the database. 
    /// </summary>
    /// <param name="RouteID"></param>
    public void DeleteRoutePointsRecordByRouteID( int RouteID )
    {
      /// check for errors in the input parameters 
      if ( RouteID < 0 )
      {
        throw new OblaToArgumentOutOfRangeException( this.ToString(), 1019 ); 
      }
      ///
      /// catch and process any potential errors
      ///
      try
      {
        string CommandText = "DELETE FROM RoutePoint WHERE "
          + FootballRoutePointData.Column.Route_ID.ToString()
          + " = " + RouteID; 
        // Removes every point of the route in one statement, so the points need not be read first.
        GenericDataMethods.ExecuteNonQuery( connection, CommandType.Text, CommandText ); 
      }
      catch ( Exception caughtException )
      {
        throw new FailedToDeleteRoutePointException(
          this.ToString(),
          1008, caughtException );
      }
    }
    
    /// <summary>
    /// Wrapper method for DeleteRoutePointsRecordByRouteID. May have potential for adding some pre- or post-deletion code
    /// where this method is concerned. This method deletes route points based on the RouteID. 
    /// </summary>
    /// <param name="RouteID"></param>
    public void DeleteRoutePointsByRouteID( int RouteID )
    {
      if ( RouteID < 0 )
      {
        // Repeats the inner check under its own error number, so a negative RouteID is reported by
        // this method rather than by DeleteRoutePointsRecordByRouteID.
        throw new OblaToArgumentOutOfRangeException( this.ToString(), 1020 ); 
      }
      DeleteRoutePointsRecordByRouteID( RouteID ); 
    }

    ///
    /// ---------------------------------------------
    /// Static Data Methods - Create, Edit, Update
    /// --------------------------------------------- 
    ///

    private static IDbDataParameter[] CreateInsertCommandParameters()
    {
      try
      {
        // One parameter per placeholder in SubmitInsert's INSERT, in the order Route_ID, PointX,
        // PointY. The placeholders are unnamed and bound by position, so this order must match the
        // column list there. ID gets no parameter because the INSERT does not name it.
        int numParameters = 3;
        IDbDataParameter[] commandParameters = new IDbDataParameter[numParameters];

        for ( int parameterCounter = 0; parameterCounter < numParameters; parameterCounter++ )
        {
          // GenericDataObjects creates each parameter object; this method only sets its source
          // column and type.
          commandParameters[parameterCounter] = GenericDataObjects.CreateParameter();
        }
        ///
        /// Setup Route_ID Parameter
        ///
        commandParameters[0].SourceColumn = FootballRoutePointData.Column.Route_ID.ToString();
        commandParameters[0].DbType = DbType.StringFixedLength;
        ///
        /// Setup PointX Parameter
        ///
        commandParameters[1].SourceColumn = FootballRoutePointData.Column.PointX.ToString();
        commandParameters[1].DbType = DbType.StringFixedLength;
        ///
        /// Setup PointY Parameter
        ///
        commandParameters[2].SourceColumn = FootballRoutePointData.Column.PointY.ToString();
        commandParameters[2].DbType = DbType.StringFixedLength;
        ///
        /// Return the command parameters for use in the insert method.
        ///
        return commandParameters;
      }
      catch ( Exception caughtException )
      {
        // A static method has no instance, so the message here is the GenericDataObjects type
        // name, not this class's name.
        throw new FailedToCreateRoutePointInsertCommandParametersException(
          new GenericDataObjects().GetType().ToString(),
          1003,
          caughtException);
      }
    }

    /// <summary>
    /// Uses the static connection and expects an array shaped by CreateInsertCommandParameters:
    /// three entries, in Route_ID, PointX, PointY order.
    /// </summary>
    private static void SubmitInsert( DataRow row, IDbDataParameter[] commandParameters )
    {
      /// make sure the input parameters are valid
      if ( row == null )
      {
        throw new OblaToArgumentNullException( 
          "row",
          1020);
      }
      // Repeats the public method's checks, with its own error numbers.
      if ( row.ItemArray.Length < 1 )
      {
        throw new OblaToArgumentOutOfRangeException( 
          new GenericDataObjects().GetType().ToString(),
          1021);
      }
      try
      {
        /// utilize an htm-style command statement to properly terminate with 
        /// the databinding expressions that are to be utilized by the insert 
        /// command that will be built
        string CommandText = "INSERT INTO RoutePoint ("
                           + FootballRoutePointData.Column.Route_ID.ToString() + ", "
                           + FootballRoutePointData.Column.PointX.ToString() + ", "
                           + FootballRoutePointData.Column.PointY.ToString() + ") "
                           + "VALUES (?, ?, ?)"; 

        // Load the data into the parameters.
        // ID = primary key autonumber field, handled internally and not with commandparameter objects
        commandParameters[0].Value = row[FootballRoutePointData.Column.Route_ID.ToString()];
        commandParameters[1].Value = row[FootballRoutePointData.Column.PointX.ToString()];
        commandParameters[2].Value = row[FootballRoutePointData.Column.PointY.ToString()];
        /// send the command to the system, the parameters will be written in the appropriate order
        GenericDataMethods.ExecuteNonQuery(connection, CommandType.Text, CommandText, commandParameters);
      }
      ///
      /// exception handling code
      ///
      catch (Exception caughtException)
      {
        // Any failure, including a row that lacks one of the three columns, is reported under one
        // error number, with the original as inner exception.
        throw new FailedToSubmitRoutePointInsertException(
            new GenericDataObjects().GetType().ToString(),
            1004,
            caughtException);
      }
      ///
      /// end exception handling code
      ///
    }

    private static IDbDataParameter[] CreateUpdateCommandParameters()
    {
      ///
      /// start exception handling code
      /// 
      try
      {
        /// setup the command parameters
        int numParameters = 4;
        // Four parameters: three for the SET list, then ID last, because the WHERE clause holds
        // the final placeholder in SubmitUpdate's statement.
        IDbDataParameter[] commandParameters = new IDbDataParameter[numParameters];

        for (int parameterCounter = 0; parameterCounter < numParameters; parameterCounter++)
        {
          commandParameters[parameterCounter] = GenericDataObjects.CreateParameter();
        }
        ///
        /// Setup the Route_ID Parameter
        ///
        commandParameters[0].SourceColumn = FootballRoutePointData.Column.Route_ID.ToString();
        commandParameters[0].DbType = DbType.StringFixedLength;                
        commandParameters[0].Direction = ParameterDirection.Input;

        ///
        /// Setup the PointX parameter
        ///
        commandParameters[1].SourceColumn = FootballRoutePointData.Column.PointX.ToString();
        commandParameters[1].DbType = DbType.StringFixedLength;
        commandParameters[1].Direction = ParameterDirection.Input;

        ///
        /// Setup the PointY parameter
        ///
        commandParameters[2].SourceColumn = FootballRoutePointData.Column.PointY.ToString();
        commandParameters[2].DbType = DbType.StringFixedLength;                        
        commandParameters[2].Direction = ParameterDirection.Input;

        ///
        /// Setup the ID parameter
        ///
        commandParameters[3].SourceColumn = FootballRoutePointData.Column.ID.ToString();
        // ID is the only integer-typed parameter. It selects the row, while the other three carry
        // the new values.
        commandParameters[3].DbType = DbType.Int32;
        commandParameters[3].Direction = ParameterDirection.Input;
        ///
        /// Return the command parameters for use in the update method.
        ///
        return commandParameters; 
      }
      ///
      /// exception handling code
      ///
      catch (Exception caughtException)
      {
        // As with the insert parameters, the message is the GenericDataObjects type name.
        throw new FailedToCreateRoutePointUpdateParametersException(
            new GenericDataObjects().GetType().ToString(),
            1005,
            caughtException);
      }
      ///
      /// end exception handling code
      ///      
    }

    /// <summary>
    /// Route_ID is written too, so an update can move a point to another route. The row's ID
    /// decides which stored row changes, and an ID that matches no row updates nothing.
    /// </summary>
    private static void SubmitUpdate( DataRow row, IDbDataParameter[] commandParameters )
    {
      /// make sure the input parameters are valid
      if ( row == null )
      {
        throw new OblaToArgumentNullException( 
          "row",
          1022 );
      }
      if ( row.ItemArray.Length < 1 )
      {
        throw new OblaToArgumentOutOfRangeException( 
          new GenericDataObjects().GetType().ToString(),
          1023 );
      }
      try
      {
        /// utilize an htm-style command statement to properly terminate with 
        /// the databinding expressions that are to be utilized by the update 
        /// command that will be built
        string CommandText = "UPDATE RoutePoint SET "
          + FootballRoutePointData.Column.Route_ID.ToString() + " = ?, "
          + FootballRoutePointData.Column.PointX.ToString() + " = ?, "
          + FootballRoutePointData.Column.PointY.ToString() + " = ? "
          + "WHERE " + FootballRoutePointData.Column.ID.ToString() + " = ?";

        // Load the data into the parameters.
        commandParameters[0].Value = row["Route_ID"];
        // These column names are literal strings rather than Column members, so they must be kept
        // in step with the enum by hand.
        commandParameters[1].Value = row["PointX"];
        commandParameters[2].Value = row["PointY"];
        commandParameters[3].Value = row["ID"];
        /// send the command to the system, the parameters will be written in the appropriate order
        GenericDataMethods.ExecuteNonQuery(
          connection, CommandType.Text, CommandText, commandParameters);
      }
      ///
      /// exception handling code
      ///
      catch (Exception caughtException)
      {
        // Any failure, including a row that lacks one of the four columns, is reported under one
        // error number.
        throw new FailedToSubmitRoutePointUpdateException(
            new GenericDataObjects().GetType().ToString(),
            1006,
            caughtException);
      }
      ///
      /// end exception handling code
      /// 
    }
  }
}

namespace OblaTo.Data
{
  ///
  /// Exception handling classes
  ///
  public class FootballRoutePointDataException: OblaToException
  {
    /// <summary>
    /// Base of every exception this data class throws, so catching it covers any route point
    /// failure. Each constructor passes its arguments straight to OblaToException.
    /// </summary>
    public FootballRoutePointDataException()
      : base()
    { }
    public FootballRoutePointDataException(string message)
      : base( message )
    { }
    public FootballRoutePointDataException(string message, int initErrorNumber)
      : base( message, initErrorNumber )
    { }

    public FootballRoutePointDataException(string message, int initErrorNumber, Exception inner)
      : base( message, initErrorNumber, inner )
    { }
    /// <summary>
    /// Only calls the inherited version, so the innermost wrapped exception is returned as usual.
    /// </summary>
    public override Exception GetBaseException()
    {
      return base.GetBaseException();
    }
  }
  ///
  /// Exceptions related to selecting records from the data store
  ///
  public class FailedToReadRoutePointsException : FootballRoutePointDataException
  {
    /// <summary>
    /// Thrown only by the unfiltered read of all points.
    /// </summary>
    public FailedToReadRoutePointsException()
      : base()
    { }
    public FailedToReadRoutePointsException(string message)
      : base( message )
    { }
    public FailedToReadRoutePointsException(string message, int initErrorNumber)
      : base( message, initErrorNumber )
    { }

    public FailedToReadRoutePointsException(string message, int initErrorNumber, Exception inner)
      : base( message, initErrorNumber, inner )
    { }
    public override Exception GetBaseException()
    {
      return base.GetBaseException();
    }
  }
  /// <summary>
  /// Wraps any failure inside SaveRoutePoints, so its inner exception may itself be another type
  /// from this list.
  /// </summary>
  public class FailedToSaveRoutePointsException : FootballRoutePointDataException
  {
    public FailedToSaveRoutePointsException()
      : base()
    { }
    public FailedToSaveRoutePointsException(string message)
      : base( message )
    { }
    public FailedToSaveRoutePointsException(string message, int initErrorNumber)
      : base( message, initErrorNumber )
    { }

    public FailedToSaveRoutePointsException(string message, int initErrorNumber, Exception inner)
      : base( message, initErrorNumber, inner )
    { }
    public override Exception GetBaseException()
    {
      return base.GetBaseException();
    }
  }
  /// <summary>
  /// Used by both the single-ID read and the by-route read, each with its own error number.
  /// </summary>
  public class FailedToReadOneRoutePointException : FootballRoutePointDataException
  {
    public FailedToReadOneRoutePointException()
      : base()
    { }
    public FailedToReadOneRoutePointException(string message)
      : base( message )
    { }
    public FailedToReadOneRoutePointException(string message, int initErrorNumber)
      : base( message, initErrorNumber )
    { }

    public FailedToReadOneRoutePointException(string message, int initErrorNumber, Exception inner)
      : base( message, initErrorNumber, inner )
    { }
    public override Exception GetBaseException()
    {
      return base.GetBaseException();
    }
  }
  ///
  /// Exceptions related to deleting records from the datastore
  ///
  public class FailedToDeleteRoutePointException : FootballRoutePointDataException
  {
    /// <summary>
    /// Shared by both delete methods, each with its own error number.
    /// </summary>
    public FailedToDeleteRoutePointException()
      : base()
    { }
    public FailedToDeleteRoutePointException(string message)
      : base( message )
    { }
    public FailedToDeleteRoutePointException(string message, int initErrorNumber)
      : base( message, initErrorNumber )
    { }

    public FailedToDeleteRoutePointException(string message, int initErrorNumber, Exception inner)
      : base( message, initErrorNumber, inner )
    { }
    public override Exception GetBaseException()
    {
      return base.GetBaseException();
    }
  }
  ///
  /// exceptions that pertain to creation of insert commandparameter object collection
  ///
  public class FailedToCreateRoutePointInsertCommandParametersException : FootballRoutePointDataException
  {
    /// <summary>
    /// Raised only when building the insert parameter array fails.
    /// </summary>
    public FailedToCreateRoutePointInsertCommandParametersException()
      : base()
    { }
    public FailedToCreateRoutePointInsertCommandParametersException(string message)
      : base( message )
    { }
    public FailedToCreateRoutePointInsertCommandParametersException(string message, int initErrorNumber)
      : base( message, initErrorNumber )
    { }

    public FailedToCreateRoutePointInsertCommandParametersException(string message, int initErrorNumber, Exception inner)
      : base( message, initErrorNumber, inner )
    { }
    public override Exception GetBaseException()
    {
      return base.GetBaseException();
    }
  }
  ///
  /// exception that pertain to actually sending the insert statement to the database engine
  ///
  public class FailedToSubmitRoutePointInsertException : FootballRoutePointDataException
  {
    /// <summary>
    /// Wraps a failure of the INSERT itself or of reading the row's columns into the parameters.
    /// </summary>
    public FailedToSubmitRoutePointInsertException()
      : base()
    { }
    public FailedToSubmitRoutePointInsertException(string message)
      : base( message )
    { }
    public FailedToSubmitRoutePointInsertException(string message, int initErrorNumber)
      : base( message, initErrorNumber )
    { }

    public FailedToSubmitRoutePointInsertException(string message, int initErrorNumber, Exception inner)
      : base( message, initErrorNumber, inner )
    { }
    public override Exception GetBaseException()
    {
      return base.GetBaseException();
    }
  }
  ///
  /// exceptions that pertain to creating the update commandparameter object collection
  ///
  public class FailedToCreateRoutePointUpdateParametersException : FootballRoutePointDataException
  {
    /// <summary>
    /// Raised only when building the four update parameters fails.
    /// </summary>
    public FailedToCreateRoutePointUpdateParametersException()
      : base()
    { }
    public FailedToCreateRoutePointUpdateParametersException(string message)
      : base( message )
    { }
    public FailedToCreateRoutePointUpdateParametersException(string message, int initErrorNumber)
      : base( message, initErrorNumber )
    { }

    public FailedToCreateRoutePointUpdateParametersException(string message, int initErrorNumber, Exception inner)
      : base( message, initErrorNumber, inner )
    { }
    public override Exception GetBaseException()
    {
      return base.GetBaseException();
    }
  }
  ///
  /// exceptions that pertain to sending the update statement to the database engine
  ///
  public class FailedToSubmitRoutePointUpdateException : FootballRoutePointDataException
  {
    /// <summary>
    /// Wraps a failure of the UPDATE itself or of reading the row's columns into the parameters.
    /// </summary>
    public FailedToSubmitRoutePointUpdateException()
      : base()
    { }
    public FailedToSubmitRoutePointUpdateException(string message)
      : base( message )
    { }
    public FailedToSubmitRoutePointUpdateException(string message, int initErrorNumber)
      : base( message, initErrorNumber )
    { }

    public FailedToSubmitRoutePointUpdateException(string message, int initErrorNumber, Exception inner)
      : base( message, initErrorNumber, inner )
    { }
    /// <summary>
    /// Like every override here, it only calls the base implementation.
    /// </summary>
    public override Exception GetBaseException()
    {
      return base.GetBaseException();
    }
  }
}
