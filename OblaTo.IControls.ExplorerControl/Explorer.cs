/*
 * Extends the Windows Forms TreeView with helpers an editor calls on its node tree. FindNodeByText
 * and FindNodeByTag look among a node's children for a case-insensitive text match or an int Tag.
 * LabelNotUnique runs the text search on a node's parent to find a same-named sibling, and can
 * notify the user and put that sibling into edit mode. HighlightAndBeginEdit and TerminateEdit
 * switch the LabelEdit property off and on around selection changes so only one label is edited at
 * a time, and RemoveCurrentlySelectedChildNode deletes a node and moves the selection to a
 * neighbour. OnMouseMove recomputes the drag state from the stored origin point, which callers
 * read back through DragDropAvailable and DragDropOrigin, and most members throw
 * OblaToObjectDisposedException once the control is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OblaTo.IControls.ExplorerControl;
using OblaTo.PlayEditor.Logic;
using OblaTo.ExceptionHandling;

namespace OblaTo.IControls.ExplorerControl
{
	/// <summary>
	/// Explorer TreeView control.
	/// </summary>
	public class Explorer : System.Windows.Forms.TreeView
	{
		/// <summary>
		/// Determines if the current node drag/drop opertion is valid (within impled boundaries, or availability).
		/// </summary>
		private bool dragDropAvailable = false;
		/// <summary>
		/// Current lcoation for the drag/drop operation.
		/// </summary>
		private Point dragDropOrigin = Point.Empty;
		/// <summary>
		/// Core designer place holder for Registering Components.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Control Constructor.  Init Designer Components.
		/// </summary>
		public Explorer()
		{
			// Creates the components container that Dispose releases when disposing is true, so
			// the container exists before any dispose can run.
			InitializeComponent();
		}

		/// <summary>
		/// Drag and drop agent.
		/// </summary>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToObjectDisposedException"></exception>
		/// <returns>
		/// Returns the current drag/drop location.
		/// </returns>
		public Point DragDropOrigin
		{
			// Reading the origin after the control is disposed throws instead of returning the
			// last stored point.
			get
			{
				// Throw exception if control has been destroyed first
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1005);

				// Point.Empty, that is (0,0), means no origin is held; OnMouseMove resets the
				// field to it after it reports a drag.
				return dragDropOrigin;
			}
		}

		/// <summary>
		/// Drag and drop agent.
		/// </summary>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToObjectDisposedException"></exception>
		/// <returns>
		/// Returns true if drag/drop is available for the current mouse point being hovered over the control (determined by onMouseMove event).
		/// </returns>
		public bool DragDropAvailable
		{
			get
			{
				// Throw exception if control has been destroyed first
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1006);

				// The flag is cleared at the start of every mouse move and set only on the move
				// that detects a drag, so it reflects the most recent move alone.
				return dragDropAvailable;
			}
		}

		/// <summary>
		/// Performs a unique node name matching function by querying its parent node for its children name -- intended to be a unique name within the respective tree level.
		/// </summary>
		/// <param name="searchNode">Node on the Treeview to determine uniqueness of its path.</param>
		/// <returns>True if not unique.</returns>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentNullException">If no searchNode is provided, or search conditions are met but no parent node is found.</exception>
		public bool LabelNotUnique(TreeNode searchNode)
		{
			// No messager, and begin edit by default
			return this.LabelNotUnique(searchNode, false, true);
		}

		/// <summary>
		/// Performs a unique node name matching function by querying its parent node for its children name -- intended to be a unique name within the respective tree level.
		/// </summary>
		/// <param name="searchNode">Node on this Treeview to determine uniqueness of its path.</param>
		/// <param name="suppressMessaging">True to suppress the default information notification. (See information notifier) (new)</param>
		/// <param name="suppressBeginEdit">True to suppress automatic activation of the edit mode (with its selection).</param>
		/// <returns>True if not unique</returns>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentNullException">If no searchNode is provided, or search conditions are met but no parent node is found.</exception>
		public bool LabelNotUnique(TreeNode searchNode, bool suppressMessaging, bool suppressBeginEdit)
		{
			// Stays false unless a later sibling with the same text, ignoring case, is found.
			bool searchResult = false;
			TreeNode foundNode = null;

			// A null node returns false without searching or throwing.
			if (searchNode != null)
			{
				// Top-level nodes have no parent to search under, so they are never reported as
				// duplicates.
				if (searchNode.Parent != null)
				{
					// Gets the first child of the parent whose text matches, which may be
					// searchNode itself or an earlier sibling; the disposed and null-text checks
					// inside FindNodeByText can throw from here.
					foundNode = FindNodeByText(searchNode.Parent, searchNode.Text);

					// Walks forward from that first match through NextNode, and a second match
					// among the later siblings proves the name repeats. Example: siblings "Intro",
					// "Scene", "intro" with searchNode the third; the first match is "Intro", the
					// walk passes "Scene" and stops on "intro", giving true.
					while(foundNode != null)
					{
						// Advancing before comparing skips the first match itself, which would
						// always equal the searched text.
						foundNode = foundNode.NextNode;

						// testing for NULL nodes -- an end game scenario in the loop.
						if (foundNode == null)
							break;

						// The ignoreCase argument is true, so "Scene" and "scene" count as the
						// same name.
						if (string.Compare(foundNode.Text,searchNode.Text,true) == 0)
						{
							searchResult = true;

							// stop editing to clear the tree of selections
							foundNode.TreeView.LabelEdit = false;

							// The notice quotes searchNode's text and is shown unless
							// suppressMessaging is true.
							if (!suppressMessaging)
								Messaging.GeneralInformation
									("Duplicate Name", "Pre-existing name: " + searchNode.Text + " (case insensitive).\nPlease enter a unique name.");

							// resume to mark as editing the node that needs to stay...
							foundNode.TreeView.LabelEdit = true;

							// With suppressBeginEdit true the method returns true without changing
							// the selection or starting an edit.
							if (suppressBeginEdit)
								break;

							// The later duplicate reached by the walk, which can be searchNode
							// itself, is the node selected and put into edit mode.
							foundNode.TreeView.SelectedNode = foundNode;
							foundNode.BeginEdit();
							break;
						}
					}
				}
			}

			// True only when the walk reached a repeat; every path without a parent or without a
			// repeat returns false.
			return searchResult;
		}

		/// <summary>
		/// Digs through Node Structure looking for a matching Node.Text property from a given starting point (nodeStart).
		/// </summary>
		/// <param name="nodeStart">Node instance denoting a starting point to search for a Node within.</param>
		/// <param name="searchNodeName">Searchable Text value instance, intended to be matched against a Node.Text property.</param>
		/// <returns>A Node if found, otherwise NULL.</returns>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToObjectDisposedException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentNullException"></exception>
		/// <exception cref="OblaTo.IControls.ExplorerControl.FailedToFindNodeByTextException"></exception>
		public TreeNode FindNodeByText(TreeNode nodeStart, string searchNodeName)
		{
			// Throw exception if control has been destroyed first
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1000);

			// Test for required search parameters
			if (searchNodeName == null)
				throw new OblaToArgumentNullException("searchNodeName", 1001);

			// Arguments are checked before the try block, so these exceptions reach the caller as
			// they are instead of being wrapped.
			if (nodeStart == null)
				throw new OblaToArgumentNullException("nodeStart", 1002);

			// Any exception raised while walking the children is rethrown as
			// FailedToFindNodeByTextException, with the original as the inner exception.
			try
			{
				TreeNode resultNode = null;

				// Children are visited in display order, so when two children match, the earlier
				// one is returned.
				foreach(TreeNode node in nodeStart.Nodes)
				{
					// Case-insensitive comparison: a child named "Scene" is found by "SCENE".
					if (string.Compare(node.Text, searchNodeName, true) == 0)
					{
						resultNode = node;
						// Stops at the first match; the result is the first child of nodeStart
						// whose text matches, or null when none does, including when nodeStart has
						// no children.
						break;
					}

					FindNodeByText(node, searchNodeName);
				}

				// NULL will be returned if nothing was found
				return resultNode;
			}
			catch(Exception ex)
			{
				throw new FailedToFindNodeByTextException(ToString(), 1007, ex);
			}
		}

		/// <summary>
		/// Digs through Node Structure looking for a matching Node.Tag (int) property from a given starting point (nodeStart).
		/// </summary>
		/// <param name="nodeStart">Node instance denoting a starting point to search for a Node within.</param>
		/// <param name="searchNodeID">Searchable int value instance, intended to be matched against a Node.Tag property.</param>
		/// <returns>A Node if found, otherwise NULL.</returns>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToObjectDisposedException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentOutOfRangeException"></exception>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToArgumentNullException"></exception>
		/// <exception cref="OblaTo.IControls.ExplorerControl.FailedToFindNodeByTagException"></exception>
		public TreeNode FindNodeByTag(TreeNode nodeStart, int searchNodeID)
		{
			// Throw exception if control has been destroyed first
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1009);

			// Test for required search parameters
			if (searchNodeID <= 0)
				throw new OblaToArgumentOutOfRangeException("searchNodeID", 1010);

			// Zero and negative ids are rejected above, so only positive tags can be searched for;
			// a null nodeStart also throws before the try.
			if (nodeStart == null)
				throw new OblaToArgumentNullException("nodeStart", 1011);

			try
			{
				TreeNode resultNode = null;

				// Every child visited must carry a boxed int Tag; a null or differently typed Tag
				// makes the cast throw, and the catch wraps that error.
				foreach (TreeNode node in nodeStart.Nodes)
				{
					// The unboxed value is compared directly: a child tagged 7 matches
					// searchNodeID 7.
					if ((int)node.Tag == searchNodeID)
					{
						resultNode = node;
						// The first match in child order ends the search; null is returned when no
						// child matches.
						break;
					}

					FindNodeByTag(node, searchNodeID);
				}

				// NULL will be returned if nothing was found
				return resultNode;
			}
			catch(Exception ex)
			{
				// The original cast or collection error stays available as the inner exception.
				throw new FailedToFindNodeByTagException(ToString(), 1012, ex);
			}
		}

		/// <summary>
		/// Simplifies Highlighting and Beginning concurrent operations for an ease of implementation (code reuse).  When a new node is added to the Treeview, call this function, and supply the new node as its parameter for implementation of a edit mode.
		/// </summary>
		/// <param name="nodeToEdit">A node to select and begin the edit process.</param>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToNullReferenceException"></exception>
		public void HighlightAndBeginEdit(TreeNode nodeToEdit)
		{		
			// stop editing the currently selected node if one is in edit mode.
			this.LabelEdit = false;

			// get the new edit selection gauranteeing only one content item (node) can be edited at a time (for a better user experiance, and to force correct UI beheviors).
			this.SelectedNode = nodeToEdit;

			// let back in with the new selected node ready for editing of the respective node.
			this.LabelEdit = true;

			// if not already editing, then begin editing this node.
			if (!this.SelectedNode.IsEditing)
				this.SelectedNode.BeginEdit();
			else
				this.LabelEdit = false;
		}

		/// <summary>
		/// Simplifies terminating edit mode for implementation in the TreeView using a single lines of code,
		/// gauranteed to toggle out of the edit mode.
		/// </summary>
		/// <param name="nodeToEndEdit">The TreeNode to end editing for (no change to node parameter after the operation).</param>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToNullReferenceException"></exception>
		public void TerminateEdit(TreeNode nodeToEndEdit)
		{
			// robust safe node detection
			if (nodeToEndEdit != null)
			{
				// close out the edit process, keeping the edited label
				nodeToEndEdit.EndEdit(false);

				// turn off label editing.
				this.LabelEdit = false;
			}
		}

		/// <summary>
		/// Selects the previous sibling of the node, or its next sibling if there is none, or else its parent, then removes the node from the given parent node's children.
		/// </summary>
		/// <param name="currentNode">Node to remove; its neighbour is selected in its place.</param>
		/// <param name="parentNode">Node whose children hold the node to remove.</param>
		/// <exception cref="OblaTo.IControls.ExplorerControl.FailedToRemoveCurrentlySelectedChildNodeException"></exception>
		public void RemoveCurrentlySelectedChildNode(TreeNode currentNode, TreeNode parentNode)
		{
			// Any failure in this block, such as a null currentNode or parentNode, is rethrown as
			// FailedToRemoveCurrentlySelectedChildNodeException.
			try
			{
				// The neighbour is read before removal because a removed node no longer has
				// siblings or a parent to read; the previous sibling is preferred, then the next
				// one, then the parent.
				TreeNode adjacentNode = currentNode.PrevNode;

				if (adjacentNode == null)
					adjacentNode = currentNode.NextNode;

				// A top-level node with no siblings has no parent either, so adjacentNode stays
				// null and the selection is cleared.
				if (adjacentNode == null)
					adjacentNode = currentNode.Parent;

				// currentNode.Index is its position among its own parent's children, so parentNode
				// must be that parent; otherwise a different node at that position is removed or
				// the index is out of range. The selection is cleared first, so the removal itself
				// selects nothing and the removed node is never the selection that handlers see.
				this.SelectedNode = null;
				parentNode.Nodes.RemoveAt(currentNode.Index);
				this.SelectedNode = adjacentNode;
				// Returns keyboard focus to the tree after the removal and reselection.
				this.Focus();
			}
			catch(Exception ex)
			{
				// Should not occur under normal circumstances.
				throw new FailedToRemoveCurrentlySelectedChildNodeException(ToString(), 1008, ex);
			}
		}

		/// <summary>
		/// Cleans Up Resources
		/// </summary>
		/// <param name="disposing">True if shutting down</param>
		protected override void Dispose(bool disposing)
		{
			// A second Dispose call on this control returns quietly.
			if (IsDisposed)
				return;

			try
			{
				// The container is released only on an explicit dispose, not during finalization.
				if (disposing && components != null)
					components.Dispose();
			}
			finally
			{
				// The finally block makes the TreeView's own cleanup run even if releasing the
				// container throws.
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Records where a press begins, so that a move away from it is taken as a drag, and
		/// forgets it when the press ends without one.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			dragDropOrigin = new Point(e.X, e.Y);
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			dragDropOrigin = Point.Empty;
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Assign this control's drag/drop state.
		/// </summary>
		/// <param name="e">(mouse pointer events)</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// sets default non-drag/drop per entry
			dragDropAvailable = false;

			// node under the mouse pointer
			TreeNode dragNode = this.GetNodeAt(e.X, e.Y);

			// A drag is reported only when the pointer is over a node, an origin is held and the
			// pointer has moved off it. Example: origin (40,12), move to (41,12); the flag becomes
			// true and the origin is reset to Empty, so the next move reports false.
			if (dragNode != null)
			{
				// drag should be null by default per entry
				if (dragDropOrigin != Point.Empty)
				{
					// if the mouse moves and the pt coords are different,
					// then this is not a click -- it is therefore a drag/drop attempt...
					if (e.X != dragDropOrigin.X || e.Y != dragDropOrigin.Y)
					{
						// ready for next time...
						dragDropOrigin = Point.Empty;

						dragDropAvailable = true;
					}
				}
			}

			// Always call the base method...
			base.OnMouseMove(e);
		}

		/// <summary>
		/// A logic check to ensure the class was not disposed before attempting to paint the control.
		/// </summary>
		/// <param name="pe">(required)</param>
		/// <exception cref="OblaTo.ExceptionHandling.OblaToObjectDisposedException"></exception>
		protected override void OnPaint(PaintEventArgs pe)
		{
			// Painting a disposed control throws instead of drawing.
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1004);

			base.OnPaint(pe);
		}

		/// <summary>
		/// Designer Component Init.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Class tailor constructors.
		/// </summary>
		private void InitializeNonDesignerComponents()
		{
		}
	}
}
