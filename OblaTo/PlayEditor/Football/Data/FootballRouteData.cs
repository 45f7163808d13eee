/*
 * Stores and loads drawn routes in the Route table through a shared static connection, with each
 * route's points handled by a shared FootballRoutePointData instance. Public methods check their
 * arguments and throw numbered exceptions, then pass work to private static workers that build
 * positional parameter arrays and run INSERT or UPDATE text. After an insert, the new key is read
 * back and written into the caller's row, so the route must be stored before its points can be
 * given a Route_ID. Reads can return either a query-filled DataSet or a table built by hand from a
 * data reader. Deletes remove the points before the route record.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using OblaTo.ExceptionHandling;
using OblaTo.Data;


namespace OblaTo.PlayEditor.Football.Data
{
    //************************************************************************
    public class FootballRouteData
    {
        //********************************************************************
        public enum Column  : int  // No underscores please
        {
            /// <summary>
            /// The ordinals place the parameters: Name through EndType sit at slot ordinal minus
            /// one (0 to 3), and the update array puts ID at slot (int)EndType, which is 4.
            /// ToString gives the SQL and DataRow column names, so inserting or reordering members
            /// shifts both parameter arrays.
            /// </summary>
            ID = 0,
              Name,
              Color,
              LineType,
              EndType
        }
        //********************************************************************


        //********************************************************************
        public enum FieldSize : int  // No underscores please
        {
            /// <summary>
            /// Each value becomes the Size of the matching string parameter in both parameter
            /// builders.
            /// </summary>
            Name = 50,
              Color = 50,
              LineType = 50,
              EndType = 51
        }
        //********************************************************************

        //********************************************************************
        public const string TableName = "Route";
        /// <summary>
        /// One static instance does the point work for every FootballRouteData object.
        /// </summary>
        private static FootballRoutePointData RoutePointsData = new FootballRoutePointData();
        //********************************************************************

        //********************************************************************
        private static IDbConnection connection;
        /// <summary>
        /// The field behind this property is static, so every instance and every static worker uses
        /// the one connection, and it must be assigned before any other call.
        /// </summary>
        public static IDbConnection Connection
        {
            get
            {
                return connection;
            }
            set
            {
                connection = value;
            }
        }
        //********************************************************************

        //********************************************************************
        public static DataTable[] GetTableSchema( DataSet ds )
        {
            // TOP 1 keeps the fetch to at most one row, since only the column layout is wanted;
            // ReadOneRoute fills element 0 of the result.
            return GenericDataMethods.GetTableSchema( Connection, ds, "SELECT TOP 1 * FROM " + TableName );
        }
        //********************************************************************


        //********************************************************************
        public FootballRouteData()
        {
        }
        //********************************************************************


        #region  "Public API Functions"


        //********************************************************************
        public void InsertRoute( DataRow RouteDataRow )
        {
            // This overload does not wrap worker failures, so callers get
            // FailedToCreateRouteInsertCommandParametersException (1003) or
            // FailedToSubmitRouteInsertException (1004) directly. On success, the row's ID column
            // holds the new key.
            if( RouteDataRow == null )
                throw new OblaToArgumentNullException( "RouteDataRow", 1007 );
            if( RouteDataRow.ItemArray.Length < 1 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1008 );

            IDbDataParameter[] commandParameters = CreateInsertCommandParameters();
            SubmitInsert( RouteDataRow, commandParameters );
        }
        //********************************************************************

        //********************************************************************
        public void InsertRoute( DataRow RouteDataRow, DataSet RoutePointsDataSet )
        {
            if( RouteDataRow == null )
                throw new OblaToArgumentNullException( "RouteDataRow", 1009 );
            if( RouteDataRow.ItemArray.Length < 1 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1010 );

            // Everything inside the try, including a null RoutePointsDataSet, a missing table 0 or
            // either worker's exception, is rethrown as FailedToInsertRouteException 1021 with the
            // original failure as inner.
            try
            {
                IDbDataParameter[] commandParameters = CreateInsertCommandParameters();
                SubmitInsert( RouteDataRow, commandParameters );
                // The order matters: SubmitInsert has already written the generated key into
                // RouteDataRow's ID column, and that key is copied into each point. For example,
                // if the new route gets ID 42, every point row gets Route_ID 42 before it is
                // inserted.
                foreach( DataRow RoutePointDataRow in RoutePointsDataSet.Tables[ 0 ].Rows )
                {
                    // This turns off constraint checking on the whole points DataSet so that
                    // Route_ID can be overwritten, and nothing turns it back on afterwards.
                    RoutePointDataRow.Table.DataSet.EnforceConstraints = false;
                    RoutePointDataRow[ FootballRoutePointData.Column.Route_ID.ToString() ] = RouteDataRow[ Column.ID.ToString() ];
                    RoutePointsData.InsertRoutePoints( RoutePointDataRow );
                }
            }
            catch( Exception ex )
            {
                throw new FailedToInsertRouteException( this.ToString(), 1021, ex );
            }
        }
        //********************************************************************

        //********************************************************************
        public void SaveRoute( DataRow RouteDataRow, DataSet RoutePointsDataSet )
        {
            if( RouteDataRow == null )
                throw new OblaToArgumentNullException( "RouteDataRow", 1011 );
            if( RouteDataRow.ItemArray.Length < 1 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1012 );

            // A positive ID means the route already exists and is updated; 0 or a negative value
            // means a new route to insert. The cast needs a boxed int, so DBNull or another type
            // throws InvalidCastException, which is not wrapped.
            if( ( int )RouteDataRow[ Column.ID.ToString() ] > 0 )
                this.UpdateRoute( RouteDataRow, RoutePointsDataSet );
            else
                this.InsertRoute( RouteDataRow, RoutePointsDataSet );
        }
        //********************************************************************

        //********************************************************************
        public void UpdateRoute( DataRow RouteDataRow )
        {
            if( RouteDataRow == null )
                throw new OblaToArgumentNullException( "RouteDataRow", 1013 );
            if( RouteDataRow.ItemArray.Length < 1 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1014 );

            // As with the single-row insert, worker failures (1005, 1006) reach the caller
            // unwrapped.
            IDbDataParameter[] commandParameters = CreateUpdateCommandParameters();
            SubmitUpdate( RouteDataRow, commandParameters );
        }
        //********************************************************************


        //********************************************************************
        public void UpdateRoute( DataRow RouteDataRow, DataSet RoutePointsDataSet )
        {
            if( RouteDataRow == null )
                throw new OblaToArgumentNullException( "RouteDataRow", 1015 );
            if( RouteDataRow.ItemArray.Length < 1 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1016 );

            IDbDataParameter[] commandParameters = CreateUpdateCommandParameters();
            // The route row is written first; the point data gets the route's ID from the same row
            // and is saved only if the update did not throw.
            SubmitUpdate( RouteDataRow, commandParameters );

            RoutePointsData.SaveRoutePoints( ( int )RouteDataRow[ Column.ID.ToString() ], RoutePointsDataSet );
        }
        //********************************************************************

        //********************************************************************
        public DataSet ReadRoutes()
        {
            try
            {
                DataSet ds;
                string commandString;

                // No filter, so every route comes back; any failure is rethrown as 1000.
                commandString = "SELECT * FROM " + TableName;

                ds = GenericDataMethods.ExecuteDataset( Connection, CommandType.Text, commandString );
                return ds;
            }
            catch( Exception ex )
            {
                throw new FailedToReadRoutesException( this.ToString(), 1000, ex );
            }
        }
        //********************************************************************


        //********************************************************************
        public DataSet ReadOneRoute( int RouteID, bool useDataReaderDirectly )
        {
            // 0 passes this check, while the delete methods require at least 1.
            if( RouteID < 0 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1017 );

            IDataReader reader = null;
            DataSet ds = null;
            DataTable[] DataTables;
            string commandString;
            object[] Items;


            try
            {
                // Both branches return a DataSet whose first table holds the matching route. One
                // fills a table by hand from a reader, and the other gets a query-filled DataSet.
                if( useDataReaderDirectly == true )
                {
                    ds = new DataSet();
                    // Loading the schema first gives the table its columns, so Rows.Add can place
                    // the reader's values by position. Both queries use SELECT * on the same
                    // table, so the columns line up.
                    DataTables = GetTableSchema( ds );

                    commandString = "SELECT * FROM " + TableName + " WHERE " +
                                        Column.ID.ToString() + " = " + RouteID;

                    reader = GenericDataMethods.ExecuteReader( Connection, CommandType.Text, commandString );
                    // Only the first row the reader yields is copied into the table; with none, the
                    // table stays empty.
                    if( !reader.Read() ) return ds;

                    // FieldCount sizes the array so that GetValues fills one slot per column in
                    // select order, and Rows.Add assigns the values in that order.
                    Items = new object[ reader.FieldCount ];
                    reader.GetValues( Items );
                    DataTables[ 0 ].Rows.Add( Items );

                    // This closes the reader on the normal path; the finally block closes it when
                    // an exception skips this line.
                    reader.Close();
                }
                else
                {
                    // The literal "ID" matches Column.ID.ToString(), so this filter is the same as
                    // the one in the reader branch.
                    commandString = "SELECT * FROM " + TableName + " WHERE ID = " + RouteID;
                    ds = GenericDataMethods.ExecuteDataset( Connection, CommandType.Text, commandString );
                }

                return ds;
            }
            catch( Exception ex )
            {
                throw new FailedToReadOneRouteException( this.ToString(), 1001, ex );
            }
            finally
            {
                // This runs on both the success and failure paths, so the reader is closed even
                // when building the table throws.
                if( reader != null )
                    reader.Close();
            }
        }
        //********************************************************************

        //********************************************************************
        public void ReadOneRoute( int RouteID, out DataRow routeDataRow,
                                        out DataSet routePointsDataSet )
        {
            if( RouteID < 0 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1018 );

            try
            {
                // This always uses the DataSet branch, and the route, if found, is the first row
                // of table 0.
                DataSet RoutesDataSet = this.ReadOneRoute( RouteID, false );

                // When no route matches, both outputs are set to null and nothing is thrown, so
                // callers must check for null. Points are read only for a route that exists.
                if( RoutesDataSet.Tables[ 0 ].Rows.Count > 0 )
                {
                    routeDataRow = RoutesDataSet.Tables[ 0 ].Rows[ 0 ];

                    routePointsDataSet = RoutePointsData.ReadRoutePoints( RouteID );
                }
                else
                {
                    routeDataRow = null;
                    routePointsDataSet = null;
                }
            }
            catch( Exception ex )
            {
                // Failures here, including those from ReadRoutePoints, are rethrown as 1022; a
                // failure in ReadOneRoute arrives as a 1001 exception nested inside.
                throw new FailedToReadOneRouteException( this.ToString(), 1022, ex );
            }
        }
        //********************************************************************

        //********************************************************************
        public void DeleteRouteRecordByRouteID( long RouteID )
        {
            // The parameter is a long; int callers such as DeleteRouteByRouteID widen to it with
            // no loss.
            if( RouteID < 1 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1019 );

            try
            {
                string commandString;

                // The numeric ID is written into the statement as digits, because the parameter's
                // type allows nothing else.
                commandString = "DELETE FROM " + TableName + " WHERE " + Column.ID.ToString() + " = " + RouteID;
                GenericDataMethods.ExecuteNonQuery( Connection, CommandType.Text, commandString );
            }
            catch( Exception ex )
            {
                throw new FailedToDeleteRouteException( this.ToString(), 1002, ex );
            }
        }
        //********************************************************************

        //********************************************************************
        public void DeleteRouteByRouteID( int RouteID )
        {
            if( RouteID < 1 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1020 );

            // The points go first, so if deleting the route record fails, the route is left with
            // no points rather than points that point to a missing route.
            RoutePointsData.DeleteRoutePointsByRouteID( RouteID );
            this.DeleteRouteRecordByRouteID( RouteID );
        }
        //********************************************************************

        //********************************************************************
        public void DeleteRoute( int RouteID )
        {
            if( RouteID < 1 )
                throw new OblaToArgumentOutOfRangeException( this.ToString(), 1027 );

            // This has the same range check and the same effect as DeleteRouteByRouteID; only the
            // error number for a bad ID (1027) differs.
            this.DeleteRouteByRouteID( RouteID );
        }
        //********************************************************************

        #endregion


        #region "Worker Functions"


        //********************************************************************
        private static IDbDataParameter[] CreateInsertCommandParameters()
        {
            try
            {
                // The length is (int)Column.EndType, which is 4. That gives slots 0 to 3 for Name,
                // Color, LineType and EndType, one for each ? in SubmitInsert's statement.
                int i, length = ( int )Column.EndType;
                IDbDataParameter[] ParameterArray = new IDbDataParameter[ length ];

                // Every slot gets a new parameter object before its properties are set below.
                for( i = 0; i < length; i++ )
                {
                    ParameterArray[ i ] = GenericDataObjects.CreateParameter();
                }

                ParameterArray[ ( int )Column.Name - 1 ].SourceColumn =
                                    Column.Name.ToString();

                ParameterArray[ ( int )Column.Name - 1 ].DbType = DbType.String;
                ParameterArray[ ( int )Column.Name - 1 ].Size = ( int )FieldSize.Name;

                ParameterArray[ ( int )Column.Color - 1 ].SourceColumn =
                                    Column.Color.ToString();

                ParameterArray[ ( int )Column.Color - 1 ].DbType = DbType.String;
                ParameterArray[ ( int )Column.Color - 1 ].Size = ( int )FieldSize.Color;

                ParameterArray[ ( int )Column.LineType - 1 ].SourceColumn =
                                    Column.LineType.ToString();

                ParameterArray[ ( int )Column.LineType - 1 ].DbType = DbType.String;
                ParameterArray[ ( int )Column.LineType - 1 ].Size = ( int )FieldSize.LineType;

                ParameterArray[ ( int )Column.EndType - 1 ].SourceColumn =
                                    Column.EndType.ToString();

                ParameterArray[ ( int )Column.EndType - 1 ].DbType = DbType.String;
                ParameterArray[ ( int )Column.EndType - 1 ].Size = ( int )FieldSize.EndType;

                return ParameterArray;
            }
            catch( Exception ex )
            {
                // The message is the type name of GenericDataObjects, not of this class.
                throw new FailedToCreateRouteInsertCommandParametersException( new GenericDataObjects().GetType().ToString(),
                                       1003, ex );
            }
        }
        //********************************************************************

        //********************************************************************
        private static void SubmitInsert( DataRow row, IDbDataParameter[] commandParameters )
        {
            if( row == null )
                throw new OblaToArgumentNullException( "row", 1023 );
            if( row.ItemArray.Length < 1 )
                throw new OblaToArgumentOutOfRangeException( new GenericDataObjects().GetType().ToString(),
                                        1024 );

            try
            {
                string commandString;
                int newID;

                // The ? placeholders are bound by array order, not by name, so the column order
                // here must match parameter slots 0 to 3.
                commandString = "INSERT INTO " + TableName + " (" +
                Column.Name.ToString() + ", " +
                  Column.Color.ToString() + ", " +
                    Column.LineType.ToString() + ", " +
                      Column.EndType.ToString() + ") VALUES (?, ?, ?, ?)";

                // Values are copied from the row by column name into the slot given by that
                // column's ordinal minus one.
                commandParameters[ ( int )Column.Name - 1 ].Value = row[ Column.Name.ToString() ];
                commandParameters[ ( int )Column.Color - 1 ].Value = row[ Column.Color.ToString() ];
                commandParameters[ ( int )Column.LineType - 1 ].Value = row[ Column.LineType.ToString() ];
                commandParameters[ ( int )Column.EndType - 1 ].Value = row[ Column.EndType.ToString() ];


                int Result;
                Result = GenericDataMethods.ExecuteNonQuery( Connection,
                                        CommandType.Text, commandString, commandParameters );

                // @@IDENTITY reports the last identity value created on the connection, so this
                // query must run on the same Connection right after the INSERT to get this row's
                // key.
                newID = 0;
                commandString = "SELECT @@IDENTITY AS ID";

                // The cast requires the scalar to come back as a boxed int; any other type throws
                // here and is rethrown as 1004.
                newID = ( int )GenericDataMethods.ExecuteScalar( Connection,
                                        CommandType.Text, commandString );

                // The key is written back into the caller's row so that InsertRoute can copy it
                // into the points. Constraint checking is turned off for the whole DataSet first
                // and stays off. If the row's table has no DataSet, this line throws, and that is
                // rethrown as 1004.
                row.Table.DataSet.EnforceConstraints = false;
                row[ Column.ID.ToString() ] = newID;
            }
            catch( Exception ex )
            {
                throw new FailedToSubmitRouteInsertException( new GenericDataObjects().GetType().ToString(),
                                       1004, ex );
            }
        }
        //********************************************************************


        //********************************************************************
        private static IDbDataParameter[] CreateUpdateCommandParameters()
        {
            try
            {
                // The length is (int)EndType + 1, which is 5: slots 0 to 3 hold the SET values and
                // slot 4 holds the ID used in the WHERE clause.
                int i, length = ( int )Column.EndType + 1;
                IDbDataParameter[] ParameterArray = new IDbDataParameter[ length ];

                for( i = 0; i < length; i++ )
                {
                    ParameterArray[ i ] = GenericDataObjects.CreateParameter();
                }

                ParameterArray[ ( int )Column.Name - 1 ].SourceColumn =
                                    Column.Name.ToString();

                ParameterArray[ ( int )Column.Name - 1 ].DbType = DbType.String;
                ParameterArray[ ( int )Column.Name - 1 ].Direction = ParameterDirection.Input;
                ParameterArray[ ( int )Column.Name - 1 ].Size = ( int )FieldSize.Name;

                ParameterArray[ ( int )Column.Color - 1 ].SourceColumn =
                                    Column.Color.ToString();

                ParameterArray[ ( int )Column.Color - 1 ].DbType = DbType.String;
                ParameterArray[ ( int )Column.Color - 1 ].Direction = ParameterDirection.Input;
                ParameterArray[ ( int )Column.Color - 1 ].Size = ( int )FieldSize.Color;

                ParameterArray[ ( int )Column.LineType - 1 ].SourceColumn =
                                    Column.LineType.ToString();

                ParameterArray[ ( int )Column.LineType - 1 ].DbType = DbType.String;
                ParameterArray[ ( int )Column.LineType - 1 ].Direction = ParameterDirection.Input;
                ParameterArray[ ( int )Column.LineType - 1 ].Size = ( int )FieldSize.LineType;

                ParameterArray[ ( int )Column.EndType - 1 ].SourceColumn =
                                    Column.EndType.ToString();

                ParameterArray[ ( int )Column.EndType - 1 ].DbType = DbType.String;
                ParameterArray[ ( int )Column.EndType - 1 ].Direction = ParameterDirection.Input;
                ParameterArray[ ( int )Column.EndType - 1 ].Size = ( int )FieldSize.EndType;

                // Slot (int)EndType, which is 4, is used for ID and comes last because the WHERE
                // placeholder follows the four SET placeholders in SubmitUpdate's statement.
                ParameterArray[ ( int )Column.EndType ].SourceColumn =
                                    Column.ID.ToString();

                // ID is bound as Int32 and has no Size, unlike the string slots.
                ParameterArray[ ( int )Column.EndType ].DbType = DbType.Int32;
                ParameterArray[ ( int )Column.EndType ].Direction = ParameterDirection.Input;

                return ParameterArray;
            }
            catch( Exception ex )
            {
                throw new FailedToCreateRouteUpdateParametersException( new GenericDataObjects().GetType().ToString(),
                                       1005, ex );
            }
        }
        //********************************************************************

        //********************************************************************
        private static void SubmitUpdate( DataRow row, IDbDataParameter[] commandParameters )
        {
            if( row == null )
                throw new OblaToArgumentNullException( "row", 1025 );

            if( row.ItemArray.Length < 1 )
                throw new OblaToArgumentOutOfRangeException( new GenericDataObjects().GetType().ToString(),
                                        1026 );

            try
            {
                string commandString;

                // There are five positional placeholders: four SET values and then the ID. They
                // must stay in the same order as the parameter slots.
                commandString = "UPDATE " + TableName + " SET " +
                  Column.Name.ToString() + " = ?, " +
                    Column.Color.ToString() + " = ?, " +
                      Column.LineType.ToString() + " = ?, " +
                        Column.EndType.ToString() + " = ? WHERE " +
                          Column.ID.ToString() + " = ?";

                commandParameters[ ( int )Column.Name - 1 ].Value = row[ Column.Name.ToString() ];
                commandParameters[ ( int )Column.Color - 1 ].Value = row[ Column.Color.ToString() ];
                commandParameters[ ( int )Column.LineType - 1 ].Value = row[ Column.LineType.ToString() ];
                commandParameters[ ( int )Column.EndType - 1 ].Value = row[ Column.EndType.ToString() ];
                // The WHERE value comes from the row's ID, so the row updated is the one whose key
                // the caller's row holds. An ID with no matching row in the table changes nothing,
                // and no error is raised here.
                commandParameters[ ( int )Column.EndType ].Value = row[ Column.ID.ToString() ];

                GenericDataMethods.ExecuteNonQuery( Connection,
                                        CommandType.Text, commandString, commandParameters );
            }
            catch( Exception ex )
            {
                throw new FailedToSubmitRouteUpdateException( new GenericDataObjects().GetType().ToString(),
                                       1006, ex );
            }
        }
        //********************************************************************

        #endregion
    }
}
