/*
 * STAND-IN for the Access (Jet) database engine, which is not on these machines. It is an ADO.NET
 * provider, registered under the invariant name OblaTo.Stubs.Access, that opens the file named by
 * Data Source= in an Access connection string as an SQLite database (Mono.Data.Sqlite) and runs
 * the program's SQL on it unchanged in meaning: SELECT TOP n becomes LIMIT n, @@IDENTITY the last
 * inserted row ID, ? placeholders bind in order, and values are bound by their own type, as Jet
 * coerces them, whatever DbType the caller set. Long integers come back as Int32, as Jet's do.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace OblaTo.Stubs.Access
{
	public sealed class JetFactory : DbProviderFactory
	{
		public static readonly JetFactory Instance = new JetFactory();

		public override DbConnection CreateConnection() { return new JetConnection(); }
		public override DbParameter CreateParameter() { return new SqliteParameter(); }
		public override DbDataAdapter CreateDataAdapter() { return new JetDataAdapter(); }
	}

	public sealed class JetDataAdapter : DbDataAdapter
	{
	}

	public sealed class JetConnection : DbConnection
	{
		internal readonly SqliteConnection Inner = new SqliteConnection();
		private string connectionString = "";

		/// <summary>
		/// Takes an Access connection string and keeps only its Data Source, the database file,
		/// which must exist, as Jet's must.
		/// </summary>
		public override string ConnectionString
		{
			get { return connectionString; }
			set
			{
				connectionString = value;
				DbConnectionStringBuilder access = new DbConnectionStringBuilder();
				access.ConnectionString = value;
				Inner.ConnectionString = "Data Source=" + access["Data Source"] + ";FailIfMissing=True";
			}
		}

		public override string Database { get { return ""; } }
		public override string DataSource { get { return Inner.DataSource; } }
		public override string ServerVersion { get { return Inner.ServerVersion; } }
		public override ConnectionState State { get { return Inner.State; } }
		protected override DbProviderFactory DbProviderFactory { get { return JetFactory.Instance; } }

		public override void Open() { Inner.Open(); }
		public override void Close() { Inner.Close(); }
		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
		protected override DbCommand CreateDbCommand() { return new JetCommand { Connection = this }; }
	}

	public sealed class JetCommand : DbCommand
	{
		private readonly SqliteCommand inner = new SqliteCommand();
		private JetConnection connection;

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (JetConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
		}

		protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
		protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (SqliteTransaction)value; } }

		public override void Cancel() { inner.Cancel(); }
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }

		public override int ExecuteNonQuery() { return Prepared().ExecuteNonQuery(); }
		public override object ExecuteScalar() { return JetDataReader.ToJet(Prepared().ExecuteScalar()); }
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return new JetDataReader(Prepared().ExecuteReader(behavior)); }

		/// <summary>
		/// Turns the Jet SQL into SQLite's and binds each parameter by its value's own type.
		/// </summary>
		private SqliteCommand Prepared()
		{
			string sql = Regex.Replace(CommandText, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", "SELECT $2 LIMIT $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			inner.CommandText = Regex.Replace(sql, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
			foreach (SqliteParameter parameter in inner.Parameters)
			{
				object value = parameter.Value;
				parameter.ResetDbType();
				parameter.Size = 0;
				parameter.Value = value;
			}
			return inner;
		}
	}

	/// <summary>
	/// Hands on SQLite's rows with its 64-bit integers as the 32-bit Long integers of Jet.
	/// </summary>
	public sealed class JetDataReader : DbDataReader
	{
		private readonly SqliteDataReader inner;

		internal JetDataReader(SqliteDataReader inner) { this.inner = inner; }

		internal static object ToJet(object value) { return value is long ? (object)Convert.ToInt32(value) : value; }
		private static Type ToJet(Type type) { return type == typeof(long) ? typeof(int) : type; }

		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
		public override int Depth { get { return inner.Depth; } }
		public override int FieldCount { get { return inner.FieldCount; } }
		public override bool HasRows { get { return inner.HasRows; } }
		public override bool IsClosed { get { return inner.IsClosed; } }
		public override int RecordsAffected { get { return inner.RecordsAffected; } }

		public override void Close() { inner.Close(); }
		public override bool NextResult() { return inner.NextResult(); }
		public override bool Read() { return inner.Read(); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
		public override string GetName(int ordinal) { return inner.GetName(ordinal); }
		public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
		public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
		public override Type GetFieldType(int ordinal) { return ToJet(inner.GetFieldType(ordinal)); }
		public override object GetValue(int ordinal) { return ToJet(inner.GetValue(ordinal)); }
		public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

		public override int GetValues(object[] values)
		{
			int count = inner.GetValues(values);
			for (int i = 0; i < count; i++)
			{
				values[i] = ToJet(values[i]);
			}
			return count;
		}

		public override DataTable GetSchemaTable()
		{
			DataTable schema = inner.GetSchemaTable();
			foreach (DataRow column in schema.Rows)
			{
				column[SchemaTableColumn.DataType] = ToJet((Type)column[SchemaTableColumn.DataType]);
			}
			return schema;
		}

		public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
		public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
		public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
		public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
		public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
		public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
		public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
		public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
		public override string GetString(int ordinal) { return inner.GetString(ordinal); }
	}
}
