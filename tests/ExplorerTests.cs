/*
 * Tests the tree explorer and the renaming done through it in the main window. Instead of real
 * input, they call the controls' protected handlers directly, through RouteTests.Raise and
 * Editor.Call. The window tests start from an empty database made by FreshDatabase, and
 * Editor.Answer answers the message boxes that a refused name or a save opens. PlayTests and
 * PlaybookTests reuse Rename to rename the selected node the way a user would.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OblaTo.IControls.ExplorerControl;
using OblaTo.PlayEditor.Football.Logic;
using OblaTo.PlayEditor.IControls.ExplorerControl;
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
			// The point is 2 pixels inside the node's bounds, so the press lands on the node and
			// not on its edge.
			var onNode = explorer.Nodes[0].Bounds.Location + new Size(2, 2);

			RouteTests.Raise(explorer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, onNode.X, onNode.Y, 0));
			// A move of one pixel with the left button still held after the press is enough to
			// offer a drag.
			RouteTests.Raise(explorer, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, onNode.X + 1, onNode.Y, 0));
			Assert.True(explorer.DragDropAvailable);

			RouteTests.Raise(explorer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, onNode.X, onNode.Y, 0));
			RouteTests.Raise(explorer, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, onNode.X, onNode.Y, 0));
			// This move comes after the release and carries no button, so the drag must be
			// withdrawn.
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
			// Fails the test if a selection change starts while the removed node is still the
			// selected one.
			explorer.BeforeSelect += (sender, e) => Assert.NotSame(removed, explorer.SelectedNode);

			explorer.RemoveCurrentlySelectedChildNode(removed, players);

			Assert.Same(neighbour, explorer.SelectedNode);
			Assert.Equal(1, players.Nodes.Count);
			form.Dispose();
		}

		/// <summary>
		/// Renames the selected node as a user does: the label edit opens and ends with the name.
		/// </summary>
		internal static void Rename(PlayEditorExplorer explorer, string name)
		{
			TreeNode node = explorer.SelectedNode;
			// BeginEdit runs only when the node is not already editing, because a refused rename
			// may leave the node in edit mode.
			if (!node.IsEditing)
			{
				node.BeginEdit();
			}
			// Ends the edit with the new label the way the tree does, so the window's check for
			// refused names runs.
			Editor.Call(explorer, "OnAfterLabelEdit", new NodeLabelEditEventArgs(node, name));
			if (node.IsEditing)
			{
				// EndEdit(true) cancels an edit that the handler left open, so the next rename
				// starts clean.
				node.EndEdit(true);
			}
		}

		[Fact]
		public void ARenameToASiblingsNameInAnyCaseIsRefusedAndNotSaved()
		{
			FreshDatabase.Open();
			DataTests.SavedPlayer("Receiver");
			var tackle = DataTests.SavedPlayer("Tackle");
			using (var form = Editor.Open())
			{
				var explorer = Editor.Get<PlayEditorExplorer>(form, "peeExplorer");
				form.LoadCurrentPlayer(tackle.ID);

				var told = Editor.Answer(DialogResult.OK, () =>
				{
					Rename(explorer, "RECEIVER");
					Editor.Call(Editor.Get<Button>(form, "btnPlayerSave"), "OnClick", EventArgs.Empty);
				});

				// One box comes from the refused rename and one from the save, and both carry the
				// same caption.
				Assert.Equal(new[] { "Duplicate Name", "Duplicate Name" }, told);
				var read = new FootballPlayer();
				read.Read(tackle.ID);
				// The stored name stays unchanged after both refusals.
				Assert.Equal("Tackle", read.TreeNode.Text);
			}
		}

		[Fact]
		public void ARefusedNameFixedInPlaceLetsTheNextSelectionThrough()
		{
			FreshDatabase.Open();
			var offense = PlaybookTests.SavedPlaybook("Offense");
			using (var form = Editor.Open())
			{
				var explorer = Editor.Get<PlayEditorExplorer>(form, "peeExplorer");
				Editor.Call(Editor.Get<Button>(form, "btnPlaybookNew"), "OnClick", EventArgs.Empty);
				var fixedNode = explorer.SelectedNode;
				// The first name matches the saved playbook and is refused. The second rename
				// fixes the node in place.
				Editor.Answer(DialogResult.OK, () => Rename(explorer, "Offense"));
				Rename(explorer, "Goal Line");

				// Looks up the saved playbook's node by its ID in the new node's folder. The
				// assertion shows that this selection is not blocked by the earlier refusal.
				explorer.SelectedNode = explorer.FindNodeByTag(fixedNode.Parent, offense.ID);

				Assert.Equal("Offense", explorer.SelectedNode.Text);
				var read = new FootballPlaybook();
				// The new node's Tag holds the ID of the playbook that the fixed rename saved.
				read.Read((int)fixedNode.Tag);
				Assert.Equal("Goal Line", read.TreeNode.Text);
			}
		}

		[Fact]
		public void ARefusedFolderRenameLeavesTheItemsRenamable()
		{
			// Use without Open, because the window opens the database itself.
			FreshDatabase.Use();
			using (var form = Editor.Open())
			{
				var explorer = Editor.Get<PlayEditorExplorer>(form, "peeExplorer");
				// The first child of the root is one of the folders.
				explorer.SelectedNode = explorer.Nodes[0].Nodes[0];
				explorer.SelectedNode.BeginEdit();

				Assert.False(explorer.SelectedNode.IsEditing);
				// Refusing to edit a folder leaves label editing switched on for the whole tree.
				Assert.True(explorer.LabelEdit);
			}
		}
	}
}
