/*
 * Drives the explorer tree that sits beside the editing tabs: it builds the right-click menu for
 * whatever node is under the cursor, starts drag and drop of the loaded player or play, commits
 * renames, and loads the player, play or playbook behind a newly selected node. Selection runs in
 * two stages. BeforeSelect first vetoes leaving a node whose label clashes, then auto-saves and
 * discards any half-drawn route, and AfterSelect loads the new object into currentPlayer,
 * currentPlay or currentPlaybook. The flags cancelSelect and cancelExpandCollapse, together with
 * originNode, are shared by the rename, select and expand handlers so that a clashing label keeps
 * the user on the node being edited.
 */
#region Using Directives

using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using OblaTo.IControls.ExplorerControl;
using OblaTo.PlayEditor.Football.Logic;
using OblaTo.PlayEditor.IControls.ExplorerControl;
using OblaTo.PlayEditor.Logic;

#endregion

namespace OblaTo.PlayEditor.Football
{
	public partial class FootballPlayEditor : Form
	{
		#region Private Methods

        #region Explorer Methods

        /// <summary>
        /// Unhooks each explorer menu item's Click handler and removes the item, so every
        /// right-click starts from an empty menu. If the handlers were not detached, the repeated
        /// += in peeExplorer_MouseUp would make a single click run the same action several times.
        /// </summary>
        private void clearExplorerContextMenu()
        {
            ctxtExplorerMenuItemAddPlaybook.Click -= new System.EventHandler(this.btnPlaybookNew_Click);
            if (this.ctxtExplorerMenuItemAddPlaybook.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtExplorerMenuItemAddPlaybook);
            ctxtExplorerMenuItemAddPlay.Click -= new System.EventHandler(this.btnPlayNew_Click);
            if (this.ctxtExplorerMenuItemAddPlay.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtExplorerMenuItemAddPlay);
            ctxtExplorerMenuItemAddPlayer.Click -= new System.EventHandler(this.btnPlayerNew_Click);
            if (this.ctxtExplorerMenuItemAddPlayer.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtExplorerMenuItemAddPlayer);
            ctxtExplorerMenuItemDeletePlaybook.Click -= new System.EventHandler(this.btnPlaybookDelete_Click);
            if (this.ctxtExplorerMenuItemDeletePlaybook.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtExplorerMenuItemDeletePlaybook);
            ctxtExplorerMenuItemDeletePlay.Click -= new System.EventHandler(this.btnPlayDelete_Click);
            if (this.ctxtExplorerMenuItemDeletePlay.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtExplorerMenuItemDeletePlay);
            ctxtExplorerMenuItemDeletePlayer.Click -= new System.EventHandler(this.btnPlayerDelete_Click);
            if (this.ctxtExplorerMenuItemDeletePlayer.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtExplorerMenuItemDeletePlayer);
            ctxtExplorerMenuItemViewPlaybook.Click -= new System.EventHandler(this.ctxtExplorerMenuItemViewPlaybook_Click);
            if (this.ctxtExplorerMenuItemViewPlaybook.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtExplorerMenuItemViewPlaybook);
            ctxtExplorerMenuItemViewPlay.Click -= new System.EventHandler(this.ctxtExplorerMenuItemViewPlay_Click);
            if (this.ctxtExplorerMenuItemViewPlay.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtExplorerMenuItemViewPlay);
            ctxtExplorerMenuItemViewPlayer.Click -= new System.EventHandler(this.ctxtExplorerMenuItemViewPlayer_Click);
            if (this.ctxtExplorerMenuItemViewPlayer.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtExplorerMenuItemViewPlayer);
            ctxtPlayMenuItemReplicatePlay.Click -= new System.EventHandler(this.ctxtPlayMenuItemReplicatePlay_Click);
            if (this.ctxtPlayMenuItemReplicatePlay.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtPlayMenuItemReplicatePlay);
            ctxtPlayMenuItemReplicatePlayFormation.Click -= new System.EventHandler(this.ctxtPlayMenuItemReplicatePlayFormation_Click);
            if (this.ctxtPlayMenuItemReplicatePlayFormation.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtPlayMenuItemReplicatePlayFormation);
            ctxtPlayMenuItemCopyToClipboard.Click -= new System.EventHandler(this.ctxtPlayMenuItemCopyToClipboard_Click);
            if (this.ctxtPlayMenuItemCopyToClipboard.Parent == this.ctxtExplorerMenu) this.ctxtExplorerMenu.MenuItems.Remove(this.ctxtPlayMenuItemCopyToClipboard);
        }

