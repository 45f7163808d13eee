/*
 * Round-trip tests for the football data layer. Every test first calls FreshDatabase.Open, then
 * saves players, plays, routes and playbooks with their own Save methods, reads them back by ID
 * into new objects and compares fields. SavedPlayer and SavedPlayWithRoute build the shared
 * fixtures, and the play fixture needs a saved player as its template. Other tests cover deletion,
 * missing IDs, saving a route again with more points, and which playbook ID a link row is saved
 * under.
 */
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using OblaTo.PlayEditor.Football.Data;
using OblaTo.PlayEditor.Football.Logic;
using OblaTo.UControls;
using Xunit;

namespace OblaTo.PlayEditor.Football.Tests
{
	public class DataTests
	{
		/// <summary>
		/// Saves a dark blue triangle labelled QB under the given tree node name; the first test
		/// checks that Save leaves it a positive ID.
		/// </summary>
		internal static FootballPlayer SavedPlayer(string name)
		{
			var player = new FootballPlayer(false, Shape.ShapeType.Triangle, Color.DarkBlue, Color.White, Color.Black, "QB");
			player.TreeNode.Text = name;
			player.Save();
			return player;
		}

		/// <summary>
		/// A play on a field, with the saved player placed on it as a drop does, whose route has
		/// a start and one more point.
		/// </summary>
		internal static FootballPlay SavedPlayWithRoute(FootballPlayer template, string name = "Slant")
		{
			// Its width of 400 is what the read-back test expects as the play's Width.
			var field = new PictureBox { Size = new Size(400, 300) };
			new Form().Controls.Add(field);
			var play = new FootballPlay(field);
			play.TreeNode.Text = name;
			play.BackGroundImageFileName = "Whiteboard.bmp";
			var placed = new FootballPlayer(false, new Point(100, 200), template.TypeOfShape, template.GradientColor1,
				Color.White, Color.Black, template.Text, true, true, 500, ContentAlignment.TopCenter);
			// The placed copy shares the template's TreeNode, so the read-back play shows the
			// template's name, Receiver, and keys the placed player by the template's ID.
			placed.TreeNode = template.TreeNode;
			field.Controls.Add(placed.Shape);
			// Attaching the route here gives placed.Route, which the point calls below go through.
			placed.AttachNewRoute(Color.DarkRed, DashStyle.DashDot, FootballRoute.EndStyle.T, ContentAlignment.TopCenter);
			play.AddPlayer(placed);
			// The route starts at (116, 200), 16 pixels right of the player at (100, 200), and
			// gets one more point from the left click at (150, 100); EndDiagram ends it at that
			// same point, and the read-back test expects exactly these two points.
			placed.Route.Graphic.AddStartingPoint(new Point(116, 200));
			placed.Route.Graphic.AddPoint(field, new MouseEventArgs(MouseButtons.Left, 1, 150, 100, 0));
			placed.Route.Graphic.EndDiagram(new Point(150, 100));
			play.Save();
			return play;
		}

		[Fact]
		public void PlayerIsSavedReadBackAndDeleted()
		{
			FreshDatabase.Open();
			var player = SavedPlayer("Quarterback");
			Assert.True(player.ID > 0);

			var read = new FootballPlayer();
			read.Read(player.ID);
			Assert.Equal("Quarterback", read.TreeNode.Text);
			Assert.Equal("QB", read.Text);
			Assert.Equal(Shape.ShapeType.Triangle, read.TypeOfShape);
			Assert.Equal(Color.DarkBlue, read.GradientColor1);
			Assert.Equal(player.LastEdited, read.LastEdited);

			player.Delete();
			// After the only saved player is deleted, LoadAll from index 0 is expected to give
			// null.
			int index = 0;
			FootballPlayer loaded;
			Assert.Null(FootballPlayer.LoadAll(out loaded, ref index));
		}

		[Fact]
		public void PlayWithPlacedPlayerAndRouteIsSavedAndReadBack()
		{
			FreshDatabase.Open();
			var template = SavedPlayer("Receiver");
			var play = SavedPlayWithRoute(template);

			var read = new FootballPlay();
			read.Read(play.ID);
			Assert.Equal("Slant", read.TreeNode.Text);
			Assert.Equal("Whiteboard.bmp", read.BackGroundImageFileName);
			Assert.Equal(400, read.Width);
			var placed = (FootballPlayer)read.FootballPlayers[template.ID];
			Assert.Equal(new Point(100, 200), placed.ScreenPosition);
			Assert.Equal("Receiver", placed.TreeNode.Text);
			Assert.Equal(Color.DarkRed, placed.Route.Color);
			Assert.Equal(DashStyle.DashDot, placed.Route.LineType);
			Assert.Equal(FootballRoute.EndStyle.T, placed.Route.EndType);
			Assert.Equal(new object[] { new Point(116, 200), new Point(150, 100) }, placed.Route.Graphic.Points.ToArray());
		}

