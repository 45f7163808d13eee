/*
 * Edits plays and playbooks on the editor form. Players are dragged from the explorer tree onto
 * the field and plays onto the playbook panel, a right-click menu ends or deletes routes and
 * replicates plays, and buttons create, save and delete plays; the play is also rescaled when the
 * field resizes. The handlers share the form's currentPlay, currentPlayer and currentPlaybook
 * fields, so most first check that the object they need is non-null and not disposed. A play is
 * saved before another replaces it in currentPlay, and each change is pushed to the explorer tree
 * and the previewer. The context menu is rebuilt on every mouse release: all items are removed,
 * the ones that fit the current state are added with their Click handlers, and each handler
 * detaches its own item after it runs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using OblaTo.PlayEditor.IControls.ExplorerControl;
using OblaTo.PlayEditor.IControls.PreviewControl;
using OblaTo.PlayEditor.Logic;
using OblaTo.PlayEditor.Football.Data;
using OblaTo.PlayEditor.Football.Logic;
namespace OblaTo.PlayEditor.Football
{
	public partial class FootballPlayEditor : System.Windows.Forms.Form
	{

        private void pnlPlaybook_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The dragged object is read back as a FootballPlay from the drag data, so the drag
			// source must have packed one.
			FootballPlay fplay = (FootballPlay)e.Data.GetData(typeof(FootballPlay));

			// Dropping a play does nothing unless a playbook is open and not disposed.
			if (currentPlaybook != null && !currentPlaybook.IsDisposed) 
			{
				// A play may appear in a playbook only once; on a duplicate the user is told and
				// the playbook stays unchanged.
				if (!currentPlaybook.PlayCanBeAddedToPlaybook(fplay))
				{
					Messaging.GeneralInformation("Attempt To Enter Duplicate Play", fplay.TreeNode.Text + " can only be added to this playbook once.");
					return;
				}

				currentPlaybook.AddPlay(fplay);

				// The panel is redrawn from the playbook's play list before the buttons change, so
				// the new play shows at once.
				UpdatePlaybookDisplay();
				
				//Now some button configurations.
				this.btnPlaybookNew.Enabled = false;
				this.btnPlaybookSave.Enabled = true;
				this.btnPlaybookDelete.Enabled = true;
				this.btnPlaybookPrint.Enabled = true;
			}
		}

        /// <summary>
        /// Puts the play tab back into its empty state: only New is usable, the labels are blank
        /// and the field takes no input.
        /// </summary>
        private void initPlayview()
		{
			//Now some button configurations.
			this.btnPlayNew.Enabled = true;
			this.btnPlaySave.Enabled = false; 
			this.btnPlayDelete.Enabled = false;
			this.btnPlayPrint.Enabled = false;
			
			this.lblPlayName.Text = "";
			this.lblPlayLastEdited.Text = "";

			//Clear. Set empty values.
			this.chkbxDisplayNames.Enabled = false;

			// Only the drawn, on-screen part of the current play is cleared here; the play object
			// itself stays in currentPlay.
			if (currentPlay != null && !currentPlay.IsDisposed)
			{
				currentPlay.ClearDynamic();
			}

			//Disable the playing field.
			this.picPlay.Enabled = false;
		}

        /// <summary>
        /// The play tab is selected before the New button's handler runs, so the new play is shown
        /// where it is edited.
        /// </summary>
        private void mnuFileNewPlay_Click(object sender, System.EventArgs e)
		{
			this.tbcEditor.SelectedTab = this.tbpPlay;
			this.btnPlayNew_Click(sender, e);
		}
 
        /// <summary>
        /// Detaches every play-menu item and its Click handler. Removing a delegate that was never
        /// added does nothing in C#, so calling this on an empty menu is harmless. Without this
        /// step, repeated right-clicks would add a handler twice and fire it twice per click.
        /// </summary>
        private void clearPlayContextMenu()
		{
			ctxtPlayMenuItemEndRoute.Click -= new System.EventHandler(this.ctxtPlayMenuItemEndRoute_Click);
			if (ctxtPlayMenuItemEndRoute.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemEndRoute);

			ctxtPlayMenuItemDeleteRoute.Click -= new System.EventHandler(this.ctxtPlayMenuItemDeleteRoute_Click);
			if (ctxtPlayMenuItemDeleteRoute.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemDeleteRoute);

			ctxtPlayMenuItemActivatePlayer.Click -= new System.EventHandler(this.ctxtPlayMenuItemActivatePlayer_Click);
			if (ctxtPlayMenuItemActivatePlayer.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemActivatePlayer);

			ctxtPlayMenuItemDeletePlayer.Click -= new System.EventHandler(this.ctxtPlayMenuItemDeletePlayer_Click);
			if (ctxtPlayMenuItemDeletePlayer.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemDeletePlayer);

			ctxtPlayMenuItemReplicatePlay.Click -= new System.EventHandler(this.ctxtPlayMenuItemReplicatePlay_Click);
			if (ctxtPlayMenuItemReplicatePlay.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemReplicatePlay);

			ctxtPlayMenuItemReplicatePlayFormation.Click -= new System.EventHandler(this.ctxtPlayMenuItemReplicatePlayFormation_Click);
			if (ctxtPlayMenuItemReplicatePlayFormation.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemReplicatePlayFormation);

			ctxtPlayMenuItemCopyToClipboard.Click -= new System.EventHandler(this.ctxtPlayMenuItemCopyToClipboard_Click);
			if (ctxtPlayMenuItemCopyToClipboard.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemCopyToClipboard);
		}

        private void picPlay_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The menu is emptied on every mouse release, left or right, so items from the last
			// right-click never carry over.
			clearPlayContextMenu();

			// Replicate, replicate formation and copy-to-clipboard are offered only when the open
			// play holds at least one player.
			if (e.Button == MouseButtons.Right)
			{
				//Play options can only be present if there are any players in play.
				if (currentPlay != null &&  !currentPlay.IsDisposed && currentPlay.FootballPlayers.Count > 0)
				{
					ctxtPlayMenuItemReplicatePlay.Click += new System.EventHandler(this.ctxtPlayMenuItemReplicatePlay_Click);
					ctxtPlayMenu.MenuItems.Add(ctxtPlayMenuItemReplicatePlay);

					ctxtPlayMenuItemReplicatePlayFormation.Click += new System.EventHandler(this.ctxtPlayMenuItemReplicatePlayFormation_Click);
					ctxtPlayMenu.MenuItems.Add(ctxtPlayMenuItemReplicatePlayFormation);

					ctxtPlayMenuItemCopyToClipboard.Click += new System.EventHandler(this.ctxtPlayMenuItemCopyToClipboard_Click);
					ctxtPlayMenu.MenuItems.Add(ctxtPlayMenuItemCopyToClipboard);
				}

				//Is there a player within its boundaries?
				if (currentPlayer != null && !currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed && 
					currentPlayer.Route.Graphic != null && !currentPlayer.Route.Graphic.IsDisposed && currentPlayer.Route.Graphic.IsDrawing)
				{

					ctxtPlayMenuItemReplicatePlay.Click -= new System.EventHandler(this.ctxtPlayMenuItemReplicatePlay_Click);
					if (ctxtPlayMenuItemReplicatePlay.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemReplicatePlay);

					ctxtPlayMenuItemReplicatePlayFormation.Click -= new System.EventHandler(this.ctxtPlayMenuItemReplicatePlayFormation_Click);
					if (ctxtPlayMenuItemReplicatePlayFormation.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemReplicatePlayFormation);


					ctxtPlayMenuItemCopyToClipboard.Click -= new System.EventHandler(this.ctxtPlayMenuItemCopyToClipboard_Click);
					if (ctxtPlayMenuItemCopyToClipboard.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemCopyToClipboard);

					ctxtExplorerMenuItemDeletePlay.Click -= new System.EventHandler(this.btnPlayDelete_Click);
					if (ctxtExplorerMenuItemDeletePlay.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtExplorerMenuItemDeletePlay);

					ctxtPlayMenuItemEndRoute.Click += new System.EventHandler(this.ctxtPlayMenuItemEndRoute_Click);
					ctxtPlayMenu.MenuItems.Add(ctxtPlayMenuItemEndRoute);
					
					if (currentPlayer.Route.Graphic.Points.Count > 0)
					{
						ctxtPlayMenuItemDeleteRoute.Click += new System.EventHandler(this.ctxtPlayMenuItemDeleteRoute_Click);
						ctxtPlayMenu.MenuItems.Add(ctxtPlayMenuItemDeleteRoute);
					}
				}
				// The cursor's screen position is turned into field coordinates so the menu opens
				// where the user clicked.
				ctxtPlayMenu.Show(this.picPlay, this.picPlay.PointToClient(Control.MousePosition));
			}
		}

        /// <summary>
        /// A player that already has route points can only be activated after its route is deleted.
        /// If the user answers No, nothing is activated, but the item is still removed below.
        /// </summary>
        private void ctxtPlayMenuItemActivatePlayer_Click(Object sender, EventArgs e)
		{
			if (currentPlayer.Route.Graphic.Points.Count > 0)
			{
				DialogResult res = Messaging.GeneralQuestion("Delete Route?", "A route exists for player: " +
					currentPlayer.TreeNode.Text + ".\nWould you like to delete this route and proceed to activate this player?");
				
				if (res == DialogResult.Yes)
				{

					currentPlayer.Route.DeleteRouteFromPlay();
					// Deleting the route re-enables the attachment-point group, so a new route can
					// start from a different point.
					this.gbxRouteImageAttachmentPoint.Enabled = true;
					currentPlayer.Activate();
					this.prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);
				}
			}
			else
			{
				currentPlayer.Activate();
				this.prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);
			}
			// The item detaches itself after use; picPlay_MouseUp adds it back only when it
			// applies again.
			ctxtPlayMenuItemActivatePlayer.Click -= new System.EventHandler(this.ctxtPlayMenuItemActivatePlayer_Click);
			if (ctxtPlayMenuItemActivatePlayer.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemActivatePlayer);
		}

        private void ctxtPlayMenuItemEndRoute_Click(Object sender, EventArgs e)
		{
			//Tell the route to end.
			currentPlayer.Route.Graphic.EndDiagram(currentPlayer.Route.Graphic.PointToClient(Control.MousePosition));
			// The field is invalidated so the finished route repaints, and the previewer is
			// refreshed to match.
			this.picPlay.Invalidate();	
			this.prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);

			ctxtPlayMenuItemEndRoute.Click -= new System.EventHandler(this.ctxtPlayMenuItemEndRoute_Click);
			if (ctxtPlayMenuItemEndRoute.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemEndRoute);
		}

        /// <summary>
        /// Asks first. Only a Yes deletes the route and detaches the item; on No the route and the
        /// menu stay as they were.
        /// </summary>
        private void ctxtPlayMenuItemDeleteRoute_Click(Object sender, EventArgs e)
		{
			DialogResult res = Messaging.GeneralQuestion("Delete Route?", "Are you sure you want to delete the route for player: " +
				currentPlayer.TreeNode.Text + "?");
			
			if (res == DialogResult.Yes)
			{
				currentPlayer.Route.DeleteRouteFromPlay();
				this.gbxRouteImageAttachmentPoint.Enabled = true;
				this.prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);

				ctxtPlayMenuItemDeleteRoute.Click -= new System.EventHandler(this.ctxtPlayMenuItemDeleteRoute_Click);
				if (ctxtPlayMenuItemDeleteRoute.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemDeleteRoute);
			}
		}

        private void ctxtPlayMenuItemDeletePlayer_Click(Object sender, EventArgs e)
		{
			DialogResult res = Messaging.GeneralQuestion("Remove Player?", 
				"Are you sure you want to remove " + currentPlayer.TreeNode.Text + " from play: " + currentPlay.TreeNode.Text + "?");

			
			if (res == DialogResult.Yes)
			{
				// The player is removed by its ID. The route group is then reset to its plain
				// title and disabled, because no player is selected anymore.
				currentPlay.DeletePlayerFromPlay(currentPlayer.ID);
				this.gbxRouteImageAttachmentPoint.Enabled = true;
				this.gbxRoute.Text = "Route";
				this.gbxRoute.Enabled = false;
				this.prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);

				ctxtPlayMenuItemDeletePlayer.Click -= new System.EventHandler(this.ctxtPlayMenuItemDeletePlayer_Click);
				if (ctxtPlayMenuItemDeletePlayer.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemDeletePlayer);

			}
		}
		
        /// <summary>
        /// Returns true as soon as any player in the current play has route points, and false for a
        /// play with no players or no routes. For example, players with 0, 4 and 0 points return
        /// true when the second is reached.
        /// </summary>
        private bool DisplayReplicatePlayMenuItem()
		{
			bool replicate = false;

			IDictionaryEnumerator plrEnum = currentPlay.FootballPlayers.GetEnumerator();
			while (plrEnum.MoveNext())
			{
				// FootballPlayers is a dictionary, so each player is read from the entry's Value.
				FootballPlayer plr = (FootballPlayer)plrEnum.Value;
				if (plr.Route != null && plr.Route.Graphic.Points.Count > 0)
				{
					replicate = true;
					break;
				}
			}
			return replicate;
		}

        /// <summary>
        /// The play tab is selected before replicating so the copy opens in view.
        /// </summary>
        private void ctxtPlayMenuItemReplicatePlay_Click(Object sender, EventArgs e)
		{
			this.tbcEditor.SelectedTab = this.tbpPlay;
			this.replicatePlay();
			ctxtPlayMenuItemReplicatePlay.Click -= new System.EventHandler(this.ctxtPlayMenuItemReplicatePlay_Click);
			if (ctxtPlayMenuItemReplicatePlay.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemReplicatePlay);

		}

        private void ctxtPlayMenuItemReplicatePlayFormation_Click(Object sender, EventArgs e)
		{
			this.tbcEditor.SelectedTab = this.tbpPlay;
			this.replicateFormation();

			ctxtPlayMenuItemReplicatePlayFormation.Click -= new System.EventHandler(this.ctxtPlayMenuItemReplicatePlayFormation_Click);
			if (ctxtPlayMenuItemReplicatePlayFormation.Parent == ctxtPlayMenu) ctxtPlayMenu.MenuItems.Remove(ctxtPlayMenuItemReplicatePlayFormation);

		}

        /// <summary>
        /// Renders the play at the field's current size onto a background bitmap. Bitmap(Type,
        /// string) loads that bitmap as a manifest resource named from the play's
        /// BackGroundImageFileName, and the finished image is put on the clipboard. The background
        /// bitmap is released once it is drawn.
        /// </summary>
        private void ctxtPlayMenuItemCopyToClipboard_Click(Object sender, EventArgs e)
		{
			Bitmap background = new Bitmap(GetType(), currentPlay.BackGroundImageFileName);
			Image image = currentPlay.DrawStatic(this.picPlay.Width, this.picPlay.Height, background);
			background.Dispose();
			Clipboard.SetDataObject(image);
		}

        private void replicatePlay()
		{
			// The open play is saved without checking its label, so an unsaved or not-yet-unique
			// name can't block the copy.
			if (currentPlay != null && !currentPlay.IsDisposed)
			{
				this.savePlay(false);
				currentPlay.ClearDynamic();
			}

			currentPlay.CreateCopy(ref currentPlay, true);
			this.lblPlayName.Text = currentPlay.TreeNode.Text;
			this.gbxRoute.Enabled = false;

			// Sorting is turned off while the node is added and on again afterwards, so the tree
			// resorts once with the new node in place.
			this.peeExplorer.Sorted = false;
			this.peeExplorer.AddPlayNode(currentPlay);
			this.peeExplorer.Sorted = true;

			currentPlay.DrawDynamic(this.picPlay);
			this.prvPreviewer.SetCurrentPlay(ref currentPlay);
			// The new node is selected and opened for editing so the user can name the copy at
			// once.
			this.peeExplorer.HighlightAndBeginEdit(currentPlay.TreeNode);
		}

        /// <summary>
        /// Follows the same steps as replicatePlay. The only difference is the false passed to
        /// CreateCopy.
        /// </summary>
        private void replicateFormation()
		{
			if (currentPlay != null && !currentPlay.IsDisposed)
			{
				this.savePlay(false);
				currentPlay.ClearDynamic();
			}

			currentPlay.CreateCopy(ref currentPlay, false);
			this.lblPlayName.Text = currentPlay.TreeNode.Text;
			this.gbxRoute.Enabled = false;

			this.peeExplorer.Sorted = false;
			this.peeExplorer.AddPlayNode(currentPlay);
			this.peeExplorer.Sorted = true;

			currentPlay.DrawDynamic(this.picPlay);
			this.prvPreviewer.SetCurrentPlay(ref currentPlay);
			this.peeExplorer.HighlightAndBeginEdit(currentPlay.TreeNode);
		}

        private void btnPlayNew_Click(object sender, System.EventArgs e)
		{
			//If a play is currently open, save first and then delete.
			if (currentPlay != null && !currentPlay.IsDisposed && currentPlay.ID > 0)
			{
				this.savePlay(false);
				currentPlay.ClearDynamic();
			}

			currentPlay = new FootballPlay(this.picPlay);
			// The new play takes the field image chosen in the combo box.
			currentPlay.BackGroundImageFileName = this.cmbxFieldImage.SelectedValue.ToString();

			this.lblPlayName.Text = "";
			this.gbxRoute.Enabled = false;

			TreeNode playsNode = this.peeExplorer.FindNodeByText(this.peeExplorer.Nodes[PlayEditorExplorer.RootNode], PlayEditorExplorer.RootChildrenNodeTypes.Plays.ToString());
			playsNode.Expand();

			this.peeExplorer.Sorted = false;
			this.peeExplorer.AddPlayNode(currentPlay);
			this.peeExplorer.Sorted = true;

			this.prvPreviewer.SetCurrentPlay(ref currentPlay);
			this.btnPlayNew.Enabled = false;
			this.btnPlaySave.Enabled = true;
			this.btnPlayDelete.Enabled = true;
			// Opens the new node's label for editing so the play gets a name before its first
			// save.
			this.peeExplorer.HighlightAndBeginEdit(currentPlay.TreeNode);
		}

        private void btnPlaySave_Click(object sender, System.EventArgs e)
		{
			
			// The save confirmation is shown only when savePlay succeeds; a label that isn't
			// unique makes it return false quietly.
			if (this.savePlay())
			{
				Messaging.NodeSaved("Play Saved", currentPlay.TreeNode.Text);
			}
		}

        private bool savePlay()
		{
			return this.savePlay(true);
		}

        /// <summary>
        /// Returns true only when a play was saved. If validateLabel is true, the save is refused
        /// when the play's tree label matches another play's; if false, any open play is saved. The
        /// wait cursor is restored on every path that returns normally.
        /// </summary>
        private bool savePlay(bool validateLabel)
		{
			this.Cursor = Cursors.WaitCursor;
			bool saved = false;
			if (currentPlay != null && !currentPlay.IsDisposed) 
			{
				bool labelIsOk = false; 

				if (validateLabel)
				{
					labelIsOk = !this.peeExplorer.LabelNotUnique(currentPlay.TreeNode);
				}
				if (labelIsOk || !validateLabel)
				{
					currentPlay.Save();

					//Also save the play in the playbook also in case it is open.
					if (currentPlaybook != null && !currentPlaybook.IsDisposed && currentPlaybook.FootballPlays.Contains(currentPlay.TreeNode.Text))
					{
						FootballPlay playbookPlay = (FootballPlay)currentPlaybook.FootballPlays[currentPlay.TreeNode.Text];
						
						playbookPlay.TreeNode.Text = currentPlay.TreeNode.Text;
						playbookPlay.BackGroundImageFileName = currentPlay.BackGroundImageFileName;
					}
					

					this.lblPlayName.Text = currentPlay.TreeNode.Text;
					// The labels show the play's name and its last-edited time as set by the save.
					this.lblPlayLastEdited.Text = currentPlay.LastEditedShortDateAndTimeString;
					this.btnPlayNew.Enabled = true;
					this.btnPlaySave.Enabled = true;
					this.btnPlayDelete.Enabled = true;
					this.chkbxDisplayNames.Enabled = true;
					this.btnPlayPrint.Enabled = true;
					this.peeExplorer.Focus();
					saved = true;
				}
			} 
			this.Cursor = Cursors.Default;
			return saved;
		}
        private void btnPlayDelete_Click(object sender, System.EventArgs e)
		{
			// This flag becomes true only when the user answers No, and then it stops the node
			// from being removed below.
			bool keepPlay = false;
			
			if (currentPlay != null && !currentPlay.IsDisposed)
			{
				// Only a play that has been saved, with an ID above zero, is confirmed and deleted
				// from storage. An unsaved play skips the question and only loses its tree node.
				if (currentPlay.ID > 0)
				{
					DialogResult res = Messaging.GeneralQuestion("Delete Play?", "Are you sure you want to delete play: " + currentPlay.TreeNode.Text + "?\nExisting playbooks will no longer contain this play.");
					
					if (res == DialogResult.Yes)
					{
						//Remove this play from the playbook as well.
						if (currentPlaybook != null && !currentPlaybook.IsDisposed && currentPlaybook.FootballPlays.Contains(currentPlay.TreeNode.Text))
						{
							currentPlaybook.FootballPlays.Remove(											currentPlay.TreeNode.Text);
							UpdatePlaybookDisplay();
						}

						currentPlay.Delete();
					}
					else
					{
						keepPlay = true;
					}
				}

				if (!keepPlay)
				{
					this.peeExplorer.RemovePlayNode(currentPlay);
					
					this.tbcEditor.Enabled = true;
					this.btnPlayNew.Enabled = true;
					this.btnPlaySave.Enabled = true; 
					this.btnPlayDelete.Enabled = true; 
					this.chkbxDisplayNames.Enabled = true;
					this.btnPlayPrint.Enabled = true; 
					
					//Re-evaluate the possibility of clearing the screen, which could be the only remaining play available.
					if (this.peeExplorer.IsPlaySubNodeSelected)
					{
						LoadCurrentPlay((int)this.peeExplorer.SelectedNode.Tag);
					}
					else
					{
						//Default the buttons to what they should be, as nothing is selected.
						this.btnPlaySave.Enabled = false; 
						this.btnPlayDelete.Enabled = false; 
						this.chkbxDisplayNames.Enabled = false;
						this.btnPlayPrint.Enabled = false; 
					}
					
					//Set the focus to the button that readily allows play creation.
					this.btnPlayNew.Focus();
				}
			}
		}

        /// <summary>
        /// Scales the play from its own stored width and height to the field's size. If the play is
        /// missing or disposed, the field's size is only recorded for later layouts.
        /// </summary>
        private void resizePlay()
		{
			this.SuspendLayout(); 

			if (currentPlay != null && !currentPlay.IsDisposed)
			{

				float resizePctX = ((float)this.picPlay.Size.Width / (float)currentPlay.Width);
				float resizePctY = ((float)this.picPlay.Size.Height / (float)currentPlay.Height);

				//Now, implement a check to see the resizePercent is not the same as before.
				//Will the resized play be identical to the existing one. 
				PointF sizeRefTest = new PointF(((float)this.picPlay.Size.Width * resizePctX) , 
					((float)this.picPlay.Size.Height * resizePctY));

				Point resizeTest = new Point(Point.Round(sizeRefTest).X, Point.Round(sizeRefTest).Y);

				if (resizeTest.X != this.picPlay.Size.Width || resizeTest.Y != this.picPlay.Size.Height)
				{
					currentPlay.ResizePlay(resizePctX, resizePctY);
					// The field size is recorded only after a rescale, so the next layout measures
					// from the last size actually applied.
					lastPicPlayWidth = this.picPlay.Width; 
					lastPicPlayHeight = this.picPlay.Height; 
				}
			}
			else
			{
				lastPicPlayWidth = this.picPlay.Width;
				lastPicPlayHeight = this.picPlay.Height;
			}
			
			this.ResumeLayout(); 
		}

        /// <summary>
        /// On each layout pass, scales the play by how much the field has changed since the last
        /// recorded size. For example, a field grown from 500 to 600 wide gives a ratio of 1.2, the
        /// test size is 720 against 600, so the play is rescaled by 1.2 and 600 is recorded.
        /// </summary>
        private void picPlay_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			this.SuspendLayout(); 

			if (currentPlay != null && !currentPlay.IsDisposed)
			{

				float resizePctX = (float)this.picPlay.Size.Width / lastPicPlayWidth;
				float resizePctY = (float)this.picPlay.Size.Height / lastPicPlayHeight;

				//Now, implement a check to see the resizePercent is not the same as before.
				//Will the resized play be identical to the existing one. 
				PointF sizeRefTest = new PointF(((float)this.picPlay.Size.Width * resizePctX) , 
					((float)this.picPlay.Size.Height * resizePctY));

				Point resizeTest = new Point(Point.Round(sizeRefTest).X, Point.Round(sizeRefTest).Y);

				if (resizeTest.X != this.picPlay.Size.Width || resizeTest.Y != this.picPlay.Size.Height)
				{
					currentPlay.ResizePlay(resizePctX, resizePctY);
					lastPicPlayWidth = this.picPlay.Width; 
					lastPicPlayHeight = this.picPlay.Height; 
				}
			}
			else
			{
				lastPicPlayWidth = this.picPlay.Width;
				lastPicPlayHeight = this.picPlay.Height;
			}
			
			this.ResumeLayout(); 
		}

        private void picPlay_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The Players folder must have children, or no player drop is allowed.
			TreeNode parentTreeNode = this.peeExplorer.FindNodeByText(this.peeExplorer.Nodes[PlayEditorExplorer.RootNode], PlayEditorExplorer.RootChildrenNodeTypes.Players.ToString());
			
			// A drop shows the copy cursor only when a player node is selected in the explorer and
			// a play is open; otherwise the drop is refused.
			if (this.peeExplorer.IsPlayerSubNodeSelected && currentPlay != null && ! currentPlay.IsDisposed && 
				parentTreeNode.Nodes.Count > 0)
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

        private void picPlay_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			FootballPlayer draggedPlayer = (FootballPlayer)e.Data.GetData(typeof(FootballPlayer));
			if (draggedPlayer != null)
			{
				//Create a brand new instance of the object
				Point figurePoint = new Point(e.X, e.Y);

				figurePoint = this.picPlay.PointToClient(figurePoint);

				// A new player is built from the dragged template's shape type, first gradient
				// color and text, so the template in the tree is never placed on the field itself.
				currentPlayer = new FootballPlayer(false, figurePoint, draggedPlayer.Shape.Type, draggedPlayer.GradientColor1, System.Drawing.Color.White, System.Drawing.Color.Black,
					draggedPlayer.Text, true, true, 500, 
					this.determineRouteAlignment());
				currentPlayer.Shape.SetGraphicsPath(0);

				// The player takes the explorer's selected node, whose text is used for duplicate
				// messages and the route group title.
				currentPlayer.TreeNode = this.peeExplorer.SelectedNode;

				// The duplicate check runs before the shape joins the field's controls, so a
				// rejected player never appears.
				if (!currentPlay.PlayerCanBeAddedToPlay(currentPlayer))
				{
					Messaging.GeneralInformation("Attempt To Enter Duplicate Player", currentPlayer.TreeNode.Text + 
						" can only be added to this play once.");
					return;
				}
				this.picPlay.Controls.Add(currentPlayer.Shape);
				// The route is attached with the route color, line type, end type and alignment
				// currently chosen on the form.
				currentPlayer.AttachNewRoute(determineRouteColor(), determineRouteLineType(), determineRouteEndType(), determineRouteAlignment());

				currentPlayer.Shape.Location = figurePoint;
 
				// This is needed to tell a player where it is located in a play.
				currentPlay.AddPlayer(currentPlayer);
				currentPlay.DisplayNames = true;  //By default, set to be displayed.

				currentPlayer.Shape.Invalidate();

				// If an open playbook holds this play, it is reloaded so it shows the new player.
				if (currentPlaybook != null && !currentPlaybook.IsDisposed && currentPlay != null && !currentPlay.IsDisposed && currentPlaybook.FootballPlays.Contains(currentPlay.TreeNode.Text))
				{
					currentPlaybook = LoadCurrentPlaybook(currentPlaybook.ID, currentPlaybook.TreeNode);
				}

				this.gbxRoute.Text = "Route (" + currentPlayer.TreeNode.Text + ")";
				this.gbxRoute.Enabled = true;
				this.gbxRouteImageAttachmentPoint.Enabled = true;
				this.btnPlayNew.Enabled = false;
				this.btnPlaySave.Enabled = true; 
				this.btnPlayDelete.Enabled = true; 
				this.chkbxDisplayNames.Enabled = true;
				this.btnPlayPrint.Enabled = true;
			}
		}
	
	}
}
