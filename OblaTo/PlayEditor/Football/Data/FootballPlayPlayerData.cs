/*
 * Reads and writes the PlayPlayer table, whose records tie a play and a player to a route and an
 * X/Y position, over one static connection that must be set before any call. Saving matches each
 * caller row on Play_ID, Player_ID and Route_ID against freshly read records. A match becomes an
 * update that reuses the stored ID; no match becomes an insert that writes the new ID back into
 * the row. Inserts and updates each pair a helper that builds positional parameters with one that
 * binds row values and runs the SQL. Cascading deletes read the affected records, remove each
 * Route_ID's route, then delete the records.
 */
using System;
using System.Data;
using OblaTo.ExceptionHandling;
using OblaTo.Data;

namespace OblaTo.PlayEditor.Football.Data
{
    #region FootballPlayPlayerData

    /// <summary>
    /// Represents the Football Play Player data dealt with by the data driver classes
    /// </summary>     
	public class FootballPlayPlayerData
    {
        #region Manual Members

        /// <summary>
        /// Gets or sets the Connection object
        /// </summary>
        public static IDbConnection Connection
        {
            // The backing field is static, so every instance and every static helper below shares
            // this one connection; setting it anywhere changes it for all callers.
            get { return connection; }
            set { connection = value; }
        }

        /// <summary>
        /// Sets the passed in table schema
        /// </summary>
        /// <param name="ds">Gets or sets the Dataset for the table schema (reference value).</param>
        /// <returns>DataTable[]</returns>
        public static DataTable[] GetTableSchema(DataSet ds)
        {
            // TOP 1 keeps the query to at most one row. ReadOnePlayPlayer takes element 0 of the
            // returned array as the table it fills, so that table must carry the PlayPlayer
            // columns in query order.
            return GenericDataMethods.GetTableSchema(connection, ds, @"SELECT TOP 1 * FROM PlayPlayer");
        }

        #endregion
        #region Class Constants

        /// <summary>
        /// Defines a common table name for clients to use when referring to the data
        /// </summary>
        public const string TableName = "PlayPlayer";

        /// <summary>
        /// Defines a reference to an <see cref="FootballRouteData"/> object.
        /// </summary>
        private static FootballRouteData RouteData = new FootballRouteData();

        #endregion
        #region Enums

        /// <summary>
        /// Values to identify columns by numeric value rather than identifier
        /// </summary>
        public enum Column : int
        {
            /// <summary>
            /// Database column = "ID".
            /// </summary>
            ID = 0,
            /// <summary>
            /// Database column = "Play_ID".
            /// </summary>
            Play_ID,
            /// <summary>
            /// Database column = "Player_ID".
            /// </summary>
            Player_ID,
            /// <summary>
            /// Database column = "Route_ID".
            /// </summary>
            Route_ID,
            /// <summary>
            /// Database column = "XPosition".
            /// </summary>
            XPosition,
            /// <summary>
            /// Database column = "YPosition".
            /// </summary>
            YPosition            
        }
        #endregion
        #region Class Variables

        /// <summary>
        /// Defines the Connection object
        /// </summary>
        private static IDbConnection connection;

        #endregion
        #region Class Constructors

        /// <summary>
        /// Public constructor for <see cref="FootballPlayPlayerData"/>
        /// </summary>
        public FootballPlayPlayerData()
        {
        }

        #endregion
        #region Core Methods

        //---------------------------------------------------------------
        // PUBLIC METHODS:
        //---------------------------------------------------------------   
		
        /// <summary>
        /// Inserts passed in DataRow into the underlying Access database
        /// </summary>
        /// <param name="PlayPlayerDataRow">Gets or sets the DataRow reference.</param>
        /// <seealso cref="OblaToArgumentNullException"/>
        /// <seealso cref="OblaToArgumentOutOfRangeException"/>
        /// <seealso cref="FailedToCreatePlayPlayerInsertCommandParametersException"/>
        /// <seealso cref="FailedToSubmitPlayPlayerInsertException"/>
        public void InsertPlayPlayer(DataRow PlayPlayerDataRow)
        {
            // Validate the parameters are not null
            if(PlayPlayerDataRow == null)
                throw new OblaToArgumentNullException("PlayPlayerDataRow", 1008);							
				
            // Validate the parameters are not zero			
            if(PlayPlayerDataRow.ItemArray.Length < 1)
                throw new OblaToArgumentOutOfRangeException(ToString(), 1009);

            // Parameters are built fresh on every call, so no parameter values carry over between
            // inserts. A failure while building them surfaces as number 1003, and a failure while
            // running the insert surfaces as 1004.
            IDbDataParameter[] commandParameters = CreateInsertCommandParameters();
			
            // Set the values for the parameters			
            SubmitInsert(PlayPlayerDataRow, commandParameters);						
        }
      
