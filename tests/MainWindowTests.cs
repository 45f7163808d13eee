/*
 * Tests the main window from start to close: the explorer folders it creates, selecting loaded
 * items, File Exit with its save and backup prompt, the rotation of numbered backup copies, the
 * About box, and the handler for errors on the Windows thread. Each test first calls
 * FreshDatabase, which moves into a fresh working folder. Relative file names, such as the backups
 * and the log, therefore land in that folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OblaTo.PlayEditor.IControls.ExplorerControl;
using Xunit;

namespace OblaTo.PlayEditor.Football.Tests
{
	public class MainWindowTests
	{
		private static PlayEditorExplorer ExplorerOf(Form form)
		{
			// Searches nested controls as well, and Single throws unless exactly one control has
			// that name.
			return (PlayEditorExplorer)form.Controls.Find("peeExplorer", true).Single();
		}

		[Fact]
		public void StartsWithTheThreeFoldersInTheExplorer()
		{
			// Use alone, so the window's own start opens the database.
			FreshDatabase.Use();
			using (var form = new FootballPlayEditor())
			{
				form.Show();
				Application.DoEvents();
				var folders = ExplorerOf(form).Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text);
				// The names are sorted before comparing, so the order of the folders in the tree
				// does not matter.
				Assert.Equal(new[] { "Playbooks", "Players", "Plays" }, folders.OrderBy(text => text));
			}
		}

		[Fact]
		public void LoadingAPlayAndAPlayerSelectsThemInTheirFolders()
		{
			// Open comes before the window is made, because saving the player and the play needs
			// the connection.
			FreshDatabase.Open();
			var player = DataTests.SavedPlayer("Receiver");
			var play = DataTests.SavedPlayWithRoute(player);
			using (var form = new FootballPlayEditor())
			{
				form.Show();
				Application.DoEvents();
				var explorer = ExplorerOf(form);

				form.LoadCurrentPlay(play.ID);
				Assert.Equal("Slant", explorer.SelectedNode.Text);
				Assert.Equal("Plays", explorer.SelectedNode.Parent.Text);

				form.LoadCurrentPlayer(player.ID);
				Assert.Equal("Receiver", explorer.SelectedNode.Text);
				Assert.Equal("Players", explorer.SelectedNode.Parent.Text);
			}
		}

		[Fact]
		public void FileExitSavesAsksOnceForTheBackupAndCloses()
		{
			FreshDatabase.Open();
			var player = DataTests.SavedPlayer("Receiver");
			// Not disposed with using, because File Exit itself closes the form; the test checks
			// this later.
			var form = Editor.Open();
			form.LoadCurrentPlayer(player.ID);
			var position = Editor.Get<TextBox>(form, "txtPositionName");
			position.Text = "TE";
			// Calls the leave handler so the edited position is taken up before the exit.
			Editor.Call(position, "OnLeave", EventArgs.Empty);

			// Answering Yes to the backup question gives exactly one question and then the
			// completion box.
			var asked = Editor.Answer(DialogResult.Yes, () => Editor.Get<MenuItem>(form, "mnuFileExit").PerformClick());

			Assert.Equal(new[] { "Backup Database?", "Backup Complete" }, asked);
			Assert.True(form.IsDisposed);
			Assert.True(File.Exists("OblaTo.PlayEditor.Football.1"));
			// A single backup writes only copy 1.
			Assert.False(File.Exists("OblaTo.PlayEditor.Football.2"));
			var read = new OblaTo.PlayEditor.Football.Logic.FootballPlayer();
			read.Read(player.ID);
			Assert.Equal("TE", read.Text);
		}

		[Fact]
		public void BackupsShiftDownAndTheOldestBeyondTheThreeKeptIsDropped()
		{
			FreshDatabase.Use();
			using (var form = Editor.Open())
			{
				var copies = new byte[5][];
				for (int backup = 1; backup <= 4; backup++)
				{
					DataTests.SavedPlayer("Player " + backup);
					copies[backup] = File.ReadAllBytes("OblaTo.PlayEditor.Football.mdb");
					Editor.Answer(DialogResult.Yes, () => Editor.Get<MenuItem>(form, "mnuFileBackup").PerformClick());
				}

				// After four backups, copy 1 holds the fourth snapshot, 2 the third and 3 the
				// second. The first has been dropped, so no copy 4 exists.
				Assert.Equal(copies[4], File.ReadAllBytes("OblaTo.PlayEditor.Football.1"));
				Assert.Equal(copies[3], File.ReadAllBytes("OblaTo.PlayEditor.Football.2"));
				Assert.Equal(copies[2], File.ReadAllBytes("OblaTo.PlayEditor.Football.3"));
				Assert.False(File.Exists("OblaTo.PlayEditor.Football.4"));
			}
		}

		[Fact]
		public void AboutShowsTheProductNameAndVersion()
		{
			FreshDatabase.Use();
			using (var form = Editor.Open())
			{
				Editor.Get<MenuItem>(form, "mnuAbout").PerformClick();

				var about = Editor.Get<AboutDialog>(form, "frmAbout");
				Assert.True(about.Visible);
				// The name and version are the entry program's, which under the test runner Mono
				// takes from the calling assembly instead.
				Assert.NotEmpty(about.Controls.Find("lblProductName", true).Single().Text);
				// Only the "Version: " prefix and the first two numbers are checked.
				Assert.Matches(@"^Version: \d+\.\d+", about.Controls.Find("lblProductVersion", true).Single().Text);
				about.Dispose();
			}
		}

		[Fact]
		public void AnErrorOnTheWindowsThreadIsWrittenToTheErrorFile()
		{
			FreshDatabase.Use();
			// Binds the window's private static error handler, found by reflection, so it can be
			// attached for this test alone.
			var handler = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
				typeof(FootballPlayEditor).GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static));
			Application.ThreadException += handler;
			var failing = new Form();
			// The exception thrown in Load is raised inside Application.Run's message loop, so it
			// reaches the ThreadException handler.
			failing.Load += (sender, e) => { throw new InvalidOperationException("The field went missing"); };

			// Answer's timer ticks inside that same loop and answers the error box the handler
			// shows.
			var warned = Editor.Answer(DialogResult.OK, () => Application.Run(failing));
			// The handler is detached so that later tests do not report through it.
			Application.ThreadException -= handler;

			Assert.Equal(new[] { "Application Error" }, warned);
			Assert.Contains("The field went missing", File.ReadAllText("OblaTo.PlayEditor.Football.log"));
		}
	}
}
