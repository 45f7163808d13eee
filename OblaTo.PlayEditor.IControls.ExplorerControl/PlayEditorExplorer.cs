/*
 * Shows the editor's saved players, plays and playbooks in a tree. The tree has a single root at
 * index RootNode, holding one category node per RootChildrenNodeTypes value, and each category
 * node is recognised only by its text equalling the enum name. Loading walks each item type's
 * LoadAll enumeration and adds every item's own TreeNode under its category. Player nodes also get
 * a thumbnail appended to the ImageList and a subscription to their shape's BitmapChangedEvent, so
 * the picture can be redrawn in place. Public Add/Remove/Update methods check for disposal and
 * null, then call private handlers that share the EventHandler signature and wrap any failure in a
 * PlayEditorExplorerException subtype. Collapsing a category clears and reloads it, and label
 * edits on the root and category nodes are cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OblaTo.PlayEditor.Football.Logic;
using OblaTo.PlayEditor.Logic;
using OblaTo.IControls.ExplorerControl;
using OblaTo.UControls;
using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.IControls.ExplorerControl
{
	public class PlayEditorExplorer : Explorer
	{
		#region enums
		/// <summary>
		/// The names double as the category nodes' display text, compared through ToString().
		/// </summary>
		public enum RootChildrenNodeTypes
		{
			Playbooks,
			Plays,
			Players,
		};

		/// <summary>
		/// Positions of the fixed icons in the ImageList. addPlaybookNode and addPlayNode use
		/// Playbooks and Plays, and player thumbnails are appended after these.
		/// </summary>
		public enum NodeImageIndex
		{
			Playeditor,
			Playbooks,
			Plays,
			Players,
		};

		#endregion

		#region public constants

		/// <summary>
		/// Index in Nodes of the root node under which every category node is looked up.
		/// </summary>
		public const int RootNode = 0;

		#endregion

		private System.ComponentModel.Container components = null;

		public PlayEditorExplorer()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			// Runs after the designer setup, so settings made here apply on top of it.
			this.InitializeNonDesignerComponents();
		}

		#region public accessor properties

		/// <summary>
		/// Counts only the direct children of the Players category (GetNodeCount(false)), which is
		/// one node per loaded player.
		/// </summary>
		public int NumPlayerNodes
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1015);
				}
				TreeNode playersNode = this.FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Players.ToString());
				return playersNode.GetNodeCount(false);
			}
		}

		/// <summary>
		/// True only when the selected node is the category node itself, identified by its text
		/// being "Players"; false when nothing is selected.
		/// </summary>
		public bool IsPlayerNodeSelected
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1016);
				}
				bool isPlayerNodeSelected = false;
				if (this.SelectedNode != null)
				{
					isPlayerNodeSelected = (this.SelectedNode.Text == RootChildrenNodeTypes.Players.ToString());
				}
				return isPlayerNodeSelected;
			}
		}

		/// <summary>
		/// True when the selected node's parent is the Players category, meaning a single player's
		/// node is selected. The root, or no selection at all, gives false.
		/// </summary>
		public bool IsPlayerSubNodeSelected
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1017);
				}
				bool playerSubNodeSelected = false;
				if (this.SelectedNode != null && this.SelectedNode.Parent != null)
				{
					playerSubNodeSelected = (this.SelectedNode.Parent.Text == RootChildrenNodeTypes.Players.ToString());
				}
				return playerSubNodeSelected;
			}
		}

		/// <summary>
		/// Same text test as IsPlayerNodeSelected, applied to the Plays category.
		/// </summary>
		public bool IsPlayNodeSelected
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1020);
				}
				bool isPlayNodeSelected = false;
				if (this.SelectedNode != null)
				{
					isPlayNodeSelected = (this.SelectedNode.Text == RootChildrenNodeTypes.Plays.ToString());
				}
				return isPlayNodeSelected;
			}
		}

		public bool IsPlaySubNodeSelected
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1021);
				}
				bool playSubNodeSelected = false;
				if (this.SelectedNode != null && this.SelectedNode.Parent != null)
				{
					playSubNodeSelected = (this.SelectedNode.Parent.Text == RootChildrenNodeTypes.Plays.ToString());
				}
				return playSubNodeSelected;
			}
		}

		/// <summary>
		/// Same text test for the Playbooks category node; the sub-node counterpart follows.
		/// </summary>
		public bool IsPlaybookNodeSelected
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1022);
				}
				bool isPlaybookNodeSelected = false;
				if (this.SelectedNode != null)
				{
					isPlaybookNodeSelected = (this.SelectedNode.Text == RootChildrenNodeTypes.Playbooks.ToString());
				}
				return isPlaybookNodeSelected;
			}
		}

		public bool IsPlaybookSubNodeSelected
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1023);
				}
				bool playbookSubNodeSelected = false;
				if (this.SelectedNode != null && this.SelectedNode.Parent != null)
				{
					playbookSubNodeSelected = (this.SelectedNode.Parent.Text == RootChildrenNodeTypes.Playbooks.ToString());
				}
				return playbookSubNodeSelected;
			}
		}
		#endregion

		#region public methods

		/// <summary>
		/// The six methods below repeat the IsXxxSelected tests for a node passed in rather than
		/// SelectedNode, and return false for null.
		/// </summary>
		public bool PlaybookNodeSelected(TreeNode node)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1046);
			}
			bool isPlaybookNodeSelected = false;
			if (node != null)
			{
				isPlaybookNodeSelected = (node.Text == RootChildrenNodeTypes.Playbooks.ToString());
			}
			return isPlaybookNodeSelected;
		}

		public bool PlaybookSubNodeSelected(TreeNode node)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1042);
			}
			bool playbookSubNodeSelected = false;
			if (node != null && node.Parent != null)
			{
				playbookSubNodeSelected = (node.Parent.Text == RootChildrenNodeTypes.Playbooks.ToString());
			}
			return playbookSubNodeSelected;
		}

		public bool PlayNodeSelected(TreeNode node)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1046);
			}
			bool isPlayNodeSelected = false;
			if (node != null)
			{
				isPlayNodeSelected = (node.Text == RootChildrenNodeTypes.Plays.ToString());
			}
			return isPlayNodeSelected;
		}

		public bool PlaySubNodeSelected(TreeNode node)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1043);
			}
			bool playSubNodeSelected = false;
			if (node != null && node.Parent != null)
			{
				playSubNodeSelected = (node.Parent.Text == RootChildrenNodeTypes.Plays.ToString());
			}
			return playSubNodeSelected;
		}

		public bool PlayerNodeSelected(TreeNode node)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1045);
			}
			bool isPlayerNodeSelected = false;
			if (node != null)
			{
				isPlayerNodeSelected = (node.Text == RootChildrenNodeTypes.Players.ToString());
			}
			return isPlayerNodeSelected;
		}

		public bool PlayerSubNodeSelected(TreeNode node)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1044);
			}
			bool playerSubNodeSelected = false;
			if (node != null && node.Parent != null)
			{
				playerSubNodeSelected = (node.Parent.Text == RootChildrenNodeTypes.Players.ToString());
			}
			return playerSubNodeSelected;
		}

		/// <summary>
		/// Reads players until LoadAll returns null, with index carried by reference between calls.
		/// A fresh FootballPlayer is created after each add, so the object already placed in the
		/// tree is not handed to LoadAll again.
		/// </summary>
		public void LoadPlayerNodes()
		{
			int index = 0;
			FootballPlayer newFootballPlayer = new FootballPlayer();
			while (FootballPlayer.LoadAll(out newFootballPlayer, ref index) != null)
			{
				this.AddPlayerNode(newFootballPlayer);
				newFootballPlayer = new FootballPlayer();
			}
		}

		/// <summary>
		/// Same loading loop for plays; each play gets the fixed Plays icon in addPlayNode.
		/// </summary>
		public void LoadPlayNodes()
		{
			int index = 0;
			FootballPlay newFootballPlay = new FootballPlay();
			while (FootballPlay.LoadAll(out newFootballPlay, ref index) != null)
			{
				this.AddPlayNode(newFootballPlay);
				newFootballPlay = new FootballPlay();
			}
		}

		/// <summary>
		/// Same loading loop for playbooks, which get the fixed Playbooks icon.
		/// </summary>
		public void LoadPlaybookNodes()
		{
			int index = 0;
			FootballPlaybook newFootballPlaybook = new FootballPlaybook();
			while (FootballPlaybook.LoadAll(out newFootballPlaybook, ref index) != null)
			{
				this.AddPlaybookNode(newFootballPlaybook);
				newFootballPlaybook = new FootballPlaybook();
			}
		}

		/// <summary>
		/// Loads players, plays and playbooks in that order, expanding each category after filling
		/// it. Any exception is rethrown as FailedToLoadAllNodesException, with the cause kept as
		/// the inner exception.
		/// </summary>
		public void LoadAllNodes()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				//Load all the players
				this.LoadPlayerNodes();
				TreeNode playersNode = this.FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Players.ToString());
				playersNode.Expand();

				//Load all the plays
				this.LoadPlayNodes();
				TreeNode playsNode = this.FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Plays.ToString());
				playsNode.Expand();

				//Load all the playbooks
				this.LoadPlaybookNodes();
				TreeNode playbooksNode = this.FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Playbooks.ToString());
				playbooksNode.Expand();

				this.Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				throw new FailedToLoadAllNodesException(this.ToString(), 1029, e);
			}
		}

		/// <summary>
		/// Routes bitmap changes of a player's shape to updatePlayerNode, which handles them in its
		/// Shape branch.
		/// </summary>
		public void SubscribeToShapeBitmapChangedEvent(Shape shape)
		{
			shape.BitmapChangedEvent += new EventHandler(this.updatePlayerNode);
		}

		public void UnSubscribeToShapeBitmapChangedEvent(Shape shape)
		{
			// A new delegate on the same instance and method compares equal to the one added
			// earlier, so this removes that subscription.
			shape.BitmapChangedEvent -= new EventHandler(this.updatePlayerNode);
		}

		/// <summary>
		/// Public entry for adding a player. The player is passed as the sender of the private
		/// handler, which uses the EventHandler signature.
		/// </summary>
		public void AddPlayerNode(FootballPlayer player)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1000);
			}
			if (player == null)
			{
				throw new OblaToArgumentNullException("player", 1029);
			}
			addPlayerNode(player, new EventArgs());
		}

		/// <summary>
		/// Redraws the player's thumbnail from its current shape through the FootballPlayer branch
		/// of updatePlayerNode.
		/// </summary>
		public void UpdatePlayerNode(FootballPlayer player)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1001);
			}
			if (player == null)
			{
				throw new OblaToArgumentNullException("player", 1033);
			}
			updatePlayerNode(player, new EventArgs());
		}

		/// <summary>
		/// Removes the player's node from the Players category through
		/// RemoveCurrentlySelectedChildNode.
		/// </summary>
		public void RemovePlayerNode(FootballPlayer player)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1002);
			}
			if (player == null)
			{
				throw new OblaToArgumentNullException("player", 1030);
			}
			removePlayerNode(player, new EventArgs());
		}

		/// <summary>
		/// The play and playbook methods below follow the same check-then-delegate pattern.
		/// </summary>
		public void AddPlayNode(FootballPlay play)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1003);
			}
			if (play == null)
			{
				throw new OblaToArgumentNullException("play", 1031);
			}
			addPlayNode(play, new EventArgs());
		}

		public void RemovePlayNode(FootballPlay play)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1004);
			}
			if (play == null)
			{
				throw new OblaToArgumentNullException("play", 1032);
			}
			removePlayNode(play, new EventArgs());
		}

		public void AddPlaybookNode(FootballPlaybook playbook)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1038);
			}
			if (playbook == null)
			{
				throw new OblaToArgumentNullException("playbook", 1039);
			}
			addPlaybookNode(playbook, new EventArgs());
		}

		public void RemovePlaybookNode(FootballPlaybook playbook)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1040);
			}
			if (playbook == null)
			{
				throw new OblaToArgumentNullException("playbook", 1041);
			}
			removePlaybookNode(playbook, new EventArgs());
		}

		#endregion

		#region protected methods

		/// <summary>
		/// When disposing, releases the designer components container. base.Dispose runs in
		/// finally, so the control is disposed even if that release throws. A second call does
		/// nothing.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Every drag entering the tree is offered the Copy effect, whatever data it carries.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			drgevent.Effect = DragDropEffects.Copy;
			base.OnDragEnter(drgevent);
		}

		/// <summary>
		/// Cancels editing of the root and the three category nodes, because every category lookup
		/// depends on their text staying unchanged. The checks go by SelectedNode rather than
		/// e.Node, and cancel only this edit, so other nodes can still be renamed.
		/// </summary>
		protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1047);
			}
			if (this.Nodes[RootNode].IsSelected)
			{
				e.CancelEdit = true;
			}

			if (this.IsPlaybookNodeSelected)
			{
				e.CancelEdit = true;
			}
			else if(this.IsPlayNodeSelected)
			{
				e.CancelEdit = true;
			}
			else if (this.IsPlayerNodeSelected)
			{
				e.CancelEdit = true;
			}

			base.OnBeforeLabelEdit(e);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			if (this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1009);
			}
			base.OnPaint(pe);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region non-designer components
		/// <summary>
		/// Keeps the selected node highlighted when the tree loses focus.
		/// </summary>
		private void InitializeNonDesignerComponents()
		{
			this.HideSelection = false;
		}
		#endregion

		/// <summary>
		/// Rebuilds part of the tree from storage, choosing what to rebuild by SelectedNode rather
		/// than e.Node. The selected category is cleared first so reloading does not add its items
		/// twice. Selecting the root clears all three categories before calling LoadAllNodes, which
		/// also expands them again. Nothing reloads when a player, play or playbook node is
		/// selected.
		/// </summary>
		protected override void OnAfterCollapse(TreeViewEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			if (this.IsPlayerNodeSelected)
			{
				TreeNode playersNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Players.ToString());
				playersNode.Nodes.Clear();
				this.LoadPlayerNodes();
			}
			else
			{
				if (this.IsPlayNodeSelected)
				{
					TreeNode playsNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Plays.ToString());
					playsNode.Nodes.Clear();
					this.LoadPlayNodes();
				}	
				else
				{
					if (this.IsPlaybookNodeSelected)
					{
						TreeNode playbooksNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Playbooks.ToString());
						playbooksNode.Nodes.Clear();
						this.LoadPlaybookNodes();
					}
					else if (this.Nodes[RootNode] == this.SelectedNode)
					{
						TreeNode playersNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Players.ToString());
						playersNode.Nodes.Clear();
						TreeNode playsNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Plays.ToString());
						playsNode.Nodes.Clear();
						TreeNode playbooksNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Playbooks.ToString());
						playbooksNode.Nodes.Clear();
						this.LoadAllNodes();
					}
				}
			}
			this.Cursor = Cursors.Default;
			base.OnAfterCollapse (e);
		}
		#endregion

		#region private methods

		/// <summary>
		/// Builds a thumbnail from the shape's bitmap at the ImageList's image size and appends it
		/// to the ImageList. The returned index is used for both the normal and selected image, so
		/// the icon does not change on selection, and every call appends a new image. Subscribing
		/// last routes later bitmap changes back through updatePlayerNode. Because the disposal
		/// check sits inside the try, it too reaches the caller as FailedToAddPlayerNodeException.
		/// </summary>
		private void addPlayerNode(object sender, EventArgs a)
		{
			try
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1010);
				}
				FootballPlayer player = (FootballPlayer)sender;
				TreeNode playersNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Players.ToString());

				Image thumbnail = player.Shape.BitmapImage.GetThumbnailImage(this.ImageList.ImageSize.Width, this.ImageList.ImageSize.Height, null, IntPtr.Zero);
				player.TreeNode.ImageIndex = this.ImageList.Images.Add(thumbnail, Color.Empty);
				player.TreeNode.SelectedImageIndex = player.TreeNode.ImageIndex;

				playersNode.Nodes.Add(player.TreeNode);
				this.SubscribeToShapeBitmapChangedEvent(player.Shape);
			}
			catch (Exception e)
			{
				throw new FailedToAddPlayerNodeException(this.ToString(), 1028, e);
			}
		}

		/// <summary>
		/// Handles both a FootballPlayer (from UpdatePlayerNode) and a Shape (from
		/// BitmapChangedEvent), chosen by exact runtime type name, so any other type, subclasses
		/// included, changes nothing. In both cases the image is replaced at the node's existing
		/// index, so no index shifts, and Invalidate then repaints the tree.
		/// </summary>
		private void updatePlayerNode(object sender, EventArgs a)
		{
			try
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1011);
				}

				if (sender.GetType().Name == "FootballPlayer")
				{
					bool wasBlinking = false;
					FootballPlayer player = (FootballPlayer)sender;
					Shape shape = player.Shape;
					// BlinkingBorder is switched off while the thumbnail is taken and restored
					// afterwards, so the thumbnail is built with it false. wasBlinking records
					// whether to turn it back on.
					if (shape.BlinkingBorder)
					{
						wasBlinking = true;
						shape.BlinkingBorder = false;
					}
					Image thumbnail = shape.BitmapImage.GetThumbnailImage(this.ImageList.ImageSize.Width, this.ImageList.ImageSize.Height, null, IntPtr.Zero);
					if (wasBlinking)
					{
						shape.BlinkingBorder = true;
					}
					this.ImageList.Images[player.TreeNode.ImageIndex] = thumbnail;
					player.TreeNode.SelectedImageIndex = player.TreeNode.ImageIndex;

					this.Invalidate();
				}
				if (sender.GetType().Name == "Shape")
				{
					// The event carries only the shape, so the update runs only when the selected
					// node is a child of the Players folder. It is the selected node's image slot
					// that gets overwritten.
					if (this.FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Players.ToString()).Nodes.Contains(this.SelectedNode))
					{
						Shape shape = (Shape)sender;
						Image thumbnail = shape.BitmapImage.GetThumbnailImage(this.ImageList.ImageSize.Width, this.ImageList.ImageSize.Height, null, IntPtr.Zero);
						this.ImageList.Images[this.SelectedNode.ImageIndex] = thumbnail;
						this.SelectedNode.SelectedImageIndex = this.SelectedNode.ImageIndex;

						this.Invalidate();
					}
				}
			}
			catch (Exception e)
			{
				throw new FailedToUpdatePlayerNodeException(this.ToString(), 1027, e);
			}
		}

		/// <summary>
		/// Passes the player's own node and the Players category node to
		/// RemoveCurrentlySelectedChildNode.
		/// </summary>
		private void removePlayerNode(object sender, EventArgs a)
		{
			try
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1012);
				}
				FootballPlayer player = (FootballPlayer)sender;
				TreeNode playersNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Players.ToString());

				this.RemoveCurrentlySelectedChildNode(player.TreeNode, playersNode);
			}
			catch (Exception e)
			{
				throw new FailedToRemovePlayerNodeException(this.ToString(), 1026, e);
			}
		}

		/// <summary>
		/// All plays share the fixed icon NodeImageIndex.Plays for both the normal and selected
		/// state.
		/// </summary>
		private void addPlayNode(object sender, EventArgs a)
		{
			try
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1013);
				}
				FootballPlay play = (FootballPlay)sender;
				TreeNode playsNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Plays.ToString());
				play.TreeNode.ImageIndex = (int)NodeImageIndex.Plays;
				play.TreeNode.SelectedImageIndex = (int)NodeImageIndex.Plays;
				playsNode.Nodes.Add(play.TreeNode);
			}
			catch (Exception e)
			{
				throw new FailedToAddPlayNodeException(this.ToString(), 1025, e);
			}
		}

		private void removePlayNode(object sender, EventArgs a)
		{
			try
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1014);
				}
				FootballPlay play = (FootballPlay)sender;
				TreeNode playsNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Plays.ToString());

				this.RemoveCurrentlySelectedChildNode(play.TreeNode, playsNode);
			}
			catch (Exception e)
			{
				throw new FailedToRemovePlayNodeException(this.ToString(), 1024, e);
			}
		}

		/// <summary>
		/// Playbooks use the fixed icon NodeImageIndex.Playbooks. Failures are reported as
		/// FailedToAddPlayNodeException, the same type used for plays.
		/// </summary>
		private void addPlaybookNode(object sender, EventArgs a)
		{
			try
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1034);
				}
				FootballPlaybook playbook = (FootballPlaybook)sender;
				TreeNode playbooksNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Playbooks.ToString());
				playbook.TreeNode.ImageIndex = (int)NodeImageIndex.Playbooks;
				playbook.TreeNode.SelectedImageIndex = (int)NodeImageIndex.Playbooks;
				playbooksNode.Nodes.Add(playbook.TreeNode);
			}
			catch (Exception e)
			{
				throw new FailedToAddPlayNodeException(this.ToString(), 1035, e);
			}
		}

		/// <summary>
		/// Failures are reported as FailedToRemovePlayNodeException, the type shared with
		/// removePlayNode.
		/// </summary>
		private void removePlaybookNode(object sender, EventArgs a)
		{
			try
			{
				if (this.IsDisposed)
				{
					throw new OblaToObjectDisposedException(this.ToString(), 1036);
				}
				FootballPlaybook playbook = (FootballPlaybook)sender;
				TreeNode playbooksNode = FindNodeByText(this.Nodes[RootNode], RootChildrenNodeTypes.Playbooks.ToString());

				this.RemoveCurrentlySelectedChildNode(playbook.TreeNode, playbooksNode);
			}
			catch (Exception e)
			{
				throw new FailedToRemovePlayNodeException(this.ToString(), 1037, e);
			}
		}

		#endregion
	}
}