        /// <summary>
        /// The menu offers only the actions that fit the node under the cursor. Folder nodes get an
        /// Add item. Object nodes get Delete, plus View when that object's tab is not already
        /// showing.
        /// </summary>
        private void peeExplorer_MouseUp(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            TreeNode treeNode = ((TreeView)sender).GetNodeAt(e.X, e.Y);
            if (e.Button == MouseButtons.Right)
            {
                // The node under the cursor is selected first because the Is...Selected checks
                // below read the tree's current selection, not the clicked node.
                peeExplorer.SelectedNode = treeNode;

                // Each branch re-attaches only the handlers for the items it adds, which balances
                // the detaching done in clearExplorerContextMenu.
                clearExplorerContextMenu();
                if (peeExplorer.IsPlaybookNodeSelected)
                {
                    ctxtExplorerMenuItemAddPlaybook.Click += new System.EventHandler(this.btnPlaybookNew_Click);
                    ctxtExplorerMenu.MenuItems.Add(ctxtExplorerMenuItemAddPlaybook);
                    ctxtExplorerMenu.Show(control, control.PointToClient(Control.MousePosition));
                }
                else if (peeExplorer.IsPlayNodeSelected)
                {
                    ctxtExplorerMenuItemAddPlay.Click += new System.EventHandler(this.btnPlayNew_Click);
                    ctxtExplorerMenu.MenuItems.Add(ctxtExplorerMenuItemAddPlay);
                    ctxtExplorerMenu.Show(control, control.PointToClient(Control.MousePosition));
                }
                else if (peeExplorer.IsPlayerNodeSelected)
                {
                    ctxtExplorerMenuItemAddPlayer.Click += new System.EventHandler(this.btnPlayerNew_Click);
                    ctxtExplorerMenu.MenuItems.Add(ctxtExplorerMenuItemAddPlayer);
                    ctxtExplorerMenu.Show(control, control.PointToClient(Control.MousePosition));
                }
                else if (peeExplorer.IsPlaybookSubNodeSelected)
                {
                    // For object nodes the menu appears only while the matching object is loaded
                    // and not disposed. Otherwise a right-click shows nothing, because Delete
                    // would have no target.
                    if (currentPlaybook != null && !currentPlaybook.IsDisposed)
                    {
                        ctxtExplorerMenuItemDeletePlaybook.Click += new System.EventHandler(this.btnPlaybookDelete_Click);
                        ctxtExplorerMenu.MenuItems.Add(ctxtExplorerMenuItemDeletePlaybook);
                        if (tbcEditor.SelectedTab != tbpPlaybook)
                        {
                            ctxtExplorerMenuItemViewPlaybook.Click += new System.EventHandler(this.ctxtExplorerMenuItemViewPlaybook_Click);
                            ctxtExplorerMenu.MenuItems.Add(ctxtExplorerMenuItemViewPlaybook);
                        }
                        ctxtExplorerMenu.Show(control, control.PointToClient(Control.MousePosition));
                    }
                }
                else if (peeExplorer.IsPlaySubNodeSelected)
                {
                    if (currentPlay != null && !currentPlay.IsDisposed)
                    {
                        ctxtExplorerMenuItemDeletePlay.Click += new System.EventHandler(this.btnPlayDelete_Click);
                        ctxtExplorerMenu.MenuItems.Add(ctxtExplorerMenuItemDeletePlay);
                        if (tbcEditor.SelectedTab != tbpPlay)
                        {
                            ctxtExplorerMenuItemViewPlay.Click += new System.EventHandler(this.ctxtExplorerMenuItemViewPlay_Click);
                            ctxtExplorerMenu.MenuItems.Add(ctxtExplorerMenuItemViewPlay);
                        }
                        ctxtExplorerMenu.Show(control, control.PointToClient(Control.MousePosition));
                    }
                }
                else if (peeExplorer.IsPlayerSubNodeSelected && currentPlayer != null && !currentPlayer.IsDisposed)
                {
                    ctxtExplorerMenuItemDeletePlayer.Click += new System.EventHandler(this.btnPlayerDelete_Click);
                    ctxtExplorerMenu.MenuItems.Add(ctxtExplorerMenuItemDeletePlayer);
                    if (tbcEditor.SelectedTab != tbpPlayer)
                    {
                        ctxtExplorerMenuItemViewPlayer.Click += new System.EventHandler(this.ctxtExplorerMenuItemViewPlayer_Click);
                        ctxtExplorerMenu.MenuItems.Add(ctxtExplorerMenuItemViewPlayer);
                    }
                    ctxtExplorerMenu.Show(control, control.PointToClient(Control.MousePosition));
                }
            }
        }

