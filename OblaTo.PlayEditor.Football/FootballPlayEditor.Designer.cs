/*
 * The designer half of the main editor window: it creates the controls, menus and tree
 * categories declared in FootballPlayEditor.cs, lays them out, and wires the button, menu and
 * option handlers that the non-designer code does not wire itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OblaTo.PlayEditor.Football
{
    public partial class FootballPlayEditor
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Playbooks", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Plays", 2, 2);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Players", 3, 3);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Play Editor", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.mnuMain = new System.Windows.Forms.MainMenu(this.components);
            this.mnuFile = new System.Windows.Forms.MenuItem();
            this.mnuFileNew = new System.Windows.Forms.MenuItem();
            this.mnuFileNewPlaybook = new System.Windows.Forms.MenuItem();
            this.mnuFileNewPlay = new System.Windows.Forms.MenuItem();
            this.mnuFileNewPlayer = new System.Windows.Forms.MenuItem();
            this.mnuFileNewExitSeparator = new System.Windows.Forms.MenuItem();
            this.mnuFileBackup = new System.Windows.Forms.MenuItem();
            this.mnuFileBackupExitSeparator = new System.Windows.Forms.MenuItem();
            this.mnuFileExit = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuFootballplayeditorhelp = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.ilsTreeNodes = new System.Windows.Forms.ImageList(this.components);
            this.hprvMainHelp = new System.Windows.Forms.HelpProvider();
            this.ctxtPlayMenu = new System.Windows.Forms.ContextMenu();
            this.ctxtPlaybookMenu = new System.Windows.Forms.ContextMenu();
            this.ctxtExplorerMenu = new System.Windows.Forms.ContextMenu();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.pnlFootballPlayEditor = new System.Windows.Forms.Panel();
            this.pnlFootballPlayEditors = new System.Windows.Forms.Panel();
            this.tbcEditor = new System.Windows.Forms.TabControl();
            this.tbpPlaybook = new System.Windows.Forms.TabPage();
            this.pnlPlaybook = new System.Windows.Forms.Panel();
            this.gbxPlaybookButtons = new System.Windows.Forms.GroupBox();
            this.btnPlaybookNew = new System.Windows.Forms.Button();
            this.btnPlaybookSave = new System.Windows.Forms.Button();
            this.btnPlaybookDelete = new System.Windows.Forms.Button();
            this.btnPlaybookPrint = new System.Windows.Forms.Button();
            this.lbPlaybookNameHeading = new System.Windows.Forms.Label();
            this.lblPlaybookName = new System.Windows.Forms.Label();
            this.lblPlaybookLastEditedHeading = new System.Windows.Forms.Label();
            this.lblPlaybookLastEdited = new System.Windows.Forms.Label();
            this.tbpFormation = new System.Windows.Forms.TabPage();
            this.pnlFormation = new System.Windows.Forms.Panel();
            this.picFormation = new System.Windows.Forms.PictureBox();
            this.pnlFormationTools = new System.Windows.Forms.Panel();
            this.btnFormationNew = new System.Windows.Forms.Button();
            this.btnFormationSave = new System.Windows.Forms.Button();
            this.btnFormationDelete = new System.Windows.Forms.Button();
            this.lblFormationNameHeading = new System.Windows.Forms.Label();
            this.lblFormationName = new System.Windows.Forms.Label();
            this.lblFormationLastEditedHeading = new System.Windows.Forms.Label();
            this.lblFormationLastEdited = new System.Windows.Forms.Label();
            this.tbpPlay = new System.Windows.Forms.TabPage();
            this.pnlPlay = new System.Windows.Forms.Panel();
            this.pnlPicPlay = new System.Windows.Forms.Panel();
            this.picPlay = new System.Windows.Forms.PictureBox();
            this.pnlPlayTools = new System.Windows.Forms.Panel();
            this.btnPlayNew = new System.Windows.Forms.Button();
            this.btnPlaySave = new System.Windows.Forms.Button();
            this.btnPlayDelete = new System.Windows.Forms.Button();
            this.btnPlayPrint = new System.Windows.Forms.Button();
            this.lbPlayNameHeading = new System.Windows.Forms.Label();
            this.lblPlayName = new System.Windows.Forms.Label();
            this.lblPlayLastEditedHeading = new System.Windows.Forms.Label();
            this.lblPlayLastEdited = new System.Windows.Forms.Label();
            this.lblFieldImage = new System.Windows.Forms.Label();
            this.cmbxFieldImage = new System.Windows.Forms.ComboBox();
            this.chkbxDisplayNames = new System.Windows.Forms.CheckBox();
            this.gbxRoute = new System.Windows.Forms.GroupBox();
            this.gbxRouteImageColor = new System.Windows.Forms.GroupBox();
            this.radRouteImageColorBlack = new System.Windows.Forms.RadioButton();
            this.radRouteImageColorYellow = new System.Windows.Forms.RadioButton();
            this.radRouteImageColorRed = new System.Windows.Forms.RadioButton();
            this.radRouteImageColorBlue = new System.Windows.Forms.RadioButton();
            this.gbxRouteImageStyle = new System.Windows.Forms.GroupBox();
            this.radRouteImageStyleSolid = new System.Windows.Forms.RadioButton();
            this.radRouteImageStyleDashDot = new System.Windows.Forms.RadioButton();
            this.gbxRouteImageEndType = new System.Windows.Forms.GroupBox();
            this.radRouteImageEndTypeArrow = new System.Windows.Forms.RadioButton();
            this.radRouteImageEndTypeT = new System.Windows.Forms.RadioButton();
            this.radRouteImageEndTypeNone = new System.Windows.Forms.RadioButton();
            this.gbxRouteImageAttachmentPoint = new System.Windows.Forms.GroupBox();
            this.radRouteImageAttachmentPointTop = new System.Windows.Forms.RadioButton();
            this.radRouteImageAttachmentPointBottom = new System.Windows.Forms.RadioButton();
            this.tbpPlayer = new System.Windows.Forms.TabPage();
            this.pnlPlayer = new System.Windows.Forms.Panel();
            this.pnlPlayerControls = new System.Windows.Forms.Panel();
            this.btnPlayerNew = new System.Windows.Forms.Button();
            this.btnPlayerSave = new System.Windows.Forms.Button();
            this.btnPlayerDelete = new System.Windows.Forms.Button();
            this.lblPlayerNameHeading = new System.Windows.Forms.Label();
            this.lblPlayerName = new System.Windows.Forms.Label();
            this.lblPlayerLastEditedHeading = new System.Windows.Forms.Label();
            this.lblPlayerLastEdited = new System.Windows.Forms.Label();
            this.lblPositionName = new System.Windows.Forms.Label();
            this.txtPositionName = new System.Windows.Forms.TextBox();
            this.gbxPlayerImageColor = new System.Windows.Forms.GroupBox();
            this.radPlayerImageRed = new System.Windows.Forms.RadioButton();
            this.radPlayerImageBlue = new System.Windows.Forms.RadioButton();
            this.radPlayerImageYellow = new System.Windows.Forms.RadioButton();
            this.gbxPlayerImageShape = new System.Windows.Forms.GroupBox();
            this.radPlayerImageCircle = new System.Windows.Forms.RadioButton();
            this.radPlayerImageSquare = new System.Windows.Forms.RadioButton();
            this.radPlayerImageTriangle = new System.Windows.Forms.RadioButton();
            this.pnlExplorerAndPreviewer = new System.Windows.Forms.Panel();
            this.pnlExplorer = new System.Windows.Forms.Panel();
            this.peeExplorer = new OblaTo.PlayEditor.IControls.ExplorerControl.PlayEditorExplorer();
            this.pnlPreviewer = new System.Windows.Forms.Panel();
            this.prvPreviewer = new OblaTo.PlayEditor.IControls.PreviewControl.PlayEditorPreviewer();
            this.lblPreviewHeading = new System.Windows.Forms.Label();
            this.pnlFootballPlayEditor.SuspendLayout();
            this.pnlFootballPlayEditors.SuspendLayout();
            this.tbcEditor.SuspendLayout();
            this.tbpPlaybook.SuspendLayout();
            this.gbxPlaybookButtons.SuspendLayout();
            this.tbpFormation.SuspendLayout();
            this.pnlFormation.SuspendLayout();
            this.pnlFormationTools.SuspendLayout();
            this.tbpPlay.SuspendLayout();
            this.pnlPlay.SuspendLayout();
            this.pnlPicPlay.SuspendLayout();
            this.pnlPlayTools.SuspendLayout();
            this.gbxRoute.SuspendLayout();
            this.gbxRouteImageColor.SuspendLayout();
            this.gbxRouteImageStyle.SuspendLayout();
            this.gbxRouteImageEndType.SuspendLayout();
            this.gbxRouteImageAttachmentPoint.SuspendLayout();
            this.tbpPlayer.SuspendLayout();
            this.pnlPlayer.SuspendLayout();
            this.pnlPlayerControls.SuspendLayout();
            this.gbxPlayerImageColor.SuspendLayout();
            this.gbxPlayerImageShape.SuspendLayout();
            this.pnlExplorerAndPreviewer.SuspendLayout();
            this.pnlExplorer.SuspendLayout();
            this.pnlPreviewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile,
            this.mnuHelp});
            // 
            // mnuFile
            // 
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileNew,
            this.mnuFileNewExitSeparator,
            this.mnuFileBackup,
            this.mnuFileBackupExitSeparator,
            this.mnuFileExit});
            this.mnuFile.Text = "&File";
            // 
            // mnuFileNew
            // 
            this.mnuFileNew.Index = 0;
            this.mnuFileNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFileNewPlaybook,
            this.mnuFileNewPlay,
            this.mnuFileNewPlayer});
            this.mnuFileNew.Text = "&New";
            // 
            // mnuFileNewPlaybook
            // 
            this.mnuFileNewPlaybook.Index = 0;
            this.mnuFileNewPlaybook.Text = "Play&book";
            this.mnuFileNewPlaybook.Click += new System.EventHandler(this.mnuFileNewPlaybook_Click);
            // 
            // mnuFileNewPlay
            // 
            this.mnuFileNewPlay.Index = 1;
            this.mnuFileNewPlay.Text = "&Play";
            this.mnuFileNewPlay.Click += new System.EventHandler(this.mnuFileNewPlay_Click);
            // 
            // mnuFileNewPlayer
            // 
            this.mnuFileNewPlayer.Index = 2;
            this.mnuFileNewPlayer.Text = "Pla&yer";
            this.mnuFileNewPlayer.Click += new System.EventHandler(this.mnuFileNewPlayer_Click);
            // 
            // mnuFileNewExitSeparator
            // 
            this.mnuFileNewExitSeparator.Index = 1;
            this.mnuFileNewExitSeparator.Text = "-";
            // 
            // mnuFileBackup
            // 
            this.mnuFileBackup.Index = 2;
            this.mnuFileBackup.Text = "&Backup Database";
            this.mnuFileBackup.Click += new System.EventHandler(this.mnuFileBackup_Click);
            // 
            // mnuFileBackupExitSeparator
            // 
            this.mnuFileBackupExitSeparator.Index = 3;
            this.mnuFileBackupExitSeparator.Text = "-";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Index = 4;
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 1;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFootballplayeditorhelp,
            this.mnuAbout});
            this.mnuHelp.Text = "&Help";
            // 
            // mnuFootballplayeditorhelp
            // 
            this.mnuFootballplayeditorhelp.Index = 0;
            this.mnuFootballplayeditorhelp.Text = "Football Play Editor &Help";
            this.mnuFootballplayeditorhelp.Click += new System.EventHandler(this.menuItemHelp_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Index = 1;
            this.mnuAbout.Text = "&About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // ilsTreeNodes
            // 
            this.ilsTreeNodes.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ilsTreeNodes.ImageSize = new System.Drawing.Size(16, 16);
            this.ilsTreeNodes.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ilsTreeNodes.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ilsTreeNodes.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ilsTreeNodes.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // pnlFootballPlayEditor
            // 
            this.pnlFootballPlayEditor.Controls.Add(this.pnlFootballPlayEditors);
            this.pnlFootballPlayEditor.Controls.Add(this.pnlExplorerAndPreviewer);
            this.pnlFootballPlayEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFootballPlayEditor.Location = new System.Drawing.Point(0, 0);
            this.pnlFootballPlayEditor.Name = "pnlFootballPlayEditor";
            this.pnlFootballPlayEditor.Size = new System.Drawing.Size(1016, 689);
            this.pnlFootballPlayEditor.TabIndex = 0;
            // 
            // pnlFootballPlayEditors
            // 
            this.pnlFootballPlayEditors.Controls.Add(this.tbcEditor);
            this.pnlFootballPlayEditors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFootballPlayEditors.Location = new System.Drawing.Point(240, 0);
            this.pnlFootballPlayEditors.Name = "pnlFootballPlayEditors";
            this.pnlFootballPlayEditors.Size = new System.Drawing.Size(776, 689);
            this.pnlFootballPlayEditors.TabIndex = 1;
            // 
            // tbcEditor
            // 
            this.tbcEditor.Controls.Add(this.tbpPlaybook);
            this.tbcEditor.Controls.Add(this.tbpFormation);
            this.tbcEditor.Controls.Add(this.tbpPlay);
            this.tbcEditor.Controls.Add(this.tbpPlayer);
            this.tbcEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcEditor.Location = new System.Drawing.Point(0, 0);
            this.tbcEditor.Name = "tbcEditor";
            this.tbcEditor.SelectedIndex = 0;
            this.tbcEditor.Size = new System.Drawing.Size(776, 689);
            this.tbcEditor.TabIndex = 0;
            // 
            // tbpPlaybook
            // 
            this.tbpPlaybook.Controls.Add(this.pnlPlaybook);
            this.tbpPlaybook.Controls.Add(this.gbxPlaybookButtons);
            this.tbpPlaybook.Location = new System.Drawing.Point(4, 22);
            this.tbpPlaybook.Name = "tbpPlaybook";
            this.tbpPlaybook.Size = new System.Drawing.Size(768, 663);
            this.tbpPlaybook.TabIndex = 0;
            this.tbpPlaybook.Text = "Playbook";
            // 
            // pnlPlaybook
            // 
            this.pnlPlaybook.AutoScroll = true;
            this.pnlPlaybook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlaybook.Location = new System.Drawing.Point(0, 72);
            this.pnlPlaybook.Name = "pnlPlaybook";
            this.pnlPlaybook.Size = new System.Drawing.Size(768, 591);
            this.pnlPlaybook.TabIndex = 1;
            // 
            // gbxPlaybookButtons
            // 
            this.gbxPlaybookButtons.Controls.Add(this.btnPlaybookNew);
            this.gbxPlaybookButtons.Controls.Add(this.btnPlaybookSave);
            this.gbxPlaybookButtons.Controls.Add(this.btnPlaybookDelete);
            this.gbxPlaybookButtons.Controls.Add(this.btnPlaybookPrint);
            this.gbxPlaybookButtons.Controls.Add(this.lbPlaybookNameHeading);
            this.gbxPlaybookButtons.Controls.Add(this.lblPlaybookName);
            this.gbxPlaybookButtons.Controls.Add(this.lblPlaybookLastEditedHeading);
            this.gbxPlaybookButtons.Controls.Add(this.lblPlaybookLastEdited);
            this.gbxPlaybookButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxPlaybookButtons.Location = new System.Drawing.Point(0, 0);
            this.gbxPlaybookButtons.Name = "gbxPlaybookButtons";
            this.gbxPlaybookButtons.Size = new System.Drawing.Size(768, 72);
            this.gbxPlaybookButtons.TabIndex = 0;
            this.gbxPlaybookButtons.TabStop = false;
            // 
            // btnPlaybookNew
            // 
            this.btnPlaybookNew.Location = new System.Drawing.Point(8, 16);
            this.btnPlaybookNew.Name = "btnPlaybookNew";
            this.btnPlaybookNew.Size = new System.Drawing.Size(75, 23);
            this.btnPlaybookNew.TabIndex = 0;
            this.btnPlaybookNew.Text = "New";
            this.btnPlaybookNew.Click += new System.EventHandler(this.btnPlaybookNew_Click);
            // 
            // btnPlaybookSave
            // 
            this.btnPlaybookSave.Location = new System.Drawing.Point(88, 16);
            this.btnPlaybookSave.Name = "btnPlaybookSave";
            this.btnPlaybookSave.Size = new System.Drawing.Size(75, 23);
            this.btnPlaybookSave.TabIndex = 1;
            this.btnPlaybookSave.Text = "Save";
            this.btnPlaybookSave.Click += new System.EventHandler(this.btnPlaybookSave_Click);
            // 
            // btnPlaybookDelete
            // 
            this.btnPlaybookDelete.Location = new System.Drawing.Point(168, 16);
            this.btnPlaybookDelete.Name = "btnPlaybookDelete";
            this.btnPlaybookDelete.Size = new System.Drawing.Size(75, 23);
            this.btnPlaybookDelete.TabIndex = 2;
            this.btnPlaybookDelete.Text = "Delete";
            this.btnPlaybookDelete.Click += new System.EventHandler(this.btnPlaybookDelete_Click);
            // 
            // btnPlaybookPrint
            // 
            this.btnPlaybookPrint.Location = new System.Drawing.Point(248, 16);
            this.btnPlaybookPrint.Name = "btnPlaybookPrint";
            this.btnPlaybookPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPlaybookPrint.TabIndex = 3;
            this.btnPlaybookPrint.Text = "Print";
            this.btnPlaybookPrint.Click += new System.EventHandler(this.btnPlaybookPrint_Click);
            // 
            // lbPlaybookNameHeading
            // 
            this.lbPlaybookNameHeading.Location = new System.Drawing.Point(8, 44);
            this.lbPlaybookNameHeading.Name = "lbPlaybookNameHeading";
            this.lbPlaybookNameHeading.Size = new System.Drawing.Size(48, 20);
            this.lbPlaybookNameHeading.TabIndex = 4;
            this.lbPlaybookNameHeading.Text = "Name:";
            // 
            // lblPlaybookName
            // 
            this.lblPlaybookName.Location = new System.Drawing.Point(56, 44);
            this.lblPlaybookName.Name = "lblPlaybookName";
            this.lblPlaybookName.Size = new System.Drawing.Size(264, 20);
            this.lblPlaybookName.TabIndex = 5;
            // 
            // lblPlaybookLastEditedHeading
            // 
            this.lblPlaybookLastEditedHeading.Location = new System.Drawing.Point(336, 44);
            this.lblPlaybookLastEditedHeading.Name = "lblPlaybookLastEditedHeading";
            this.lblPlaybookLastEditedHeading.Size = new System.Drawing.Size(72, 20);
            this.lblPlaybookLastEditedHeading.TabIndex = 6;
            this.lblPlaybookLastEditedHeading.Text = "Last Edited:";
            // 
            // lblPlaybookLastEdited
            // 
            this.lblPlaybookLastEdited.Location = new System.Drawing.Point(408, 44);
            this.lblPlaybookLastEdited.Name = "lblPlaybookLastEdited";
            this.lblPlaybookLastEdited.Size = new System.Drawing.Size(200, 20);
            this.lblPlaybookLastEdited.TabIndex = 7;
            // 
            // tbpFormation
            // 
            this.tbpFormation.Controls.Add(this.pnlFormation);
            this.tbpFormation.Controls.Add(this.pnlFormationTools);
            this.tbpFormation.Location = new System.Drawing.Point(4, 22);
            this.tbpFormation.Name = "tbpFormation";
            this.tbpFormation.Size = new System.Drawing.Size(768, 663);
            this.tbpFormation.TabIndex = 1;
            this.tbpFormation.Text = "Formation";
            // 
            // pnlFormation
            // 
            this.pnlFormation.Controls.Add(this.picFormation);
            this.pnlFormation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFormation.Location = new System.Drawing.Point(0, 0);
            this.pnlFormation.Name = "pnlFormation";
            this.pnlFormation.Size = new System.Drawing.Size(544, 663);
            this.pnlFormation.TabIndex = 0;
            // 
            // picFormation
            // 
            this.picFormation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picFormation.Location = new System.Drawing.Point(0, 0);
            this.picFormation.Name = "picFormation";
            this.picFormation.Size = new System.Drawing.Size(544, 663);
            this.picFormation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFormation.TabIndex = 0;
            this.picFormation.TabStop = false;
            // 
            // pnlFormationTools
            // 
            this.pnlFormationTools.Controls.Add(this.btnFormationNew);
            this.pnlFormationTools.Controls.Add(this.btnFormationSave);
            this.pnlFormationTools.Controls.Add(this.btnFormationDelete);
            this.pnlFormationTools.Controls.Add(this.lblFormationNameHeading);
            this.pnlFormationTools.Controls.Add(this.lblFormationName);
            this.pnlFormationTools.Controls.Add(this.lblFormationLastEditedHeading);
            this.pnlFormationTools.Controls.Add(this.lblFormationLastEdited);
            this.pnlFormationTools.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFormationTools.Location = new System.Drawing.Point(544, 0);
            this.pnlFormationTools.Name = "pnlFormationTools";
            this.pnlFormationTools.Size = new System.Drawing.Size(224, 663);
            this.pnlFormationTools.TabIndex = 1;
            // 
            // btnFormationNew
            // 
            this.btnFormationNew.Location = new System.Drawing.Point(8, 8);
            this.btnFormationNew.Name = "btnFormationNew";
            this.btnFormationNew.Size = new System.Drawing.Size(64, 23);
            this.btnFormationNew.TabIndex = 0;
            this.btnFormationNew.Text = "New";
            // 
            // btnFormationSave
            // 
            this.btnFormationSave.Location = new System.Drawing.Point(80, 8);
            this.btnFormationSave.Name = "btnFormationSave";
            this.btnFormationSave.Size = new System.Drawing.Size(64, 23);
            this.btnFormationSave.TabIndex = 1;
            this.btnFormationSave.Text = "Save";
            // 
            // btnFormationDelete
            // 
            this.btnFormationDelete.Location = new System.Drawing.Point(152, 8);
            this.btnFormationDelete.Name = "btnFormationDelete";
            this.btnFormationDelete.Size = new System.Drawing.Size(64, 23);
            this.btnFormationDelete.TabIndex = 2;
            this.btnFormationDelete.Text = "Delete";
            // 
            // lblFormationNameHeading
            // 
            this.lblFormationNameHeading.Location = new System.Drawing.Point(8, 40);
            this.lblFormationNameHeading.Name = "lblFormationNameHeading";
            this.lblFormationNameHeading.Size = new System.Drawing.Size(72, 20);
            this.lblFormationNameHeading.TabIndex = 3;
            this.lblFormationNameHeading.Text = "Name:";
            // 
            // lblFormationName
            // 
            this.lblFormationName.Location = new System.Drawing.Point(80, 40);
            this.lblFormationName.Name = "lblFormationName";
            this.lblFormationName.Size = new System.Drawing.Size(136, 20);
            this.lblFormationName.TabIndex = 4;
            // 
            // lblFormationLastEditedHeading
            // 
            this.lblFormationLastEditedHeading.Location = new System.Drawing.Point(8, 64);
            this.lblFormationLastEditedHeading.Name = "lblFormationLastEditedHeading";
            this.lblFormationLastEditedHeading.Size = new System.Drawing.Size(72, 20);
            this.lblFormationLastEditedHeading.TabIndex = 5;
            this.lblFormationLastEditedHeading.Text = "Last Edited:";
            // 
            // lblFormationLastEdited
            // 
            this.lblFormationLastEdited.Location = new System.Drawing.Point(80, 64);
            this.lblFormationLastEdited.Name = "lblFormationLastEdited";
            this.lblFormationLastEdited.Size = new System.Drawing.Size(136, 20);
            this.lblFormationLastEdited.TabIndex = 6;
            // 
            // tbpPlay
            // 
            this.tbpPlay.Controls.Add(this.pnlPlay);
            this.tbpPlay.Location = new System.Drawing.Point(4, 22);
            this.tbpPlay.Name = "tbpPlay";
            this.tbpPlay.Size = new System.Drawing.Size(768, 663);
            this.tbpPlay.TabIndex = 2;
            this.tbpPlay.Text = "Play";
            // 
            // pnlPlay
            // 
            this.pnlPlay.Controls.Add(this.pnlPicPlay);
            this.pnlPlay.Controls.Add(this.pnlPlayTools);
            this.pnlPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlay.Location = new System.Drawing.Point(0, 0);
            this.pnlPlay.Name = "pnlPlay";
            this.pnlPlay.Size = new System.Drawing.Size(768, 663);
            this.pnlPlay.TabIndex = 0;
            // 
            // pnlPicPlay
            // 
            this.pnlPicPlay.Controls.Add(this.picPlay);
            this.pnlPicPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicPlay.Location = new System.Drawing.Point(0, 0);
            this.pnlPicPlay.Name = "pnlPicPlay";
            this.pnlPicPlay.Size = new System.Drawing.Size(536, 663);
            this.pnlPicPlay.TabIndex = 0;
            // 
            // picPlay
            // 
            this.picPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPlay.Location = new System.Drawing.Point(0, 0);
            this.picPlay.Name = "picPlay";
            this.picPlay.Size = new System.Drawing.Size(536, 663);
            this.picPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPlay.TabIndex = 0;
            this.picPlay.TabStop = false;
            // 
            // pnlPlayTools
            // 
            this.pnlPlayTools.Controls.Add(this.btnPlayNew);
            this.pnlPlayTools.Controls.Add(this.btnPlaySave);
            this.pnlPlayTools.Controls.Add(this.btnPlayDelete);
            this.pnlPlayTools.Controls.Add(this.btnPlayPrint);
            this.pnlPlayTools.Controls.Add(this.lbPlayNameHeading);
            this.pnlPlayTools.Controls.Add(this.lblPlayName);
            this.pnlPlayTools.Controls.Add(this.lblPlayLastEditedHeading);
            this.pnlPlayTools.Controls.Add(this.lblPlayLastEdited);
            this.pnlPlayTools.Controls.Add(this.lblFieldImage);
            this.pnlPlayTools.Controls.Add(this.cmbxFieldImage);
            this.pnlPlayTools.Controls.Add(this.chkbxDisplayNames);
            this.pnlPlayTools.Controls.Add(this.gbxRoute);
            this.pnlPlayTools.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPlayTools.Location = new System.Drawing.Point(536, 0);
            this.pnlPlayTools.Name = "pnlPlayTools";
            this.pnlPlayTools.Size = new System.Drawing.Size(232, 663);
            this.pnlPlayTools.TabIndex = 1;
            // 
            // btnPlayNew
            // 
            this.btnPlayNew.Location = new System.Drawing.Point(8, 8);
            this.btnPlayNew.Name = "btnPlayNew";
            this.btnPlayNew.Size = new System.Drawing.Size(104, 23);
            this.btnPlayNew.TabIndex = 0;
            this.btnPlayNew.Text = "New";
            this.btnPlayNew.Click += new System.EventHandler(this.btnPlayNew_Click);
            // 
            // btnPlaySave
            // 
            this.btnPlaySave.Location = new System.Drawing.Point(120, 8);
            this.btnPlaySave.Name = "btnPlaySave";
            this.btnPlaySave.Size = new System.Drawing.Size(104, 23);
            this.btnPlaySave.TabIndex = 1;
            this.btnPlaySave.Text = "Save";
            this.btnPlaySave.Click += new System.EventHandler(this.btnPlaySave_Click);
            // 
            // btnPlayDelete
            // 
            this.btnPlayDelete.Location = new System.Drawing.Point(8, 40);
            this.btnPlayDelete.Name = "btnPlayDelete";
            this.btnPlayDelete.Size = new System.Drawing.Size(104, 23);
            this.btnPlayDelete.TabIndex = 2;
            this.btnPlayDelete.Text = "Delete";
            this.btnPlayDelete.Click += new System.EventHandler(this.btnPlayDelete_Click);
            // 
            // btnPlayPrint
            // 
            this.btnPlayPrint.Location = new System.Drawing.Point(120, 40);
            this.btnPlayPrint.Name = "btnPlayPrint";
            this.btnPlayPrint.Size = new System.Drawing.Size(104, 23);
            this.btnPlayPrint.TabIndex = 3;
            this.btnPlayPrint.Text = "Print";
            this.btnPlayPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lbPlayNameHeading
            // 
            this.lbPlayNameHeading.Location = new System.Drawing.Point(8, 72);
            this.lbPlayNameHeading.Name = "lbPlayNameHeading";
            this.lbPlayNameHeading.Size = new System.Drawing.Size(72, 20);
            this.lbPlayNameHeading.TabIndex = 4;
            this.lbPlayNameHeading.Text = "Name:";
            // 
            // lblPlayName
            // 
            this.lblPlayName.Location = new System.Drawing.Point(80, 72);
            this.lblPlayName.Name = "lblPlayName";
            this.lblPlayName.Size = new System.Drawing.Size(144, 20);
            this.lblPlayName.TabIndex = 5;
            // 
            // lblPlayLastEditedHeading
            // 
            this.lblPlayLastEditedHeading.Location = new System.Drawing.Point(8, 96);
            this.lblPlayLastEditedHeading.Name = "lblPlayLastEditedHeading";
            this.lblPlayLastEditedHeading.Size = new System.Drawing.Size(72, 20);
            this.lblPlayLastEditedHeading.TabIndex = 6;
            this.lblPlayLastEditedHeading.Text = "Last Edited:";
            // 
            // lblPlayLastEdited
            // 
            this.lblPlayLastEdited.Location = new System.Drawing.Point(80, 96);
            this.lblPlayLastEdited.Name = "lblPlayLastEdited";
            this.lblPlayLastEdited.Size = new System.Drawing.Size(144, 20);
            this.lblPlayLastEdited.TabIndex = 7;
            // 
            // lblFieldImage
            // 
            this.lblFieldImage.Location = new System.Drawing.Point(8, 124);
            this.lblFieldImage.Name = "lblFieldImage";
            this.lblFieldImage.Size = new System.Drawing.Size(72, 20);
            this.lblFieldImage.TabIndex = 8;
            this.lblFieldImage.Text = "Field:";
            // 
            // cmbxFieldImage
            // 
            this.cmbxFieldImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFieldImage.Location = new System.Drawing.Point(80, 120);
            this.cmbxFieldImage.Name = "cmbxFieldImage";
            this.cmbxFieldImage.Size = new System.Drawing.Size(144, 21);
            this.cmbxFieldImage.TabIndex = 9;
            // 
            // chkbxDisplayNames
            // 
            this.chkbxDisplayNames.Location = new System.Drawing.Point(8, 148);
            this.chkbxDisplayNames.Name = "chkbxDisplayNames";
            this.chkbxDisplayNames.Size = new System.Drawing.Size(216, 24);
            this.chkbxDisplayNames.TabIndex = 10;
            this.chkbxDisplayNames.Text = "Display Names";
            // 
            // gbxRoute
            // 
            this.gbxRoute.Controls.Add(this.gbxRouteImageColor);
            this.gbxRoute.Controls.Add(this.gbxRouteImageStyle);
            this.gbxRoute.Controls.Add(this.gbxRouteImageEndType);
            this.gbxRoute.Controls.Add(this.gbxRouteImageAttachmentPoint);
            this.gbxRoute.Enabled = false;
            this.gbxRoute.Location = new System.Drawing.Point(8, 180);
            this.gbxRoute.Name = "gbxRoute";
            this.gbxRoute.Size = new System.Drawing.Size(216, 240);
            this.gbxRoute.TabIndex = 11;
            this.gbxRoute.TabStop = false;
            this.gbxRoute.Text = "Route";
            // 
            // gbxRouteImageColor
            // 
            this.gbxRouteImageColor.Controls.Add(this.radRouteImageColorBlack);
            this.gbxRouteImageColor.Controls.Add(this.radRouteImageColorYellow);
            this.gbxRouteImageColor.Controls.Add(this.radRouteImageColorRed);
            this.gbxRouteImageColor.Controls.Add(this.radRouteImageColorBlue);
            this.gbxRouteImageColor.Location = new System.Drawing.Point(8, 16);
            this.gbxRouteImageColor.Name = "gbxRouteImageColor";
            this.gbxRouteImageColor.Size = new System.Drawing.Size(200, 64);
            this.gbxRouteImageColor.TabIndex = 0;
            this.gbxRouteImageColor.TabStop = false;
            this.gbxRouteImageColor.Text = "Color";
            // 
            // radRouteImageColorBlack
            // 
            this.radRouteImageColorBlack.Checked = true;
            this.radRouteImageColorBlack.Location = new System.Drawing.Point(8, 16);
            this.radRouteImageColorBlack.Name = "radRouteImageColorBlack";
            this.radRouteImageColorBlack.Size = new System.Drawing.Size(88, 20);
            this.radRouteImageColorBlack.TabIndex = 0;
            this.radRouteImageColorBlack.TabStop = true;
            this.radRouteImageColorBlack.Text = "Black";
            this.radRouteImageColorBlack.CheckedChanged += new System.EventHandler(this.radRouteColorBlack_CheckedChanged);
            // 
            // radRouteImageColorYellow
            // 
            this.radRouteImageColorYellow.Location = new System.Drawing.Point(104, 16);
            this.radRouteImageColorYellow.Name = "radRouteImageColorYellow";
            this.radRouteImageColorYellow.Size = new System.Drawing.Size(88, 20);
            this.radRouteImageColorYellow.TabIndex = 1;
            this.radRouteImageColorYellow.Text = "Yellow";
            this.radRouteImageColorYellow.CheckedChanged += new System.EventHandler(this.radRouteColorYellow_CheckedChanged);
            // 
            // radRouteImageColorRed
            // 
            this.radRouteImageColorRed.Location = new System.Drawing.Point(8, 38);
            this.radRouteImageColorRed.Name = "radRouteImageColorRed";
            this.radRouteImageColorRed.Size = new System.Drawing.Size(88, 20);
            this.radRouteImageColorRed.TabIndex = 2;
            this.radRouteImageColorRed.Text = "Red";
            this.radRouteImageColorRed.CheckedChanged += new System.EventHandler(this.radRouteColorRed_CheckedChanged);
            // 
            // radRouteImageColorBlue
            // 
            this.radRouteImageColorBlue.Location = new System.Drawing.Point(104, 38);
            this.radRouteImageColorBlue.Name = "radRouteImageColorBlue";
            this.radRouteImageColorBlue.Size = new System.Drawing.Size(88, 20);
            this.radRouteImageColorBlue.TabIndex = 3;
            this.radRouteImageColorBlue.Text = "Blue";
            this.radRouteImageColorBlue.CheckedChanged += new System.EventHandler(this.radRouteColorBlue_CheckedChanged);
            // 
            // gbxRouteImageStyle
            // 
            this.gbxRouteImageStyle.Controls.Add(this.radRouteImageStyleSolid);
            this.gbxRouteImageStyle.Controls.Add(this.radRouteImageStyleDashDot);
            this.gbxRouteImageStyle.Location = new System.Drawing.Point(8, 84);
            this.gbxRouteImageStyle.Name = "gbxRouteImageStyle";
            this.gbxRouteImageStyle.Size = new System.Drawing.Size(200, 44);
            this.gbxRouteImageStyle.TabIndex = 1;
            this.gbxRouteImageStyle.TabStop = false;
            this.gbxRouteImageStyle.Text = "Line";
            // 
            // radRouteImageStyleSolid
            // 
            this.radRouteImageStyleSolid.Checked = true;
            this.radRouteImageStyleSolid.Location = new System.Drawing.Point(8, 16);
            this.radRouteImageStyleSolid.Name = "radRouteImageStyleSolid";
            this.radRouteImageStyleSolid.Size = new System.Drawing.Size(88, 20);
            this.radRouteImageStyleSolid.TabIndex = 0;
            this.radRouteImageStyleSolid.TabStop = true;
            this.radRouteImageStyleSolid.Text = "Solid";
            this.radRouteImageStyleSolid.CheckedChanged += new System.EventHandler(this.radRouteLineTypeSolid_CheckedChanged);
            // 
            // radRouteImageStyleDashDot
            // 
            this.radRouteImageStyleDashDot.Location = new System.Drawing.Point(104, 16);
            this.radRouteImageStyleDashDot.Name = "radRouteImageStyleDashDot";
            this.radRouteImageStyleDashDot.Size = new System.Drawing.Size(88, 20);
            this.radRouteImageStyleDashDot.TabIndex = 1;
            this.radRouteImageStyleDashDot.Text = "Dash Dot";
            this.radRouteImageStyleDashDot.CheckedChanged += new System.EventHandler(this.radRouteLineTypeDot_CheckedChanged);
            // 
            // gbxRouteImageEndType
            // 
            this.gbxRouteImageEndType.Controls.Add(this.radRouteImageEndTypeArrow);
            this.gbxRouteImageEndType.Controls.Add(this.radRouteImageEndTypeT);
            this.gbxRouteImageEndType.Controls.Add(this.radRouteImageEndTypeNone);
            this.gbxRouteImageEndType.Location = new System.Drawing.Point(8, 132);
            this.gbxRouteImageEndType.Name = "gbxRouteImageEndType";
            this.gbxRouteImageEndType.Size = new System.Drawing.Size(200, 44);
            this.gbxRouteImageEndType.TabIndex = 2;
            this.gbxRouteImageEndType.TabStop = false;
            this.gbxRouteImageEndType.Text = "End";
            // 
            // radRouteImageEndTypeArrow
            // 
            this.radRouteImageEndTypeArrow.Checked = true;
            this.radRouteImageEndTypeArrow.Location = new System.Drawing.Point(8, 16);
            this.radRouteImageEndTypeArrow.Name = "radRouteImageEndTypeArrow";
            this.radRouteImageEndTypeArrow.Size = new System.Drawing.Size(64, 20);
            this.radRouteImageEndTypeArrow.TabIndex = 0;
            this.radRouteImageEndTypeArrow.TabStop = true;
            this.radRouteImageEndTypeArrow.Text = "Arrow";
            this.radRouteImageEndTypeArrow.CheckedChanged += new System.EventHandler(this.radRouteImageEndTypeArrow_CheckedChanged);
            // 
            // radRouteImageEndTypeT
            // 
            this.radRouteImageEndTypeT.Location = new System.Drawing.Point(76, 16);
            this.radRouteImageEndTypeT.Name = "radRouteImageEndTypeT";
            this.radRouteImageEndTypeT.Size = new System.Drawing.Size(48, 20);
            this.radRouteImageEndTypeT.TabIndex = 1;
            this.radRouteImageEndTypeT.Text = "T";
            this.radRouteImageEndTypeT.CheckedChanged += new System.EventHandler(this.radRouteImageEndTypeT_CheckedChanged);
            // 
            // radRouteImageEndTypeNone
            // 
            this.radRouteImageEndTypeNone.Location = new System.Drawing.Point(128, 16);
            this.radRouteImageEndTypeNone.Name = "radRouteImageEndTypeNone";
            this.radRouteImageEndTypeNone.Size = new System.Drawing.Size(64, 20);
            this.radRouteImageEndTypeNone.TabIndex = 2;
            this.radRouteImageEndTypeNone.Text = "None";
            this.radRouteImageEndTypeNone.CheckedChanged += new System.EventHandler(this.radRouteImageEndTypeNone_CheckedChanged);
            // 
            // gbxRouteImageAttachmentPoint
            // 
            this.gbxRouteImageAttachmentPoint.Controls.Add(this.radRouteImageAttachmentPointTop);
            this.gbxRouteImageAttachmentPoint.Controls.Add(this.radRouteImageAttachmentPointBottom);
            this.gbxRouteImageAttachmentPoint.Location = new System.Drawing.Point(8, 180);
            this.gbxRouteImageAttachmentPoint.Name = "gbxRouteImageAttachmentPoint";
            this.gbxRouteImageAttachmentPoint.Size = new System.Drawing.Size(200, 44);
            this.gbxRouteImageAttachmentPoint.TabIndex = 3;
            this.gbxRouteImageAttachmentPoint.TabStop = false;
            this.gbxRouteImageAttachmentPoint.Text = "Attach At";
            // 
            // radRouteImageAttachmentPointTop
            // 
            this.radRouteImageAttachmentPointTop.Checked = true;
            this.radRouteImageAttachmentPointTop.Location = new System.Drawing.Point(8, 16);
            this.radRouteImageAttachmentPointTop.Name = "radRouteImageAttachmentPointTop";
            this.radRouteImageAttachmentPointTop.Size = new System.Drawing.Size(88, 20);
            this.radRouteImageAttachmentPointTop.TabIndex = 0;
            this.radRouteImageAttachmentPointTop.TabStop = true;
            this.radRouteImageAttachmentPointTop.Text = "Top";
            // 
            // radRouteImageAttachmentPointBottom
            // 
            this.radRouteImageAttachmentPointBottom.Location = new System.Drawing.Point(104, 16);
            this.radRouteImageAttachmentPointBottom.Name = "radRouteImageAttachmentPointBottom";
            this.radRouteImageAttachmentPointBottom.Size = new System.Drawing.Size(88, 20);
            this.radRouteImageAttachmentPointBottom.TabIndex = 1;
            this.radRouteImageAttachmentPointBottom.Text = "Bottom";
            // 
            // tbpPlayer
            // 
            this.tbpPlayer.Controls.Add(this.pnlPlayer);
            this.tbpPlayer.Location = new System.Drawing.Point(4, 22);
            this.tbpPlayer.Name = "tbpPlayer";
            this.tbpPlayer.Size = new System.Drawing.Size(768, 663);
            this.tbpPlayer.TabIndex = 3;
            this.tbpPlayer.Text = "Player";
            // 
            // pnlPlayer
            // 
            this.pnlPlayer.Controls.Add(this.pnlPlayerControls);
            this.pnlPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlayer.Location = new System.Drawing.Point(0, 0);
            this.pnlPlayer.Name = "pnlPlayer";
            this.pnlPlayer.Size = new System.Drawing.Size(768, 663);
            this.pnlPlayer.TabIndex = 0;
            // 
            // pnlPlayerControls
            // 
            this.pnlPlayerControls.Controls.Add(this.btnPlayerNew);
            this.pnlPlayerControls.Controls.Add(this.btnPlayerSave);
            this.pnlPlayerControls.Controls.Add(this.btnPlayerDelete);
            this.pnlPlayerControls.Controls.Add(this.lblPlayerNameHeading);
            this.pnlPlayerControls.Controls.Add(this.lblPlayerName);
            this.pnlPlayerControls.Controls.Add(this.lblPlayerLastEditedHeading);
            this.pnlPlayerControls.Controls.Add(this.lblPlayerLastEdited);
            this.pnlPlayerControls.Controls.Add(this.lblPositionName);
            this.pnlPlayerControls.Controls.Add(this.txtPositionName);
            this.pnlPlayerControls.Controls.Add(this.gbxPlayerImageColor);
            this.pnlPlayerControls.Controls.Add(this.gbxPlayerImageShape);
            this.pnlPlayerControls.Location = new System.Drawing.Point(8, 8);
            this.pnlPlayerControls.Name = "pnlPlayerControls";
            this.pnlPlayerControls.Size = new System.Drawing.Size(392, 240);
            this.pnlPlayerControls.TabIndex = 0;
            // 
            // btnPlayerNew
            // 
            this.btnPlayerNew.Location = new System.Drawing.Point(8, 8);
            this.btnPlayerNew.Name = "btnPlayerNew";
            this.btnPlayerNew.Size = new System.Drawing.Size(75, 23);
            this.btnPlayerNew.TabIndex = 0;
            this.btnPlayerNew.Text = "New";
            this.btnPlayerNew.Click += new System.EventHandler(this.btnPlayerNew_Click);
            // 
            // btnPlayerSave
            // 
            this.btnPlayerSave.Location = new System.Drawing.Point(88, 8);
            this.btnPlayerSave.Name = "btnPlayerSave";
            this.btnPlayerSave.Size = new System.Drawing.Size(75, 23);
            this.btnPlayerSave.TabIndex = 1;
            this.btnPlayerSave.Text = "Save";
            this.btnPlayerSave.Click += new System.EventHandler(this.btnPlayerSave_Click);
            // 
            // btnPlayerDelete
            // 
            this.btnPlayerDelete.Location = new System.Drawing.Point(168, 8);
            this.btnPlayerDelete.Name = "btnPlayerDelete";
            this.btnPlayerDelete.Size = new System.Drawing.Size(75, 23);
            this.btnPlayerDelete.TabIndex = 2;
            this.btnPlayerDelete.Text = "Delete";
            this.btnPlayerDelete.Click += new System.EventHandler(this.btnPlayerDelete_Click);
            // 
            // lblPlayerNameHeading
            // 
            this.lblPlayerNameHeading.Location = new System.Drawing.Point(8, 44);
            this.lblPlayerNameHeading.Name = "lblPlayerNameHeading";
            this.lblPlayerNameHeading.Size = new System.Drawing.Size(80, 20);
            this.lblPlayerNameHeading.TabIndex = 3;
            this.lblPlayerNameHeading.Text = "Name:";
            // 
            // lblPlayerName
            // 
            this.lblPlayerName.Location = new System.Drawing.Point(88, 44);
            this.lblPlayerName.Name = "lblPlayerName";
            this.lblPlayerName.Size = new System.Drawing.Size(296, 20);
            this.lblPlayerName.TabIndex = 4;
            // 
            // lblPlayerLastEditedHeading
            // 
            this.lblPlayerLastEditedHeading.Location = new System.Drawing.Point(8, 68);
            this.lblPlayerLastEditedHeading.Name = "lblPlayerLastEditedHeading";
            this.lblPlayerLastEditedHeading.Size = new System.Drawing.Size(80, 20);
            this.lblPlayerLastEditedHeading.TabIndex = 5;
            this.lblPlayerLastEditedHeading.Text = "Last Edited:";
            // 
            // lblPlayerLastEdited
            // 
            this.lblPlayerLastEdited.Location = new System.Drawing.Point(88, 68);
            this.lblPlayerLastEdited.Name = "lblPlayerLastEdited";
            this.lblPlayerLastEdited.Size = new System.Drawing.Size(296, 20);
            this.lblPlayerLastEdited.TabIndex = 6;
            // 
            // lblPositionName
            // 
            this.lblPositionName.Location = new System.Drawing.Point(8, 96);
            this.lblPositionName.Name = "lblPositionName";
            this.lblPositionName.Size = new System.Drawing.Size(80, 20);
            this.lblPositionName.TabIndex = 7;
            this.lblPositionName.Text = "Position:";
            // 
            // txtPositionName
            // 
            this.txtPositionName.Location = new System.Drawing.Point(88, 92);
            this.txtPositionName.MaxLength = 50;
            this.txtPositionName.Name = "txtPositionName";
            this.txtPositionName.Size = new System.Drawing.Size(120, 20);
            this.txtPositionName.TabIndex = 8;
            // 
            // gbxPlayerImageColor
            // 
            this.gbxPlayerImageColor.Controls.Add(this.radPlayerImageRed);
            this.gbxPlayerImageColor.Controls.Add(this.radPlayerImageBlue);
            this.gbxPlayerImageColor.Controls.Add(this.radPlayerImageYellow);
            this.gbxPlayerImageColor.Location = new System.Drawing.Point(8, 124);
            this.gbxPlayerImageColor.Name = "gbxPlayerImageColor";
            this.gbxPlayerImageColor.Size = new System.Drawing.Size(184, 100);
            this.gbxPlayerImageColor.TabIndex = 9;
            this.gbxPlayerImageColor.TabStop = false;
            this.gbxPlayerImageColor.Text = "Color";
            // 
            // radPlayerImageRed
            // 
            this.radPlayerImageRed.Checked = true;
            this.radPlayerImageRed.Location = new System.Drawing.Point(8, 20);
            this.radPlayerImageRed.Name = "radPlayerImageRed";
            this.radPlayerImageRed.Size = new System.Drawing.Size(168, 20);
            this.radPlayerImageRed.TabIndex = 0;
            this.radPlayerImageRed.TabStop = true;
            this.radPlayerImageRed.Text = "Red";
            this.radPlayerImageRed.CheckedChanged += new System.EventHandler(this.radPlayerImageRed_CheckedChanged);
            // 
            // radPlayerImageBlue
            // 
            this.radPlayerImageBlue.Location = new System.Drawing.Point(8, 44);
            this.radPlayerImageBlue.Name = "radPlayerImageBlue";
            this.radPlayerImageBlue.Size = new System.Drawing.Size(168, 20);
            this.radPlayerImageBlue.TabIndex = 1;
            this.radPlayerImageBlue.Text = "Blue";
            this.radPlayerImageBlue.CheckedChanged += new System.EventHandler(this.radPlayerImageBlue_CheckedChanged);
            // 
            // radPlayerImageYellow
            // 
            this.radPlayerImageYellow.Location = new System.Drawing.Point(8, 68);
            this.radPlayerImageYellow.Name = "radPlayerImageYellow";
            this.radPlayerImageYellow.Size = new System.Drawing.Size(168, 20);
            this.radPlayerImageYellow.TabIndex = 2;
            this.radPlayerImageYellow.Text = "Yellow";
            this.radPlayerImageYellow.CheckedChanged += new System.EventHandler(this.radPlayerImageYellow_CheckedChanged);
            // 
            // gbxPlayerImageShape
            // 
            this.gbxPlayerImageShape.Controls.Add(this.radPlayerImageCircle);
            this.gbxPlayerImageShape.Controls.Add(this.radPlayerImageSquare);
            this.gbxPlayerImageShape.Controls.Add(this.radPlayerImageTriangle);
            this.gbxPlayerImageShape.Location = new System.Drawing.Point(200, 124);
            this.gbxPlayerImageShape.Name = "gbxPlayerImageShape";
            this.gbxPlayerImageShape.Size = new System.Drawing.Size(184, 100);
            this.gbxPlayerImageShape.TabIndex = 10;
            this.gbxPlayerImageShape.TabStop = false;
            this.gbxPlayerImageShape.Text = "Shape";
            // 
            // radPlayerImageCircle
            // 
            this.radPlayerImageCircle.Checked = true;
            this.radPlayerImageCircle.Location = new System.Drawing.Point(8, 20);
            this.radPlayerImageCircle.Name = "radPlayerImageCircle";
            this.radPlayerImageCircle.Size = new System.Drawing.Size(168, 20);
            this.radPlayerImageCircle.TabIndex = 0;
            this.radPlayerImageCircle.TabStop = true;
            this.radPlayerImageCircle.Text = "Circle";
            this.radPlayerImageCircle.CheckedChanged += new System.EventHandler(this.radPlayerImageCircle_CheckedChanged);
            // 
            // radPlayerImageSquare
            // 
            this.radPlayerImageSquare.Location = new System.Drawing.Point(8, 44);
            this.radPlayerImageSquare.Name = "radPlayerImageSquare";
            this.radPlayerImageSquare.Size = new System.Drawing.Size(168, 20);
            this.radPlayerImageSquare.TabIndex = 1;
            this.radPlayerImageSquare.Text = "Square";
            this.radPlayerImageSquare.CheckedChanged += new System.EventHandler(this.radPlayerImageSquare_CheckedChanged);
            // 
            // radPlayerImageTriangle
            // 
            this.radPlayerImageTriangle.Location = new System.Drawing.Point(8, 68);
            this.radPlayerImageTriangle.Name = "radPlayerImageTriangle";
            this.radPlayerImageTriangle.Size = new System.Drawing.Size(168, 20);
            this.radPlayerImageTriangle.TabIndex = 2;
            this.radPlayerImageTriangle.Text = "Triangle";
            this.radPlayerImageTriangle.CheckedChanged += new System.EventHandler(this.radPlayerImageTriangle_CheckedChanged);
            // 
            // pnlExplorerAndPreviewer
            // 
            this.pnlExplorerAndPreviewer.Controls.Add(this.pnlExplorer);
            this.pnlExplorerAndPreviewer.Controls.Add(this.pnlPreviewer);
            this.pnlExplorerAndPreviewer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExplorerAndPreviewer.Location = new System.Drawing.Point(0, 0);
            this.pnlExplorerAndPreviewer.Name = "pnlExplorerAndPreviewer";
            this.pnlExplorerAndPreviewer.Size = new System.Drawing.Size(240, 689);
            this.pnlExplorerAndPreviewer.TabIndex = 0;
            // 
            // pnlExplorer
            // 
            this.pnlExplorer.Controls.Add(this.peeExplorer);
            this.pnlExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExplorer.Location = new System.Drawing.Point(0, 0);
            this.pnlExplorer.Name = "pnlExplorer";
            this.pnlExplorer.Size = new System.Drawing.Size(240, 465);
            this.pnlExplorer.TabIndex = 0;
            // 
            // peeExplorer
            // 
            this.peeExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peeExplorer.ImageIndex = 0;
            this.peeExplorer.ImageList = this.ilsTreeNodes;
            this.peeExplorer.LabelEdit = true;
            this.peeExplorer.Location = new System.Drawing.Point(0, 0);
            this.peeExplorer.Name = "peeExplorer";
            treeNode1.Name = "Playbooks";
            treeNode2.Name = "Plays";
            treeNode3.Name = "Players";
            treeNode4.Name = "PlayEditor";
            this.peeExplorer.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4});
            this.peeExplorer.SelectedImageIndex = 0;
            this.peeExplorer.Size = new System.Drawing.Size(240, 465);
            this.peeExplorer.TabIndex = 0;
            // 
            // pnlPreviewer
            // 
            this.pnlPreviewer.Controls.Add(this.prvPreviewer);
            this.pnlPreviewer.Controls.Add(this.lblPreviewHeading);
            this.pnlPreviewer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPreviewer.Location = new System.Drawing.Point(0, 465);
            this.pnlPreviewer.Name = "pnlPreviewer";
            this.pnlPreviewer.Size = new System.Drawing.Size(240, 224);
            this.pnlPreviewer.TabIndex = 1;
            // 
            // prvPreviewer
            // 
            this.prvPreviewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prvPreviewer.Location = new System.Drawing.Point(0, 20);
            this.prvPreviewer.Name = "prvPreviewer";
            this.prvPreviewer.Size = new System.Drawing.Size(240, 204);
            this.prvPreviewer.TabIndex = 1;
            this.prvPreviewer.TabStop = false;
            // 
            // lblPreviewHeading
            // 
            this.lblPreviewHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPreviewHeading.Location = new System.Drawing.Point(0, 0);
            this.lblPreviewHeading.Name = "lblPreviewHeading";
            this.lblPreviewHeading.Size = new System.Drawing.Size(240, 20);
            this.lblPreviewHeading.TabIndex = 0;
            this.lblPreviewHeading.Text = "Preview";
            // 
            // FootballPlayEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1016, 689);
            this.Controls.Add(this.pnlFootballPlayEditor);
            this.Menu = this.mnuMain;
            this.Name = "FootballPlayEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Football Play Editor";
            this.Load += new System.EventHandler(this.FootballPlayEditor_Load);
            this.pnlFootballPlayEditor.ResumeLayout(false);
            this.pnlFootballPlayEditors.ResumeLayout(false);
            this.tbcEditor.ResumeLayout(false);
            this.tbpPlaybook.ResumeLayout(false);
            this.gbxPlaybookButtons.ResumeLayout(false);
            this.tbpFormation.ResumeLayout(false);
            this.pnlFormation.ResumeLayout(false);
            this.pnlFormationTools.ResumeLayout(false);
            this.tbpPlay.ResumeLayout(false);
            this.pnlPlay.ResumeLayout(false);
            this.pnlPicPlay.ResumeLayout(false);
            this.pnlPlayTools.ResumeLayout(false);
            this.gbxRoute.ResumeLayout(false);
            this.gbxRouteImageColor.ResumeLayout(false);
            this.gbxRouteImageStyle.ResumeLayout(false);
            this.gbxRouteImageEndType.ResumeLayout(false);
            this.gbxRouteImageAttachmentPoint.ResumeLayout(false);
            this.tbpPlayer.ResumeLayout(false);
            this.pnlPlayer.ResumeLayout(false);
            this.pnlPlayerControls.ResumeLayout(false);
            this.pnlPlayerControls.PerformLayout();
            this.gbxPlayerImageColor.ResumeLayout(false);
            this.gbxPlayerImageShape.ResumeLayout(false);
            this.pnlExplorerAndPreviewer.ResumeLayout(false);
            this.pnlExplorer.ResumeLayout(false);
            this.pnlPreviewer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
