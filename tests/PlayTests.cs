/*
 * Tests the play editor's field: drawing names under players, copying a play with and without its
 * routes, keeping placed players up to date when players are renamed or deleted, and printing a
 * play. The pictures are checked by counting dark pixels in chosen areas. Printing uses
 * PlaybookTests.Printed, and renaming uses ExplorerTests.Rename.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OblaTo.PlayEditor.Football.Logic;
using OblaTo.PlayEditor.IControls.ExplorerControl;
using Xunit;

namespace OblaTo.PlayEditor.Football.Tests
{
	public class PlayTests
	{
		/// <summary>
		/// Counts the dark pixels of a picture within an area.
		/// </summary>
		private static int DarkPixels(Bitmap picture, Rectangle area)
		{
			// Counts pixels with HSL brightness below 0.5, over Left to Right and Top to Bottom
			// with both ends excluded. For example, an area of 400 by 50 checks 20000 pixels.
			int dark = 0;
			for (int x = area.Left; x < area.Right; x++)
			{
				for (int y = area.Top; y < area.Bottom; y++)
				{
					if (picture.GetPixel(x, y).GetBrightness() < 0.5)
					{
						dark++;
					}
				}
			}
			return dark;
		}

		[Fact]
		public void DisplayNamesHidesAndShowsThePlayersNamesOnTheField()
		{
			FreshDatabase.Open();
			var play = DataTests.SavedPlayWithRoute(DataTests.SavedPlayer("Receiver"));
			using (var form = Editor.Open())
			{
				form.LoadCurrentPlay(play.ID);
				var field = form.Controls.Find("picPlay", true).Single();
				// The saved play has one player, and its only key selects the matching player of
				// the window's current play.
				var player = (FootballPlayer)Editor.Get<FootballPlay>(form, "currentPlay").FootballPlayers[play.FootballPlayers.Keys.Cast<int>().Single()];
				// A strip 20 pixels high just under the shape, widened by 20 pixels on each side.
				var belowPlayer = new Rectangle(player.Shape.Left - 20, player.Shape.Bottom + 1, player.Shape.Width + 40, 20);
				var names = Editor.Get<CheckBox>(form, "chkbxDisplayNames");
				var picture = new Bitmap(field.Width, field.Height);

				names.Checked = false;
				field.DrawToBitmap(picture, new Rectangle(Point.Empty, field.Size));
				// With names hidden, the strip has no dark pixels.
				Assert.Equal(0, DarkPixels(picture, belowPlayer));

				names.Checked = true;
				field.DrawToBitmap(picture, new Rectangle(Point.Empty, field.Size));
				Assert.NotEqual(0, DarkPixels(picture, belowPlayer));
			}
		}

		[Fact]
		public void CopyPlayKeepsTheRoutesAndCopyFormationOnlyThePlayers()
		{
			FreshDatabase.Open();
			var play = DataTests.SavedPlayWithRoute(DataTests.SavedPlayer("Receiver"));
			using (var form = Editor.Open())
			{
				form.LoadCurrentPlay(play.ID);

				// The sender is null; Editor.Call matches the handler only by its name and its two
				// arguments.
				Editor.Call(form, "ctxtPlayMenuItemReplicatePlay_Click", null, EventArgs.Empty);
				var copy = new FootballPlay();
				// After each copy, the window's current play is the new copy, so its ID identifies
				// the copy.
				copy.Read(Editor.Get<FootballPlay>(form, "currentPlay").ID);
				Editor.Call(form, "ctxtPlayMenuItemReplicatePlayFormation_Click", null, EventArgs.Empty);
				var formation = new FootballPlay();
				formation.Read(Editor.Get<FootballPlay>(form, "currentPlay").ID);

				// The original and the two copies are three separate saved plays.
				Assert.Equal(3, new[] { play.ID, copy.ID, formation.ID }.Distinct().Count());
				Assert.Equal(2, ((FootballPlayer)copy.FootballPlayers.Values.Cast<object>().Single()).Route.Graphic.Points.Count);
				// The formation copy keeps the player, but its route has no points.
				Assert.Empty(((FootballPlayer)formation.FootballPlayers.Values.Cast<object>().Single()).Route.Graphic.Points);
			}
		}

		[Fact]
		public void RenamingOrDeletingAPlayerKeepsTheOpenPlayUpToDateOnTheField()
		{
			FreshDatabase.Open();
			var receiver = DataTests.SavedPlayer("Receiver");
			var tackle = DataTests.SavedPlayer("Tackle");
			var play = DataTests.SavedPlayWithRoute(receiver);
			using (var form = Editor.Open())
			{
				form.LoadCurrentPlay(play.ID);
				form.LoadCurrentPlayer(receiver.ID);
				// Renames through the explorer while the player is selected and its play is open.
				ExplorerTests.Rename(Editor.Get<PlayEditorExplorer>(form, "peeExplorer"), "Wideout");
				var placed = (FootballPlayer)Editor.Get<FootballPlay>(form, "currentPlay").FootballPlayers[receiver.ID];
				// The open play's placed player shows the new name.
				Assert.Equal("Wideout", placed.TreeNode.Text);

				form.LoadCurrentPlayer(tackle.ID);
				// Deletes a different player and answers Yes to the confirmation.
				Editor.Answer(DialogResult.Yes, () => Editor.Call(Editor.Get<Button>(form, "btnPlayerDelete"), "OnClick", EventArgs.Empty));

				// The renamed player's shape stays on the field after the other player is deleted.
				Assert.Contains(placed.Shape, Editor.Get<PictureBox>(form, "picPlay").Controls.Cast<Control>());
			}
		}

		[Fact]
		public void CopyPlayTakesAPlacedPlayerThatHasNoRoute()
		{
			FreshDatabase.Open();
			var template = DataTests.SavedPlayer("Receiver");
			// The field is placed in a form that is never shown, with no main window involved.
			var field = new PictureBox { Size = new Size(400, 300) };
			new Form().Controls.Add(field);
			var play = new FootballPlay(field);
			play.TreeNode.Text = "Dive";
			play.BackGroundImageFileName = "Whiteboard.bmp";
			var placed = new FootballPlayer(false, new Point(100, 200), template.TypeOfShape, template.GradientColor1,
				Color.White, Color.Black, template.Text, true, true, 500, ContentAlignment.TopCenter);
			// The placed player takes the saved template's tree node.
			placed.TreeNode = template.TreeNode;
			field.Controls.Add(placed.Shape);
			play.AddPlayer(placed);
			play.Save();

			FootballPlay copy = null;
			// CreateCopy fills the null reference with the new play.
			play.CreateCopy(ref copy, true);

			var read = new FootballPlay();
			read.Read(copy.ID);
			Assert.NotEqual(play.ID, copy.ID);
			// Read back from the database, the copied player still has no route.
			Assert.Null(((FootballPlayer)read.FootballPlayers.Values.Cast<object>().Single()).Route);
		}

		[Fact]
		public void APlayPrintsItsNameAndPictureOnOnePage()
		{
			FreshDatabase.Open();
			var play = DataTests.SavedPlayWithRoute(DataTests.SavedPlayer("Receiver"));
			using (var form = Editor.Open())
			{
				form.LoadCurrentPlay(play.ID);

				var page = PlaybookTests.Printed(form, "btnPlayPrint").Single();

				// The band near the top of the page, where the play's name is expected.
				Assert.NotEqual(0, DarkPixels(page, new Rectangle(200, 50, 400, 50)));
				// Covers the 650 by 900 margin area that Printed passes, starting 25 pixels
				// further left.
				Assert.NotEqual(0, DarkPixels(page, new Rectangle(75, 100, 650, 900)));
			}
		}
	}
}