        /// <summary>
        /// The View handlers switch to the object's tab and reload it from the selected node's Tag.
        /// They skip the reload while the node's label clashes, so a name that is not unique is
        /// never loaded over the current object.
        /// </summary>
        private void ctxtExplorerMenuItemViewPlaybook_Click(object sender, EventArgs e)
        {
            tbcEditor.SelectedTab = tbpPlaybook;
            if (!peeExplorer.LabelNotUnique(peeExplorer.SelectedNode))
                LoadCurrentPlaybook((int)peeExplorer.SelectedNode.Tag);
        }

        private void ctxtExplorerMenuItemViewPlay_Click(object sender, EventArgs e)
        {
            tbcEditor.SelectedTab = tbpPlay;
            if (!peeExplorer.LabelNotUnique(peeExplorer.SelectedNode))
                LoadCurrentPlay((int)peeExplorer.SelectedNode.Tag);
        }

        private void ctxtExplorerMenuItemViewPlayer_Click(object sender, EventArgs e)
        {
            tbcEditor.SelectedTab = tbpPlayer;
            if (!peeExplorer.LabelNotUnique(peeExplorer.SelectedNode))
                LoadCurrentPlayer((int)peeExplorer.SelectedNode.Tag);
        }

        /// <summary>
        /// Dragging is offered only from a player or play node whose object is loaded and only when
        /// DragDropAvailable allows it. The drag carries the loaded object itself with the Copy
        /// effect, and DoDragDrop does not return until the drop ends.
        /// </summary>
        private void peeExplorer_MouseMove(object sender, MouseEventArgs e)
        {
            if (peeExplorer.IsPlayerSubNodeSelected && currentPlayer != null && !currentPlayer.IsDisposed && peeExplorer.DragDropAvailable)
            {
                peeExplorer.DoDragDrop(currentPlayer, DragDropEffects.Copy);
            }
            else if (peeExplorer.IsPlaySubNodeSelected && currentPlay != null && !currentPlay.IsDisposed && peeExplorer.DragDropAvailable)
            {
                peeExplorer.DoDragDrop(currentPlay, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Collapse and expand are refused while cancelExpandCollapse is set. That flag is raised
        /// when a label clash must keep the user on the edited node.
        /// </summary>
        private void peeExplorer_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (cancelExpandCollapse)
                e.Cancel = true;
        }

        private void peeExplorer_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (cancelExpandCollapse)
                e.Cancel = true;
        }

        private void peeExplorer_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {

        }

        /// <summary>
        /// e.Label is null when the edit ended without a change, so nothing happens then. Each
        /// branch writes the new text onto the node before calling LabelNotUnique, so the check
        /// sees the proposed name rather than the old one.
        /// </summary>
        private void peeExplorer_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                cancelExpandCollapse = false;
                cancelSelect = false;

                tbcEditor.Enabled = true;
                if (peeExplorer.IsPlayerSubNodeSelected && currentPlayer != null && !currentPlayer.IsDisposed)
                {
                    // originNode remembers the edited node so that AfterSelect can jump back to it
                    // if the rename is rejected.
                    originNode = e.Node;
                    string oldText = peeExplorer.SelectedNode.Text;
                    string newText = e.Label;
                    peeExplorer.SelectedNode.Text = newText;
                    if (!peeExplorer.LabelNotUnique(peeExplorer.SelectedNode))
                    {
                        // The new name is pushed into the current play only when that play holds
                        // this player, whose ID is its key there. The save also happens only in that
                        // case, so renaming a player that is not in the loaded play is not saved here.
                        if (oldText != newText && currentPlay != null && !currentPlay.IsDisposed
                            && currentPlay.FootballPlayers.Contains(currentPlayer.TreeNode.Tag))
                        {
                            ((FootballPlayer)currentPlay.FootballPlayers[currentPlayer.TreeNode.Tag]).TreeNode.Text = newText;
                            savePlayer(false);
                            lblPlayerName.Text = newText;
                        }
                    }
                    else
                    {
                        tbcEditor.Enabled = false;
                        cancelExpandCollapse = true;
                        e.CancelEdit = true;
                        cancelSelect = true;
                    }
                }
                else if (peeExplorer.IsPlaySubNodeSelected && currentPlay != null && !currentPlay.IsDisposed)
                {
                    // Example: renaming play "Sweep" to "Dive" stores "Dive" on the node. If it is
                    // unique and the playbook's entry "Sweep" is this play, that entry moves to the
                    // key "Dive" with its node text, the play is saved and the tab heading shows "Dive".
                    originNode = e.Node;
                    string oldText = peeExplorer.SelectedNode.Text;
                    string newText = e.Label;
                    peeExplorer.SelectedNode.Text = newText;
                    if (!peeExplorer.LabelNotUnique(peeExplorer.SelectedNode))
                    {
                        if (oldText != newText && currentPlaybook != null && !currentPlaybook.IsDisposed
                            && currentPlaybook.FootballPlays.Contains(oldText)
                            && ((FootballPlay)currentPlaybook.FootballPlays[oldText]).ID == currentPlay.ID)
                        {
                            FootballPlay playbookPlay = (FootballPlay)currentPlaybook.FootballPlays[oldText];
                            currentPlaybook.FootballPlays.Remove(oldText);
                            playbookPlay.TreeNode.Text = newText;
                            currentPlaybook.FootballPlays.Add(newText, playbookPlay);
                            savePlay(false);
                            lblPlayName.Text = newText;
                        }
                    }
                    else
                    {
                        tbcEditor.Enabled = false;
                        cancelExpandCollapse = true;
                        e.CancelEdit = true;
                        cancelSelect = true;
                    }

                }
                else if (peeExplorer.IsPlaybookSubNodeSelected && currentPlaybook != null && !currentPlaybook.IsDisposed)
                {
                    originNode = e.Node;
                    string oldText = peeExplorer.SelectedNode.Text;
                    string newText = e.Label;
                    peeExplorer.SelectedNode.Text = newText;
                    if (!peeExplorer.LabelNotUnique(peeExplorer.SelectedNode))
                    {
                        // A playbook has no parent collection to update. Any unique, changed name
                        // is copied to the tab heading and saved straight away.
                        if (oldText != newText)
                        {
                            lblPlaybookName.Text = newText;
                            savePlaybook(false);
                        }
                    }
                    else
                    {
                        tbcEditor.Enabled = false;
                        cancelExpandCollapse = true;
                        e.CancelEdit = true;
                        cancelSelect = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the tree moves to e.Node. While cancelSelect is set, the move is refused
        /// once and the flag is cleared. Otherwise the node being left is checked for a clashing
        /// label before anything else.
        /// </summary>
        private void peeExplorer_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!cancelSelect)
            {
                // When the node being left has a non-unique label, the move is cancelled, the
                // editor is locked and expand and collapse are blocked, so the user has to resolve
                // the name first.
                if (peeExplorer.SelectedNode != null && peeExplorer.LabelNotUnique(peeExplorer.SelectedNode, false, true))
                {
                    tbcEditor.Enabled = false;
                    cancelSelect = true;
                    e.Cancel = true;
                    cancelExpandCollapse = true;
                }
                else
                {
                    // The wait cursor is put back to default at the end of
                    // peeExplorer_AfterSelect.
                    Cursor.Current = Cursors.WaitCursor;

                    #region DELETE UNSAVED ROUTE

                    // A route still being drawn on the current player is removed from the play,
                    // not saved. The route attachment group is enabled again and the form is
                    // reactivated.
                    if (currentPlayer != null
                        && !currentPlayer.IsDisposed
                        && currentPlayer.Route != null
                        && !currentPlayer.Route.IsDisposed
                        && currentPlayer.Route.Graphic != null
                        && !currentPlayer.Route.Graphic.IsDisposed
                        && currentPlayer.Route.Graphic.IsDrawing
                        )
                    {
                        currentPlayer.Route.DeleteRouteFromPlay();
                        gbxRouteImageAttachmentPoint.Enabled = true;
                        Activate();
                    }

                    #endregion

                    #region AUTO SAVE CURRENT TAB CONTENTS

                    // Auto-save of the object being left. When the selected node's Tag is null,
                    // the current object's own node is checked for a clash first. A clash brings
                    // its tab forward and cancels the move instead of saving.
                    if (peeExplorer.IsPlayerSubNodeSelected && currentPlayer != null && !currentPlayer.IsDisposed)
                    {
                        if (peeExplorer.SelectedNode.Tag == null)
                        {
                            if (peeExplorer.LabelNotUnique(currentPlayer.TreeNode))
                            {
                                tbcEditor.SelectedTab = tbpPlayer;
                                e.Cancel = true;
                            }
                            else
                            {
                                savePlayer(false);
                            }
                        }
                        else
                            savePlayer(false);
                    }
                    else if (peeExplorer.IsPlaySubNodeSelected && currentPlay != null && !currentPlay.IsDisposed)
                    {
                        // Leaving a play resets the route group box to its default caption and
                        // disables it, so route controls for the old play stay inactive.
                        gbxRoute.Text = "Route";
                        gbxRoute.Enabled = false;
                        if (peeExplorer.SelectedNode.Tag == null)
                        {
                            if (peeExplorer.LabelNotUnique(currentPlay.TreeNode))
                            {
                                tbcEditor.SelectedTab = tbpPlay;
                                e.Cancel = true;
                            }
                            else
                            {
                                savePlay(false);
                            }
                        }
                        else
                            savePlay(false);
                    }
                    else if (peeExplorer.IsPlaybookSubNodeSelected && currentPlaybook != null && !currentPlaybook.IsDisposed)
                    {
                        if (peeExplorer.SelectedNode.Tag == null)
                        {
                            if (peeExplorer.LabelNotUnique(currentPlaybook.TreeNode))
                            {
                                tbcEditor.SelectedTab = tbpPlaybook;
                                e.Cancel = true;
                            }
                            else
                            {
                                savePlaybook(false);
                            }
                        }
                        else
                            savePlaybook(false);
                    }

                    #endregion

                    #region LOAD NEW CONTENTS OF TAB

                    // From here on the code looks at the target node e.Node, not the node being
                    // left. It runs only if neither the clash check nor the auto-save cancelled
                    // the move.
                    if (!e.Cancel)
                    {
                        #region PLAYBOOK

                        // A folder node just brings its tab forward. An object node with a Tag
                        // enables that tab's New, Save, Delete and Print buttons, and a node
                        // without a Tag leaves them as they are.
                        if (peeExplorer.PlaybookNodeSelected(e.Node))
                            tbcEditor.SelectedTab = tbpPlaybook;
                        else if (peeExplorer.PlaybookSubNodeSelected(e.Node))
                        {
                            if (e.Node.Tag != null)
                            {
                                btnPlaybookNew.Enabled = true;
                                btnPlaybookSave.Enabled = true;
                                btnPlaybookDelete.Enabled = true;
                                btnPlaybookPrint.Enabled = true;
                            }
                        }
                        #endregion

                        #region PLAY
                        // This is a separate if, not an else-if, so the play checks run whatever
                        // the playbook checks found.
                        if (peeExplorer.PlayNodeSelected(e.Node))
                            tbcEditor.SelectedTab = tbpPlay;
                        else if (peeExplorer.PlaySubNodeSelected(e.Node))
                        {
                            gbxRoute.Text = "Route";
                            gbxRoute.Enabled = false;
                            if (e.Node.Tag != null)
                            {
                                btnPlayNew.Enabled = true;
                                btnPlaySave.Enabled = true;
                                btnPlayDelete.Enabled = true;
                                chkbxDisplayNames.Enabled = true;
                                btnPlayPrint.Enabled = true;
                            }
                        }
                        #endregion
                        #region PLAYER
                        if (peeExplorer.PlayerNodeSelected(e.Node))
                            tbcEditor.SelectedTab = tbpPlayer;
                        else if (peeExplorer.PlayerSubNodeSelected(e.Node))
                        {
                            if (e.Node.Tag != null)
                            {
                                btnPlayerNew.Enabled = true;
                                btnPlayerSave.Enabled = true;
                                btnPlayerDelete.Enabled = true;
                            }
                        }

                        #endregion
                    }
                    #endregion
                }
            }
            else
            {
                // Clears the one-shot flag raised by a rejected rename or a clash and refuses this
                // selection.
                cancelSelect = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Loading happens here, after the selection has changed. Every branch first looks at
        /// cancelSelect: if it is set, the flag is cleared and selection goes back to originNode,
        /// which runs the BeforeSelect and AfterSelect cycle again for that node.
        /// </summary>
        private void peeExplorer_AfterSelect(object sender, TreeViewEventArgs e)
        {
            tbcEditor.Enabled = true;

            #region PLAYBOOK
            if (peeExplorer.IsPlaybookNodeSelected)
            {
                if (cancelSelect)
                {
                    cancelSelect = false;
                    peeExplorer.SelectedNode = originNode;
                }
                else
                {
                    // A folder node starts its tab's empty view. An object node with a Tag loads
                    // that object by the integer ID stored in the Tag.
                    initPlaybookview();
                }
            }
            else if (peeExplorer.IsPlaybookSubNodeSelected)
            {
                if (cancelSelect)
                {
                    cancelSelect = false;
                    peeExplorer.SelectedNode = originNode;
                }
                else
                {
                    pnlPlaybook.Enabled = true;
                    if (e.Node.Tag != null)
                    {
                        int ID = (int)e.Node.Tag;
                        currentPlaybook = LoadCurrentPlaybook(ID);
                    }
                }
            }
            #endregion
            #region PLAY
            else if (peeExplorer.IsPlayNodeSelected)
            {
                if (cancelSelect)
                {
                    cancelSelect = false;
                    peeExplorer.SelectedNode = originNode;
                }
                else
                {
                    initPlayview();
                }
            }
            else if (peeExplorer.IsPlaySubNodeSelected )
            {
                if (cancelSelect)
                {
                    cancelSelect = false;
                    peeExplorer.SelectedNode = originNode;
                }
                else
                {
                    picPlay.Enabled = true;
                    if (e.Node.Tag != null)
                    {
                        int ID = (int)e.Node.Tag;
                        currentPlay = LoadCurrentPlay(ID);
                    }
                }
            }
            #endregion
            #region PLAYER
            else if (peeExplorer.IsPlayerNodeSelected)
            {
                if (cancelSelect)
                {
                    cancelSelect = false;
                    peeExplorer.SelectedNode = originNode;
                }
                else
                {
                    initPlayerview();
                }
            }
            else if (peeExplorer.IsPlayerSubNodeSelected)
            {
                if (cancelSelect)
                {
                    cancelSelect = false;
                    peeExplorer.SelectedNode = originNode;
                }
                else
                {
                    if (e.Node.Tag != null)
                    {
                        int ID = (int)e.Node.Tag;
                        currentPlayer = LoadCurrentPlayer(ID);
                    }
                }
            }
            #endregion
            // Ends the wait cursor set in peeExplorer_BeforeSelect.
            Cursor.Current = Cursors.Default;
        }
        #endregion

	    /// <summary>
	    /// Looks up the node with this ID in the Players folder, selects it and loads the player
	    /// into it. Plays and playbooks are looked up in their own folders the same way.
	    /// </summary>
	    public FootballPlayer LoadCurrentPlayer(int ID)
	    {
	        TreeNode playerFolderNode = peeExplorer.FindNodeByText(peeExplorer.Nodes[PlayEditorExplorer.RootNode], PlayEditorExplorer.RootChildrenNodeTypes.Players.ToString());
	        peeExplorer.SelectedNode = peeExplorer.FindNodeByTag(playerFolderNode, ID);
	        return LoadCurrentPlayer(ID, peeExplorer.SelectedNode);
	    }
		/// <summary>
		/// The outgoing player is saved only if its ID is above zero. With an ID above zero a fresh
		/// FootballPlayer is read. For zero or less, the existing currentPlayer object is kept and
		/// only bound to selectedNode.
		/// </summary>
		public FootballPlayer LoadCurrentPlayer(int ID, TreeNode selectedNode)
		{
			if (currentPlayer != null && !currentPlayer.IsDisposed 
                && currentPlayer.ID > 0)
				savePlayer(false);
			if (ID > 0)
			{
				currentPlayer = new FootballPlayer();
				currentPlayer.Read(ID);
			}
			currentPlayer.TreeNode = selectedNode;

			// After the node is refreshed, the player's colour, shape, position name, name and
			// last-edited time are copied into the player tab controls.
			peeExplorer.UpdatePlayerNode(currentPlayer);

			setPlayerRadioButtonColor(currentPlayer.GradientColor1);
			setPlayerRadioButtonShape(currentPlayer.Shape.Type);

			txtPositionName.Text = currentPlayer.Text;
			lblPlayerName.Text = currentPlayer.TreeNode.Text;
			lblPlayerLastEdited.Text = currentPlayer.LastEditedShortDateAndTimeString;

			peeExplorer.SubscribeToShapeBitmapChangedEvent(currentPlayer.Shape);

			// currentPlayer is passed by ref, so this call can replace the object the field holds.
			// For that reason the method returns the field's value as it is after the call.
			prvPreviewer.SetCurrentPlayer(ref currentPlayer);

			// The handler is removed before it is added, so loading the same shape again never
			// leaves Shape_MouseUp subscribed twice.
			currentPlayer.Shape.MouseUp -= new MouseEventHandler(Shape_MouseUp);
			currentPlayer.Shape.MouseUp += new MouseEventHandler(Shape_MouseUp);

			return currentPlayer;
		}
        
		public FootballPlay LoadCurrentPlay(int ID)
		{
            TreeNode playFolderNode = peeExplorer.FindNodeByText(peeExplorer.Nodes[PlayEditorExplorer.RootNode], PlayEditorExplorer.RootChildrenNodeTypes.Plays.ToString());
            peeExplorer.SelectedNode = peeExplorer.FindNodeByTag(playFolderNode, ID);
            return LoadCurrentPlay(ID, peeExplorer.SelectedNode);
		}
	    /// <summary>
	    /// Saves the outgoing play when its ID is above zero and then calls ClearDynamic on it
	    /// before it is replaced. A positive ID reads a new play bound to picPlay and resizes it.
	    /// Otherwise the current play is only bound to selectedNode.
	    /// </summary>
	    public FootballPlay LoadCurrentPlay(int ID, TreeNode selectedNode)
		{
			if (currentPlay != null && !currentPlay.IsDisposed 
                && currentPlay.ID > 0)
			{
				savePlay(false);
                currentPlay.ClearDynamic();
			}

            if (ID > 0)
            {
                currentPlay = new FootballPlay(picPlay);
                currentPlay.Read(ID);
                resizePlay();
            }
			currentPlay.TreeNode = selectedNode;

            // Copies the play's display-names flag, name, last-edited time and background image
            // file name into the play tab. The file name is selected in cmbxFieldImage by value.
            chkbxDisplayNames.Checked = currentPlay.DisplayNames;
            lblPlayName.Text = currentPlay.TreeNode.Text;
            lblPlayLastEdited.Text = currentPlay.LastEditedShortDateAndTimeString;

            cmbxFieldImage.SelectedValue = currentPlay.BackGroundImageFileName;

            // Draws the loaded play onto picPlay. PicPlay is set after the previewer call because
            // that call takes currentPlay by ref and may replace it.
            currentPlay.DrawDynamic(picPlay);

			prvPreviewer.SetCurrentPlay(ref currentPlay);
            currentPlay.PicPlay = picPlay;
			return currentPlay;
		}

        public FootballPlaybook LoadCurrentPlaybook(int ID)
        {
            TreeNode playbookFolderNode = peeExplorer.FindNodeByText(peeExplorer.Nodes[PlayEditorExplorer.RootNode], PlayEditorExplorer.RootChildrenNodeTypes.Playbooks.ToString());
            peeExplorer.SelectedNode = peeExplorer.FindNodeByTag(playbookFolderNode, ID);
            return LoadCurrentPlaybook(ID, peeExplorer.SelectedNode);
        }
        /// <summary>
        /// Saves the outgoing playbook and clears pnlPlaybook before the next one is read, so
        /// UpdatePlaybookDisplay starts from an empty panel. An ID of zero or less keeps the
        /// current playbook and only binds it to selectedNode.
        /// </summary>
        public FootballPlaybook LoadCurrentPlaybook(int ID, TreeNode selectedNode)
        {
            if (currentPlaybook       != null && 
                !currentPlaybook.IsDisposed  && 
                currentPlaybook.ID    >  0)
            {
                savePlaybook(false);
                pnlPlaybook.Controls.Clear();
            }

            if (ID > 0)
            {
                currentPlaybook = new FootballPlaybook();
                currentPlaybook.Read(ID);
            }
            currentPlaybook.TreeNode = selectedNode;

            lblPlaybookName.Text = currentPlaybook.TreeNode.Text;
            lblPlaybookLastEdited.Text = currentPlaybook.LastEditedShortDateAndTimeString;

            UpdatePlaybookDisplay();

            prvPreviewer.SetCurrentPlaybook(ref currentPlaybook);
            return currentPlaybook;
        }

        /// <summary>
        /// A double-click on a folder node or an object node brings forward the tab for that node's
        /// type. It loads nothing, because loading is done by peeExplorer_AfterSelect.
        /// </summary>
        private void peeExplorer_DoubleClick(object sender, EventArgs e)
        {
            if (peeExplorer.IsPlaybookNodeSelected || peeExplorer.IsPlaybookSubNodeSelected)
                tbcEditor.SelectedTab = tbpPlaybook;
            else if (peeExplorer.IsPlayNodeSelected  || peeExplorer.IsPlaySubNodeSelected)
                tbcEditor.SelectedTab = tbpPlay;
            else if (peeExplorer.IsPlayerNodeSelected || peeExplorer.IsPlayerSubNodeSelected)
                tbcEditor.SelectedTab = tbpPlayer;
        }

		#endregion
	}
}
