/*
 * Shows a thumbnail of whatever is selected in a play-editor explorer by picking an image and
 * passing it to the base previewer's Load. A host first hands over the current player and play
 * through the Set methods and wires the control to an explorer through
 * SubscribeToPlayEditorExplorerAfterSelectEvent. After that, each selection runs
 * UpdateImageBasedOnCurrentNode, which reads the stored references at that moment, so they must be
 * set before the matching node is chosen. Every public and overridden member throws an exception
 * with its own error code once the control is disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OblaTo.ExceptionHandling;
using OblaTo.PlayEditor.Logic;
using OblaTo.PlayEditor.Football.Logic;
using OblaTo.PlayEditor.IControls.ExplorerControl;

namespace OblaTo.PlayEditor.IControls.PreviewControl
{
	/// <summary>
	/// Relies on the base previewer's Load, Width and Height to display and size every image chosen
	/// here.
	/// </summary>
	public class PlayEditorPreviewer : OblaTo.IControls.PreviewControl.Previewer
	{
		#region Non-Designer Instance Variables

		#region Container
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		#endregion

		#region Data
		/// <summary>
		/// Read only when a player subnode is selected; while null or disposed, that selection
		/// leaves the previous preview in place.
		/// </summary>
		private FootballPlayer currentPlayer = null;
		/// <summary>
		/// Read only when a play subnode is selected; while null or disposed, that selection leaves
		/// the previous preview in place.
		/// </summary>
		private FootballPlay currentPlay = null;
		private FootballPlaybook currentPlaybook = null;
		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Only creates the component container, with no parameter checks.
		/// </summary>
		public PlayEditorPreviewer()
			: base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Rejects a null filePath with code 1001 before creating the container and running the
		/// non-designer initialization.
		/// </summary>
		public PlayEditorPreviewer(string filePath)
			: base()
		{
			#region Initialize All Variables
			//initialize all variables to their usual default values
			this.components = null;
			this.currentPlayer = null;
			this.currentPlay = null;
			this.currentPlaybook = null;
			#endregion

			#region Check Parameters
			//if this object has been disposed
			//throw an OblaToObjectDisposedException containing error code 1000
			//"This object (PlayEditorPreviewer) has been disposed!!"
			if(this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1000);
			}

			//if parameter "filePath" is null
			//throw an OblaToArgumentNullException containing error code 1001
			//"Cannot have a null value for filePath!!"
			if(filePath == null)
			{
				throw new OblaToArgumentNullException("filePath", 1001);
			}
			#endregion
			
			#region Initialize Components
			//performs regular component initialization
			this.InitializeComponent();
			//this performs the rest of the component initialization
			this.InitializeNonDesignerComponents();
			#endregion
		}

		#endregion

		#region Methods

		#region Public

		#region SetCurrentPlayer
		/// <summary>
		/// The ref parameter only gives access to the caller's variable; the field copies the
		/// reference it holds now, so reassigning that variable later does not change what is
		/// previewed.
		/// </summary>
		public void SetCurrentPlayer(ref FootballPlayer player)
		{
			#region Check Parameters
			//if this object has been disposed
			//throw an OblaToObjectDisposedException containing error code 1005
			//"This object (PlayEditorPreviewer) has been disposed!!"
			if(this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1005);
			}
			#endregion

			#region Store Parameters
			this.currentPlayer = player;
			#endregion
		}
		#endregion

		#region SetCurrentPlay
		public void SetCurrentPlay(ref FootballPlay play)
		{
			#region Check Parameters
			//if this object has been disposed
			//throw an OblaToObjectDisposedException containing error code 1006
			//"This object (PlayEditorPreviewer) has been disposed!!"
			if(this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1006);
			}
			#endregion

			#region Store Parameters
			this.currentPlay = play;
			#endregion
		}
		#endregion

		#region SetCurrentPlaybook
		public void SetCurrentPlaybook(ref FootballPlaybook playbook)
		{
			#region Check Parameters
			//if this object has been disposed
			//throw an OblaToObjectDisposedException containing error code 1007
			//"This object (PlayEditorPreviewer) has been disposed!!"
			if(this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1007);
			}
			#endregion

			#region Store Parameters
			this.currentPlaybook = playbook;
			#endregion
		}
		#endregion

		#region UpdateImageBasedOnCurrentNode
		/// <summary>
		/// Runs on the explorer's AfterSelect. The node kinds are tested in a fixed order, so the
		/// first matching branch wins and a later branch is never reached for the same selection.
		/// </summary>
		public void UpdateImageBasedOnCurrentNode(object sender, TreeViewEventArgs e)
		{
			#region Check Parameters
			//if this object has been disposed
			//throw an OblaToObjectDisposedException containing error code 1002
			//"This object (PlayEditorPreviewer) has been disposed!!"
			if(this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1002);
			}
			#endregion

			#region Internal Variables
			// The cast throws InvalidCastException if the event comes from any sender that is not
			// a PlayEditorExplorer.
			PlayEditorExplorer pe = (PlayEditorExplorer)sender;

			#endregion

			#region Make "Preview Picture" Based On Node Type
			if(pe.Nodes[PlayEditorExplorer.RootNode].IsSelected)
			{
				// The icon is opened by a relative file name, so it resolves against the process
				// working directory and throws if the file cannot be opened.
				Icon newPlaybookIcon = new Icon("TelvoNia.ico");
				Bitmap newPlaybookPic = newPlaybookIcon.ToBitmap();
				// Scales to half the previewer's size; for example, a 200x150 previewer gets a
				// 100x75 thumbnail.
				base.Load(newPlaybookPic.GetThumbnailImage(base.Width / 2, base.Height / 2, null, new IntPtr()));
				newPlaybookPic.Dispose();
				newPlaybookIcon.Dispose();
			}
			else if(pe.IsPlaySubNodeSelected)
			{
				#region Create A New Bitmap
				//if current play is not a "NULL" pointer or referencing a disposed object
				if((currentPlay != null) && (currentPlay.IsDisposed == false))
				{
					//store the image of the play picturebox
					Bitmap newBitmap = new Bitmap(currentPlay.PicPlay.Size.Width, currentPlay.PicPlay.Size.Height);
					// The bitmap matches the play picture box's size, so the copy keeps the
					// picture box's pixel dimensions.
					Graphics newGraphics = Graphics.FromImage(newBitmap);
					Point ul = new Point(0, 0);				//upper left point
					Point ur = new Point(currentPlay.PicPlay.Size.Width, 0);	//upper right point
					Point ll = new Point(0, currentPlay.PicPlay.Size.Height);	//lower left point
					// DrawImage maps the image's upper-left, upper-right and lower-left corners
					// onto these points; for a 400x300 box, the image is stretched to cover 0..400
					// by 0..300.
					Point[] rectPts = { ul, ur, ll };
					newGraphics.DrawImage(currentPlay.PicPlay.Image, rectPts);
					// Drawn after the background image so the play diagram lies on top of it.
					currentPlay.DrawStatic(newGraphics);

					// Unlike the other branches, this one scales to the full previewer size,
					// without keeping the play's aspect ratio.
					base.Load(newBitmap.GetThumbnailImage(base.Width, base.Height, null, new IntPtr()));
					newGraphics.Dispose();
					newBitmap.Dispose();
					return;
				}
				#endregion
			}
			else if(pe.IsPlayerSubNodeSelected)
			{
				#region Create A New Bitmap
				//if current player is not a "NULL" pointer or referencing a disposed object
				if((currentPlayer != null) && (currentPlayer.IsDisposed == false))
				{
					// The border is narrowed to 2 and the bitmap is rebuilt only for the snapshot;
					// it is then set back to 4 and rebuilt again, so the shape drawn elsewhere
					// keeps its width-4 border.
					currentPlayer.Shape.BorderPen.Width = 2;
					currentPlayer.Shape.UpdateBitmap();
					base.Load(currentPlayer.Shape.BitmapImage);
					currentPlayer.Shape.BorderPen.Width = 4;
					currentPlayer.Shape.UpdateBitmap();
				}
				#endregion
			}
			else if(e != null)
			{
				//make this "Precesser Image" a scaled down version of the selected treenode image.
				int index = e.Node.ImageIndex;
				// Needs the node's tree to have an ImageList in which ImageIndex is a valid
				// position; the thumbnail is half the previewer's size, as for the top node.
				base.Load(e.Node.TreeView.ImageList.Images[index].GetThumbnailImage(base.Width / 2, base.Height / 2, null, new IntPtr()));
			}
			#endregion
		}
		#endregion

		#region SubscribeToPlayEditorExplorerAfterSelectEvent
		/// <summary>
		/// Each call adds another handler, so subscribing twice to the same explorer runs the
		/// update twice per selection.
		/// </summary>
		public void SubscribeToPlayEditorExplorerAfterSelectEvent(PlayEditorExplorer explorer)
		{
			#region Check Parameters
			//if this aobject has been disposed
			//throw an OblaToObjectDisposedException containing error code 1003
			//"This object (PlayEditorPreviewer) has been disposed!!"
			if(this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1003);
			}

			//if the explorer parameter is null
			//throw an OblaToArgumentNullException containing error code 1004
			//"Cannot have a null value for explorer!!"
			if(explorer == null)
			{
				throw new OblaToArgumentNullException("explorer", 1004);
			}
			#endregion

			#region Subscribe Events
			explorer.AfterSelect += new TreeViewEventHandler(UpdateImageBasedOnCurrentNode);
			#endregion
		}
		#endregion

		#endregion

		#region Protected
		/// <summary>
		/// The container is released only when called through Dispose (disposing true); the finally
		/// block makes sure the base cleanup still runs if that release throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			#region Check Dispose
			//if this object has been disposed
			//a second call does nothing
			if(this.IsDisposed)
			{
				return;
			}
			#endregion

			#region Dispose Of Object
			try
			{
				if(disposing && components != null) 
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion
		}
		
		/// <summary>
		/// Adds only the disposed check before the base painting.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			#region Check Dispose
			//if this object has been disposed
			//throw an OblaToObjectDisposedException containing error code 1006
			//"This object (PlayEditorPreviewer) has been disposed!!"
			if(this.IsDisposed)
			{
				throw new OblaToObjectDisposedException(this.ToString(), 1006);
			}
			#endregion

			#region Call Base Class Operations
			base.OnPaint(pe);
			#endregion
		}
		#endregion

		#region Private

		#region InitializeComponent
		/// <summary>
		/// Creates the container that Dispose later releases.
		/// </summary>
		private void InitializeComponent() 
		{
			//initialize the "container" for this control
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region InitializeNonDesignerComponents
		private void InitializeNonDesignerComponents()
		{
		}
		#endregion

		#endregion

		#endregion
	}
}
