/*
 * Creates the connection and parameter objects of the database provider that the DataProvider
 * application setting names, by the invariant name under which that provider's factory is
 * registered, so the data classes work with whichever provider the program is configured for.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace OblaTo.Data
{
	public class GenericDataObjects
	{
		private static DbProviderFactory Factory
		{
			get
			{
				return DbProviderFactories.GetFactory(ConfigurationSettings.AppSettings["DataProvider"]);
			}
		}

		/// <summary>
		/// The connection comes back unopened and without a connection string.
		/// </summary>
		public static IDbConnection CreateConnection()
		{
			return Factory.CreateConnection();
		}

		public static IDbDataParameter CreateParameter()
		{
			return Factory.CreateParameter();
		}
	}
}