        /// <summary>
        /// Updates passed in DataRow in the underlying Access database
        /// </summary>
        /// <param name="PlayPlayerDataRow">Gets or sets the DataRow reference.</param>
        /// <seealso cref="OblaToArgumentNullException"/>
        /// <seealso cref="OblaToArgumentOutOfRangeException"/>
        /// <seealso cref="FailedToCreatePlayPlayerUpdateParametersException"/>
        /// <seealso cref="FailedToSubmitPlayPlayerUpdateException"/>
        public void UpdatePlayPlayer(DataRow PlayPlayerDataRow)
        {
            // Validate the parameters are not null
            if(PlayPlayerDataRow == null)
                throw new OblaToArgumentNullException("PlayPlayerDataRow", 1010);							
							
            // Validate the parameters are not zero			
            if(PlayPlayerDataRow.ItemArray.Length < 1)
                throw new OblaToArgumentOutOfRangeException(ToString(), 1011);
							
            // Six fresh parameters are built per update: 1005 on a creation failure, 1006 on a
            // submit failure. The checks above only reject a null row or one without columns; a
            // row missing a named column fails later inside SubmitUpdate.
            IDbDataParameter[] commandParameters = CreateUpdateCommandParameters();
			
            // Set the values for the parameters
            SubmitUpdate(PlayPlayerDataRow, commandParameters);	
		}	   

        /// <summary>
        /// Save PlayPlayer data from DataSet to Database
        /// </summary>
        /// <param name="PlayID">Play ID</param>
        /// <param name="PlayPlayerDataSet">Gets or sets the DataSet.Reference value</param>
        /// <seealso cref="FailedToSavePlayPlayersException"/>
        public void SavePlayPlayers(int PlayID, DataSet PlayPlayerDataSet)
        {
            // The checks run in this order, so a null DataSet together with PlayID 0 reports 1012,
            // not 1014.
            if (PlayPlayerDataSet == null)
                throw new OblaToArgumentNullException("PlayPlayerDataSet", 1012);

            // PlayID only selects which stored records are read for matching; each row's own
            // Play_ID is what gets matched and written. A row whose Play_ID differs from PlayID
            // therefore never finds a match and is always inserted.
            if (PlayID < 1)
                throw new OblaToArgumentOutOfRangeException(ToString(), 1014);

            // Validate the parameters are not zero			
            if (PlayPlayerDataSet.Tables[0].Rows.Count < 0)
                throw new OblaToArgumentOutOfRangeException(ToString(), 1013);

            // Everything inside is rewrapped as the save exception with number 1007, with the
            // original kept as the inner exception. This includes the null, range and submit
            // exceptions raised by InsertPlayPlayer and UpdatePlayPlayer. Rows handled before the
            // failing one were already written by their own statements.
            try
            {
                //
                // Intelligent save:
                // If the row does not contain a Play_ID, Player_ID and Route_ID in the existing Access 
                // database, an insert will take place.
                // If the row does contain a Play_ID, Player_ID and Route_ID in the existing Access
                // database, an update will take place.
                //

                foreach (DataRow row in PlayPlayerDataSet.Tables[0].Rows)
                {
                    // The read happens inside the loop, not once before it, so a record inserted
                    // for an earlier row in this same call is seen by later rows. Two caller rows
                    // with the same three IDs thus give one insert followed by an update, not two
                    // inserts.
                    DataSet dsPlayPlayers = ReadPlayPlayers(PlayID);

                    // A three-column key over the freshly read table lets Rows.Find match on the
                    // combination. Setting the key throws if two stored records share the same
                    // Play_ID, Player_ID and Route_ID, or if any of those values is null, which
                    // ends the save with 1007.
                    DataColumn[] primaryKeyColumns = new DataColumn[3];
                    primaryKeyColumns[0] = dsPlayPlayers.Tables[0].Columns[Column.Play_ID.ToString()];
                    primaryKeyColumns[1] = dsPlayPlayers.Tables[0].Columns[Column.Player_ID.ToString()];
                    primaryKeyColumns[2] = dsPlayPlayers.Tables[0].Columns[Column.Route_ID.ToString()];
                    dsPlayPlayers.Tables[0].PrimaryKey = primaryKeyColumns;

                    // The lookup values come from the caller's row by column name. Find compares
                    // them position by position against the key columns, so this order must stay
                    // Play_ID, Player_ID, Route_ID.
                    Object[] searchTheseVals = new Object[3];
                    searchTheseVals[0] = row[Column.Play_ID.ToString()];
                    searchTheseVals[1] = row[Column.Player_ID.ToString()];
                    searchTheseVals[2] = row[Column.Route_ID.ToString()];

                    // Example: a caller row has Play_ID 7, Player_ID 3, Route_ID 12. If play 7 has
                    // a stored record 7/3/12 with ID 40, Find returns it and the update path runs.
                    // If play 7 only has 7/3/15, Find returns null and the row is inserted.
                    DataRow foundRow = dsPlayPlayers.Tables[0].Rows.Find(searchTheseVals);

                    if (foundRow != null)
                    {
                        // Writing the stored ID into the caller's row could break a key or unique
                        // constraint on the caller's DataSet, so constraint checking is switched
                        // off first; it stays off after the save returns.
                        row.Table.DataSet.EnforceConstraints = false;
                        // The cast requires the stored ID to come back as an Int32. SubmitUpdate
                        // uses this copied ID in its WHERE clause, so the caller's own ID value
                        // plays no part in choosing the record; in the example, record 40 is
                        // rewritten.
                        row[Column.ID.ToString()] = (int)foundRow[Column.ID.ToString()];
                        UpdatePlayPlayer(row);
                    }
                    else
                    {
                        // On this path SubmitInsert writes the new database ID into the row's ID
                        // column, so either way the caller's row ends up holding the stored key.
                        InsertPlayPlayer(row);
                    }
                }
            }
            catch (Exception exc)
            {
                throw new FailedToSavePlayPlayersException(ToString(), 1007, exc);
            }
        }