		[Fact]
		public void PlaybookWithPlayIsSavedReadBackAndThePlayRemoved()
		{
			FreshDatabase.Open();
			var play = SavedPlayWithRoute(SavedPlayer("Receiver"));
			var playbook = new FootballPlaybook();
			playbook.TreeNode.Text = "Offense";
			playbook.AddPlay(play);
			playbook.Save();

			var read = new FootballPlaybook();
			read.Read(playbook.ID);
			Assert.Equal("Offense", read.TreeNode.Text);
			// The playbook's plays are keyed by play name, so its single key is Slant.
			Assert.Equal(new object[] { "Slant" }, read.FootballPlays.GetKeyList().Cast<object>().ToArray());

			// The link is removed through the data class, not the playbook object; reading into a
			// new FootballPlaybook makes the check see only what is stored.
			new FootballPlaybookPlayData().DeletePlaybookPlayByPlaybookIDAndPlayID(playbook.ID, play.ID);
			read = new FootballPlaybook();
			read.Read(playbook.ID);
			Assert.Empty(read.FootballPlays);
		}

		[Fact]
		public void ReadingAMissingIDThroughTheReaderGivesAnEmptyTable()
		{
			FreshDatabase.Open();
			// Each data class is asked for ID 9999, which this test never saves; each call must
			// give a DataSet whose first table is empty rather than fail.
			var results = new[]
			{
				new FootballPlayerData().ReadOnePlayer(9999, true),
				new FootballPlayData().ReadOnePlay(9999, true),
				new FootballPlayPlayerData().ReadOnePlayPlayer(9999, true),
				new FootballPlaybookData().ReadOnePlaybook(9999, true),
				new FootballPlaybookPlayData().ReadOnePlaybookPlay(9999, true),
				new FootballRouteData().ReadOneRoute(9999, true),
				new FootballRoutePointData().ReadOneRoutePoints(9999, true),
			};

			Assert.All(results, result => Assert.Empty(result.Tables[0].Rows));
		}

		[Fact]
		public void ARouteSavedAgainWithMorePointsKeepsThemAll()
		{
			FreshDatabase.Open();
			var play = SavedPlayWithRoute(SavedPlayer("Receiver"));
			var placed = (FootballPlayer)play.FootballPlayers.Values.Cast<object>().Single();
			// A third point is added in memory and the whole play saved again; reading back must
			// give all three points in order, not only the two first saved.
			placed.Route.Graphic.Points.Add(new Point(200, 100));
			play.Save();

			var read = new FootballPlay();
			read.Read(play.ID);
			var points = ((FootballPlayer)read.FootballPlayers.Values.Cast<object>().Single()).Route.Graphic.Points;
			Assert.Equal(new object[] { new Point(116, 200), new Point(150, 100), new Point(200, 100) }, points.ToArray());
		}

		[Fact]
		public void PlaybookPlaysAreSavedUnderThePlaybookTheyAreSavedFor()
		{
			FreshDatabase.Open();
			var play = SavedPlayWithRoute(SavedPlayer("Receiver"));
			var playbook = PlaybookTests.SavedPlaybook("Offense");
			var links = new DataSet();
			DataTable table = FootballPlaybookPlayData.GetTableSchema(links)[0];
			DataRow link = table.NewRow();
			// The row carries Playbook_ID 0, yet the read-back finds the play under the real
			// playbook, so the ID passed to SavePlaybookPlays is the one that counts.
			link[FootballPlaybookPlayData.Column.Playbook_ID.ToString()] = 0;
			link[FootballPlaybookPlayData.Column.Play_ID.ToString()] = play.ID;
			table.Rows.Add(link);

			new FootballPlaybookPlayData().SavePlaybookPlays(playbook.ID, links);

			var read = new FootballPlaybook();
			read.Read(playbook.ID);
			Assert.Equal(new object[] { "Slant" }, read.FootballPlays.GetKeyList().Cast<object>().ToArray());
		}
	}
}
