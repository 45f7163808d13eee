/*
 * Reads and writes playbook records in one table through a shared static connection, building SQL
 * text from the table name and the Column enum names. Inserts and updates use a pair of private
 * steps: one builds positional parameters, the other loads them from a DataRow and runs the
 * command. The insert then copies the database identity back into the row. The overloads that take
 * a play DataSet write the playbook first, so the play rows can carry its ID, then hand those rows
 * to the static play-layer object. Connection must be assigned before any call, and database
 * failures are rethrown wrapped with a numeric code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using OblaTo.ExceptionHandling;
using OblaTo.Data;

namespace OblaTo.PlayEditor.Football.Data
{
	public class FootballPlaybookData
	{
		
		#region Variables / Properties

		/// <summary>
		/// Each member's ToString() name is used directly as a column name in SQL text and DataRow
		/// lookups, so the names must match the table's columns; the numbers 0 to 2 follow
		/// declaration order.
		/// </summary>
		public enum Column : int
		{
			ID = 0,
			Name,
			LastEdited
		}

		/// <summary>
		/// Maximum length given to the Name parameter when inserting.
		/// </summary>
		public enum FieldSize : int
		{
			Name = 50
		}

		public const string TableName = "Playbook";
		/// <summary>
		/// Shared by every instance; the play-DataSet overloads and DeletePlaybook route play rows
		/// through PlaybookPlayData.
		/// </summary>
		public static FootballPlaybookPlayData PlaybookPlayData = new FootballPlaybookPlayData();
		public static FootballPlayData		   PlayData = new FootballPlayData();

		/// <summary>
		/// One connection held statically for all instances; every query in this class runs on it,
		/// so it must be set through Connection before the first call, and replacing it affects
		/// every instance at once.
		/// </summary>
		private static IDbConnection connection;
		public static IDbConnection Connection
		{
			get { return FootballPlaybookData.connection; }
			set { FootballPlaybookData.connection = value; }
		}

		#endregion

	/// <summary>
	/// Passes GenericDataMethods a query over the whole table limited to one row, along with the
	/// DataSet to fill; ReadOnePlaybook uses the first returned table as the empty shape for the
	/// row it copies from a reader.
	/// </summary>
	public static DataTable[] GetTableSchema(DataSet ds)
	{return GenericDataMethods.GetTableSchema(connection, 
					ds, "SELECT TOP 1 * FROM " + TableName);}

		#region Initialization

		public FootballPlaybookData()
		{
		}

		#endregion

		#region Create (Insert)

		/// <summary>
		/// Checks that a row was given and has at least one column, then inserts it; afterwards the
		/// row's ID column holds the identity the database assigned.
		/// </summary>
		public void InsertPlaybook(DataRow PlaybookDataRow)
		{
			if(PlaybookDataRow == null)
			{
				throw(new OblaToArgumentNullException("PlaybookDataRow", 1000));
			}

			if(PlaybookDataRow.ItemArray.Length < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(this.ToString(), 1001));
			}

			IDbDataParameter [] commandParameters = CreateInsertCommandParameters();

			SubmitInsert(PlaybookDataRow, commandParameters);
		}

		/// <summary>
		/// Inserts the playbook first so its new ID is known, then stamps that ID into each play
		/// row's Playbook_ID and inserts the plays one by one. Any failure, including one from the
		/// play layer, is rethrown wrapped in FailedToInsertPlaybookException. Example: a new
		/// playbook given identity 7 with three play rows ends with all three rows holding
		/// Playbook_ID 7.
		/// </summary>
		public void InsertPlaybook(DataRow PlaybookDataRow, 
										DataSet PlaybookPlayDataSet)
		{
			if(PlaybookDataRow == null)
			{
				throw(new OblaToArgumentNullException("PlaybookPlayDataSet", 1002));
			}

			if(PlaybookDataRow.ItemArray.Length < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(this.ToString(), 1003));
			}

			try
			{
				IDbDataParameter [] commandParameters 
									= CreateInsertCommandParameters();

				SubmitInsert(PlaybookDataRow, commandParameters);

				// Only the DataSet's first table is read; with zero rows no play is written.
				if(PlaybookPlayDataSet.Tables[0].Rows.Count >= 1)
				{
					foreach(DataRow dr in PlaybookPlayDataSet.Tables[0].Rows)
					{
						// Constraint checks are turned off on the play DataSet so that changing a
						// row's Playbook_ID is not checked against that DataSet's constraints.
						dr.Table.DataSet.EnforceConstraints = false;
						dr[FootballPlaybookPlayData.Column.Playbook_ID.ToString()]
								= PlaybookDataRow[FootballPlaybookData.
												Column.ID.ToString()];
						
						PlaybookPlayData.InsertPlaybookPlay(dr);
					}
				}
			}
			catch(Exception ex)
			{
				throw(new FailedToInsertPlaybookException(this.ToString(), 1005, ex));
			}
		}

		#endregion

		#region Update

		/// <summary>
		/// Writes Name and LastEdited back to the record whose ID equals the row's ID column.
		/// </summary>
		public void UpdatePlaybook(DataRow PlaybookDataRow)
		{
			if(PlaybookDataRow == null)
			{
				throw(new OblaToArgumentNullException("PlaybookDataRow", 1006));
			}

			if(PlaybookDataRow.ItemArray.Length < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(this.ToString(), 1007));
			}

			IDbDataParameter [] commandParameters 
								= CreateUpdateCommandParameters();

			SubmitUpdate(PlaybookDataRow, commandParameters);
		}

		/// <summary>
		/// Updates the playbook row first. Only if the play DataSet's first table has rows does it
		/// pass the playbook ID and the whole DataSet to SavePlaybookPlays. This overload has no
		/// wrapping try block, so errors from SubmitUpdate reach the caller already wrapped.
		/// </summary>
		public void UpdatePlaybook(DataRow PlaybookDataRow, 
										DataSet PlaybookPlayDataSet)
		{
			if(PlaybookDataRow == null)
			{
				throw(new OblaToArgumentNullException("PlaybookPlayDataSet", 1008));
			}

			if(PlaybookDataRow.ItemArray.Length < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(this.ToString(), 1009));
			}

			IDbDataParameter [] commandParameters 
								= CreateUpdateCommandParameters();

			SubmitUpdate(PlaybookDataRow, commandParameters);

			if(PlaybookPlayDataSet.Tables[0].Rows.Count >= 1)
			{
				PlaybookPlayData.SavePlaybookPlays(
					(int) PlaybookDataRow[FootballPlaybookData.Column.ID.ToString()],
					PlaybookPlayDataSet);
			}
		}

		#endregion

		#region Create or Update ("Save") Functions

		public void SavePlaybook(DataRow PlaybookDataRow, 
									DataSet PlaybookPlayDataSet)
		{
			if(PlaybookDataRow == null)
			{
				throw(new OblaToArgumentNullException("PlaybookPlayDataSet", 1011));
			}

			if(PlaybookDataRow.ItemArray.Length < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(this.ToString(), 1012));
			}

            	// A positive ID marks a row already stored, which is updated; zero or negative
            	// marks a new row to insert. Example: ID 12 updates record 12, while ID 0 is
            	// inserted and receives a new ID. The cast requires the ID column to hold an int,
            	// not DBNull.
            	if((int) PlaybookDataRow[FootballPlaybookData.Column.ID.ToString()] > 0)
					{UpdatePlaybook(PlaybookDataRow, PlaybookPlayDataSet);}
				else
					{InsertPlaybook(PlaybookDataRow, PlaybookPlayDataSet);}
		}

		#endregion

		#region Read (Select)

		/// <summary>
		/// Returns every playbook record in a DataSet filled by GenericDataMethods; any failure is
		/// rethrown wrapped.
		/// </summary>
		public DataSet ReadPlaybooks()
		{
			try
			{
				DataSet playbookDataSet;
				String commandString;

				commandString = 
					"SELECT * " +
					"FROM " + FootballPlaybookData.TableName;

				playbookDataSet = GenericDataMethods.ExecuteDataset(connection, 
								CommandType.Text, commandString);

				return(playbookDataSet);
            }
            catch(Exception ex)
            {
				throw(new FailedToReadPlaysException(this.ToString(), 
							1014, ex)); 
            }
		}

		/// <summary>
		/// Returns the record with the given ID by one of two paths. With useDataReaderDirectly,
		/// the table shape comes from GetTableSchema and the first reader row is copied in by
		/// position; this relies on both queries using SELECT * over the same table, so their
		/// column order agrees. Otherwise GenericDataMethods fills the DataSet itself.
		/// </summary>
		public DataSet ReadOnePlaybook(int PlaybookID, bool useDataReaderDirectly)
		{
			IDataReader reader = null;
			DataSet resultsDS = null;
		
			// IDs start at 1, so zero and negative values are refused before any query runs.
			if(PlaybookID < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(this.ToString(), 1015));
			}

		
            try
            {
				if(useDataReaderDirectly)
				{
					resultsDS = new DataSet();
					DataTable[] resultsTables = GetTableSchema(resultsDS);

					String commandString = "SELECT * FROM " + 
						FootballPlaybookData.TableName + " WHERE " +
						FootballPlaybookData.Column.ID.ToString() + " = " + 
												PlaybookID;

					reader = GenericDataMethods.ExecuteReader(connection, 
									CommandType.Text, commandString);

					// With no such playbook the table stays empty.
					if(!reader.Read()) return(resultsDS);
				
					object [] fieldValues = new object[reader.FieldCount];
					reader.GetValues(fieldValues);

					// Rows.Add with an object array assigns the values by column position.
					resultsTables[0].Rows.Add(fieldValues);
					
	
					reader.Close();
				}
				else
				{
					String commandString = 
						"SELECT * FROM " + FootballPlaybookData.TableName + 
						" WHERE ID = " + PlaybookID;

					resultsDS = 
						GenericDataMethods.ExecuteDataset(connection, 
									CommandType.Text, commandString);
				}
				
				return(resultsDS);
            }
            catch(Exception ex)
            {
				throw(new FailedToReadOnePlaybookException(this.ToString(),
							 1016, ex)); 
            }
			finally
			{
				// Closes the reader when an exception skipped the Close inside the try block.
				if(reader != null)
				{reader.Close();}
			}
		}

		/// <summary>
		/// Always takes the DataSet path, returning the first row of the playbook table and,
		/// separately, the playbook's plays from the play layer. If no record has that ID, Rows[0]
		/// throws and the error is rethrown wrapped.
		/// </summary>
		public void ReadOnePlaybook(int PlaybookID, 
								out DataRow playbookDataRow, 
								out DataSet playbookPlayDataSet)
		{
			if(PlaybookID < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(this.ToString(), 1017));
			}

		
            try
            {
				DataSet playbookDS = ReadOnePlaybook(PlaybookID, false);

				playbookDataRow = playbookDS.Tables[0].Rows[0];

				playbookPlayDataSet = 
					PlaybookPlayData.ReadPlaybookPlays(PlaybookID);
			}
            catch(Exception ex)
            {
				throw(new FailedToReadOnePlayException(this.ToString(),
							 1028, ex)); 
            }
		}

		#endregion

		#region Delete

		/// <summary>
		/// Removes only the playbook record; deleting its plays is left to the caller, as
		/// DeletePlaybook does.
		/// </summary>
		public void DeletePlaybookRecordByPlaybookID(int PlaybookID)
		{
			if(PlaybookID < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(this.ToString(), 1022));
			}

            try
            {
				String commandString = "DELETE FROM " +  
					FootballPlaybookData.TableName + " WHERE " +
					FootballPlaybookData.Column.ID.ToString() + " = " + 
					PlaybookID;


				GenericDataMethods.ExecuteNonQuery(connection, 
							CommandType.Text, commandString);
            }
            catch(Exception ex)
            {
				throw(new FailedToDeletePlayException(this.ToString(),
							 1002, ex)); 
            }
		}

		/// <summary>
		/// Plays are deleted before the playbook record so that no play row is left pointing at a
		/// playbook ID that no longer exists.
		/// </summary>
		public void DeletePlaybook(int PlaybookID)
		{
			if(PlaybookID < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(this.ToString(), 1023));
			}

			PlaybookPlayData.DeletePlaybookPlayByPlaybookID(PlaybookID);

			DeletePlaybookRecordByPlaybookID(PlaybookID);
		}
		#endregion

		#region Private Helper Functions

		/// <summary>
		/// Builds two parameters in the order of the two ? markers in SubmitInsert's INSERT text.
		/// Because the markers are positional, index 0 must stay Name and index 1 LastEdited. Any
		/// failure is wrapped, using the GenericDataObjects type name as the message.
		/// </summary>
		private static IDbDataParameter[] CreateInsertCommandParameters()
		{
			try
			{
				int commandParamsLength = 2;

				// Create array
				IDbDataParameter[] commandParameters 
									= new IDbDataParameter[commandParamsLength];
 
				// Populate array
				for(int i = 0; i < commandParamsLength; i++)
				{
					commandParameters[i] 
						= GenericDataObjects.CreateParameter();
				}

				// Configure parameters
				commandParameters[0].SourceColumn 
					= FootballPlaybookData.Column.Name.ToString();
				commandParameters[0].DbType 
					= DbType.StringFixedLength;
				commandParameters[0].Size 
					= (int) FieldSize.Name;

				commandParameters[1].SourceColumn 
					= FootballPlaybookData.Column.LastEdited.ToString();
				commandParameters[1].DbType 
					= DbType.StringFixedLength;

				return(commandParameters);
			}
			catch(Exception ex)
			{
				throw(new FailedToCreatePlaybookInsertCommandParametersException(
					((GenericDataObjects) 
						Activator.CreateInstance(typeof(GenericDataObjects))).
						GetType().ToString(), 1003, ex)); 
			}
		}

		private static void SubmitInsert(DataRow row, 
										IDbDataParameter[] commandParameters)
		{

			if(row == null)
			{
				throw(new OblaToArgumentNullException("row", 1024));
			}

			if(row.ItemArray.Length < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(
									((GenericDataObjects) 
						Activator.CreateInstance(typeof(GenericDataObjects))).
						GetType().ToString(), 1025));
			}

			try
			{
				String commandString
					= "INSERT INTO " + 
						FootballPlaybookData.TableName + " (" + 
						FootballPlaybookData.Column.Name.ToString() + ", " + 
						FootballPlaybookData.Column.LastEdited.ToString() + ") " + 
						"VALUES (?, ?)";

				// Load parameter values with new data
				commandParameters[0].Value 
								= row[FootballPlaybookData.
										Column.Name.ToString()];
				commandParameters[1].Value 
								= row[FootballPlaybookData.
										Column.LastEdited.ToString()];

				GenericDataMethods.ExecuteNonQuery(connection, 
							CommandType.Text, commandString, commandParameters);

				int newID = 0;
				// @@IDENTITY gives the last identity value created on this connection, so it must
				// run right after the INSERT and before anything else inserts through the same
				// connection.
				commandString = "SELECT @@IDENTITY AS ID";
				newID =	 (int) 
							GenericDataMethods.
									ExecuteScalar(connection, 
												CommandType.Text, commandString);

				row.Table.DataSet.EnforceConstraints = false;

				row.Table.DataSet.EnforceConstraints = false;
				row[FootballPlaybookData.Column.ID.ToString()] = newID;
			}
			catch(Exception ex)
			{
				throw(new FailedToSubmitPlaybookInsertException(
				((GenericDataObjects) 
					Activator.CreateInstance(typeof(GenericDataObjects))).
					GetType().ToString(), 1004, ex)); 
			}
		}

		/// <summary>
		/// Builds three parameters that match the UPDATE text's markers in order: Name, LastEdited,
		/// then ID for the WHERE clause.
		/// </summary>
		private static IDbDataParameter[] CreateUpdateCommandParameters()
		{
			try
			{
				int commandParamsLength = 3;

				// Create array
				IDbDataParameter[] commandParameters 
									= new IDbDataParameter[commandParamsLength];
 
				// Populate array
				for(int i = 0; i < commandParamsLength; i++)
				{
					commandParameters[i] 
						= GenericDataObjects.CreateParameter();
				}

				// Configure parameters
				commandParameters[0].SourceColumn 
					= FootballPlaybookData.Column.Name.ToString();
				commandParameters[0].DbType 
					= DbType.StringFixedLength;
				commandParameters[0].Direction 
					= ParameterDirection.Input;
				commandParameters[0].Size 
					= (int) FieldSize.Name;

				commandParameters[1].SourceColumn 
					= FootballPlaybookData.Column.LastEdited.ToString();
				commandParameters[1].DbType 
					= DbType.StringFixedLength;
				commandParameters[1].Direction 
					= ParameterDirection.Input;

				commandParameters[2].SourceColumn 
					= FootballPlaybookData.Column.ID.ToString();
				commandParameters[2].DbType 
					= DbType.Int32;
				commandParameters[2].Direction 
					= ParameterDirection.Input;
			
				return(commandParameters);
			}
			catch(Exception ex)
			{
				throw(new FailedToCreatePlaybookUpdateParametersException(
					((GenericDataObjects) 
						Activator.CreateInstance(typeof(GenericDataObjects))).
						GetType().ToString(), 1005, ex)); 
			}
		}

		/// <summary>
		/// Copies Name, LastEdited and ID from the row into the parameters and runs the UPDATE; the
		/// ID value only selects the record and is never changed by this method.
		/// </summary>
		private static void SubmitUpdate(DataRow row, 
										IDbDataParameter[] commandParameters)
		{
			if(row == null)
			{
				throw(new OblaToArgumentNullException("row", 1026));
			}

			if(row.ItemArray.Length < 1)
			{
				throw(new OblaToArgumentOutOfRangeException(
										((GenericDataObjects) 
						Activator.CreateInstance(typeof(GenericDataObjects))).
						GetType().ToString(), 1027));
			}

			try
			{
				String commandString
					= "UPDATE " + 
						FootballPlaybookData.TableName + " SET " + 
						FootballPlaybookData.Column.Name.ToString() + " = ?, " + 
						FootballPlaybookData.Column.LastEdited.ToString() + " = ? " + 
						"WHERE " + 
						FootballPlaybookData.Column.ID.ToString() + " = ?";

				// Load parameter values with new data
				commandParameters[0].Value 
					= row[FootballPlaybookData.Column.Name.ToString()];
				commandParameters[1].Value 
					= row[FootballPlaybookData.Column.LastEdited.ToString()];
				commandParameters[2].Value 
					= row[FootballPlaybookData.Column.ID.ToString()];

				GenericDataMethods.ExecuteNonQuery(connection, 
							CommandType.Text, commandString, commandParameters);
			}
			catch(Exception ex)
			{
				throw(new FailedToSubmitPlaybookUpdateException(
					((GenericDataObjects) 
						Activator.CreateInstance(typeof(GenericDataObjects))).
						GetType().ToString(), 1006, ex)); 
			}
		}
		#endregion
	}
}
