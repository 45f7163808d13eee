/*
 * Builds the editor's runtime setup and runs the playbook tab of the play editor form. At startup
 * InitializeNonDesignerComponents wires the explorer tree, play picture and playbook panel events,
 * fills the field-background list, tags the option buttons with the values they stand for, builds
 * the context-menu items, and opens one shared database connection before the tree is loaded. The
 * playbook handlers all work on the shared currentPlaybook. UpdatePlaybookDisplay rebuilds a grid
 * of thumbnails whose Tag holds each play's ID. Hover, right-click and double-click handlers then
 * act on the last thumbnail the mouse entered. Stored panel sizes let resizes rescale the
 * thumbnails in proportion.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Configuration;
using OblaTo.UControls;
using OblaTo.PlayEditor.IControls.ExplorerControl;

namespace OblaTo.PlayEditor.Football
{
    public partial class FootballPlayEditor : System.Windows.Forms.Form
    {

        #region Event Handling
        /// <summary>
        /// Initializes all the non-designer needed components.
        /// </summary>
        private void InitializeNonDesignerComponents() 
        {
            // Do not allow the file|new menu item to be displayed
            mnuFileNew.Visible = false;
            // The separator is hidden together with the New item, so the File menu shows no
            // divider with nothing above it.
            mnuFileNewExitSeparator.Visible = false;

            peeExplorer.Sorted = true;

            // Used later to delete a playbook-play entry when a play is removed from a playbook.
            // Its class gets the shared static Connection only in SetupDatabaseAccess, which runs
            // further down, so it must not be used before then.
            PlaybookPlayData = new OblaTo.PlayEditor.Football.Data.FootballPlaybookPlayData();

            // Event Handling
            tbcEditor.SelectedIndexChanged += new EventHandler(tbcEditor_SelectedIndexChanged);
            chkbxDisplayNames.CheckedChanged += new EventHandler(chkbxDisplayNames_CheckedChanged);
            peeExplorer.BeforeCollapse += new TreeViewCancelEventHandler(peeExplorer_BeforeCollapse);
            peeExplorer.BeforeExpand += new TreeViewCancelEventHandler(peeExplorer_BeforeExpand);
            peeExplorer.AfterSelect += new TreeViewEventHandler(peeExplorer_AfterSelect);
            peeExplorer.BeforeSelect += new TreeViewCancelEventHandler(peeExplorer_BeforeSelect);
            peeExplorer.BeforeLabelEdit += new NodeLabelEditEventHandler(peeExplorer_BeforeLabelEdit);
            peeExplorer.AfterLabelEdit += new NodeLabelEditEventHandler(peeExplorer_AfterLabelEdit);
            peeExplorer.MouseUp += new MouseEventHandler(peeExplorer_MouseUp);
            peeExplorer.MouseMove += new MouseEventHandler(peeExplorer_MouseMove);
            peeExplorer.DoubleClick += new EventHandler(peeExplorer_DoubleClick);
            // Explorer after select event is subscribed to in the following method call...
            prvPreviewer.SubscribeToPlayEditorExplorerAfterSelectEvent(peeExplorer);
            
            picPlay.DragDrop += new DragEventHandler(picPlay_DragDrop);
            picPlay.DragEnter += new DragEventHandler(picPlay_DragEnter);
            // SelectionChangeCommitted fires only when the user picks an entry, not when
            // DataSource or SelectedItem is set in code. Binding the list below therefore does not
            // run the handler.
            cmbxFieldImage.SelectionChangeCommitted += new EventHandler(cmbxFieldImage_SelectionChangeCommitted);
            picPlay.Layout += new LayoutEventHandler(picPlay_Layout);
            picPlay.MouseUp += new MouseEventHandler(picPlay_MouseUp);
            pnlPlaybook.Layout += new LayoutEventHandler(pnlPlaybook_Layout);
            pnlPlaybook.DragEnter += new DragEventHandler(pnlPlaybook_DragEnter);
            pnlPlaybook.DragDrop += new DragEventHandler(pnlPlaybook_DragDrop);

            txtPositionName.Leave += new EventHandler(txtPositionName_Leave);
            // These are static events on the player class, so the form hears a change or route
            // start from any player instance, not just one it holds.
            OblaTo.PlayEditor.Football.Logic.FootballPlayer.FootballPlayerChangedEvent += new EventHandler(currentPlayer_FootballPlayerChangedEvent);
            OblaTo.PlayEditor.Football.Logic.FootballPlayer.FootballPlayerRouteStartedEvent += new EventHandler(FootballPlayer_FootballPlayerRouteStartedEvent);
            peeExplorer.Validating += new CancelEventHandler(peeExplorer_Validating);

            // Default to showing display names
            this.chkbxDisplayNames.Checked = true;

            // Each entry pairs the text shown in the list with the name of a bitmap embedded in
            // this assembly. The same names are later passed to new Bitmap(GetType(), name) to
            // load the image.
            PlayBackGrounds[] playBackGrounds = 
                new PlayBackGrounds[] 
                {
                    new PlayBackGrounds("Half Field (Color)", "TexturedHalfField.bmp"), 
                    new PlayBackGrounds("Half Field (B/W)"  , "BWHalfField.bmp"), 
                    new PlayBackGrounds("Full Field (Color)", "TexturedField.bmp"), 
                    new PlayBackGrounds("Full Field (B/W)"  , "BWField.bmp"), 
                    new PlayBackGrounds("30 Yards (Color)"  , "TexturedField30YardsNoNum.bmp"), 
                    new PlayBackGrounds("30 Yards (B/W)"    , "BWField30YardsNoNum.bmp"), 
                    new PlayBackGrounds("Grass"             , "TexturedUnpaintedField.bmp"), 
                    new PlayBackGrounds("Whiteboard"        , "Whiteboard.bmp") 
                };
            // The list shows each entry's DisplayName, and SelectedValue yields the matching
            // FileName, which is the resource name to load.
            this.cmbxFieldImage.DataSource = playBackGrounds; 
            this.cmbxFieldImage.DisplayMember = "DisplayName";
            this.cmbxFieldImage.ValueMember = "FileName";
            this.cmbxFieldImage.SelectedIndex = 0;
            // The play picture starts on the colour half field, the first list entry. The image is
            // read from a manifest resource found in the namespace of this form's type, so the
            // file name must match an embedded resource.
            this.picPlay.Image = new Bitmap(GetType(), "TexturedHalfField.bmp"); 



            // Set up formation controls.  Add Tags where necessary
            radPlayerImageRed.Tag = Color.DarkRed;
            radPlayerImageBlue.Tag = Color.DarkBlue;
            radPlayerImageYellow.Tag = Color.Khaki;	// Instead of Yellow, which never prints
            radPlayerImageCircle.Tag = Shape.ShapeType.Ellipse;
            radPlayerImageSquare.Tag = Shape.ShapeType.Rectangle;
            radPlayerImageTriangle.Tag = Shape.ShapeType.Triangle;

            radRouteImageStyleDashDot.Tag = DashStyle.DashDot;
            radRouteImageStyleSolid.Tag = DashStyle.Solid;
            radRouteImageColorBlack.Tag = Color.Black;
            radRouteImageColorBlue.Tag = Color.DarkBlue;
            radRouteImageColorRed.Tag = Color.DarkRed;
            radRouteImageColorYellow.Tag = Color.Khaki;
            radRouteImageAttachmentPointTop.Tag = ContentAlignment.TopCenter;
            radRouteImageAttachmentPointBottom.Tag = ContentAlignment.BottomCenter;
            radRouteImageEndTypeArrow.Tag = OblaTo.PlayEditor.Football.Logic.FootballRoute.EndStyle.Arrow;
            radRouteImageEndTypeT.Tag = OblaTo.PlayEditor.Football.Logic.FootballRoute.EndStyle.T;
            radRouteImageEndTypeNone.Tag = OblaTo.PlayEditor.Football.Logic.FootballRoute.EndStyle.None;


            // The explorer menu items are only created here, not added to a menu. Index gives each
            // item's place once it is added, in the order Add Playbook, Add Play, Add Player, the
            // three deletes, then the three views.
            ctxtExplorerMenuItemAddPlaybook = new MenuItem();
            ctxtExplorerMenuItemAddPlaybook.Index = 0;
            ctxtExplorerMenuItemAddPlaybook.Text = "Add Playbook";
            ctxtExplorerMenuItemAddPlay = new MenuItem();
            ctxtExplorerMenuItemAddPlay.Index = 1;
            ctxtExplorerMenuItemAddPlay.Text = "Add Play";
            ctxtExplorerMenuItemAddPlayer = new MenuItem();
            ctxtExplorerMenuItemAddPlayer.Index = 2;
            ctxtExplorerMenuItemAddPlayer.Text = "Add Player";
            ctxtExplorerMenuItemDeletePlaybook = new MenuItem();
            ctxtExplorerMenuItemDeletePlaybook.Index = 3;
            ctxtExplorerMenuItemDeletePlaybook.Text = "Delete Playbook";
            ctxtExplorerMenuItemDeletePlay = new MenuItem();
            ctxtExplorerMenuItemDeletePlay.Index = 4;
            ctxtExplorerMenuItemDeletePlay.Text = "Delete Play";
            ctxtExplorerMenuItemDeletePlayer = new MenuItem();
            ctxtExplorerMenuItemDeletePlayer.Index = 5;
            ctxtExplorerMenuItemDeletePlayer.Text = "Delete Player";
            ctxtExplorerMenuItemViewPlaybook = new MenuItem();
            ctxtExplorerMenuItemViewPlaybook.Index = 6;
            ctxtExplorerMenuItemViewPlaybook.Text = "View Playbook";
            ctxtExplorerMenuItemViewPlay = new MenuItem();
            ctxtExplorerMenuItemViewPlay.Index = 7;
            ctxtExplorerMenuItemViewPlay.Text = "View Play";
            ctxtExplorerMenuItemViewPlayer = new MenuItem();
            ctxtExplorerMenuItemViewPlayer.Index = 8;
            ctxtExplorerMenuItemViewPlayer.Text = "View Player";
            
            // These two items are detached and re-added with their Click handlers on every
            // right-click in picPlaybookPlay_MouseUp, so here they only get their text and order.
            ctxtPlaybookMenuItemRemovePlay = new MenuItem();
            ctxtPlaybookMenuItemRemovePlay.Index = 0;
            ctxtPlaybookMenuItemRemovePlay.Text = "Remove Play";
            ctxtPlaybookMenuItemViewPlay = new MenuItem();
            ctxtPlaybookMenuItemViewPlay.Index = 1;
            ctxtPlaybookMenuItemViewPlay.Text = "View Play";

            // Items for the play picture's context menu, indexed in the order they should appear.
            ctxtPlayMenuItemEndRoute = new MenuItem();
            ctxtPlayMenuItemEndRoute.Index = 0;
            ctxtPlayMenuItemEndRoute.Text = "End Route";
            ctxtPlayMenuItemDeleteRoute = new MenuItem();
            ctxtPlayMenuItemDeleteRoute.Index = 1;
            ctxtPlayMenuItemDeleteRoute.Text = "Delete Route";
            ctxtPlayMenuItemDeletePlayer = new MenuItem();
            ctxtPlayMenuItemDeletePlayer.Index = 2;
            ctxtPlayMenuItemDeletePlayer.Text = "Remove Player";
            ctxtPlayMenuItemActivatePlayer = new MenuItem();
            ctxtPlayMenuItemActivatePlayer.Index = 3;
            ctxtPlayMenuItemActivatePlayer.Text = "Activate Player";
            ctxtPlayMenuItemReplicatePlay = new MenuItem();
            ctxtPlayMenuItemReplicatePlay.Index = 4;
            ctxtPlayMenuItemReplicatePlay.Text = "Copy Play";
            ctxtPlayMenuItemReplicatePlayFormation = new MenuItem();
            ctxtPlayMenuItemReplicatePlayFormation.Index = 5;
            ctxtPlayMenuItemReplicatePlayFormation.Text = "Copy Formation";
            ctxtPlayMenuItemCopyToClipboard = new MenuItem();
            ctxtPlayMenuItemCopyToClipboard.Index = 6;
            ctxtPlayMenuItemCopyToClipboard.Text = "Copy To Clipboard";

            // Set up drag-drop
            picFormation.AllowDrop = true;
            picPlay.AllowDrop = true;
            pnlPlaybook.AllowDrop = true;
            peeExplorer.AllowDrop = true;


            // Both flags start cleared, so the first expand, collapse and select events in the
            // tree are not treated as ones to cancel.
            cancelExpandCollapse = false;
            cancelSelect = false;

            SetupDatabaseAccess();
            peeExplorer.LoadAllNodes();
            // Go ahead and expand the tree
            peeExplorer.Nodes[PlayEditorExplorer.RootNode].Expand();


            // The formation tab was set up in design view, but it is no longer needed,
            // so remove it at run time.
            tbpFormation.Parent.Controls.Remove(tbpFormation);

            // set up storage height/widths
            lastPicPlayWidth = picPlay.Size.Width;
            // Starting size of the play picture, kept as the baseline for later resizes, as with
            // the playbook panel below.
            lastPicPlayHeight = picPlay.Size.Height;

            // Baseline for pnlPlaybook_Layout, which divides the new panel size by these stored
            // values to get the scale for each thumbnail and label.
            lastPnlPlaybookWidth = pnlPlaybook.Size.Width;
            lastPnlPlaybookHeight = pnlPlaybook.Size.Height;

            // Start on the play tab
            tbcEditor.SelectedTab = this.tbpPlay;
            peeExplorer.SelectedNode = peeExplorer.Nodes[PlayEditorExplorer.RootNode];
            peeExplorer.Focus();
        }

        /// <summary>
        /// Runs when the form loads. It shows a notice and asks the application to exit if another
        /// process with the same executable name is already running.
        /// </summary>
        private void FootballPlayEditor_Load(object sender, System.EventArgs e)
        {
            // Check if PlayEditor is already running; only one instance may run.
            if (this.AppIsAlreadyRunning())
            {
                // The user is told why the editor is closing before the exit request is made.
                OblaTo.PlayEditor.Logic.Messaging.GeneralInformation("Application Already Running", "Only one instance of this application may be run.");
                // Application.Exit asks all forms to close. It does not stop the rest of this
                // handler, which has nothing left to do.
                Application.Exit();
            }
        }

        /// <summary>
        /// This function checks to see if the application is already running.  As you can see, we don't
        ///    want to have multiple instances running for access reasons.
        /// </summary>
        /// <returns>
        /// True if application is already running; false otherwise
        /// </returns>
        private bool AppIsAlreadyRunning()
        {
            // Stays false unless a second matching process is found.
            bool appIsRunning = false;

            // Get the executable (EXE) name without its extension.
            string sModuleName = System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName;
            // Process names are looked up without the extension, so the extension is stripped from
            // the module name first.
            string sAppName = System.IO.Path.GetFileNameWithoutExtension( sModuleName  ) ;

            //look for a process with the same name
            if ( System.Diagnostics.Process.GetProcessesByName( sAppName ).Length  >  1 )
            {
                // The count includes this process itself, so a count above one means another copy
                // is running.
                appIsRunning = true;
            }

            return appIsRunning;
        }


        /// <summary>
        /// Creates one connection, opens it, and gives the same open instance to every football
        /// data class through their static Connection properties. All later data access then shares
        /// this one connection.
        /// </summary>
        private void SetupDatabaseAccess()
        {
            // Create and properly open a connection to our database.  This bit sets up the 
            //  access for all our data classes, so we don't have to do it over and over.
            DBConnection = OblaTo.Data.GenericDataObjects.CreateConnection();
            // The connection string comes from the FootballPlayerDataConnection app setting. If it
            // is missing or wrong, Open throws, and nothing here catches it.
            DBConnection.ConnectionString = ConfigurationSettings.AppSettings["FootballPlayerDataConnection"];
            DBConnection.Open();
            // Static assignment: every instance of each data class, including PlaybookPlayData
            // created earlier, uses this connection from now on.
            OblaTo.PlayEditor.Football.Data.FootballPlayerData.Connection = DBConnection;
            OblaTo.PlayEditor.Football.Data.FootballRouteData.Connection = DBConnection;
            OblaTo.PlayEditor.Football.Data.FootballRoutePointData.Connection = DBConnection;
            OblaTo.PlayEditor.Football.Data.FootballPlayData.Connection = DBConnection;
            OblaTo.PlayEditor.Football.Data.FootballPlayPlayerData.Connection = DBConnection;
            OblaTo.PlayEditor.Football.Data.FootballPlaybookData.Connection = DBConnection;
            OblaTo.PlayEditor.Football.Data.FootballPlaybookPlayData.Connection = DBConnection;
        }

        #endregion


        #region Playbook

        /// <summary>
        /// Resets the playbook tab to its empty state. Only New stays enabled, both labels are
        /// blanked, all thumbnails are removed and the panel is disabled until a playbook is loaded
        /// or created.
        /// </summary>
        private void initPlaybookview()
        {
            this.btnPlaybookNew.Enabled = true;
            this.btnPlaybookSave.Enabled = false;
            this.btnPlaybookDelete.Enabled = false;
            this.btnPlaybookPrint.Enabled = false;
            lblPlaybookName.Text = ""; 
            lblPlaybookLastEdited.Text = "";
            pnlPlaybook.Controls.Clear();
            pnlPlaybook.Enabled = false;
        }

        /// <summary>
        /// Switches to the playbook tab first, then reuses the New button's logic so both paths
        /// behave the same.
        /// </summary>
        private void mnuFileNewPlaybook_Click(object sender, EventArgs e)
        {
            this.tbcEditor.SelectedTab = this.tbpPlaybook;
            btnPlaybookNew_Click(sender, e);
        }

        /// <summary>
        /// A playbook that already has a database ID is saved before being replaced. The save skips
        /// the name check so an unchanged name cannot block it, and its thumbnails are cleared.
        /// </summary>
        private void btnPlaybookNew_Click(object sender, System.EventArgs e)
        {
            if (currentPlaybook != null &&
                currentPlaybook.IsDisposed == false &&
                currentPlaybook.ID > 0)
            {
                savePlaybook(false);
                pnlPlaybook.Controls.Clear();
            }
            // The new playbook has no ID yet, so a later delete will only remove its tree node.
            currentPlaybook = new OblaTo.PlayEditor.Football.Logic.FootballPlaybook();
            lblPlaybookName.Text = "";

            // Finds the Playbooks folder under the root by matching its text to the enum name,
            // then expands it so the new node is visible.
            TreeNode playbooksNode = peeExplorer.FindNodeByText(peeExplorer.Nodes[PlayEditorExplorer.RootNode], PlayEditorExplorer.RootChildrenNodeTypes.Playbooks.ToString());
            playbooksNode.Expand();
            peeExplorer.Sorted = false;
            // Sorting is turned off only while the node is added and is turned back on right
            // after.
            peeExplorer.AddPlaybookNode(currentPlaybook);
            peeExplorer.Sorted = true;

            this.tbcEditor.SelectedTab = this.tbpPlaybook;

            // New stays disabled until the playbook is saved, since savePlaybook is where it is
            // re-enabled.
            this.btnPlaybookNew.Enabled = false;
            this.btnPlaybookSave.Enabled = true;
            this.btnPlaybookDelete.Enabled = true;
            this.btnPlaybookPrint.Enabled = true;

            peeExplorer.HighlightAndBeginEdit(currentPlaybook.TreeNode);
        }

        /// <summary>
        /// The confirmation is shown only when the save really happened. A null or disposed
        /// playbook, or a duplicate name, gives no message here.
        /// </summary>
        private void btnPlaybookSave_Click(object sender, System.EventArgs e)
        {
            if (this.savePlaybook())
            {
                OblaTo.PlayEditor.Logic.Messaging.NodeSaved("Playbook Saved", currentPlaybook.TreeNode.Text);
            }
        }

        /// <summary>
        /// * Need to pass this bool because checking unqiue names and name checking
        /// * are two different issues.
        /// * We need to be able to call save without checking the name so that we can
        /// * get the GUID and/or update the LastEditted fields, etc.
        /// * Defaults to validate label and calls the save without validation function
        /// </summary>
        private bool savePlaybook() { return savePlaybook(true); }
        /// <summary>
        /// Returns true only when Save ran. With validateLabel true, a name that LabelNotUnique
        /// reports as taken blocks the save. With false, the name is not checked at all, so a
        /// playbook can be saved to get its ID or update LastEdited.
        /// </summary>
        private bool savePlaybook(bool validateLabel)
        {
            // The wait cursor is set back to Default on every normal return path below.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            bool returnVal = false;
            if (currentPlaybook != null && 
                currentPlaybook.IsDisposed == false)
            {
                bool labelNotUnique = false;
                if (validateLabel)
                {               
                    // True here means the node's name clashes with another, which blocks the save.
                    labelNotUnique = peeExplorer.LabelNotUnique(currentPlaybook.TreeNode);
                }
                if (!labelNotUnique || 
                    !validateLabel )
                {		//If name is OK
                    currentPlaybook.Save();
                    lblPlaybookName.Text = currentPlaybook.TreeNode.Text;
                    // The labels are refreshed from the saved object, so they show the stored name
                    // and the last-edited time.
                    lblPlaybookLastEdited.Text = currentPlaybook.LastEditedShortDateAndTimeString;
                    this.btnPlaybookNew.Enabled = true;
                    this.btnPlaybookSave.Enabled = true;
                    this.btnPlaybookDelete.Enabled = true;
                    this.btnPlaybookPrint.Enabled = true;
                    peeExplorer.Focus();
                    returnVal = true;
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;

            return returnVal;
        }

        /// <summary>
        /// Deletes the current playbook after a Yes answer. The database row is removed only if the
        /// playbook has an ID, while the tree node is always removed. The tab then moves to
        /// whichever playbook the tree selects next, or falls back to disabled buttons.
        /// </summary>
        private void btnPlaybookDelete_Click(object sender, System.EventArgs e)
        {
            if (currentPlaybook != null && 
                currentPlaybook.IsDisposed == false)
            {
                DialogResult dr = OblaTo.PlayEditor.Logic.Messaging.GeneralQuestion("Delete Playbook?", "Are you sure you want to delete playbook: " + currentPlaybook.TreeNode.Text + "?");
                if (dr == DialogResult.Yes)
                {
                    pnlPlaybook.Controls.Clear();
                    // A playbook that was never saved has ID 0 and no row, so only its node is
                    // removed.
                    if (currentPlaybook.ID > 0)
                    {
                        currentPlaybook.Delete();
                    }
                    peeExplorer.RemovePlaybookNode(currentPlaybook);
                    this.tbcEditor.Enabled = true;
                    this.btnPlaybookNew.Enabled = true;
                    this.btnPlaybookSave.Enabled = true;
                    this.btnPlaybookDelete.Enabled = true;
                    this.btnPlaybookPrint.Enabled = true;

                    // After the node is removed, the tree may have selected another playbook. Its
                    // node Tag holds that playbook's integer ID, which is used to load it.
                    if (peeExplorer.IsPlaybookSubNodeSelected)
                    {
                        LoadCurrentPlaybook((int)peeExplorer.SelectedNode.Tag);
                        lblPlaybookName.Text = currentPlaybook.TreeNode.Text;
                    }
                    else
                    {
                        // No playbook is selected any more, so only New stays usable.
                        this.btnPlaybookSave.Enabled = false;
                        this.btnPlaybookDelete.Enabled = false;
                        this.btnPlaybookPrint.Enabled = false;
                    }
                    this.btnPlaybookNew.Focus();
                }
            }
        }

        private void pnlPlaybook_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // Zero sizes, such as when the window is minimised, are skipped. This keeps the stored
            // size non-zero, because it becomes the divisor on the next layout.
            if (pnlPlaybook.Size.Width > 0 && 
                pnlPlaybook.Size.Height > 0)
            {

                // This suspends layout on the form, not the panel, while every child is rescaled,
                // then resumes it once.
                SuspendLayout();

                // Get the dif in inch scale (old:new)
                float scaleWidth = pnlPlaybook.Size.Width / lastPnlPlaybookWidth;
                float scaleHeight = pnlPlaybook.Size.Height / lastPnlPlaybookHeight;
        
                // Loop through the children and scale them
                foreach (Control c in pnlPlaybook.Controls)
                {
                    c.Scale(scaleWidth, scaleHeight);
                }
        
                // Store the new widths and heights for future resizing
                lastPnlPlaybookWidth = pnlPlaybook.Width;
                lastPnlPlaybookHeight = pnlPlaybook.Height;
        
                // Redraw
                ResumeLayout();	
            }
        }

        /// <summary>
        /// Rebuilds the playbook grid from currentPlaybook.FootballPlays. It has no null check, so
        /// currentPlaybook must be set before it is called. Each play gets a name label with a
        /// thumbnail directly below it. Play IDs go into the thumbnails' Tags for the click
        /// handlers.
        /// </summary>
        private void UpdatePlaybookDisplay()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Set up some variables for dynamic spacing
            const int PLAY_PICTURES_TOTAL_WIDTH = 3;	// Make sure these are "off by 1", such as 1 actual = # of users wants to see, e.g. 4 actual = 5 user spec
            // With 3 across and 2 down, the picture sizes below come out as a third of the width
            // and half of the height after the gaps are taken off.
            const int PLAY_PICTURES_TOTAL_HEIGHT = 2;	// Make sure these are "off by 1", such as 1 actual = # of users wants to see, e.g. 4 actual = 5 user spec
            const int SPACE_FOR_PLAY_TEXT = 25;

            // Get the space between the objects
            // > Keep a minimum spacing of the play text height
            int width_between = pnlPlaybook.Width / (PLAY_PICTURES_TOTAL_WIDTH + 1) / 2;
            int height_between = 0;
            height_between = width_between / (PLAY_PICTURES_TOTAL_WIDTH + 1);
            if (height_between < SPACE_FOR_PLAY_TEXT)
            {
                height_between = SPACE_FOR_PLAY_TEXT;
            }

            int pictureSpace_between = height_between;


            // Get the width and height of each picture given the amounts and
            int picPlayWidth = 0;
            int picPlayHeight = 0;
            // For an 800 by 500 panel with a 25 gap, each picture is (800-4*25)/3 = 233 wide and
            // (500-3*25)/2 = 212 high, using integer division.
            picPlayWidth = (pnlPlaybook.Width - ((PLAY_PICTURES_TOTAL_WIDTH + 1) * height_between)) / (PLAY_PICTURES_TOTAL_WIDTH);
            picPlayHeight = (pnlPlaybook.Height - ((PLAY_PICTURES_TOTAL_HEIGHT + 1) * height_between)) / (PLAY_PICTURES_TOTAL_HEIGHT);

            // This is the width of the text item
            int picPlaySpace_text_width = picPlayWidth;

            // Old thumbnails and labels are removed before new ones are added, so repeated calls
            // do not stack copies.
            pnlPlaybook.Controls.Clear();
            int origleftx = height_between;
            int leftx = height_between;
            // Starting lefty at the gap leaves exactly SPACE_FOR_PLAY_TEXT above the first row,
            // which is where each label goes.
            int lefty = height_between;


            // Create control for each current play
            // Add picture first because of covering
            IDictionaryEnumerator plays = currentPlaybook.FootballPlays.GetEnumerator();
            plays.Reset();

            while (plays.MoveNext())
            {
                OblaTo.PlayEditor.Football.Logic.FootballPlay p = (OblaTo.PlayEditor.Football.Logic.FootballPlay)plays.Value;
                // Each play is given the main play picture control.
                p.PicPlay = picPlay;

                PictureBox pb = new PictureBox();
                Label l = new Label();
                l.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                l.Text = p.TreeNode.Text;
                l.Size = new Size(picPlaySpace_text_width, SPACE_FOR_PLAY_TEXT);
                // The label sits in the gap above its thumbnail, with text aligned to the bottom
                // so it reads as a caption.
                l.Location = new Point(leftx, lefty - SPACE_FOR_PLAY_TEXT);
                l.TextAlign = ContentAlignment.BottomLeft;
                // The label is added before the picture. In WinForms, earlier-added controls sit
                // higher in the z-order, so the label draws in front if they overlap.
                pnlPlaybook.Controls.Add(l);

                pb.Anchor = AnchorStyles.Left | AnchorStyles.None;
                // The play ID stored here is what the double-click and context-menu handlers read
                // to load or remove the play.
                pb.Tag = p.ID;
                pb.AllowDrop = true;
                pb.MouseUp += new MouseEventHandler(picPlaybookPlay_MouseUp);
                pb.MouseEnter += new EventHandler(picPlaybookPlay_MouseEnter);
                pb.DoubleClick += new EventHandler(picPlaybookPlay_DoubleClick);
                pb.Size = new Size(picPlayWidth, picPlayHeight);
                pb.Location = new Point(leftx, lefty);
                pb.BorderStyle = BorderStyle.FixedSingle;
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                pb.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                // The thumbnail is drawn at the box's own size over the play's background bitmap,
                // loaded from the same embedded resources as the background list.
                pb.Image = p.DrawStatic(pb.Width, pb.Height, new Bitmap(GetType(), p.BackGroundImageFileName));
                pnlPlaybook.Controls.Add(pb);

                // The next picture starts one width plus one gap further right. Using the 233 and
                // 25 example on an 800-wide tab, pictures start at 25, 283 and 541. Then 799 + 258
                // goes past 800, so x resets to 25 and y moves down to 25 + 212 + 25 = 262.
                leftx = leftx + picPlayWidth + pictureSpace_between;
                if (leftx + picPlayWidth + pictureSpace_between > tbpPlaybook.Width)
                {
                    leftx = origleftx;
                    lefty = lefty + picPlayHeight + pictureSpace_between;					//Height should be pic height + space under text
                }
            }

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        

        
        /// <summary>
        /// Entering a thumbnail makes it the selected one: the previous one returns to a flat
        /// border and this one gets a 3D border. Because the mouse enters before it clicks, the
        /// click handlers below act on the thumbnail under the pointer. Entering the thumbnail
        /// that is already selected changes nothing.
        /// </summary>
        private void picPlaybookPlay_MouseEnter(object sender, System.EventArgs e)
        {
            if (sender == currentlySelectedPlaybookPlay) return;
            // Store for deleting/context menuing
            if (currentlySelectedPlaybookPlay != null)
            {
                currentlySelectedPlaybookPlay.BorderStyle = BorderStyle.FixedSingle;
            }
            currentlySelectedPlaybookPlay = (PictureBox)sender;
            currentlySelectedPlaybookPlay.BorderStyle = BorderStyle.Fixed3D;
        }

        private void picPlaybookPlay_DoubleClick(object sender, System.EventArgs e)
        {
            this.tbcEditor.SelectedTab = this.tbpPlay;
            // Shows the play tab, then loads the play whose ID the hovered thumbnail holds.
            LoadCurrentPlay((int)currentlySelectedPlaybookPlay.Tag);
        }

        /// <summary>
        /// On a right click, rebuilds the playbook context menu and shows it over the clicked play.
        /// </summary>
        private void picPlaybookPlay_MouseUp(object sender, MouseEventArgs e)
        {
            Control c = (Control)sender;

            // The items are detached and their handlers removed before being re-added. This way
            // each right-click leaves exactly one Click handler per item. Removing a handler that
            // is not attached does nothing.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // First, remove any previously added handlers!
                ctxtPlaybookMenuItemRemovePlay.Click -= new EventHandler(ctxtPlaybookMenuItemRemovePlay_Click);
        	    if (ctxtPlaybookMenuItemRemovePlay.Parent == ((Menu)ctxtPlaybookMenu)) ((Menu)ctxtPlaybookMenu).MenuItems.Remove(ctxtPlaybookMenuItemRemovePlay);
                ctxtPlaybookMenuItemViewPlay.Click -= new EventHandler(ctxtPlaybookMenuItemViewPlay_Click);
                if (ctxtPlaybookMenuItemViewPlay.Parent == ((Menu)ctxtPlaybookMenu)) ((Menu)ctxtPlaybookMenu).MenuItems.Remove(ctxtPlaybookMenuItemViewPlay);

                // With no usable playbook the menu stays empty and is not shown.
                if (currentPlaybook != null && 
                    currentPlaybook.IsDisposed == false)
                {
                    // Now, add the handlers again
                    ctxtPlaybookMenuItemRemovePlay.Click += new EventHandler(ctxtPlaybookMenuItemRemovePlay_Click);
                    ((Menu)ctxtPlaybookMenu).MenuItems.Add(ctxtPlaybookMenuItemRemovePlay);
                    ctxtPlaybookMenuItemViewPlay.Click += new EventHandler(ctxtPlaybookMenuItemViewPlay_Click);
                    ((Menu)ctxtPlaybookMenu).MenuItems.Add(ctxtPlaybookMenuItemViewPlay);

                    // Control.MousePosition is in screen coordinates, so it is converted to the
                    // thumbnail's client coordinates that Show expects.
                    ctxtPlaybookMenu.Show(c, c.PointToClient(Control.MousePosition));
                }
            }
        }

        /// <summary>
        /// Removes the hovered play from the current playbook after a Yes answer. It updates both
        /// the in-memory list and the database entry for this playbook and play ID pair, then
        /// rebuilds the grid.
        /// </summary>
        private void ctxtPlaybookMenuItemRemovePlay_Click(object sender, System.EventArgs e)
        {
            if (currentPlaybook != null && 
                currentPlaybook.IsDisposed == false)
            {
                // The play is loaded into the editor before the question is asked, so it stays
                // loaded even if the answer is No.
                LoadCurrentPlay((int)currentlySelectedPlaybookPlay.Tag);
                // FootballPlays is keyed by the play's tree node text, so the removal below uses
                // the play's name, not its ID.
                DialogResult dr = OblaTo.PlayEditor.Logic.Messaging.GeneralQuestion("Remove Play From Playbook?", "Are you sure you want to remove play: " + currentPlay.TreeNode.Text + "?");
                if (dr == DialogResult.Yes)
                {
                    // The key is checked first, so a play that is no longer in the list is just
                    // skipped in memory. The database delete still runs.
                    if (currentPlaybook.FootballPlays.Contains(currentPlay.TreeNode.Text))
                    {
                        currentPlaybook.FootballPlays.Remove(currentPlay.TreeNode.Text);
                    }
                    PlaybookPlayData.DeletePlaybookPlayByPlaybookIDAndPlayID(currentPlaybook.ID, (int)currentlySelectedPlaybookPlay.Tag);
                    // The grid is rebuilt from the updated list, so the removed thumbnail
                    // disappears and the others close up.
                    UpdatePlaybookDisplay(); 
                }
            }
        }

        private void ctxtPlaybookMenuItemViewPlay_Click(object sender, System.EventArgs e)
        {
            // Same behavior as double-clicking a thumbnail.
            this.tbcEditor.SelectedTab = this.tbpPlay;
            LoadCurrentPlay((int)currentlySelectedPlaybookPlay.Tag);
        }

        /// <summary>
        /// A drag over the panel is accepted as a copy only when a play node is selected in the
        /// explorer, a usable playbook is open, and the Plays folder has children.
        /// Otherwise the effect is None, which refuses the drop, so the DragDrop handler never
        /// runs.
        /// </summary>
        private void pnlPlaybook_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            TreeNode thisNode = peeExplorer.FindNodeByText(peeExplorer.Nodes[PlayEditorExplorer.RootNode], PlayEditorExplorer.RootChildrenNodeTypes.Plays.ToString());
            if (peeExplorer.IsPlaySubNodeSelected &&
                currentPlaybook != null &&
                currentPlaybook.IsDisposed == false &&
                thisNode.Nodes.Count > 0)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion
    }
}
