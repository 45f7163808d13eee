using System;
using System.IO;
using OblaTo.PlayEditor.Football.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OblaTo.PlayEditor.Football.Tests
{
	/// <summary>
	/// Gives each test an empty copy of the database that the test build makes from the schema,
	/// never the program's working file, in a folder of its own that becomes the working folder,
	/// with the file names that the program's settings use, and opens it for the data classes as
	/// the main window does.
	/// </summary>
	public static class FreshDatabase
	{
		public static void Use()
		{
			string folder = Path.Combine(Path.GetTempPath(), "oblato-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			File.Copy(Path.Combine(bin, "OblaTo.PlayEditor.Football.mdb"), Path.Combine(folder, "OblaTo.PlayEditor.Football.mdb"));
			File.Copy(Path.Combine(bin, "TelvoNia.ico"), Path.Combine(folder, "TelvoNia.ico"));
			Directory.SetCurrentDirectory(folder);
		}

		/// <summary>
		/// Opens the database for the data classes the way the main window does at start.
		/// </summary>
		public static void Open()
		{
			Use();
			var connection = OblaTo.Data.GenericDataObjects.CreateConnection();
			connection.ConnectionString = System.Configuration.ConfigurationManager.AppSettings["FootballPlayerDataConnection"];
			connection.Open();
			FootballPlayerData.Connection = connection;
			FootballRouteData.Connection = connection;
			FootballRoutePointData.Connection = connection;
			FootballPlayData.Connection = connection;
			FootballPlayPlayerData.Connection = connection;
			FootballPlaybookData.Connection = connection;
			FootballPlaybookPlayData.Connection = connection;
		}
	}
}
