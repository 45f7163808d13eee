using System.Linq;
using System.Windows.Forms;
using OblaTo.PlayEditor.IControls.ExplorerControl;
using Xunit;

namespace OblaTo.PlayEditor.Football.Tests
{
	public class MainWindowTests
	{
		private static PlayEditorExplorer ExplorerOf(Form form)
		{
			return (PlayEditorExplorer)form.Controls.Find("peeExplorer", true).Single();
		}

		[Fact]
		public void StartsWithTheThreeFoldersInTheExplorer()
		{
			FreshDatabase.Use();
			using (var form = new FootballPlayEditor())
			{
				form.Show();
				Application.DoEvents();
				var folders = ExplorerOf(form).Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text);
				Assert.Equal(new[] { "Playbooks", "Players", "Plays" }, folders.OrderBy(text => text));
			}
		}

		[Fact]
		public void LoadingAPlayAndAPlayerSelectsThemInTheirFolders()
		{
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
	}
}