        /// <summary>
        /// Retrieves a DataSet containing Play data based on passed in play id
        /// </summary>
        /// <param name="PlayID">Gets or sets the Play ID</param>
        /// <returns>A DataSet containing all the Play Editor data</returns>
        /// <seealso cref="OblaToArgumentOutOfRangeException"/>
        /// <seealso cref="FailedToReadPlayPlayersException"/>
        public DataSet ReadPlayPlayers(int PlayID)
        {
            // Initialize the Dataset object
            DataSet dsPlayPlayer;

            // Checked before the try, so a bad ID raises 1015 directly instead of being wrapped as
            // a read failure.
            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1015);
            }

            try
            {                                
                // Enum members print as their names, so for PlayID 7 the command text is "SELECT *
                // FROM PlayPlayer WHERE Play_ID = 7". The ID is a positive int at this point, so
                // only digits are appended.
                dsPlayPlayer = GenericDataMethods.ExecuteDataset(connection, CommandType.Text,
                    "SELECT * FROM PlayPlayer WHERE " + Column.Play_ID + " = " + PlayID);

                // SavePlayPlayers and the delete methods index Tables[0] of this result directly.
                // They therefore depend on that table being present even when the play has no
                // records.
                return dsPlayPlayer;

            }
            catch (Exception exc)
            {
                // Any failure from the query is rewrapped with number 1000 and kept as the inner
                // exception.
                throw new FailedToReadPlayPlayersException(ToString(), 1000, exc);
            }
        }

        /// <summary>
        /// Retrieves a DataSet containing Play data based on passed in play id
        /// </summary>
        /// <param name="PlayID">Gets or sets the Play ID</param>
        /// <param name="PlayerID">Gets or sets the Player ID</param>
        /// <returns>A DataSet containing all the Play Editor data</returns>
        /// <seealso cref="OblaToArgumentOutOfRangeException"/>
        public DataSet ReadOnePlayPlayer(int PlayID, int PlayerID)
        {
            // Initialize the Dataset object
            DataSet dsPlayPlayer = null;

            // PlayID is checked before PlayerID, so when both are zero the error is 1016.
            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1016);
            }

            if (PlayerID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1017);
            }

            // There is no try block, so a database failure reaches the caller as the exception
            // raised by GenericDataMethods, unwrapped. Play 7 and player 3 give "... WHERE Play_ID
            // = 7 AND Player_ID = 3". A call passing an int and a bool selects the other
            // ReadOnePlayPlayer overload, which looks up by record ID instead.
            dsPlayPlayer = GenericDataMethods.ExecuteDataset(connection, CommandType.Text,
                "SELECT * FROM PlayPlayer WHERE " + Column.Play_ID + " = "
                + PlayID + " AND " + Column.Player_ID + " = " + PlayerID);

            return dsPlayPlayer;
        }

        /// <summary>
        /// Retrieves a DataSet containing Play data based on passed in player id
        /// </summary>
        /// <param name="PlayerID">Gets or sets the Player ID</param>
        /// <returns>A DataSet containing all the Play Editor data</returns>
        /// <seealso cref="OblaToArgumentOutOfRangeException"/>
        public DataSet ReadPlayPlayersByPlayerID(int PlayerID)
        {
            // Initialize the Dataset object
            DataSet dsPlayPlayer = null;

            if (PlayerID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1029);
            }

            // Returns the player's records across every play. DeletePlayPlayerByPlayerID uses this
            // result to find the routes to remove; any failure propagates unwrapped.
            dsPlayPlayer = GenericDataMethods.ExecuteDataset(connection, CommandType.Text,
                "SELECT * FROM PlayPlayer WHERE " + Column.Player_ID + " = "
                + PlayerID);

            return dsPlayPlayer;
        }

        /// <summary>
        /// Retrieves a DataSet containing Play data based on passed in play id
        /// </summary>
        /// <param name="PlayID">Gets or sets the Play ID</param>
        /// <param name="PlayerID">Gets or sets the Player ID</param>
        /// <returns>A DataSet containing all the Play Editor data</returns>
        /// <seealso cref="OblaToArgumentOutOfRangeException"/>
        public DataSet ReadPlayPlayersByPlayIDAndPlayerID(int PlayID, int PlayerID)
        {
            // Initialize the Dataset object
            DataSet dsPlayPlayer = null;

            // PlayID is checked first (1034), then PlayerID (1035).
            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1034);
            }

            if (PlayerID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1035);
            }

            // Builds the same filter as ReadOnePlayPlayer(int, int). Several records can match
            // when the player has more than one route in the play, which is why
            // DeletePlayPlayerByPlayAndPlayerID loops over every returned row.
            dsPlayPlayer = GenericDataMethods.ExecuteDataset(connection, CommandType.Text,
                "SELECT * FROM PlayPlayer WHERE " + FootballPlayPlayerData.Column.Play_ID +
                " = " + PlayID + " AND " + Column.Player_ID.ToString() + " = " + PlayerID);

            return dsPlayPlayer;
        }

        /// <summary>
        /// Retrieves a Play Player object and assigns data to a DataSet
        /// </summary>
        /// <param name="PlayPlayerID">Gets or sets the Play Player ID</param>
        /// <param name="useDataReaderDirectly">Gets or sets a bool.</param>
        /// <returns>A DataSet containing all the Play Editor data</returns>
        /// <seealso cref="FailedToReadOnePlayPlayerException"/>
        /// <seealso cref="OblaToArgumentOutOfRangeException"/>
        public DataSet ReadOnePlayPlayer(int PlayPlayerID, bool useDataReaderDirectly)
        {
            // Checked outside the try, so 1018 reaches the caller unwrapped.
            if (PlayPlayerID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1018);
            }

            // Declared before the try so the finally block can reach the reader whichever branch
            // ran or failed.
            IDataReader reader = null;
            DataSet dsPlayPlayer = null;

            try
            {
                // Both branches return a DataSet for the same query. True copies a single reader
                // row into a schema-built table; false lets ExecuteDataset fill the DataSet
                // itself.
                if (useDataReaderDirectly)
                {
                    dsPlayPlayer = new DataSet();
                    // The schema is loaded first so the DataSet holds a table whose columns line
                    // up with SELECT *, ready for the raw value array added below.
                    DataTable[] DataTables = GetTableSchema(dsPlayPlayer);

                    // PlayPlayerID 40 gives "SELECT * FROM PlayPlayer WHERE ID = 40".
                    reader = GenericDataMethods.ExecuteReader(connection, CommandType.Text,
                        "SELECT * FROM PlayPlayer WHERE " + FootballPlayPlayerData.Column.ID +
                        " = " + PlayPlayerID);

                    // Advances to the first result row; only this one row is copied, and with no
                    // row the table stays empty.
                    if (!reader.Read()) return dsPlayPlayer;

                    // The array gets one slot per returned column. Rows.Add places the values by
                    // position, so the reader's column order must match the schema table's; both
                    // come from SELECT * on PlayPlayer.
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    DataTables[0].Rows.Add(values);

                    reader.Close();
                }
                else
                {
                    dsPlayPlayer = GenericDataMethods.ExecuteDataset(connection, CommandType.Text,
                        @"SELECT * FROM PlayPlayer WHERE ID = " + PlayPlayerID);
                }

                return dsPlayPlayer;

            }
            catch (Exception exc)
            {
                // Failures in either branch are rewrapped with 1001, including schema and reader
                // errors.
                throw new FailedToReadOnePlayPlayerException(ToString(),
                    1001, exc);
            }
            finally
            {
                // Also closes the reader on the failure path, where the close inside the try was
                // never reached.
                if (reader != null)
                    reader.Close();
            }  
        }

        /// <summary>
        /// Deletes passed in Play Player from the underlying Access database.
        /// </summary>
        /// <param name="PlayPlayerID">Gets or sets the Play Player ID.</param>
        /// <seealso cref="FailedToDeletePlayPlayerException" />
        /// <seealso cref="OblaToArgumentOutOfRangeException" />    
        public void DeletePlayPlayerRecordByPlayPlayerID(int PlayPlayerID)
        {
            if (PlayPlayerID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1019);
            }

            try
            {
                // Removes only this one record; its route is not touched, unlike in the
                // DeletePlayPlayerBy methods. A failure is rewrapped with 1002.
                GenericDataMethods.ExecuteNonQuery(connection, CommandType.Text,
                    "DELETE FROM PlayPlayer WHERE " + Column.ID
                    + " = " + PlayPlayerID);
            }
            catch (Exception exc)
            {
                throw new FailedToDeletePlayPlayerException(
                    ToString(), 1002, exc);
            }
        }

        /// <summary>
        /// Deletes Play Player record from the underlying Access database.
        /// </summary>
        /// <param name="PlayID">Gets or sets the Play ID.</param>
        /// <seealso cref="FailedToDeletePlayPlayerException" />
        /// <seealso cref="OblaToArgumentOutOfRangeException" />    
        public void DeletePlayPlayerRecordByPlayID(int PlayID)
        {
            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1020);
            }

            try
            {
                // Removes every record of the play in one statement. This is the record-only step
                // that DeletePlayPlayerByPlayID runs after clearing routes; failures are rewrapped
                // with 1000.
                GenericDataMethods.ExecuteNonQuery(connection, CommandType.Text,
                    "DELETE FROM PlayPlayer WHERE " + FootballPlayPlayerData.Column.Play_ID
                    + " = " + PlayID);
            }
            catch (Exception exc)
            {
                throw new FailedToDeletePlayPlayerException(
                    ToString(), 1000, exc);
            }
        }

        /// <summary>
        /// Deletes Play Player from the underlying Access database based on Play ID.
        /// </summary>
        /// <param name="PlayID">Gets or sets the Play ID.</param>
        /// <seealso cref="FailedToDeletePlayPlayerException" />
        /// <seealso cref="OblaToArgumentOutOfRangeException" />
        public void DeletePlayPlayerByPlayID(int PlayID)
        {
            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1021);
            }

            // The records are read before anything is deleted, because once they are gone their
            // Route_ID values can no longer be found.
            DataSet dsPlayPlayer = ReadPlayPlayers(PlayID);

            // Retrieve Route Data - delete the routes pertaining to the deleted
            // play
            foreach (DataRow row in dsPlayPlayer.Tables[0].Rows)
            {
                // The cast requires each Route_ID to be a non-null Int32. Each route is deleted by
                // its own call, so if one fails, the routes already removed stay removed and no
                // PlayPlayer record is deleted. A Route_ID shared by two records is passed to the
                // route delete once per record.
                RouteData.DeleteRouteByRouteID((int)row[Column.Route_ID.ToString()]);
            }

            // Runs only after every route delete has returned, so the records are removed last.
            DeletePlayPlayerRecordByPlayID(PlayID);
        }

        /// <summary>
        /// Deletes Play Player record from the underlying Access database.
        /// </summary>
        /// <param name="PlayerID">Gets or sets the Player ID.</param>
        /// <seealso cref="FailedToDeletePlayPlayerException" />
        /// <seealso cref="OblaToArgumentOutOfRangeException" />    
        public void DeletePlayPlayerRecordsByPlayerID(int PlayerID)
        {
            if (PlayerID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1026);
            }

            try
            {
                // Removes the player's records in every play at once; failures are rewrapped with
                // 1027.
                GenericDataMethods.ExecuteNonQuery(connection, CommandType.Text,
                    "DELETE FROM PlayPlayer WHERE " + Column.Player_ID
                    + " = " + PlayerID);
            }
            catch (Exception exc)
            {
                throw new FailedToDeletePlayPlayerException(
                    ToString(), 1027, exc);
            }
        }

        /// <summary>
        /// Deletes Play Player record(s) from the underlying Access database.
        /// </summary>
        /// <param name="PlayID">Gets or sets the Play ID.</param>
        /// <param name="PlayerID">Gets or sets the Player ID.</param>
        /// <seealso cref="FailedToDeletePlayPlayerException" />
        /// <seealso cref="OblaToArgumentOutOfRangeException" />    
        public void DeletePlayPlayerRecordsByPlayAndPlayerID(int PlayID, int PlayerID)
        {
            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1030);
            }

            if (PlayerID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1031);
            }

            try
            {
                // Narrower than the player-wide delete: play 7 with player 3 leaves player 3's
                // records in other plays. Failures are rewrapped with 1032.
                GenericDataMethods.ExecuteNonQuery(connection, CommandType.Text,
                    "DELETE FROM PlayPlayer WHERE " + FootballPlayPlayerData.Column.Play_ID
                    + " = " + PlayID + " AND " + FootballPlayPlayerData.Column.Player_ID.ToString()
                    + " = " + PlayerID);
            }
            catch (Exception exc)
            {
                throw new FailedToDeletePlayPlayerException(
                    ToString(), 1032, exc);
            }
        }

        /// <summary>
        /// Deletes Play Player from the underlying Access database based on Player ID.
        /// </summary>
        /// <param name="PlayerID">Gets or sets the Player ID.</param>
        /// <seealso cref="FailedToDeletePlayPlayerException" />
        /// <seealso cref="OblaToArgumentOutOfRangeException" />
        public void DeletePlayPlayerByPlayerID(int PlayerID)
        {
            if (PlayerID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1028);
            }

            // Same read, delete routes, then delete records order as DeletePlayPlayerByPlayID, but
            // spanning every play the player appears in.
            DataSet dsPlayPlayer = ReadPlayPlayersByPlayerID(PlayerID);

            // Retrieve Route Data - delete the routes pertaining to the deleted
            // play
            foreach (DataRow row in dsPlayPlayer.Tables[0].Rows)
            {
                // The same Int32 cast rule and partial-failure behaviour apply as in
                // DeletePlayPlayerByPlayID.
                RouteData.DeleteRouteByRouteID((int)row[Column.Route_ID.ToString()]);
            }

            DeletePlayPlayerRecordsByPlayerID(PlayerID);
        }

        /// <summary>
        /// Deletes Play Player from the underlying Access database based on Play ID and Player ID
        /// </summary>
        /// <param name="PlayID">Gets or sets the Play ID.</param>
        /// <param name="PlayerID">Gets or sets the Player ID.</param>
        /// <seealso cref="FailedToDeletePlayPlayerException" />
        /// <seealso cref="OblaToArgumentOutOfRangeException" />
        public void DeletePlayPlayerByPlayAndPlayerID(int PlayID, int PlayerID)
        {
            // PlayID is checked first (1036), then PlayerID (1033).
            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1036);
            }

            if (PlayerID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(ToString(), 1033);
            }

            // Reads all matching records, one per route the player runs in this play, before any
            // of them are deleted.
            DataSet dsPlayPlayer = ReadPlayPlayersByPlayIDAndPlayerID(PlayID, PlayerID);

            // Retrieve Route Data - delete the routes pertaining to the deleted
            // play
            foreach (DataRow row in dsPlayPlayer.Tables[0].Rows)
            {
                RouteData.DeleteRouteByRouteID((int)row[Column.Route_ID.ToString()]);
            }

            // Record deletion comes after the loop, so a failed route delete leaves these records
            // in place.
            DeletePlayPlayerRecordsByPlayAndPlayerID(PlayID, PlayerID);
        }
        
        #endregion
        #region Helper Methods

        /// <summary>
        /// Creates the insert command parameters.
        /// </summary>
        /// <returns>IDbDataParameter[]</returns>
        /// <seealso cref="GenericDataObjects"/>
        /// <seealso cref="FailedToCreatePlayPlayerInsertCommandParametersException" />    
        private static IDbDataParameter[] CreateInsertCommandParameters()
        {
            // Any failure while building the array is rewrapped with 1003. The message argument is
            // the GenericDataObjects type name, read from an instance created just for that.
            try
            {
                // Specify the number of parameters to return
                int parameterCount = 5;

                // Five parameters, one per "?" in SubmitInsert's VALUES list. ID is left out
                // because the database assigns it, and SubmitInsert reads it back afterwards.
                IDbDataParameter[] commandParameters = new IDbDataParameter[parameterCount];

                // Populate the return array of DbParameter objects with the correct number and values of parameters
                for (int i = 0; i < parameterCount; i++)
                {
                    // Each slot gets its own parameter object, so SubmitInsert never finds a null
                    // entry when it sets values.
                    commandParameters[i] = GenericDataObjects.CreateParameter();
                }

                // Arrange the order of the params in the array:
                // 1st param is Play_ID.
                // 2nd param is Player_ID.
                // 3rd param is Route_ID.
                // 4th param is XPosition.
                // 5th param is YPosition.

                commandParameters[0].SourceColumn = FootballPlayPlayerData.Column.Play_ID.ToString();
                commandParameters[0].DbType = DbType.StringFixedLength;

                commandParameters[1].SourceColumn = FootballPlayPlayerData.Column.Player_ID.ToString();
                commandParameters[1].DbType = DbType.StringFixedLength;

                commandParameters[2].SourceColumn = FootballPlayPlayerData.Column.Route_ID.ToString();
                commandParameters[2].DbType = DbType.StringFixedLength;

                commandParameters[3].SourceColumn = FootballPlayPlayerData.Column.XPosition.ToString();
                commandParameters[3].DbType = DbType.StringFixedLength;

                commandParameters[4].SourceColumn = FootballPlayPlayerData.Column.YPosition.ToString();
                commandParameters[4].DbType = DbType.StringFixedLength;

                // The array goes back unbound; SubmitInsert fills in the values from the row.
                return commandParameters;
            }
            catch (Exception exc)
            {
                throw
                    new FailedToCreatePlayPlayerInsertCommandParametersException((new GenericDataObjects()).GetType().ToString(),
                        1003, exc);
            }
        }

        /// <summary>
        /// Submits an insert to the database.
        /// </summary>
        /// <param name="row">Gets or sets the DataRow reference.</param>
        /// <param name="commandParameters">Gets or sets the IDbDataParameter.</param>
        /// <seealso cref="OblaToArgumentNullException"/>
        /// <seealso cref="OblaToArgumentOutOfRangeException"/>
        /// <seealso cref="GenericDataObjects"/>
        /// <seealso cref="FailedToSubmitPlayPlayerInsertException"/> 
        private static void SubmitInsert(DataRow row, IDbDataParameter[] commandParameters)
        {
            // Check if row is null
            if (row == null)
                throw new OblaToArgumentNullException("row", 1022);

            // Validate row is not zero.
            if (row.ItemArray.Length < 1)
                throw new OblaToArgumentOutOfRangeException((new GenericDataObjects()).GetType().ToString(),
                    1023);

            // A failure in the insert or in the identity read is rewrapped with 1004.
            try
            {
                string mySelectQuery;

                // insert new data to the underlying data store
                mySelectQuery = "INSERT INTO PlayPlayer (" +
                    Column.Play_ID   + ", "+
                    Column.Player_ID + ", "+
                    Column.Route_ID  + ", " +
                    Column.XPosition + ", " +
                    Column.YPosition +
                    ") VALUES (?, ?, ?, ?, ?)";

                // OLE DB binds "?" placeholders by position, not by name. Values must therefore be
                // assigned in the INSERT list's column order, index 0 Play_ID through index 4
                // YPosition.
                commandParameters[0].Value = row[FootballPlayPlayerData.Column.Play_ID.ToString()];
                commandParameters[1].Value = row[FootballPlayPlayerData.Column.Player_ID.ToString()];
                commandParameters[2].Value = row[FootballPlayPlayerData.Column.Route_ID.ToString()];
                commandParameters[3].Value = row[FootballPlayPlayerData.Column.XPosition.ToString()];
                commandParameters[4].Value = row[FootballPlayPlayerData.Column.YPosition.ToString()];

                // Insert entry into the underlying data store
                GenericDataMethods.ExecuteNonQuery(connection, CommandType.Text, mySelectQuery, commandParameters);

                // Retrieve the identity value for the newly created row
                int intNewRowID = 0;
                // @@IDENTITY returns the last autonumber value generated on this connection, so it
                // must run on the same connection right after the insert. Another insert in
                // between would return that record's ID instead.
                mySelectQuery = "SELECT @@IDENTITY AS ID";
                // The cast requires the scalar to come back as an Int32.
                intNewRowID = (int)GenericDataMethods.ExecuteScalar(
					connection, CommandType.Text, mySelectQuery);

                // Set ID in dataset to new row
                row.Table.DataSet.EnforceConstraints = false;
                // If the new record received ID 41, the caller's row now holds 41, so a later
                // UpdatePlayPlayer on the same row targets that record.
                row[Column.ID.ToString()] = intNewRowID;
            }
            catch (Exception exc)
            {
                throw new FailedToSubmitPlayPlayerInsertException((new GenericDataObjects()).GetType().ToString(),
                    1004, exc);
            }
        }

        /// <summary>
        /// Creates the update command parameters.
        /// </summary>
        /// <returns>IDbDataParameter[]</returns>
        /// <seealso cref="GenericDataObjects"/>
        /// <seealso cref="FailedToCreatePlayPlayerUpdateParametersException" />    
        private static IDbDataParameter[] CreateUpdateCommandParameters()
        {
            // Any failure while building the array is rewrapped with 1005.
            try
            {
                // Specify the number of parameters to return
                int parameterCount = 6;

                // Six parameters: the five data columns in SET order, then ID for the WHERE
                // clause, matching the six placeholders in SubmitUpdate.
                IDbDataParameter[] commandParameters = new IDbDataParameter[parameterCount];

                // Populate the return array of DbParameter objects with the correct number and values of parameters
                for (int i = 0; i < parameterCount; i++)
                {
                    commandParameters[i] = GenericDataObjects.CreateParameter();
                }

                // Arrange the order of the params in the array:
                // 1st param is Play_ID.
                // 2nd param is Player_ID.
                // 3rd param is Route_ID.
                // 4th param is XPosition.
                // 5th param is YPosition.
                // 6th param is ID.

                commandParameters[0].SourceColumn = FootballPlayPlayerData.Column.Play_ID.ToString();
                commandParameters[0].DbType = DbType.StringFixedLength;
                // Every parameter is input-only, so nothing is read back from the update.
                commandParameters[0].Direction = ParameterDirection.Input;

                commandParameters[1].SourceColumn = FootballPlayPlayerData.Column.Player_ID.ToString();
                commandParameters[1].DbType = DbType.StringFixedLength;
                commandParameters[1].Direction = ParameterDirection.Input;

                commandParameters[2].SourceColumn = FootballPlayPlayerData.Column.Route_ID.ToString();
                commandParameters[2].DbType = DbType.StringFixedLength;
                commandParameters[2].Direction = ParameterDirection.Input;

                commandParameters[3].SourceColumn = FootballPlayPlayerData.Column.XPosition.ToString();
                commandParameters[3].DbType = DbType.StringFixedLength;
                commandParameters[3].Direction = ParameterDirection.Input;

                commandParameters[4].SourceColumn = FootballPlayPlayerData.Column.YPosition.ToString();
                commandParameters[4].DbType = DbType.StringFixedLength;
                commandParameters[4].Direction = ParameterDirection.Input;

                commandParameters[5].SourceColumn = FootballPlayPlayerData.Column.ID.ToString();
                // ID is bound as Int32, while the other five keep the type set above.
                commandParameters[5].DbType = DbType.Int32;
                commandParameters[5].Direction = ParameterDirection.Input;

                return commandParameters;
            }
            catch (Exception exc)
            {
                throw
                    new FailedToCreatePlayPlayerUpdateParametersException((new GenericDataObjects()).GetType().ToString(), 
                        1005, exc);
            }
        }

        /// <summary>
        /// Submits an update to the database.
        /// </summary>
        /// <param name="row">Gets or sets the DataRow reference.</param>
        /// <param name="commandParameters">Gets or sets the IDbDataParameter.</param>
        /// <seealso cref="OblaToArgumentNullException"/>
        /// <seealso cref="OblaToArgumentOutOfRangeException"/>
        /// <seealso cref="GenericDataObjects"/>
        /// <seealso cref="FailedToSubmitPlayPlayerUpdateException"/> 
        private static void SubmitUpdate(DataRow row, IDbDataParameter[] commandParameters)
        {
            if (row == null)
                throw new OblaToArgumentNullException("row", 1024);

            // Validate row is not zero.
            if (row.ItemArray.Length < 1)
                throw new OblaToArgumentOutOfRangeException((new GenericDataObjects()).GetType().ToString(),
                    1025);

            // Failures while running the update are rewrapped with 1006.
            try
            {                
                // Update the underlying data store
                string mySelectQuery = "UPDATE PlayPlayer SET " + FootballPlayPlayerData.Column.Play_ID +
                    " = ?, " + FootballPlayPlayerData.Column.Player_ID + " = ?, " + Column.Route_ID +
                    " = ?, " + Column.XPosition + " = ?, " + 
                    "" + Column.YPosition + " = ? WHERE " + FootballPlayPlayerData.Column.ID + " = ?";

                // The same positional binding applies: indexes 0 to 4 fill the SET list in order,
                // and index 5 fills WHERE ID. A row with ID 40 rewrites all five columns of record
                // 40. If no record has that ID, nothing changes and no error is raised here.
                commandParameters[0].Value = row[FootballPlayPlayerData.Column.Play_ID.ToString()];
                commandParameters[1].Value = row[FootballPlayPlayerData.Column.Player_ID.ToString()];
                commandParameters[2].Value = row[FootballPlayPlayerData.Column.Route_ID.ToString()];
                commandParameters[3].Value = row[FootballPlayPlayerData.Column.XPosition.ToString()];
                commandParameters[4].Value = row[FootballPlayPlayerData.Column.YPosition.ToString()];
                commandParameters[5].Value = row[FootballPlayPlayerData.Column.ID.ToString()];

                // Update entry in the underlying data store
                GenericDataMethods.ExecuteNonQuery(connection, CommandType.Text, mySelectQuery, commandParameters);
            }
            catch (Exception exc)
            {
                throw new FailedToSubmitPlayPlayerUpdateException((new GenericDataObjects()).GetType().ToString(),
                    1006, exc);
            }
        }
        
        #endregion
	}

	#endregion
}
