/*
 * Stores and queries the links between playbooks and plays in the PlaybookPlay table, through one
 * static connection that every method uses, so Connection must be set before any call. Reads
 * return DataSets from SQL filtered by playbook ID, play ID or the link's own ID, and deletes run
 * the same filters as non-queries. Inserts and updates take a DataRow: the public method checks
 * it, a private helper builds a parameter array bound to the row's columns, and a submit helper
 * copies the row's values into the parameters and runs a positional SQL statement.
 * SavePlaybookPlays walks a DataSet and inserts only the links the database does not hold yet.
 * Failures inside try blocks are rethrown wrapped in an operation-specific exception that carries
 * a numeric code.
 */
using System;
using System.Data;
using System.Data.OleDb;

 //Add using's for our Core
using OblaTo.ExceptionHandling;

using OblaTo.Data;

namespace OblaTo.PlayEditor.Football.Data
{
    // Beginning of Class
    public class FootballPlaybookPlayData
    {
        #region Enums

        /// <summary>
        /// Each member's ToString() is used both as the SQL column name and as the DataRow column
        /// key, so renaming a member renames the column in every query and row lookup that uses it.
        /// </summary>
        public enum Column
        {
            ID,
            Playbook_ID,
            Play_ID
        }

        #endregion //Enums

        #region Constants

        /// <summary>
        /// Only GetTableSchema and the data-reader branch of ReadOnePlaybookPlay build SQL from
        /// this constant; the other statements spell PlaybookPlay out, so changing it alone does
        /// not redirect them.
        /// </summary>
        public const string TableName = "PlaybookPlay";

        #endregion //Constants

        #region Fields

        // Static field to hold the data connection reference
        // shared by all of our methods
        private static IDbConnection connection;

        private static FootballRouteData RouteData = new FootballRouteData();

        #endregion //Fields

        #region Properties

        /// <summary>
        /// Backed by a static field, so every instance shares one connection; it must be assigned
        /// before any read, insert, update or delete, because each call passes it straight to
        /// GenericDataMethods.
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

        #endregion //Properties

        #region Public Methods

        /// <summary>
        /// TOP 1 limits the query to at most one row, because only the column layout is wanted in
        /// ds; the data-reader read fills the first table of the returned array.
        /// </summary>
        public static DataTable[] GetTableSchema(DataSet ds)
        {
            string sql = "SELECT TOP 1 * FROM ";
            sql += FootballPlaybookPlayData.TableName;

            // Let OblaTo.Data.GenericDataMethods.GetTableSchema() do the
            // dirty work
            return GenericDataMethods.GetTableSchema(FootballPlaybookPlayData.Connection, ds, sql);
        }

        public FootballPlaybookPlayData()
        {
        }

        /// <summary>
        /// Both checks run before any database work. The row must have Playbook_ID and Play_ID
        /// columns for SubmitInsert to read, and after a successful insert its ID column holds the
        /// new identity.
        /// </summary>
        public void InsertPlaybookPlay(DataRow PlaybookPlayDataRow)
        {
            // Validate the parameter - we MUST have one!
            if (PlaybookPlayDataRow == null)
            {
                throw new OblaToArgumentNullException("PlaybookPlayDataRow", 1008);
            }

            // Make sure we have at least one element in our row
            if (PlaybookPlayDataRow.ItemArray.Length < 1)
            {
                // ItemArray.Length counts the row's columns, not its filled values, so this
                // rejects only a row from a table with no columns.
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1009);
            }

            IDbDataParameter[] commandParameters;

            // Get the valid paramters
            commandParameters = CreateInsertCommandParameters();
            // Call SubmitInsert with our DataRow and
            // command parameters to deal with any
            // "INSERT"s that have been fleshed out
            // in the DataRow
            SubmitInsert(PlaybookPlayDataRow, commandParameters);
        }

