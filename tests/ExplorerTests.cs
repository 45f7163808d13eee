using System.Drawing;
using System.Windows.Forms;
using OblaTo.IControls.ExplorerControl;
using Xunit;

namespace OblaTo.PlayEditor.Football.Tests
{
	public class ExplorerTests
	{
		[Fact]
		public void MovingAwayFromAPressOnANodeStartsADragButNotAfterTheRelease()
		{
			var explorer = new Explorer { Size = new Size(200, 200) };
			explorer.Nodes.Add("Players");
			var form = new Form();
			form.Controls.Add(explorer);
			form.Show();
			var onNode = explorer.Nodes[0].Bounds.Location + new Size(2, 2);

			RouteTests.Raise(explorer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, onNode.X, onNode.Y, 0));
			RouteTests.Raise(explorer, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, onNode.X + 1, onNode.Y, 0));
			Assert.True(explorer.DragDropAvailable);

			RouteTests.Raise(explorer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, onNode.X, onNode.Y, 0));
			RouteTests.Raise(explorer, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, onNode.X, onNode.Y, 0));
			RouteTests.Raise(explorer, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, onNode.X + 1, onNode.Y, 0));
			Assert.False(explorer.DragDropAvailable);
			form.Dispose();
		}
	
		[Fact]
		public void RemovingTheSelectedNodeSelectsItsNeighbourWithoutEverOfferingTheRemovedOne()
		{
			var explorer = new Explorer();
			var players = explorer.Nodes.Add("Players");
			var removed = players.Nodes.Add("Receiver");
			var neighbour = players.Nodes.Add("Tackle");
			var form = new Form();
			form.Controls.Add(explorer);
			form.Show();
			explorer.SelectedNode = removed;
			explorer.BeforeSelect += (sender, e) => Assert.NotSame(removed, explorer.SelectedNode);

			explorer.RemoveCurrentlySelectedChildNode(removed, players);

			Assert.Same(neighbour, explorer.SelectedNode);
			Assert.Equal(1, players.Nodes.Count);
			form.Dispose();
		}
	}
}
