/*
 * Reads and writes rows of the Player table through one static connection that every instance
 * shares and that must be assigned before any call. Public methods check their input, build SQL
 * text and pass execution to GenericDataMethods. Inserts and updates fill a parameter array from a
 * DataRow's columns in the same order as the statement's ? placeholders. SavePlayer picks insert
 * or update from the row's ID, and an insert writes the new identity back into the row. Each
 * failure is rethrown as a typed exception carrying a type name, a distinct error number and the
 * original as inner exception.
 */
using System;
using System.Data;
using OblaTo.Data;
using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.Football.Data
{
	#region Database Schema

	/*
	 *  
			CREATE TABLE [Player] (
				[ID] int IDENTITY(1, 1) CONSTRAINT PK_Player PRIMARY KEY CLUSTERED,
				[Name] nchar(50) NULL,
				[AbbreviatedNameOrNumber] nchar(50) NULL,
				[GradientColor1] nchar(50) NULL,
				[GradientColor2] nchar(50) NULL,
				[ShapeType] nchar(50) NULL,
				[LastEdited] nchar(23) NULL)
	 * 
	 */

	public class FootballPlayerData
	{
		/// <summary>
		/// Member names serve both as SQL column names, since they are concatenated into
		/// statements, and as DataRow column keys through ToString, so renaming one changes both.
		/// </summary>
		public enum Column
		{
			ID,
			Name,
			AbbreviatedNameOrNumber,
			GradientColor1,
			GradientColor2,
			ShapeType,
			LastEdited
		}

		/// <summary>
		/// Parameter sizes in characters, matching the nchar(50) columns of the schema above;
		/// LastEdited has no entry and its parameters get no explicit size.
		/// </summary>
		public enum FieldSize
		{
			Name = 50,
			AbbreviatedNameOrNumber = 50,
			GradientColor1 = 50,
			GradientColor2 = 50,
			ShapeType = 50
		}

		public const string TableName = "Player";

		/// <summary>
		/// Static, so one connection serves all instances and all static helpers; it stays null
		/// until assigned, and every query passes it on as is.
		/// </summary>
		private static IDbConnection connection;
		public static IDbConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		/// <summary>
		/// Fills ds with the Player table's column layout by running a one-row query and returns
		/// the resulting tables; the reader path of ReadOnePlayer uses the first one as the target
		/// for copied values.
		/// </summary>
		public static DataTable[] GetTableSchema(
			DataSet ds)
		{
			return GenericDataMethods.GetTableSchema(
				connection,
				ds,
				"SELECT TOP 1 * FROM Player");
		}

		#region Public Compound Methods

		/// <summary>
		/// Shared helper for player placements in plays; DeletePlayer uses it to remove those
		/// before the player row.
		/// </summary>
		public static FootballPlayPlayerData PlayPlayerData = new FootballPlayPlayerData();

		public FootballPlayerData()
		{
		}

		public void InsertPlayer(
			DataRow PlayerDataRow)
		{
			// Argument checks sit outside any try block, so these exceptions reach the caller
			// unwrapped, as in every public method here.
			if (PlayerDataRow == null)
				throw new OblaToArgumentNullException("PlayerDataRow", 1007);
			if (PlayerDataRow.ItemArray.Length < 1)
				throw new OblaToArgumentOutOfRangeException(ToString(), 1008);

			var commandParameters = CreateInsertCommandParameters();
			SubmitInsert(
				PlayerDataRow,
				commandParameters
			);
		}

		public void UpdatePlayer(
			DataRow PlayerDataRow)
		{
			if (PlayerDataRow == null)
				throw new OblaToArgumentNullException("PlayerDataRow", 1009);
			if (PlayerDataRow.ItemArray.Length < 1)
				throw new OblaToArgumentOutOfRangeException(ToString(), 1010);

			var commandParameters = CreateUpdateCommandParameters();
			SubmitUpdate(
				PlayerDataRow,
				commandParameters
			);
		}

		public void SavePlayer(
			DataRow PlayerDataRow)
		{
			if (PlayerDataRow == null)
				throw new OblaToArgumentNullException("PlayerDataRow", 1011);
			if (PlayerDataRow.ItemArray.Length < 1)
				throw new OblaToArgumentOutOfRangeException(ToString(), 1012);

			// A positive ID means the row already exists; zero or negative means new. For example,
			// a row created with ID 0 is inserted and gets its identity, say 12, written back, so
			// a second save of that row updates ID 12. The column must hold an Int32: a DBNull
			// value fails this cast with an InvalidCastException that is not wrapped.
			if ((Int32)PlayerDataRow[Column.ID.ToString()] > 0)
			{
				UpdatePlayer(PlayerDataRow);
			}
			else
			{
				InsertPlayer(PlayerDataRow);
			}
		}

		public DataSet ReadPlayers()
		{
			try
			{
				DataSet ds;
				// Returns every player with all columns; any failure from the query is wrapped as
				// error 1000 with the original as inner exception.
				var CommandText = "SELECT * FROM Player";
				ds = GenericDataMethods.ExecuteDataset(
					connection,
					CommandType.Text,
					CommandText
				);
				return ds;
			}
			catch (Exception e)
			{
				throw new FailedToReadPlayersException(
					ToString(),
					1000,
					e);
			}
		}

		/// <summary>
		/// Two ways to load one row by ID: the reader path builds the table from the schema query
		/// and copies one record into it, the other lets GenericDataMethods fill the DataSet.
		/// Either way the player ends up in the first table of the returned DataSet.
		/// </summary>
		public DataSet ReadOnePlayer(
			Int32 PlayerID,
			Boolean useDataReaderDirectly)
		{
			if (PlayerID < 1)
				throw new OblaToArgumentOutOfRangeException(ToString(), 1013);

			IDataReader dr = null;
			DataSet ds = null;
			try
			{
				if (useDataReaderDirectly)
				{
					ds = new DataSet();
					var schemaTables = GetTableSchema(ds);
					// PlayerID is an Int32 already checked to be at least 1, so concatenation
					// yields a plain number; 7 gives SELECT * FROM Player WHERE ID = 7.
					String CommandText =
						"SELECT * FROM Player" +
						" WHERE " +
						Column.ID + " = " + PlayerID;

					dr = GenericDataMethods.ExecuteReader(
						connection,
						CommandType.Text,
						CommandText
					);
					// With no such player the table stays empty.
					if (!dr.Read()) return ds;
					// Values are copied in the reader's field order, which lines up with the
					// schema table's columns because both come from SELECT * on Player.
					object[] item_array = new object[dr.FieldCount];
					dr.GetValues(item_array);
					schemaTables[0].Rows.Add(item_array);
					dr.Close();
				}
				else
				{
							String CommandText =
						"SELECT * FROM Player WHERE ID = " +
						PlayerID;

					ds = GenericDataMethods.ExecuteDataset(
						connection,
						CommandType.Text,
						CommandText
					);
				}
				return ds;
			}
			catch (Exception e)
			{
				throw new FailedToReadOnePlayerException(
					ToString(),
					1001,
					e);
			}
			finally
			{
				// Closes the reader even when an earlier step threw; on success it was already
				// closed once above.
				if (dr != null)
					dr.Close();
			}
		}

		/// <summary>
		/// Always uses the DataSet path and hands back only the first row, or null when no player
		/// has that ID. Any failure, including a FailedToReadOnePlayerException numbered 1001 from
		/// the inner call, is wrapped again with number 1020.
		/// </summary>
		public void ReadOnePlayer(
			Int32 PlayerID,
			out DataRow playerDataRow)
		{
			if (PlayerID < 1)
				throw new OblaToArgumentOutOfRangeException(ToString(), 1014);

			try
			{
				var ds = ReadOnePlayer(
					PlayerID,
					false
				);
				if (ds.Tables[0].Rows.Count > 0)
				{
					playerDataRow = ds.Tables[0].Rows[0];
				}
				else
				{
					playerDataRow = null;
				}
			}
			catch (Exception e)
			{
				throw new FailedToReadOnePlayerException(
					ToString(),
					1020,
					e);
			}
		}

		/// <summary>
		/// Removes only the Player row; this method does not touch placements in plays, which
		/// DeletePlayer removes first.
		/// </summary>
		public void DeletePlayerRecord(
			Int32 PlayerID)
		{
			if (PlayerID < 1)
				throw new OblaToArgumentOutOfRangeException(ToString(), 1015);
			try
			{
				String CommandText =
					"DELETE FROM Player" +
					" WHERE " +
					Column.ID + " = " +
					PlayerID;

				GenericDataMethods.ExecuteNonQuery(
					connection,
					CommandType.Text,
					CommandText
				);
			}
			catch (Exception e)
			{
				throw new FailedToDeletePlayerException(
					ToString(),
					1002,
					e);
			}
		}

		/// <summary>
		/// Order matters: placements go first, so if that call throws, the player row is still
		/// present; if the record delete then fails, the placements are already gone.
		/// </summary>
		public void DeletePlayer(
			Int32 PlayerID)
		{
			FootballPlayerData.PlayPlayerData.DeletePlayPlayerByPlayerID(PlayerID);
			DeletePlayerRecord(PlayerID);
		}
		#endregion

		#region Data Access Methods

		#region Insert Methods

		/// <summary>
		/// Builds six fresh parameters per call, one per non-identity column, in the order of the
		/// INSERT's placeholders; SubmitInsert fills their values later. Any failure is reported as
		/// error 1003 with the GenericDataObjects type name as message.
		/// </summary>
		private static IDbDataParameter[] CreateInsertCommandParameters()
		{
			try
			{
				int size = 6;
				IDbDataParameter[] commandParameters = new IDbDataParameter[size];

				for (int i = 0; i < size; ++i)
				{
					commandParameters[i] = GenericDataObjects.CreateParameter();
				}

				// Name field
				commandParameters[0].SourceColumn = Column.Name.ToString();
				commandParameters[0].DbType = DbType.StringFixedLength;
				commandParameters[0].Size = (int)FieldSize.Name;

				// AbbreviatedNameOrNumber field
				commandParameters[1].SourceColumn = Column.AbbreviatedNameOrNumber.ToString();
				commandParameters[1].DbType = DbType.StringFixedLength;
				commandParameters[1].Size = (int)FieldSize.Name;

				// GradientColor1 field
				commandParameters[2].SourceColumn = Column.GradientColor1.ToString();
				commandParameters[2].DbType = DbType.StringFixedLength;
				commandParameters[2].Size = (int)FieldSize.GradientColor1;

				// GradientColor2 field
				commandParameters[3].SourceColumn = Column.GradientColor2.ToString();
				commandParameters[3].DbType = DbType.StringFixedLength;
				commandParameters[3].Size = (int)FieldSize.GradientColor2;

				// ShapeType field
				commandParameters[4].SourceColumn = Column.ShapeType.ToString();
				commandParameters[4].DbType = DbType.StringFixedLength;
				commandParameters[4].Size = (int)FieldSize.ShapeType;

				// LastEdited field
				commandParameters[5].SourceColumn = Column.LastEdited.ToString();
				commandParameters[5].DbType = DbType.StringFixedLength;

				return commandParameters;
			}
			catch (Exception e)
			{
				throw new FailedToCreatePlayerInsertCommandParametersException(
					new GenericDataObjects().GetType().ToString(),
					1003,
					e);
			}
		}

		private static void SubmitInsert(
			DataRow row,
			IDbDataParameter[] commandParameters)
		{
			if (row == null)
				throw new OblaToArgumentNullException("row", 1016);
			if (row.ItemArray.Length < 1)
				throw new OblaToArgumentOutOfRangeException(
					new GenericDataObjects().GetType().ToString(),
					1017);

			try
			{
				// ID is left out because the table assigns it as an identity; the six ?
				// placeholders bind by position to commandParameters[0] through [5].
				String CommandText =
					"INSERT INTO Player" +
					" (" +
					Column.Name + ", " +
					Column.AbbreviatedNameOrNumber + ", " +
					Column.GradientColor1 + ", " +
					Column.GradientColor2 + ", " +
					Column.ShapeType + ", " +
					Column.LastEdited +
					")" +
					" VALUES (?, ?, ?, ?, ?, ?)";

				commandParameters[0].Value = row[Column.Name.ToString()];
				commandParameters[1].Value = row[Column.AbbreviatedNameOrNumber.ToString()];
				commandParameters[2].Value = row[Column.GradientColor1.ToString()];
				commandParameters[3].Value = row[Column.GradientColor2.ToString()];
				commandParameters[4].Value = row[Column.ShapeType.ToString()];
				commandParameters[5].Value = row[Column.LastEdited.ToString()];

				GenericDataMethods.ExecuteNonQuery(
					connection,
					CommandType.Text,
					CommandText,
					commandParameters
				);

				Int32 insertedId = 0;
				// Asks the database for the most recent identity value so the new ID can be
				// written back into the caller's row; the scalar is cast directly to Int32.
				CommandText = "SELECT @@IDENTITY AS ID";
				insertedId = (Int32)GenericDataMethods.ExecuteScalar(
					connection,
					CommandType.Text,
					CommandText
				);

				// Turns off constraint checking for the whole DataSet the row belongs to before ID
				// is written, and leaves it off afterwards; the row's table must belong to a
				// DataSet, otherwise this step fails and is reported as 1004.
				row.Table.DataSet.EnforceConstraints = false;
				row[Column.ID.ToString()] = insertedId;
			}
			catch (Exception e)
			{
				throw new FailedToSubmitPlayerInsertException(
					new GenericDataObjects().GetType().ToString(),
					1004,
					e);
			}
		}

		#endregion		// Insert Methods

		#region Update Methods

		/// <summary>
		/// Same layout as the insert parameters, with explicit Input direction and a seventh Int32
		/// parameter for ID that binds to the WHERE placeholder; failures become error 1005.
		/// </summary>
		private static IDbDataParameter[] CreateUpdateCommandParameters()
		{
			try
			{
				int size = 7;
				IDbDataParameter[] commandParameters = new IDbDataParameter[size];

				for (int i = 0; i < size; ++i)
				{
					commandParameters[i] = GenericDataObjects.CreateParameter();
				}

				// Name field
				commandParameters[0].SourceColumn = Column.Name.ToString();
				commandParameters[0].DbType = DbType.StringFixedLength;
				commandParameters[0].Direction = ParameterDirection.Input;
				commandParameters[0].Size = (int)FieldSize.Name;

				// AbbreviatedNameOrNumber field
				commandParameters[1].SourceColumn = Column.AbbreviatedNameOrNumber.ToString();
				commandParameters[1].DbType = DbType.StringFixedLength;
				commandParameters[1].Direction = ParameterDirection.Input;
				commandParameters[1].Size = (int)FieldSize.Name;

				// GradientColor1 field
				commandParameters[2].SourceColumn = Column.GradientColor1.ToString();
				commandParameters[2].DbType = DbType.StringFixedLength;
				commandParameters[2].Direction = ParameterDirection.Input;
				commandParameters[2].Size = (int)FieldSize.GradientColor1;

				// GradientColor2 field
				commandParameters[3].SourceColumn = Column.GradientColor2.ToString();
				commandParameters[3].DbType = DbType.StringFixedLength;
				commandParameters[3].Direction = ParameterDirection.Input;
				commandParameters[3].Size = (int)FieldSize.GradientColor2;

				// ShapeType field
				commandParameters[4].SourceColumn = Column.ShapeType.ToString();
				commandParameters[4].DbType = DbType.StringFixedLength;
				commandParameters[4].Direction = ParameterDirection.Input;
				commandParameters[4].Size = (int)FieldSize.ShapeType;

				// LastEdited field
				commandParameters[5].SourceColumn = Column.LastEdited.ToString();
				commandParameters[5].DbType = DbType.StringFixedLength;
				commandParameters[5].Direction = ParameterDirection.Input;

				// Id parameter
				commandParameters[6].SourceColumn = Column.ID.ToString();
				commandParameters[6].DbType = DbType.Int32;
				commandParameters[6].Direction = ParameterDirection.Input;

				return commandParameters;
			}
			catch (Exception e)
			{
				throw new FailedToCreatePlayerUpdateParametersException(
					new GenericDataObjects().GetType().ToString(),
					1005,
					e);
			}
		}

		private static void SubmitUpdate(
			DataRow row,
			IDbDataParameter[] commandParameters)
		{
			if (row == null)
				throw new OblaToArgumentNullException("row", 1018);
			if (row.ItemArray.Length < 1)
				throw new OblaToArgumentOutOfRangeException(
					new GenericDataObjects().GetType().ToString(),
					1019);

			try
			{
				// Every non-ID column is overwritten from the row; the last ? is the ID, so
				// commandParameters[6] must stay the ID parameter. An ID that matches no row
				// updates nothing and raises no error here.
				String CommandText =
					"UPDATE Player SET " +
					Column.Name + " = ?, " +
					Column.AbbreviatedNameOrNumber + " = ?, " +
					Column.GradientColor1 + " = ?, " +
					Column.GradientColor2 + " = ?, " +
					Column.ShapeType + " = ?, " +
					Column.LastEdited + " = ? " +
					"WHERE " +
					Column.ID + " = ?";

				commandParameters[0].Value = row[Column.Name.ToString()];
				commandParameters[1].Value = row[Column.AbbreviatedNameOrNumber.ToString()];
				commandParameters[2].Value = row[Column.GradientColor1.ToString()];
				commandParameters[3].Value = row[Column.GradientColor2.ToString()];
				commandParameters[4].Value = row[Column.ShapeType.ToString()];
				commandParameters[5].Value = row[Column.LastEdited.ToString()];
				commandParameters[6].Value = row[Column.ID.ToString()];

				GenericDataMethods.ExecuteNonQuery(
					connection,
					CommandType.Text,
					CommandText,
					commandParameters
				);
			}
			catch (Exception e)
			{
				throw new FailedToSubmitPlayerUpdateException(
					new GenericDataObjects().GetType().ToString(),
					1006,
					e);
			}
		}

		#endregion		// Update Methods

		#endregion		// Data Access Methods
	}

	#endregion	// public class FootballPlayerData
}
