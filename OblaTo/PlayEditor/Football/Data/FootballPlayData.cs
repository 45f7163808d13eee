/*
 * Stores and retrieves plays in the Play table through one shared static connection, building SQL
 * text and handing it to GenericDataMethods. Each write uses a pair of helpers: a
 * Create...CommandParameters method builds positional parameters in the same column order as the
 * SQL text that the matching Submit method composes, and the Submit method then fills their values
 * from a DataRow. An insert reads the generated ID back into the row so that player rows can be
 * linked to it, and SavePlay uses that ID to choose between insert and update. Deletes remove
 * playbook links, the play row and player links in separate steps, and failures are rethrown as
 * numbered play exceptions.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using OblaTo.Data;
using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.Football.Data
{
	/// <summary>
	/// This object represents the properties and methods of a Football Play.
	/// </summary>
	public class FootballPlayData
	{
		//PlaybookPlay object
		public static FootballPlaybookPlayData PlaybookPlayData = new FootballPlaybookPlayData();

		//PlayPlayer object
		public static FootballPlayPlayerData PlayPlayerData = new FootballPlayPlayerData();

		//Player object
		public static FootballPlayerData PlayerData = new FootballPlayerData();

		// The name of the Play table
		public const string TableName = "Play";

		/// <summary>
		/// Member names double as SQL column names and as DataRow column keys through ToString, so
		/// renaming a member changes the column the code reads and writes.
		/// </summary>
		public enum Column
		{
			ID,
			Name,
			BackgroundImage,
			Width,
			Height,
			LastEdited
		}

		/// <summary>
		/// Maximum parameter sizes for the two text columns; the other columns get no explicit
		/// size.
		/// </summary>
		public enum FieldSize
		{
			Name = 50,
			BackgroundImage = 50
		}

		/// <summary>
		/// Shared by every instance and every static method. It must be assigned before any query
		/// runs, because each call passes it straight to GenericDataMethods.
		/// </summary>
		private static IDbConnection connection;

		/// <summary>
		/// The IDbConnection object to be used by GenericDataAccess to communicate with the database.
		/// </summary>
		public static IDbConnection Connection
		{
			//The get method just returns the private connection IDbConnection object
			get
			{
				return connection;
			}

			//The set method sets the private connection IDbConnection object to the value
			set
			{
				connection = value;
			}
		}

		/// <summary>
		/// Gets the schema of a Play table.
		/// </summary>
		/// <returns>DataSet</returns>
		public static DataTable[] GetTableSchema( DataSet ds )
		{
			// Selecting a single row is enough for GenericDataMethods to derive the table's column
			// layout into ds.
			return GenericDataMethods.GetTableSchema( connection, ds, "SELECT TOP 1 * FROM " + TableName );

		}

		/// <summary>
		/// Empty Play Constructor
		/// </summary>
		public FootballPlayData()
		{
		}

		/// <summary>
		/// Inserts a PlayRow into the database.
		/// </summary>
		public void InsertPlay( DataRow PlayDataRow )
		{
			//Check for bad input
			if( PlayDataRow == null )
			{
				// Each argument check throws with its own error number, so the number identifies
				// both the method and the check that failed.
				throw new OblaToArgumentNullException( "PlayDataRow", 1007 );
			}

			// A row with no columns cannot supply the values that SubmitInsert reads by name.
			if( PlayDataRow.ItemArray.Length < 1 )
			{
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1008 );
			}

			// A fresh parameter array is built on every call, because SubmitInsert overwrites the
			// Value of each parameter.
			IDbDataParameter[] commandParameters = CreateInsertCommandParameters();
			SubmitInsert( PlayDataRow, commandParameters );
		}

		/// <summary>
		/// Inserts a PlayRow and multiple Play Players into the database.
		/// </summary>
		public void InsertPlay( DataRow PlayDataRow, DataSet PlayPlayerDataSet)
		{
			if( PlayDataRow == null )
			{
				throw new OblaToArgumentNullException( "PlayPlayerDataSet", 1009 );
			}
			if( PlayDataRow.ItemArray.Length < 1 )
			{
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1010 );
			}

			// Everything after validation is wrapped, so callers see a failure in the play insert
			// or in any player insert as error 1026, with the cause kept as the inner exception.
			try
			{
				//Insert the row
				IDbDataParameter[] commandParameters = CreateInsertCommandParameters();
				// When this returns, PlayDataRow holds the database-generated ID, which the loop
				// below copies into each player row.
				SubmitInsert( PlayDataRow, commandParameters );

				//Insert the Player for this Play
				if( PlayPlayerDataSet.Tables[ 0 ].Rows.Count >= 1 )
				{
					// Each row of the first table is one player placed on the play; an empty table
					// skips the loop.
					IEnumerator PlayPlayerEnum = PlayPlayerDataSet.Tables[ 0 ].Rows.GetEnumerator();
					while( PlayPlayerEnum.MoveNext() )
					{
						DataRow PlayPlayerRow = (DataRow)PlayPlayerEnum.Current;
						// Constraints on the player row's DataSet are turned off so that writing
						// the new Play_ID is not rejected by constraint checks in that DataSet.
						PlayPlayerRow.Table.DataSet.EnforceConstraints = false;
						PlayPlayerRow[ FootballPlayPlayerData.Column.Play_ID.ToString() ] = PlayDataRow[ FootballPlayData.Column.ID.ToString() ];
						// Each insert runs on its own with no transaction, so a failure part way
						// through leaves the play and the earlier player rows in the database.
						FootballPlayData.PlayPlayerData.InsertPlayPlayer( PlayPlayerRow );
					}
				}
			}
			catch( Exception ex )
			{
				throw new FailedToInsertPlayException( this.ToString(), 1026, ex );
			}
		}

		/// <summary>
		/// Updates a Play Row on the database
		/// </summary>
		public void UpdatePlay(DataRow PlayDataRow)
		{
			//Check for bad input
			if( PlayDataRow == null )
			{
				throw new OblaToArgumentNullException( "PlayDataRow", 1012 );
			}

			if( PlayDataRow.ItemArray.Length < 1 )
			{
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1013 );
			}

			IDbDataParameter[] commandParameters = CreateUpdateCommandParameters();
			// Only the Play row is written; this overload leaves player rows untouched.
			SubmitUpdate( PlayDataRow, commandParameters );
		}

		/// <summary>
		/// Updates the Database to match the changes in the Play and PlayPlayer data.
		/// </summary>
		public void UpdatePlay( DataRow PlayDataRow, DataSet PlayPlayerDataSet)
		{
			if( PlayDataRow == null )
			{
				throw new OblaToArgumentNullException( "PlayPlayerDataSet", 1014 );
			}
			if( PlayDataRow.ItemArray.Length < 1 )
			{
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1015 );
			}
			if( PlayPlayerDataSet.Tables[ 0 ].Rows.Count < 0 )
			{
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1016 );
			}

			IDbDataParameter[] commandParameters = CreateUpdateCommandParameters();
			// The play row is written first, and then SavePlayPlayers reconciles the player rows
			// for the play's ID. An exception from either step propagates unwrapped.
			SubmitUpdate( PlayDataRow, commandParameters );

			//Save the changed PlayPlayers
			FootballPlayData.PlayPlayerData.SavePlayPlayers( (int)PlayDataRow[ FootballPlayData.Column.ID.ToString() ], PlayPlayerDataSet );
		}

		/// <summary>
		/// Inserts a Play Row if it is new, otherwise it updates it
		/// </summary>
		public void SavePlay( DataRow PlayDataRow, DataSet PlayPlayerDataSet )
		{
			if( PlayDataRow == null )
			{
				throw new OblaToArgumentNullException( "PlayPlayerDataSet", 1017 );
			}
			if( PlayDataRow.ItemArray.Length < 1 )
			{
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1018 );
			}
			if( PlayPlayerDataSet.Tables[ 0 ].Rows.Count < 0 )
			{
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1019 );
			}

			// The ID column must hold a boxed Int32. A stored play has a positive ID and is
			// updated, while a new row carries zero or a negative ID and is inserted; for example,
			// ID 12 updates play 12 and ID -1 inserts a new play.
			if( (Int32)PlayDataRow[ FootballPlayData.Column.ID.ToString() ] > 0 )
			{
				UpdatePlay( PlayDataRow, PlayPlayerDataSet );
			}
			else
			{
				// The insert path writes the new ID into PlayDataRow, so a second SavePlay on the
				// same row updates it instead of inserting it again.
				InsertPlay( PlayDataRow, PlayPlayerDataSet );
			}
		}

		/// <summary>
		/// This method uses GenericDataAccess.ExecuteSelectCommand to return a DataSet of All the Play records in the Database Table Play
		/// </summary>
		public DataSet ReadPlays()
		{
			try
			{
				DataSet PlayDataSet;
				// Returns every column of every play, with no filter or ordering.
				string sqlCmd = "SELECT * FROM " + TableName;

				PlayDataSet = GenericDataMethods.ExecuteDataset( connection, CommandType.Text, sqlCmd );

				return PlayDataSet;
			}
			catch( Exception e )
			{
				throw new FailedToReadPlaysException( this.ToString(), 1000, e );
			}
		}
		
		/// <summary>
		/// This method reads one Play, either through a DataReader or directly into a DataSet, and returns it in a DataSet
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet ReadOnePlay( int PlayID, bool useDataReaderDirectly )
		{
			// IDs start at 1, so zero and negative IDs are rejected before any query runs.
			if( PlayID < 1 )
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1020 );

			IDataReader rdr = null;
			// ds stays null until one of the two paths fills it.
			DataSet ds = null;
			
			try
			{
				//This block of code is if we have to use the Data Reader
				if( useDataReaderDirectly)
				{
					// First we create a DataSet with the appropriate schema
					ds = new DataSet();
					// The schema query adds a Play table to ds with the right columns and no rows,
					// which gives the reader's values a typed table to land in.
					DataTable[] TableSchema = GetTableSchema( ds );

					// Next we retreive the row in the database and we put it in a ADO.NET DataReader
					string sqlCmd = "SELECT * FROM " + TableName + " WHERE " + Column.ID.ToString() + " = " + PlayID;
					rdr = GenericDataMethods.ExecuteReader( connection, CommandType.Text, sqlCmd );
					// Copies the single row of the play with PlayID; with no such play the table
					// stays empty.
					if( !rdr.Read() ) return ds;

					//The returned DataReader is added to the Data Row by one of the overloaded DataRow.Add methods 
					object[] Values = new object[ rdr.FieldCount ];
					// The schema query and this query both use SELECT * on the same table, so the
					// reader's column order matches the schema table's. GetValues therefore fills
					// Values in the order that Rows.Add expects.
					rdr.GetValues( Values );
					// Adding an object array appends the row in the Added state, not as an
					// unchanged loaded row.
					TableSchema[ 0 ].Rows.Add( Values );

					rdr.Close();
				}
				else
				{
					string sqlCmd = "SELECT * FROM " + TableName + " WHERE " + FootballPlayData.Column.ID.ToString() + " = " + PlayID;
					// The data layer fills ds directly, so its table holds one row or none.
					ds = GenericDataMethods.ExecuteDataset( connection, CommandType.Text, sqlCmd );
				}

				return ds;
			}
			catch( Exception e )
			{
				// Any failure in either path, including a missing row in the reader path, is
				// rethrown as error 1001.
				throw new FailedToReadOnePlayException( this.ToString(), 1001, e );
			}
			finally
			{
				//Make sure that we remember to close our database resources
				if( rdr != null )
					rdr.Close();
			}
		}

		/// <summary>
		/// Reads a play and its players as a pair: the play row comes from the DataSet path of the
		/// other overload, and the players come from PlayPlayerData.
		/// </summary>
		public void ReadOnePlay( Int32 PlayID, out DataRow playDataRow, out DataSet playPlayerDataSet )
		{
			if( PlayID < 1 )
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1021 );

			try
			{
				//Read the Play
				DataSet ds = ReadOnePlay( PlayID, false );
				// Takes the first row. When PlayID matches no play this indexing throws, and the
				// catch reports it as error 1028.
				playDataRow = ds.Tables[ 0 ].Rows[ 0 ];

				//Read Play's Player
				playPlayerDataSet = PlayPlayerData.ReadPlayPlayers( PlayID );
			}
			catch( Exception ex )
			{
				throw new FailedToReadOnePlayException( this.ToString(), 1028, ex );
			}
		}

		/// <summary>
		/// This method deletes the Play record on the database
		/// </summary>
		public void DeletePlayRecordByPlayID(int PlayID)
		{
			//Check for bad input
			if( PlayID < 1 )
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1022 );

			//Catch any errors from calling the data service.
			try
			{
				// PlayID is an int that has already been checked to be positive, so its text in
				// the statement is only digits.
				string sqlCmd = "DELETE FROM " + TableName + " WHERE " + FootballPlayData.Column.ID.ToString( ) + " = " + PlayID;
				// Removes only the Play row. DeletePlayByPlayID and DeletePlay call this and
				// separately remove the player links and the playbook links; with no transaction,
				// each completed delete stays even if a later one throws.
				GenericDataMethods.ExecuteNonQuery( connection, CommandType.Text, sqlCmd );
			}
			catch( Exception e )
			{
				throw new FailedToDeletePlayException( this.ToString(), 1002, e );
			}
		}

		/// <summary>
		/// This method deletes the Play record and all the PlayPlayer links from the database
		/// </summary>
		public void DeletePlayByPlayID(int PlayID)
		{
			//Check for bad input
			if( PlayID < 1 )
				throw new OblaToArgumentOutOfRangeException( this.ToString(), 1023 );

			//Delete Play record
			DeletePlayRecordByPlayID( PlayID );

			//Play Record is deleted!

			//Delete the PlayPlayer links
			FootballPlayData.PlayPlayerData.DeletePlayPlayerByPlayID( PlayID );
		}

		/// <summary>
		/// This method handles deleting an entire Play, does not actually directly delete any records in the database, 
		/// it calls the private methods in this class that handle it.
		/// </summary>
		public void DeletePlay(int PlayID)
		{
			//Delete the PlaybookPlay links
			FootballPlayData.PlaybookPlayData.DeletePlaybookPlayByPlayID( PlayID );

			//Delete this Play and its PlayPlayers
			DeletePlayByPlayID( PlayID );
		}

		
		
		
		/////////////////////////////////
		// PRIVATE METHODS


		
		
		
		
		/// <summary>
		/// This method creates commit Command parameters
		/// </summary>
		static private IDbDataParameter[] CreateInsertCommandParameters()
		{
			try
			{
				// Five parameters, one for each column in the INSERT column list of SubmitInsert.
				int paraLength = 5;
				IDbDataParameter[] commandParameters = new IDbDataParameter[ paraLength ];

				//Create all the paramters
				for( int i = 0; i < paraLength; i++ )
				{
					// Every slot is filled first, so the indexed assignments below never reach a
					// null entry.
					commandParameters[ i ] = GenericDataObjects.CreateParameter();
				}
				
				//No ID Paramater needed for INSERT since it is auto-increment 

				//name
				commandParameters[ 0 ].SourceColumn = FootballPlayData.Column.Name.ToString();
				commandParameters[ 0 ].DbType = DbType.StringFixedLength;
				// The size comes from FieldSize, which is 50 for both text fields.
				commandParameters[ 0 ].Size = (int)FootballPlayData.FieldSize.Name;
				
				//bgImg
				commandParameters[ 1 ].SourceColumn = FootballPlayData.Column.BackgroundImage.ToString();
				commandParameters[ 1 ].DbType = DbType.StringFixedLength;
				commandParameters[ 1 ].Size = (int)FootballPlayData.FieldSize.BackgroundImage;
				
				//Width
				commandParameters[ 2 ].SourceColumn = FootballPlayData.Column.Width.ToString();
				commandParameters[ 2 ].DbType = DbType.StringFixedLength;
				
				//Height
				commandParameters[ 3 ].SourceColumn = FootballPlayData.Column.Width.ToString();
				commandParameters[ 3 ].DbType = DbType.StringFixedLength;

				//LastEdited
				commandParameters[ 4 ].SourceColumn = FootballPlayData.Column.LastEdited.ToString();
				commandParameters[ 4 ].DbType = DbType.StringFixedLength;

				return commandParameters;
			}
			catch( Exception e )
			{
				//Any exception handling goes here
				throw new FailedToCreatePlayInsertCommandParametersException( new GenericDataObjects().GetType().ToString(), 1003, e );
			}
		}
		
		/// <summary>
		/// This method submits a commit
		/// </summary>
		static private void SubmitInsert( DataRow row, IDbDataParameter[] commandParameters )
		{
			if( row == null )
				throw new OblaToArgumentNullException( "row", 1024 );

			// SubmitInsert repeats the row checks itself, because it reads every column by name
			// below.
			if( row.ItemArray.Length < 1 )
				throw new OblaToArgumentOutOfRangeException( new GenericDataObjects().GetType().ToString(), 1025 );

			try
			{
				//Create the INSERT query using the place holders
				string sqlCmd = "INSERT INTO " + TableName
					+ " (" 
					+ FootballPlayData.Column.Name.ToString() + ", "
					+ FootballPlayData.Column.BackgroundImage.ToString() + ", "
					+ FootballPlayData.Column.Width.ToString() + ", "
					+ FootballPlayData.Column.Height.ToString() + ", "
					+ FootballPlayData.Column.LastEdited.ToString()
					+ ") VALUES (?, ?, ?, ?, ?)";

				// The ? placeholders are positional, so indexes 0 to 4 must follow the column list
				// above: Name, BackgroundImage, Width, Height, LastEdited.
				commandParameters[ 0 ].Value = row[ FootballPlayData.Column.Name.ToString() ];
				commandParameters[ 1 ].Value = row[ FootballPlayData.Column.BackgroundImage.ToString() ];
				commandParameters[ 2 ].Value = row[ FootballPlayData.Column.Width.ToString() ];
				commandParameters[ 3 ].Value = row[ FootballPlayData.Column.Height.ToString() ];
				commandParameters[ 4 ].Value = row[ FootballPlayData.Column.LastEdited.ToString() ];

				//Execute the INSERT query
				GenericDataMethods.ExecuteNonQuery( connection, CommandType.Text, sqlCmd, commandParameters );
				
				//Get Last Auto-Incremented ID
				int lastId = 0;
				// @@IDENTITY is the last identity value generated on the connection, which is why
				// this query runs right after the INSERT on the same connection.
				sqlCmd = "SELECT @@IDENTITY AS ID";
				lastId = (Int32)GenericDataMethods.ExecuteScalar( connection, CommandType.Text, sqlCmd );

				//Set ID Value for row
				row.Table.DataSet.EnforceConstraints = false;
				// Writing the ID back gives the in-memory row its database key; SavePlay later
				// uses it to choose update over insert, and InsertPlay copies it into player rows.
				// The row must belong to a table inside a DataSet, since that DataSet is used just
				// above.
				row[ FootballPlayData.Column.ID.ToString() ] = lastId;
			}
			catch( Exception e )
			{
				//Any exception handling goes here
				throw new FailedToSubmitPlayInsertException( new GenericDataObjects().GetType().ToString(), 1004, e );
			}
		}

		/// <summary>
		/// This method creates commit Command parameters
		/// </summary>
		static private IDbDataParameter[] CreateUpdateCommandParameters()
		{
			try
			{
				// Six parameters: the five SET columns followed by the ID for the WHERE clause,
				// matching the placeholder order in SubmitUpdate.
				int paraLength = 6;
				IDbDataParameter[] commandParameters = new IDbDataParameter[ paraLength ];

				//Create all the paramters
				for( int i = 0; i < paraLength; i++ )
				{
					commandParameters[ i ] = GenericDataObjects.CreateParameter();
				}

				//name
				commandParameters[ 0 ].SourceColumn = FootballPlayData.Column.Name.ToString();
				commandParameters[ 0 ].DbType = DbType.StringFixedLength;
				commandParameters[ 0 ].Direction = ParameterDirection.Input;
				commandParameters[ 0 ].Size = (int)FootballPlayData.FieldSize.Name;
				
				//bgImg
				commandParameters[ 1 ].SourceColumn = FootballPlayData.Column.BackgroundImage.ToString();
				commandParameters[ 1 ].DbType = DbType.StringFixedLength;
				commandParameters[ 1 ].Direction = ParameterDirection.Input;
				commandParameters[ 1 ].Size = (int)FootballPlayData.FieldSize.BackgroundImage;
				
				//Width
				commandParameters[ 2 ].SourceColumn = FootballPlayData.Column.Width.ToString();
				commandParameters[ 2 ].DbType = DbType.StringFixedLength;
				commandParameters[ 2 ].Direction = ParameterDirection.Input;
				
				//Height
				commandParameters[ 3 ].SourceColumn = FootballPlayData.Column.Height.ToString();
				commandParameters[ 3 ].DbType = DbType.StringFixedLength;
				commandParameters[ 3 ].Direction = ParameterDirection.Input;

				//LastEdited
				commandParameters[ 4 ].SourceColumn = FootballPlayData.Column.LastEdited.ToString();
				commandParameters[ 4 ].DbType = DbType.StringFixedLength;
				commandParameters[ 4 ].Direction = ParameterDirection.Input;

				//ID
				commandParameters[ 5 ].SourceColumn = FootballPlayData.Column.ID.ToString();
				// The ID is the only numeric parameter, and it selects the row that the UPDATE
				// changes.
				commandParameters[ 5 ].DbType = DbType.Int32;
				commandParameters[ 5 ].Direction = ParameterDirection.Input;

				return commandParameters;
			}
			catch( Exception e )
			{
				//Any exception handling goes here
				throw new FailedToCreatePlayUpdateParametersException( new GenericDataObjects().GetType().ToString(), 1005, e );
			}
		}
		
		/// <summary>
		/// This method submits a commit
		/// </summary>
		static private void SubmitUpdate( DataRow row, IDbDataParameter[] commandParameters )
		{
			if( row == null )
				throw new OblaToArgumentNullException( "row", 1026 );

			if( row.ItemArray.Length < 1 )
				throw new OblaToArgumentOutOfRangeException( new GenericDataObjects().GetType().ToString(), 1027 );

			try
			{
				//Create the UPDATE query using the place holders
				string sqlCmd = "UPDATE " + TableName + " SET "
					+ FootballPlayData.Column.Name.ToString() + " = ?, "
					+ FootballPlayData.Column.BackgroundImage.ToString() + " = ?, "
					+ FootballPlayData.Column.Width.ToString() + " = ?, "
					+ FootballPlayData.Column.Height.ToString() + " = ?, "
					+ FootballPlayData.Column.LastEdited.ToString() + " = ? WHERE "
					+ FootballPlayData.Column.ID.ToString() + " = ?";

				// Values are filled in placeholder order. Reordering either this list or the SET
				// list in the SQL text would write one column's value into another.
				commandParameters[ 0 ].Value = row[ FootballPlayData.Column.Name.ToString() ];
				commandParameters[ 1 ].Value = row[ FootballPlayData.Column.BackgroundImage.ToString() ];
				commandParameters[ 2 ].Value = row[ FootballPlayData.Column.Width.ToString() ];
				commandParameters[ 3 ].Value = row[ FootballPlayData.Column.Height.ToString() ];
				commandParameters[ 4 ].Value = row[ FootballPlayData.Column.LastEdited.ToString() ];

				commandParameters[ 5 ].Value = row[ FootballPlayData.Column.ID.ToString() ];

				//Execute the Update The Command
				GenericDataMethods.ExecuteNonQuery( connection, CommandType.Text, sqlCmd, commandParameters );
			}
			catch( Exception e )
			{
				//Any exception handling goes here
				throw new FailedToSubmitPlayUpdateException( new GenericDataObjects().GetType().ToString(), 1006, e );
			}
		}



		//NON ONLINE DISCONNECTED 
		public void GetNextUniqueName( string originalName, ref string newName )
		{
			// Produces a Play name not yet in the table by prefixing "Copy of " until a lookup by
			// name finds no match. Whatever newName held on entry is overwritten.
			if( originalName == null )
				throw new OblaToArgumentNullException( this.ToString(), 1029 );

			try
			{
				// Both start as originalName, so the loop condition holds on the first pass.
				string value = newName = originalName;
				
				string sqlCmd;

				// The loop runs again only while the lookup returned the name just tried, meaning
				// that name is taken. For example, with "Blitz" and "Copy of Blitz" already
				// stored, the first pass finds "Copy of Blitz", and the second pass tries "Copy of
				// Copy of Blitz", finds nothing and ends the loop.
				while( value == newName )
				{
					// Prefixes the last name tried, so each pass adds one more "Copy of ".
					newName = value = value.Insert( 0, "Copy of " );

					sqlCmd = "SELECT " + FootballPlayData.Column.Name.ToString() + " FROM " + TableName + 
						" WHERE " + FootballPlayData.Column.Name.ToString() + " = ?";

					IDbDataParameter[] parameters = new IDbDataParameter[ 1 ];
					parameters[ 0 ] = GenericDataObjects.CreateParameter();
					parameters[ 0 ].SourceColumn = FootballPlayData.Column.Name.ToString();
					parameters[ 0 ].DbType = DbType.String;
					parameters[ 0 ].Value = newName;

					// When the name is not found, the scalar differs from newName and the loop
					// ends; newName keeps the last name tried.
					value = (String)GenericDataMethods.ExecuteScalar( connection, CommandType.Text, sqlCmd, parameters );
				}
			}
			catch( Exception e )
			{
				// Any query failure is reported as error 1030. Because newName is passed by ref,
				// the caller's variable may already hold a partly built name.
				throw new FailedToDeletePlayException( this.ToString(), 1030, e );
			}
		}
	}
}
