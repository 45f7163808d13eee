/*
 * Tests the playbook page in the main window: hovering the play thumbnails, removing a play that
 * was renamed while its playbook is open, and printing six plays to a page. SavedPlaybook and
 * Printed are shared with the other test classes. Printed clicks a print button, cancels the
 * dialog the click opens, and then calls the document's page handler itself until no pages remain.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using OblaTo.PlayEditor.Football.Logic;
using OblaTo.PlayEditor.IControls.ExplorerControl;
using Xunit;

namespace OblaTo.PlayEditor.Football.Tests
{
	public class PlaybookTests
	{
		internal static FootballPlaybook SavedPlaybook(string name, params FootballPlay[] plays)
		{
			var playbook = new FootballPlaybook();
			playbook.TreeNode.Text = name;
			foreach (FootballPlay play in plays)
			{
				// Plays are added in the order they are given, before the single save.
				playbook.AddPlay(play);
			}
			playbook.Save();
			return playbook;
		}

		private static PictureBox[] Thumbnails(Form form)
		{
			// Only PictureBoxes placed directly on the playbook panel count as thumbnails.
			return form.Controls.Find("pnlPlaybook", true).Single().Controls.OfType<PictureBox>().ToArray();
		}

		/// <summary>
		/// Prints through the page handler that the print button attached, page by page as the
		/// print job asks, onto letter-sized pictures; returns them.
		/// </summary>
		internal static Bitmap[] Printed(FootballPlayEditor form, string printButton)
		{
			// The click opens a dialog, which is answered with Cancel so that nothing reaches a
			// real printer.
			Editor.Answer(DialogResult.Cancel, () => Editor.Call(form.Controls.Find(printButton, true).Single(), "OnClick", EventArgs.Empty));
			var document = Editor.Get<PrintDocument>(form, "printDocument");
			var pages = new System.Collections.Generic.List<Bitmap>();
			PrintPageEventArgs page;
			do
			{
				// 850 by 1100 pixels is a letter page at 100 pixels per inch, and the margins
				// leave a 100-pixel border.
				var picture = new Bitmap(850, 1100);
				var graphics = Graphics.FromImage(picture);
				graphics.Clear(Color.White);
				page = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
				Editor.Call(document, "OnPrintPage", page);
				graphics.Dispose();
				pages.Add(picture);
			}
			while (page.HasMorePages && pages.Count < 10);
			return pages.ToArray();
		}

		[Fact]
		public void HoveringTheSelectedThumbnailAgainLeavesItAlone()
		{
			FreshDatabase.Open();
			var playbook = SavedPlaybook("Offense", DataTests.SavedPlayWithRoute(DataTests.SavedPlayer("Receiver")));
			using (var form = Editor.Open())
			{
				form.LoadCurrentPlaybook(playbook.ID);
				// Switching to the playbook tab and pumping messages lets the thumbnails be laid
				// out.
				Editor.Get<TabControl>(form, "tbcEditor").SelectedTab = Editor.Get<TabPage>(form, "tbpPlaybook");
				Application.DoEvents();
				var thumbnail = Thumbnails(form).Single();
				Editor.Call(thumbnail, "OnMouseEnter", EventArgs.Empty);
				Assert.Equal(BorderStyle.Fixed3D, thumbnail.BorderStyle);
				int recreated = 0;
				// Counts the handle creations after the first hover; the second hover must cause
				// none and keep the border.
				thumbnail.HandleCreated += (sender, e) => recreated++;

				Editor.Call(thumbnail, "OnMouseEnter", EventArgs.Empty);

				Assert.Equal(0, recreated);
				Assert.Equal(BorderStyle.Fixed3D, thumbnail.BorderStyle);
			}
		}

		[Fact]
		public void APlayRenamedWhileItsPlaybookIsOpenIsRemovedUnderItsNewName()
		{
			FreshDatabase.Open();
			var template = DataTests.SavedPlayer("Receiver");
			var dive = DataTests.SavedPlayWithRoute(template, "Dive");
			var playbook = SavedPlaybook("Offense", dive, DataTests.SavedPlayWithRoute(template, "Sweep"));
			using (var form = Editor.Open())
			{
				var explorer = Editor.Get<PlayEditorExplorer>(form, "peeExplorer");
				form.LoadCurrentPlaybook(playbook.ID);
				form.LoadCurrentPlay(dive.ID);
				ExplorerTests.Rename(explorer, "Blast");
				var current = Editor.Get<FootballPlaybook>(form, "currentPlaybook");
				// The keys are the play names in sorted order, so the renamed Dive now appears as
				// Blast.
				Assert.Equal(new object[] { "Blast", "Sweep" }, current.FootballPlays.GetKeyList().Cast<object>().ToArray());

				// Hovering the thumbnail whose Tag is Dive's ID makes it the play that the context
				// menu acts on.
				Editor.Call(Thumbnails(form).First(thumbnail => (int)thumbnail.Tag == dive.ID), "OnMouseEnter", EventArgs.Empty);
				var asked = Editor.Answer(DialogResult.Yes, () => Editor.Call(form, "ctxtPlaybookMenuItemRemovePlay_Click", null, EventArgs.Empty));

				Assert.Equal(new[] { "Remove Play From Playbook?" }, asked);
				Assert.Equal(new object[] { "Sweep" }, current.FootballPlays.GetKeyList().Cast<object>().ToArray());
				var read = new FootballPlaybook();
				read.Read(playbook.ID);
				// The removal is saved as well as shown in the open playbook.
				Assert.Equal(new object[] { "Sweep" }, read.FootballPlays.GetKeyList().Cast<object>().ToArray());

				// A new play first named as the playbook's Sweep, refused, then renamed, leaves Sweep be.
				Editor.Call(Editor.Get<Button>(form, "btnPlayNew"), "OnClick", EventArgs.Empty);
				Editor.Answer(DialogResult.OK, () => ExplorerTests.Rename(explorer, "Sweep"));
				ExplorerTests.Rename(explorer, "Power");
				// The refused name and the later rename of the new play leave the playbook's Sweep
				// entry alone.
				Assert.Equal(new object[] { "Sweep" }, current.FootballPlays.GetKeyList().Cast<object>().ToArray());
			}
		}

		[Fact]
		public void APlaybookPrintsSixPlaysAPageAndNoBlankPage()
		{
			FreshDatabase.Open();
			var template = DataTests.SavedPlayer("Receiver");
			var plays = Enumerable.Range(1, 7).Select(number => DataTests.SavedPlayWithRoute(template, "Play " + number)).ToArray();
			var six = SavedPlaybook("Six", plays.Take(6).ToArray());
			var seven = SavedPlaybook("Seven", plays);
			using (var form = Editor.Open())
			{
				form.LoadCurrentPlaybook(six.ID);
				// Exactly six plays fill one page with no trailing blank page, while seven need a
				// second page.
				Assert.Single(Printed(form, "btnPlaybookPrint"));

				form.LoadCurrentPlaybook(seven.ID);
				Assert.Equal(2, Printed(form, "btnPlaybookPrint").Length);
			}
		}
	}
}
