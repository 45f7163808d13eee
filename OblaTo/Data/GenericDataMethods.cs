/*
 * Runs commands on a connection that the caller has already opened and keeps open: nothing here
 * closes it, so values that live per connection, such as the last inserted identity, survive from
 * one call to the next. Parameters are added in array order, for the positional ? placeholders.
 */
using System;
using System.Data;
using System.Data.Common;

namespace OblaTo.Data
{
	public class GenericDataMethods
	{
		/// <summary>
		/// Adds the query's table, with its columns, types and key, to ds and returns the tables
		/// added.
		/// </summary>
		public static DataTable[] GetTableSchema(IDbConnection connection, DataSet ds, string commandText)
		{
			return CreateDataAdapter(connection, CommandType.Text, commandText).FillSchema(ds, SchemaType.Source);
		}

		public static DataSet ExecuteDataset(IDbConnection connection, CommandType commandType, string commandText)
		{
			DataSet ds = new DataSet();
			CreateDataAdapter(connection, commandType, commandText).Fill(ds);
			return ds;
		}

		public static IDataReader ExecuteReader(IDbConnection connection, CommandType commandType, string commandText)
		{
			return CreateCommand(connection, commandType, commandText, null).ExecuteReader();
		}

		public static int ExecuteNonQuery(IDbConnection connection, CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(connection, commandType, commandText, null);
		}

		public static int ExecuteNonQuery(IDbConnection connection, CommandType commandType, string commandText, IDbDataParameter[] commandParameters)
		{
			return CreateCommand(connection, commandType, commandText, commandParameters).ExecuteNonQuery();
		}

		public static object ExecuteScalar(IDbConnection connection, CommandType commandType, string commandText)
		{
			return ExecuteScalar(connection, commandType, commandText, null);
		}

		public static object ExecuteScalar(IDbConnection connection, CommandType commandType, string commandText, IDbDataParameter[] commandParameters)
		{
			return CreateCommand(connection, commandType, commandText, commandParameters).ExecuteScalar();
		}

		private static IDbCommand CreateCommand(IDbConnection connection, CommandType commandType, string commandText, IDbDataParameter[] commandParameters)
		{
			IDbCommand command = connection.CreateCommand();
			command.CommandType = commandType;
			command.CommandText = commandText;
			if (commandParameters != null)
			{
				foreach (IDbDataParameter parameter in commandParameters)
				{
					command.Parameters.Add(parameter);
				}
			}
			return command;
		}

		private static DbDataAdapter CreateDataAdapter(IDbConnection connection, CommandType commandType, string commandText)
		{
			DbDataAdapter adapter = DbProviderFactories.GetFactory((DbConnection)connection).CreateDataAdapter();
			adapter.SelectCommand = (DbCommand)CreateCommand(connection, commandType, commandText, null);
			return adapter;
		}
	}
}
