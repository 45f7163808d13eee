/*
 * Keeps the current player, its route and the current play in step with the route and player-image
 * option groups on the form. Each option group holds only radio buttons whose Tag carries the
 * value: the determine methods read the Tag of the checked button, and the setPlayer methods check
 * the button whose Tag matches a stored value. Selecting a player saves the previous one, then
 * either shows the stored style of its drawn route or pushes the panel's current choices onto its
 * empty route. The CheckedChanged handlers write the tagged value to the current route or player
 * and repaint the field or the preview. The New, Save and Delete handlers coordinate the explorer
 * tree, the current play's player collection and the player's own Save and Delete calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using OblaTo.ExceptionHandling;
using OblaTo.PlayEditor.Logic;
using OblaTo.PlayEditor.IControls.ExplorerControl;
using OblaTo.PlayEditor.IControls.PreviewControl;
using OblaTo.PlayEditor.Football.Logic;
using OblaTo.PlayEditor.Football.Data;
using OblaTo.UControls;
using static OblaTo.UControls.Shape;

namespace OblaTo.PlayEditor.Football
{
	public partial class FootballPlayEditor : Form
	{
		/// <summary>
		/// Builds and shows the right-click menu for a player marker. The menu is cleared and the
		/// delete-play item and its handler are removed, so a play command never appears on a
		/// player's menu. Items are added only for a right click while no diagram is being drawn:
		/// activate only for a marker that cannot be moved, delete-route only when the route has
		/// points, and delete-player always.
		/// </summary>
		void Shape_MouseUp(object sender, MouseEventArgs e)
		{
			clearPlayContextMenu();
			this.ctxtExplorerMenuItemDeletePlay.Click -= new System.EventHandler(this.btnPlayDelete_Click);
			if (this.ctxtExplorerMenuItemDeletePlay.Parent == this.ctxtPlayMenu) this.ctxtPlayMenu.MenuItems.Remove(this.ctxtExplorerMenuItemDeletePlay);

			if (e.Button == MouseButtons.Right && !Diagram.ADiagramIsBeingDrawn)
			{
				if (!currentPlayer.Shape.IsMovable)
				{
					ctxtPlayMenuItemActivatePlayer.Click += new System.EventHandler(ctxtPlayMenuItemActivatePlayer_Click);
					this.ctxtPlayMenu.MenuItems.Add(ctxtPlayMenuItemActivatePlayer);
				}
				if (currentPlayer.Route.Graphic.Points.Count > 0)
				{
					ctxtPlayMenuItemDeleteRoute.Click += new System.EventHandler(ctxtPlayMenuItemDeleteRoute_Click);
					this.ctxtPlayMenu.MenuItems.Add(ctxtPlayMenuItemDeleteRoute);
				}
				ctxtPlayMenuItemDeletePlayer.Click += new System.EventHandler(ctxtPlayMenuItemDeletePlayer_Click);
				this.ctxtPlayMenu.MenuItems.Add(ctxtPlayMenuItemDeletePlayer);
				// Control.MousePosition is in screen coordinates. Show expects a position relative
				// to picPlay, so it is converted first.
				this.ctxtPlayMenu.Show(this.picPlay, this.picPlay.PointToClient(Control.MousePosition));
			}
		}
		/// <summary>
		/// The sender is the player that changed. Nothing happens while the selected explorer
		/// node's label is not unique. Otherwise the outgoing player is saved without checking its
		/// label again, and the sender becomes the current player.
		/// </summary>
		private void currentPlayer_FootballPlayerChangedEvent(object sender, EventArgs e)
		{
			if (!peeExplorer.LabelNotUnique(this.peeExplorer.SelectedNode))
			{
				savePlayer(false);
				currentPlayer = (FootballPlayer)sender;
				if (!Diagram.ADiagramIsBeingDrawn)
				{
					// The Players folder is searched for a node with the player's label, and that
					// node becomes the player's TreeNode.
					TreeNode playersNode = this.peeExplorer.FindNodeByText(this.peeExplorer.Nodes[PlayEditorExplorer.RootNode], PlayEditorExplorer.RootChildrenNodeTypes.Players.ToString());
					TreeNode subNode = peeExplorer.FindNodeByText(playersNode, currentPlayer.TreeNode.Text);
					currentPlayer.TreeNode = subNode;
					currentPlayer.Shape.MouseUp -= new MouseEventHandler(Shape_MouseUp);
					currentPlayer.Shape.MouseUp += new MouseEventHandler(Shape_MouseUp);
					gbxRoute.Text = "Route (" + currentPlayer.TreeNode.Text + ")";
					if (currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
					{
						// A route that already has points drives the panel, and its attachment
						// point is locked. An empty route takes the panel's current choices, and
						// its attachment point stays editable until drawing starts.
						if (currentPlayer.Route.Graphic.Points.Count > 0)
						{
							setPlayerRouteRadioButtonColor(currentPlayer.Route.Color);
							setPlayerRouteRadioButtonLineType(currentPlayer.Route.LineType);
							setPlayerRouteRadioButtonEndType(currentPlayer.Route.EndType);
							setPlayerRouteRadioButtonAlignment(currentPlayer.RouteAlignment);
							gbxRouteImageAttachmentPoint.Enabled = false;
						}
						else
						{
							currentPlayer.Route.Color = determineRouteColor();
							currentPlayer.Route.LineType = determineRouteLineType();
							currentPlayer.Route.EndType = determineRouteEndType();
							currentPlayer.RouteAlignment = determineRouteAlignment();
							gbxRouteImageAttachmentPoint.Enabled = true;
						}
					}
					picPlay.Invalidate();
					gbxRoute.Enabled = true;
				}
			}
		}
		/// <summary>
		/// When drawing starts, the panel's choices are applied unless a diagram is being drawn.
		/// The attachment point group is disabled in both cases.
		/// </summary>
		private void FootballPlayer_FootballPlayerRouteStartedEvent(object sender, EventArgs e)
		{
			if (!Diagram.ADiagramIsBeingDrawn)
            {
				currentPlayer.Route.Color = determineRouteColor();
				currentPlayer.Route.LineType = determineRouteLineType();
				currentPlayer.Route.EndType = determineRouteEndType();
				currentPlayer.RouteAlignment = determineRouteAlignment();
			}
			gbxRouteImageAttachmentPoint.Enabled = false;
		}
		/// <summary>
		/// The play's dynamic drawing is cleared before the image is replaced and redrawn
		/// afterwards, so it is laid over the new field image.
		/// </summary>
		private void cmbxFieldImage_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (currentPlay != null && !currentPlay.IsDisposed)
			{
				currentPlay.ClearDynamic();
			}
			if (currentPlay != null && !currentPlay.IsDisposed)
			{
				currentPlay.BackGroundImageFileName = cmbxFieldImage.SelectedValue.ToString();
			}
			// Bitmap(Type, string) loads a manifest resource from the form's assembly. The combo
			// value must name such a resource, or the constructor throws. The replaced field image
			// is released.
			Image previousImage = picPlay.Image;
			picPlay.Image = new Bitmap(GetType(), cmbxFieldImage.SelectedValue.ToString());
			previousImage.Dispose();
			if (currentPlay != null && !currentPlay.IsDisposed)
			{
				currentPlay.DrawDynamic(this.picPlay);
			}
		}
		private void chkbxDisplayNames_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox cbx = (CheckBox)sender;
			if (currentPlay != null && !currentPlay.IsDisposed)
			{
				currentPlay.DisplayNames = cbx.Checked;
			}
			// The field repaints even when there is no play.
			picPlay.Invalidate();
		}

		#region Player events-related methods
		/// <summary>
		/// Returns the Tag of the first checked button, or White if none is checked. Every control
		/// in the group must be a RadioButton with a Color Tag, or a cast throws.
		/// </summary>
		private Color determineRouteColor()
		{
			Color routeColor = Color.White;
			foreach (Control rb in gbxRouteImageColor.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if (rbtn.Checked)
				{
					routeColor = (Color)rbtn.Tag;
					break;//foreach
				}
			}

			return routeColor;
		}
		/// <summary>
		/// Color equality also compares named state, so a named colour does not match the same ARGB
		/// value built with FromArgb. If no Tag matches, nothing changes. Checking a button raises
		/// its CheckedChanged, which writes the same value back to the route.
		/// </summary>
		private void setPlayerRouteRadioButtonColor(Color routeColor)
		{
			foreach (Control rb in gbxRouteImageColor.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if ((Color)rbtn.Tag == routeColor)
				{
					rbtn.Checked = true;
					break;//foreach
				}
			}
		}
		/// <summary>
		/// CheckedChanged fires for both the unchecked and the newly checked button. Acting only
		/// when this button is checked, with a live player and route, makes each change apply once.
		/// </summary>
		private void radRouteColorRed_CheckedChanged(object sender, EventArgs e)
		{
			if (radRouteImageColorRed.Checked && currentPlayer != null && 
				!currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
			{
				currentPlayer.Route.Color = (Color)radRouteImageColorRed.Tag;
				picPlay.Invalidate();
			}
		}
		private void radRouteColorBlue_CheckedChanged(object sender, EventArgs e)
		{
			if (radRouteImageColorBlue.Checked && currentPlayer != null && 
				!currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
			{
				currentPlayer.Route.Color = (Color)radRouteImageColorBlue.Tag;
				picPlay.Invalidate();
			}
		}
		private void radRouteColorYellow_CheckedChanged(object sender, EventArgs e)
		{
			if (radRouteImageColorYellow.Checked && currentPlayer != null && 
				!currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
			{
				currentPlayer.Route.Color = (Color)radRouteImageColorYellow.Tag;
				picPlay.Invalidate();
			}
		}
		private void radRouteColorBlack_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radRouteImageColorBlack.Checked && currentPlayer != null && 
				!currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
			{
				currentPlayer.Route.Color = (Color)radRouteImageColorBlack.Tag;
				picPlay.Invalidate();
			}
		}
		/// <summary>
		/// Returns 0 when no button is checked or the checked button has a null Tag. No
		/// ContentAlignment member has the value 0, since TopLeft is 1.
		/// </summary>
		private ContentAlignment determineRouteAlignment()
		{
			ContentAlignment routeAlignment = 0;
			foreach (Control rb in gbxRouteImageAttachmentPoint.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if (rbtn.Checked)
				{
					if (rbtn.Tag == null)
						break;//foreach
					routeAlignment = (ContentAlignment)rbtn.Tag;
					break;//foreach
				}
			}

			return routeAlignment;
		}
		/// <summary>
		/// Every button here must have a non-null ContentAlignment Tag, because unboxing a null Tag
		/// throws.
		/// </summary>
		private void setPlayerRouteRadioButtonAlignment(ContentAlignment routeAlignment)
		{
			foreach (Control rb in gbxRouteImageAttachmentPoint.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if ((ContentAlignment)rbtn.Tag == routeAlignment)
				{
					rbtn.Checked = true;
					break;//foreach
				}
			}
		}
		/// <summary>
		/// The default is DashStyle.Solid, so having no checked button gives a solid line.
		/// </summary>
		private DashStyle determineRouteLineType()
		{
			DashStyle routeType = DashStyle.Solid;
			foreach (Control rb in gbxRouteImageStyle.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if (rbtn.Checked)
				{
					routeType = (DashStyle)rbtn.Tag;
					break;//foreach
				}
			}
			return routeType;
		}
		private void setPlayerRouteRadioButtonLineType(DashStyle routeLineType)
		{
			foreach (Control rb in gbxRouteImageStyle.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if ((DashStyle)rbtn.Tag == routeLineType)
				{
					rbtn.Checked = true;
					break;//foreach
				}
			}
		}
		private void radRouteLineTypeSolid_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radRouteImageStyleSolid.Checked && currentPlayer != null && 
				!currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
			{
				currentPlayer.Route.LineType = (DashStyle)radRouteImageStyleSolid.Tag;
				picPlay.Invalidate();
			}
		}
		/// <summary>
		/// Writes the DashDot button's Tag as the line type.
		/// </summary>
		private void radRouteLineTypeDot_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radRouteImageStyleDashDot.Checked && currentPlayer != null && 
				!currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
			{
				currentPlayer.Route.LineType = (DashStyle)radRouteImageStyleDashDot.Tag;
				picPlay.Invalidate();
			}
		}
		/// <summary>
		/// Returns EndStyle.Arrow when no button is checked.
		/// </summary>
		private FootballRoute.EndStyle determineRouteEndType()
		{
			FootballRoute.EndStyle routeEndType = FootballRoute.EndStyle.Arrow;
			foreach (Control rb in gbxRouteImageEndType.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if (rbtn.Checked)
				{
					routeEndType = (FootballRoute.EndStyle)rbtn.Tag;
					break;//foreach
				}
			}
			return routeEndType;
		}
		private void setPlayerRouteRadioButtonEndType(FootballRoute.EndStyle routeEndType)
		{
			foreach (Control rb in gbxRouteImageEndType.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if ((FootballRoute.EndStyle)rbtn.Tag == routeEndType)
				{
					rbtn.Checked = true;
					break;//foreach
				}
			}
		}
		/// <summary>
		/// The end-type handlers follow the same once-per-change rule as the colour handlers.
		/// </summary>
		private void radRouteImageEndTypeArrow_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radRouteImageEndTypeArrow.Checked && currentPlayer != null && 
				!currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
			{
				currentPlayer.Route.EndType = (FootballRoute.EndStyle)radRouteImageEndTypeArrow.Tag;
				picPlay.Invalidate();
			}
		}
		private void radRouteImageEndTypeT_CheckedChanged(object sender, EventArgs e)
		{
			if (radRouteImageEndTypeT.Checked && currentPlayer != null && 
				!currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
			{
				currentPlayer.Route.EndType = (FootballRoute.EndStyle)radRouteImageEndTypeT.Tag;
				picPlay.Invalidate();
			}
		}
		private void radRouteImageEndTypeNone_CheckedChanged(object sender, EventArgs e)
		{
			if (radRouteImageEndTypeNone.Checked && currentPlayer != null && 
				!currentPlayer.IsDisposed && currentPlayer.Route != null && !currentPlayer.Route.IsDisposed)
			{
				currentPlayer.Route.EndType = (FootballRoute.EndStyle)radRouteImageEndTypeNone.Tag;
				picPlay.Invalidate();
			}
		}
		/// <summary>
		/// Resets the player tab so that only New is enabled and the name and last-edited labels
		/// are blank.
		/// </summary>
		private void initPlayerview()
		{
			this.btnPlayerNew.Enabled = true;
			btnPlayerSave.Enabled = false;
			btnPlayerDelete.Enabled = false;
			txtPositionName.Text = "";
			lblPlayerName.Text = "";
			lblPlayerLastEdited.Text = "";
		}	
		/// <summary>
		/// Switches to the player tab first, so the new player is edited there.
		/// </summary>
		private void mnuFileNewPlayer_Click(object sender, System.EventArgs e)
		{
			tbcEditor.SelectedTab = tbpPlayer;
			btnPlayerNew_Click(sender, e);
		}
		/// <summary>
		/// A current player with an ID above zero is saved without label validation, and its node
		/// is refreshed before it is replaced. The new player takes the shape and colour chosen in
		/// the panel. Its node is then put into label editing, and New stays disabled until a save
		/// succeeds.
		/// </summary>
		private void btnPlayerNew_Click(object sender, System.EventArgs e)
		{
			if (currentPlayer != null && !currentPlayer.IsDisposed && currentPlayer.ID > 0)
			{
				savePlayer(false);
				peeExplorer.UpdatePlayerNode(currentPlayer);
			}
			txtPositionName.Text = "";
			currentPlayer = new FootballPlayer(false, determinePlayerShape(), determinePlayerColor(), Color.White, Color.Black, this.txtPositionName.Text);
			peeExplorer.Sorted = false;
			peeExplorer.AddPlayerNode(currentPlayer);
			peeExplorer.Sorted = true;
			this.prvPreviewer.SetCurrentPlayer(ref currentPlayer);
			btnPlayerNew.Enabled = false;
			btnPlayerSave.Enabled = true;
			btnPlayerDelete.Enabled = true;
			peeExplorer.HighlightAndBeginEdit(currentPlayer.TreeNode);
		}
		private void btnPlayerSave_Click(object sender, System.EventArgs e)
		{
			// The confirmation appears only when the save passed label validation.
			if (savePlayer())
			{
				Messaging.NodeSaved("Player Saved", currentPlayer.TreeNode.Text);
			}
		}
		private bool savePlayer()
		{
			return savePlayer(true);
		}
		/// <summary>
		/// Sets the wait cursor, then saves only when label validation is off or the label is
		/// unique. If the current play holds a player with the same ID, that copy's node text is
		/// updated so the play shows the new label. Returns true only when Save ran.
		/// </summary>
		private bool savePlayer(bool validateLabel)
		{
			this.Cursor = Cursors.WaitCursor;
			bool isValidated = false;
			if (currentPlayer != null && !currentPlayer.IsDisposed)
			{
				bool labelIsUnique = false;
				if (validateLabel)
				{
					labelIsUnique = !peeExplorer.LabelNotUnique(currentPlayer.TreeNode);
				}
				if (labelIsUnique || !validateLabel)
				{
					currentPlayer.Save();
					if (currentPlay != null && !currentPlay.IsDisposed && currentPlay.FootballPlayers.Contains(currentPlayer.ID))
					{
						FootballPlayer currentPlayInMemPlayer = (FootballPlayer)currentPlay.FootballPlayers[currentPlayer.ID];
						currentPlayInMemPlayer.TreeNode.Text = currentPlayer.TreeNode.Text;
					}
					btnPlayerNew.Enabled = true;
					btnPlayerSave.Enabled = true;
					btnPlayerDelete.Enabled = true;
					peeExplorer.Focus();
					lblPlayerName.Text = currentPlayer.TreeNode.Text;
					lblPlayerLastEdited.Text = currentPlayer.LastEditedShortDateAndTimeString;
					isValidated = true;
				}
			}
			this.Cursor = Cursors.Default;
			return isValidated;
		}
		/// <summary>
		/// Acts only while a player node is selected. A player with an ID of zero or less skips the
		/// question and the Delete call and only loses its tree node. A saved player is removed
		/// from the current play and deleted, and the playbook is reloaded if it lists the current
		/// play by label. Answering no returns with nothing changed.
		/// </summary>
		private void btnPlayerDelete_Click(object sender, System.EventArgs e)
		{
			if (peeExplorer.IsPlayerSubNodeSelected)
			{
				if (currentPlayer.ID > 0)
				{
					DialogResult res = Messaging.GeneralQuestion("Delete Player?", "Are you sure you want to delete player: " + currentPlayer.TreeNode.Text + "?\nExisting plays will no longer contain this player.");
					if (res == DialogResult.Yes)
					{
						if (currentPlay != null && !currentPlay.IsDisposed)
						{
							currentPlay.ClearDynamic();
							if (currentPlay.FootballPlayers.Contains(currentPlayer.ID))
							{
								currentPlay.FootballPlayers.Remove(currentPlayer.ID);
							}
							currentPlay.DrawDynamic(picPlay);
						}
						currentPlayer.Delete();

						if (currentPlaybook != null && !currentPlaybook.IsDisposed && currentPlay != null && !currentPlay.IsDisposed && currentPlaybook.FootballPlays.Contains(currentPlay.TreeNode.Text))
						{
							currentPlaybook = LoadCurrentPlaybook(currentPlaybook.ID, currentPlaybook.TreeNode);
						}
					}
					else
					{
						return;
					}
				}
				peeExplorer.RemovePlayerNode(currentPlayer);
				this.tbcEditor.Enabled = true;
				btnPlayerNew.Enabled = true;
				btnPlayerSave.Enabled = true;
				btnPlayerDelete.Enabled = true;
				// After the node is removed, the selection may land on another player node. That
				// player is then loaded by its integer Tag, otherwise Save and Delete are
				// disabled.
				if (peeExplorer.IsPlayerSubNodeSelected)
				{
					LoadCurrentPlayer((int)peeExplorer.SelectedNode.Tag);
				}
				else
				{
					btnPlayerSave.Enabled = false;
					btnPlayerDelete.Enabled = false;
				}
				this.btnPlayerNew.Focus();
			}
		}
		/// <summary>
		/// Returns White when no player colour button is checked.
		/// </summary>
		private Color determinePlayerColor()
		{
			Color playerColor = Color.White;
			foreach (Control rb in gbxPlayerImageColor.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if (rbtn.Checked)
				{
					playerColor = (Color)rbtn.Tag;
					break;//foreach
				}
			}

			return playerColor;
		}
		private void setPlayerRadioButtonColor(Color playerColor)
		{
			foreach (Control rb in this.gbxPlayerImageColor.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if ((Color)rbtn.Tag == playerColor)
				{
					rbtn.Checked = true;
					break;//foreach
				}
			}
		}
		/// <summary>
		/// Each player colour handler sets GradientColor1, refreshes the preview from the
		/// explorer's current node and returns focus to the explorer.
		/// </summary>
		private void radPlayerImageRed_CheckedChanged(object sender, EventArgs e)
		{
			if (radPlayerImageRed.Checked && currentPlayer != null && !currentPlayer.IsDisposed)
			{
				currentPlayer.GradientColor1 = (Color)radPlayerImageRed.Tag;
				prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);
				peeExplorer.Focus();
			}
		}
		private void radPlayerImageBlue_CheckedChanged(object sender, EventArgs e)
		{
			if (radPlayerImageBlue.Checked && currentPlayer != null && !currentPlayer.IsDisposed)
			{
				currentPlayer.GradientColor1 = (Color)radPlayerImageBlue.Tag;
				prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);
				peeExplorer.Focus();
			}
		}
		private void radPlayerImageYellow_CheckedChanged(object sender, EventArgs e)
		{
			if (radPlayerImageYellow.Checked && currentPlayer != null && !currentPlayer.IsDisposed)
			{
				currentPlayer.GradientColor1 = (Color)radPlayerImageYellow.Tag;
				prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);
				peeExplorer.Focus();
			}
		}
		private void setPlayerRadioButtonShape(ShapeType playerShape)
		{
			foreach (Control rb in gbxPlayerImageShape.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if ((ShapeType)rbtn.Tag == playerShape)
				{
					rbtn.Checked = true;
					break;//foreach
				}
			}
		}
		/// <summary>
		/// Falls back to Ellipse when no shape button is checked.
		/// </summary>
		private ShapeType determinePlayerShape()
		{
			ShapeType playerShape = ShapeType.Ellipse;
			foreach (Control rb in this.gbxPlayerImageShape.Controls)
			{
				RadioButton rbtn = (RadioButton)rb;
				if (rbtn.Checked)
				{
					playerShape = (ShapeType)rbtn.Tag;
					break;//foreach
				}
			}

			return playerShape;
		}
		/// <summary>
		/// The shape handlers set TypeOfShape from the button's Tag and refresh the preview in the
		/// same way as the colour handlers.
		/// </summary>
		private void radPlayerImageSquare_CheckedChanged(object sender, EventArgs e)
		{
			if (radPlayerImageSquare.Checked && currentPlayer != null && !currentPlayer.IsDisposed)
			{
				currentPlayer.TypeOfShape = (ShapeType)radPlayerImageSquare.Tag;
				prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);
				peeExplorer.Focus();
			}
		}
		private void radPlayerImageCircle_CheckedChanged(object sender, EventArgs e)
		{
			if (radPlayerImageCircle.Checked && currentPlayer != null && !currentPlayer.IsDisposed)
			{
				currentPlayer.TypeOfShape = (ShapeType)radPlayerImageCircle.Tag;
				prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);
				peeExplorer.Focus();
			}
		}		
		private void radPlayerImageTriangle_CheckedChanged(object sender, EventArgs e)
		{
			if (radPlayerImageTriangle.Checked && currentPlayer != null && !currentPlayer.IsDisposed)
			{
				currentPlayer.TypeOfShape = (ShapeType)radPlayerImageTriangle.Tag;
				prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);
				peeExplorer.Focus();
			}
		}
		/// <summary>
		/// Leaving the box copies its text to the player and refreshes the preview. Nothing is
		/// saved here.
		/// </summary>
		private void txtPositionName_Leave(object sender, System.EventArgs e)
		{
			if (currentPlayer != null && !currentPlayer.IsDisposed)
			{
				currentPlayer.Text = ((TextBox)sender).Text;
				prvPreviewer.UpdateImageBasedOnCurrentNode(peeExplorer, null);
			}
		}
		#endregion
	}
}