        /// <summary>
        /// Matches the database row by the DataRow's ID column, so the row must already carry that
        /// ID, for example the identity written back by InsertPlaybookPlay.
        /// </summary>
        public void UpdatePlaybookPlay(DataRow PlaybookPlayDataRow)
        {
            // Validate the parameter - we MUST have one!
            if (PlaybookPlayDataRow == null)
            {
                throw new OblaToArgumentNullException("PlaybookPlayDataRow", 1010);
            }

            // Make sure we have at least one element in our row
            if (PlaybookPlayDataRow.ItemArray.Length < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1011);
            }

            IDbDataParameter[] commandParameters;

            // Get the valid paramters
            commandParameters = CreateUpdateCommandParameters();
            // Call SubmitUpdate with our DataRow and
            // command parameters to deal with any
            // "UPDATE"s that have been fleshed out
            // in the DataRow
            SubmitUpdate(PlaybookPlayDataRow, commandParameters);
        }

        /// <summary>
        /// Only adds links; existing ones are left as they are and links missing from the DataSet
        /// are not removed. Example: playbook 5 holds plays 1 and 2, the DataSet has rows with
        /// Play_ID 2 and 3, so only play 3 is inserted.
        /// </summary>
        public void SavePlaybookPlays(int PlaybookID, DataSet PlaybookPlayDataSet)
        {
            if (PlaybookPlayDataSet == null)
            {
                throw new OblaToArgumentNullException("PlaybookPlayDataSet", 1012);
            }

            // Make sure we have a valid Playbook ID
            if (PlaybookID < 1)
            {
                // Checks run in order: null DataSet, then playbook ID, then row count. An empty
                // first table is an error, not a no-op.
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1014);
            }

            // Make sure there are rows to save!
            if (PlaybookPlayDataSet.Tables[0].Rows.Count < 1) 
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1013);
            }

            // Each row is checked and inserted on its own with no transaction, so rows inserted
            // before a failure stay in the table. The (int) cast needs Play_ID boxed as Int32;
            // DBNull or another type throws, and that is wrapped below.
            try
            {
                // Need to enumerate the rows...
                foreach (DataRow row in PlaybookPlayDataSet.Tables[0].Rows)
                {
                    // The link belongs to the playbook it is saved for
                    row[FootballPlaybookPlayData.Column.Playbook_ID.ToString()] = PlaybookID;

                    // Get the ID of the play
                    int playID = (int)row[FootballPlaybookPlayData.Column.Play_ID.ToString()];

                    // Check to see if the row
                    // exists in the DB already...
                    DataSet ds = ReadOnePlaybookPlay(PlaybookID, playID);

                    // No records?!
                    if (ds.Tables[0].Rows.Count <= 0)
                    {
                        // Inserting...
                        InsertPlaybookPlay(row); 
                    }//if no records...
                }//foreach (DataRow row...

            }
            catch (Exception exc)
            {
                // Bubble up an exception
                // that encapsulates our logic here...
                throw new FailedToSavePlaybookPlaysException(this.ToString(), 1007, exc);
            }
            
        }

        /// <summary>
        /// Returns every link of one playbook, which may be an empty table. Example: PlaybookID 7
        /// builds "SELECT * FROM PlaybookPlay WHERE Playbook_ID = 7".
        /// </summary>
        public DataSet ReadPlaybookPlays(int PlaybookID)
        {
            if (PlaybookID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1015);
            }

            try
            {
                DataSet ds;

                string sql = @"SELECT * FROM PlaybookPlay WHERE " +
                    "Playbook_ID = " + PlaybookID;

                // Let OblaTo.Data.GenericDataMethods.ExecuteDataset() do the
                // dirty work
                ds = GenericDataMethods.ExecuteDataset(FootballPlaybookPlayData.Connection,
                    CommandType.Text,
                    sql);

                return ds;
            }
            catch (Exception exc)
            {
                throw new FailedToReadPlaybookPlaysException(this.ToString(), 1000, exc);
            }
        }

        /// <summary>
        /// Has no try block, so query errors reach the caller unwrapped. SavePlaybookPlays treats a
        /// first table with zero rows as "link absent".
        /// </summary>
        public DataSet ReadOnePlaybookPlay(int PlaybookID, int PlayID)
        {
            if (PlaybookID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1016);
            }

            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1017);
            }

            // These are the stuff we'll be using...
            DataSet ds = null;

            // Example: PlaybookID 5 and PlayID 3 build "SELECT * FROM PlaybookPlay WHERE
            // Playbook_ID = 5 AND Play_ID = 3".
            string sql = @"SELECT * FROM PlaybookPlay WHERE " +
                "Playbook_ID = " + PlaybookID + " " +
                "AND Play_ID = " + PlayID;

            // Let OblaTo.Data.GenericDataMethods.ExecuteDataset() do the
            // dirty work
            ds = GenericDataMethods.ExecuteDataset(FootballPlaybookPlayData.Connection,
                CommandType.Text,
                sql);
            
            // OK..send back the...hopping...DataSet...
            return ds;
        }

        /// <summary>
        /// Looks a link up by its own ID column. Both branches return a DataSet;
        /// useDataReaderDirectly only chooses how it is filled.
        /// </summary>
        public DataSet ReadOnePlaybookPlay(int PlaybookPlayID, bool useDataReaderDirectly)
        {
            if (PlaybookPlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1018);
            }

            // These are the stuff we'll be using...
            DataSet ds = null;
            DataTable[] dt;
            IDataReader dr = null;

            try
            {
                // Builds an empty DataSet shaped by GetTableSchema, reads the first row of the
                // reader and adds its values as a new row. The values are matched by position, so
                // the schema query and this query must return the same columns in the same order.
                if (useDataReaderDirectly)
                {
                    ds = new DataSet();
                    dt = GetTableSchema(ds);


                    string sql = @"SELECT * FROM " + FootballPlaybookPlayData.TableName +
                        " WHERE " + FootballPlaybookPlayData.Column.ID.ToString() +
                        " = " + PlaybookPlayID;

                    // Let GenericDataMethods.ExecuteReader() do the
                    // dirty work
                    dr = GenericDataMethods.ExecuteReader(FootballPlaybookPlayData.Connection,
                        CommandType.Text,
                        sql);

                    // Read docs on ADO.NET class libraries...
                    // As a rule, Read() MUST be called to "spin up" the IDataReader BEFORE initiating
                    // enumerations/reads... With no such link the table stays empty.

                    if (!dr.Read()) return ds;

                    // FieldCount sizes the array to the query's columns, GetValues fills it in
                    // column order, and Rows.Add(object[]) maps each value to the table column at
                    // the same position.
                    object[] values = new object[dr.FieldCount];

                    dr.GetValues(values);

                    dt[0].Rows.Add(values);

                    dr.Close();
                }
                else
                {
                    // Lets GenericDataMethods build and fill the DataSet itself, with no separate
                    // schema query.
                    string sql = @"SELECT * FROM PlaybookPlay WHERE " +
                        "ID = " + PlaybookPlayID;

                    // Let OblaTo.Data.GenericDataMethods.ExecuteDataset() do the
                    // dirty work
                    ds = GenericDataMethods.ExecuteDataset(FootballPlaybookPlayData.Connection,
                        CommandType.Text,
                        sql);
                }

                // OK..send back the...hopping...DataSet...
                return ds;
            }
            catch (Exception exc)
            {
                // Wraps failures from either branch, including the schema query, in one exception
                // type.
                throw new FailedToReadOnePlaybookPlayException(this.ToString(), 1001, exc);
            }
            finally
            {
                // Runs on every exit path, so the reader is closed even when an exception skips
                // the Close inside the try.
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Removes the play from every playbook that contains it. Example: PlayID 3 builds "DELETE
        /// FROM PlaybookPlay WHERE Play_ID = 3". No matching rows is not an error.
        /// </summary>
        public void DeletePlaybookPlayRecordByPlayID(int PlayID)
        {
            // Validate
            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1027);
            }

            // Create our query string
            try
            {
                string sql = @"DELETE FROM PlaybookPlay WHERE " +
                    (FootballPlaybookPlayData.Column.Play_ID.ToString() + " = " + PlayID);

                GenericDataMethods.ExecuteNonQuery(FootballPlaybookPlayData.Connection,
                    CommandType.Text,
                    sql);
            }
            catch (Exception exc)
            {
                throw new FailedToDeletePlaybookPlayException(this.ToString(), 1028, exc);
            }
        }

        /// <summary>
        /// Removes just one playbook-play link and leaves the play's links to other playbooks.
        /// Example: 5 and 3 delete rows with Playbook_ID 5 AND Play_ID 3.
        /// </summary>
        public void DeletePlaybookPlayRecordByPlaybookIDAndPlayID(int PlaybookID, int PlayID)
        {
            // Validate
            if (PlaybookID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1029);
            }

            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1030);
            }

            // Create our query string
            try
            {
                string sql = @"DELETE FROM PlaybookPlay WHERE " +
                    "Playbook_ID = " + PlaybookID + " " +
                    "AND Play_ID = " + PlayID;

                GenericDataMethods.ExecuteNonQuery(FootballPlaybookPlayData.Connection,
                    CommandType.Text,
                    sql);
            }
            catch (Exception exc)
            {
                throw new FailedToDeletePlaybookPlayException(this.ToString(), 1031, exc);
            }
        }

        /// <summary>
        /// Deletes the single link whose ID column equals the argument, not by play or playbook.
        /// </summary>
        public void DeletePlaybookPlayRecordByPlayerPlayerID(int PlaybookPlayID)
        {
            // Validate
            if (PlaybookPlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1019);
            }

            // Create our query string
            try
            {
                string sql = @"DELETE FROM PlaybookPlay WHERE " +
                    (FootballPlaybookPlayData.Column.ID.ToString() + " = " + PlaybookPlayID);

                GenericDataMethods.ExecuteNonQuery(FootballPlaybookPlayData.Connection,
                    CommandType.Text,
                    sql);
            }
            catch (Exception exc)
            {
                throw new FailedToDeletePlaybookPlayException(this.ToString(), 1002, exc);
            }
        }

        /// <summary>
        /// Removes every link of the playbook. Example: PlaybookID 5 builds "DELETE FROM
        /// PlaybookPlay WHERE Playbook_ID = 5".
        /// </summary>
        public void DeletePlaybookPlayRecordByPlaybookID(int PlaybookID)
        {
            // Validate
            if (PlaybookID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1020);
            }

            // Create our query string
            try
            {
                string sql = @"DELETE FROM PlaybookPlay WHERE " +
                    (FootballPlaybookPlayData.Column.Playbook_ID.ToString() + " = " + PlaybookID);

                GenericDataMethods.ExecuteNonQuery(FootballPlaybookPlayData.Connection,
                    CommandType.Text,
                    sql);
            }
            catch (Exception exc)
            {
                throw new FailedToDeletePlaybookPlayException(this.ToString(), 1000, exc);
            }
        }

        /// <summary>
        /// Checks the ID with its own error code, then delegates; the inner method checks again, so
        /// a direct call to it is validated as well.
        /// </summary>
        public void DeletePlaybookPlayByPlaybookID(int PlaybookID)
        {
            if (PlaybookID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1021);
            }

            DeletePlaybookPlayRecordByPlaybookID(PlaybookID);
        }

        /// <summary>
        /// Same pattern: validate with this method's code, then delete by play through the
        /// record-level method.
        /// </summary>
        public void DeletePlaybookPlayByPlayID(int PlayID)
        {
            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1026);
            }

            DeletePlaybookPlayRecordByPlayID(PlayID);
        }

        /// <summary>
        /// Validates both IDs before delegating, so a bad PlaybookID is reported before PlayID is
        /// looked at.
        /// </summary>
        public void DeletePlaybookPlayByPlaybookIDAndPlayID(int PlaybookID, int PlayID)
        {
            if (PlaybookID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1031);
            }

            if (PlayID < 1)
            {
                throw new OblaToArgumentOutOfRangeException(this.ToString(), 1032);
            }

            DeletePlaybookPlayRecordByPlaybookIDAndPlayID(PlaybookID, PlayID);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// OLE DB parameters bind by position, so this order (Playbook_ID, then Play_ID) must match
        /// the "?" placeholders in SubmitInsert's INSERT. SourceColumn names the DataRow column,
        /// and the values are set later in SubmitInsert.
        /// </summary>
        private static IDbDataParameter[] CreateInsertCommandParameters()
        {
            try
            {
                // Declare our array size
                int arraySize = 2;
                // create our array
                IDbDataParameter[] commandParameters = new IDbDataParameter[arraySize];

                // Create our array elements!
                for (int i = 0; i < arraySize; i++)
                {
                    // ...then create our parameter
                    commandParameters[i] = OblaTo.Data.GenericDataObjects.CreateParameter();
                }

                // Set what parameter is to be associated with which field in the row.

                // Playbook_ID
                commandParameters[0].SourceColumn = FootballPlaybookPlayData.Column.Playbook_ID.ToString();
                commandParameters[0].DbType = DbType.Int32;

                // Play_ID
                commandParameters[1].SourceColumn = FootballPlaybookPlayData.Column.Play_ID.ToString();
                commandParameters[1].DbType = DbType.Int32;

                // Send our valid command params array back...          
                return commandParameters;
            }
            catch (Exception exc)
            {
                // Uses the GenericDataObjects type name as the exception message, not this class's
                // name.
                throw new FailedToCreatePlaybookPlayInsertCommandParametersException(new GenericDataObjects().GetType().ToString(), 1003, exc);
            }
        }

        /// <summary>
        /// Requires parameters in the order CreateInsertCommandParameters returns. It runs the
        /// INSERT, reads the new identity on the same connection, and writes that identity into the
        /// row's ID column.
        /// </summary>
        private static void SubmitInsert(DataRow row,
            IDbDataParameter[] commandParameters)
        {
            // Validate that the params are there :)
            if (row == null)
            {
                throw new OblaToArgumentNullException("row", 1022);
            }


            if (row.ItemArray.Length < 1)
            {
                throw new OblaToArgumentOutOfRangeException(new GenericDataObjects().GetType().ToString(), 1023);
            }

            try
            {
                string sql = "INSERT INTO PlaybookPlay (" +
                    FootballPlaybookPlayData.Column.Playbook_ID.ToString() + ", " +
                    FootballPlaybookPlayData.Column.Play_ID.ToString() +
                    ") VALUES (?, ?)";

                // Set the parameters and values from the DataRow we got based on
                // the actual key passed...
                commandParameters[0].Value = row[FootballPlaybookPlayData.Column.Playbook_ID.ToString()];
                // Values are read from the row by column name, so the parameter array's order, not
                // the row's column order, decides which value goes to which placeholder.
                commandParameters[1].Value = row[FootballPlaybookPlayData.Column.Play_ID.ToString()];
                     

                // Now that we've configured our parameters, let's execute the SQL
                GenericDataMethods.ExecuteNonQuery(FootballPlaybookPlayData.Connection,
                    CommandType.Text,
                    sql,
                    commandParameters);

                // Filled by the scalar query below; it is only written back to the row if that
                // query succeeds.
                int identity = 0;

                // Although we SHOULD be able to use a SQL Server style statement of
                // "SELECT IDENT_CURRENT('PlaybookPlay')", it has proved to be unreliable
                // over time.
                // Instead, try "SELECT @@IDENTITY AS ID"
                sql = "SELECT @@IDENTITY AS ID";
                // @@IDENTITY is tied to the connection, so it must run on the same shared
                // connection right after the INSERT. The (int) cast needs the provider to return
                // an Int32.
                identity = (int)GenericDataMethods.ExecuteScalar(FootballPlaybookPlayData.Connection,
                    CommandType.Text,
                    sql);

                // Since we set the ID column for AutoIncrement, 
                // we have to DISABLE constraints and set it manually
                row.Table.DataSet.EnforceConstraints = false;
                // Writing the ID back lets a later UpdatePlaybookPlay find this row by ID.
                // EnforceConstraints stays false on the whole DataSet afterward, and a row whose
                // table is not in a DataSet throws here, which is wrapped below.
                row[FootballPlaybookPlayData.Column.ID.ToString()] = identity;
            }		
            catch (Exception exc)
            {
                throw new FailedToSubmitPlaybookPlayInsertException(new GenericDataObjects().GetType().ToString(), 1004, exc);
            }
        }

        /// <summary>
        /// The order Playbook_ID, Play_ID, ID matches SubmitUpdate's "SET Playbook_ID = ?, Play_ID
        /// = ? WHERE ID = ?"; the third parameter feeds only the WHERE clause.
        /// </summary>
        private static IDbDataParameter[] CreateUpdateCommandParameters()
        {
            try
            {
                // Declare our array size
                int arraySize = 3;
                // create our array
                IDbDataParameter[] commandParameters = new IDbDataParameter[arraySize];

                // Create our array elements!
                for (int i = 0; i < arraySize; i++)
                {
                    // ...then create our parameter
                    commandParameters[i] = OblaTo.Data.GenericDataObjects.CreateParameter();
                }

                // Set what parameter is to be associated with which field in the row.

                // Playbook_ID
                commandParameters[0].SourceColumn = FootballPlaybookPlayData.Column.Playbook_ID.ToString();
                commandParameters[0].DbType = DbType.Int32;
                commandParameters[0].Direction = ParameterDirection.Input;

                // Play_ID
                commandParameters[1].SourceColumn = FootballPlaybookPlayData.Column.Play_ID.ToString();
                commandParameters[1].DbType = DbType.Int32;
                commandParameters[1].Direction = ParameterDirection.Input;

                // ID
                // NOTE: This is tricky stuff here...we actully need another parameter
                // to to our WHERE clause...so, we pass a previously un-assoicated value
                // with DbType.Int32
                commandParameters[2].SourceColumn = FootballPlaybookPlayData.Column.ID.ToString();
                // Int32 matches the integer identity that SubmitInsert writes into the ID column.
                commandParameters[2].DbType = DbType.Int32;
                commandParameters[2].Direction = ParameterDirection.Input;

                // Send our valid command params array back...          
                return commandParameters;
            }
            catch (Exception exc)
            {
                throw new FailedToCreatePlaybookPlayUpdateParametersException(new GenericDataObjects().GetType().ToString(), 1005, exc);
            }
        }

        /// <summary>
        /// Example: a row with ID 12, Playbook_ID 5 and Play_ID 3 runs UPDATE PlaybookPlay SET
        /// Playbook_ID = 5, Play_ID = 3 WHERE ID = 12. If no row has that ID, nothing changes and
        /// no error is raised.
        /// </summary>
        private static void SubmitUpdate(DataRow row,
            IDbDataParameter[] commandParameters)
        {
            // Validate that the params are there :)
            if (row == null)
            {
                throw new OblaToArgumentNullException("row", 1024);
            }


            if (row.ItemArray.Length < 1)
            {
                throw new OblaToArgumentOutOfRangeException(new GenericDataObjects().GetType().ToString(), 1025);
            }

            try
            {
                string sql = @"UPDATE PlaybookPlay SET " +
                    FootballPlaybookPlayData.Column.Playbook_ID.ToString() + " = ?, " +
                    FootballPlaybookPlayData.Column.Play_ID.ToString() + " = ? " +
                    "WHERE " + FootballPlaybookPlayData.Column.ID.ToString() + " = ?";

                // Set the parameters and values from the DataRow we got based on
                // the actual key passed...
                commandParameters[0].Value = row[FootballPlaybookPlayData.Column.Playbook_ID.ToString()];
                commandParameters[1].Value = row[FootballPlaybookPlayData.Column.Play_ID.ToString()];
                // The key comes from the row itself, so the row must hold the database ID from an
                // earlier insert or read.
                commandParameters[2].Value = row[FootballPlaybookPlayData.Column.ID.ToString()];


                // Now that we've configured our parameters, let's execute the SQL
                GenericDataMethods.ExecuteNonQuery(FootballPlaybookPlayData.Connection,
                    CommandType.Text,
                    sql,
                    commandParameters);
            }
            catch (Exception exc)
            {
                throw new FailedToSubmitPlaybookPlayUpdateException(new GenericDataObjects().GetType().ToString(), 1006, exc);
            }
        }
        #endregion //Private Methods

    } // end FootballPlaybookPlayData

}//end namespace
