/*
 * Declares the controls and editing state of the main editor window, and holds the program's entry
 * point. Main attaches a handler for unhandled UI-thread exceptions and then runs the message loop
 * on a new editor form. When an exception escapes an event handler, the handler writes it to the
 * error file named in the application settings. It then warns the user and exits the application.
 * The constructor builds the designer controls first and then the non-designer ones. The fields at
 * the end track the playbook, play, player and playbook picture that the form is working on, and
 * all start null.
 */
using System;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Configuration;
using OblaTo.PlayEditor.Football.Logic;
using OblaTo.PlayEditor.Football.Data;
using OblaTo.PlayEditor.Logic;
using OblaTo.PlayEditor.IControls.PreviewControl;
using OblaTo.PlayEditor.IControls.ExplorerControl;

using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.Football
{
    public partial class FootballPlayEditor : System.Windows.Forms.Form
    {		
        //UI
        #region UI
        private System.Windows.Forms.Panel pnlFormationTools;
        private System.Windows.Forms.Panel pnlPlayTools;
        private System.Windows.Forms.Button btnFormationNew;
        private System.Windows.Forms.Button btnFormationSave;
        private System.Windows.Forms.Button btnFormationDelete;
        private System.Windows.Forms.Label lblPlayLastEditedHeading;
        private System.Windows.Forms.Label lblPlayLastEdited;
        private System.Windows.Forms.Panel pnlPicPlay;
        private System.Windows.Forms.PictureBox picPlay;
        private System.Windows.Forms.Label lblPlayerLastEdited;
        private System.Windows.Forms.Panel pnlPlay;        
        private System.Windows.Forms.Button btnPlayNew;
        private System.Windows.Forms.Button btnPlaySave;
        private System.Windows.Forms.Button btnPlayDelete;

        private System.Windows.Forms.Panel pnlExplorerAndPreviewer;
        private System.Windows.Forms.Panel pnlExplorer;
        private OblaTo.PlayEditor.IControls.ExplorerControl.PlayEditorExplorer peeExplorer;

        private System.Windows.Forms.Panel pnlPreviewer;
        private PlayEditorPreviewer prvPreviewer;
        private System.Windows.Forms.Label lblPreviewHeading;

        private System.Windows.Forms.GroupBox gbxRoute;
        private System.Windows.Forms.GroupBox gbxRouteImageEndType;
        private System.Windows.Forms.RadioButton radRouteImageEndTypeT;
        private System.Windows.Forms.RadioButton radRouteImageEndTypeArrow;
        private System.Windows.Forms.GroupBox gbxRouteImageStyle;
        private System.Windows.Forms.RadioButton radRouteImageStyleSolid;
        private System.Windows.Forms.RadioButton radRouteImageStyleDashDot;
        private System.Windows.Forms.GroupBox gbxRouteImageColor;
        private System.Windows.Forms.RadioButton radRouteImageColorBlack;
        private System.Windows.Forms.RadioButton radRouteImageColorYellow;
        private System.Windows.Forms.RadioButton radRouteImageColorRed;
        private System.Windows.Forms.RadioButton radRouteImageColorBlue;
        private System.Windows.Forms.GroupBox gbxRouteImageAttachmentPoint;
        private System.Windows.Forms.RadioButton radRouteImageAttachmentPointBottom;
        private System.Windows.Forms.RadioButton radRouteImageAttachmentPointTop;
        private System.Windows.Forms.Panel pnlPlayer;
        private System.Windows.Forms.Panel pnlPlayerControls;
        private System.Windows.Forms.Button btnPlaybookNew;
        private System.Windows.Forms.Button btnPlaybookSave;
        private System.Windows.Forms.Button btnPlaybookDelete;
        private System.Windows.Forms.GroupBox gbxPlaybookButtons;
        private System.Windows.Forms.Label lblPlayName;
        private System.Windows.Forms.Label lbPlayNameHeading;
        private System.Windows.Forms.Button btnPlayPrint;
        private System.Windows.Forms.Button btnPlaybookPrint;
        private System.Windows.Forms.Label lblPlaybookName;
        private System.Windows.Forms.Label lblPlaybookLastEdited;
        private System.Windows.Forms.ContextMenu ctxtPlayMenu;
        private System.Windows.Forms.ContextMenu ctxtPlaybookMenu;
        private System.Windows.Forms.ContextMenu ctxtExplorerMenu;
        private System.Windows.Forms.RadioButton radRouteImageEndTypeNone;
        private System.Windows.Forms.ComboBox cmbxFieldImage;
        private System.Windows.Forms.Label lblFieldImage;
        private System.Windows.Forms.PrintDialog printDialog;
        private PrintDocument printDocument;
        private System.Windows.Forms.Label lbPlaybookNameHeading;
        private System.Windows.Forms.Label lblPlaybookLastEditedHeading;
        private System.Windows.Forms.Label lblFormationLastEditedHeading;
        private System.Windows.Forms.Label lblFormationLastEdited;
        private System.Windows.Forms.CheckBox chkbxDisplayNames;
        private System.Windows.Forms.MenuItem mnuFileBackupExitSeparator;
        private System.Windows.Forms.MenuItem mnuFileNewExitSeparator;
        private System.Windows.Forms.MenuItem mnuFileBackup;

        private PlayBackGrounds[] playBackgrounds;

        private System.Windows.Forms.MenuItem ctxtExplorerMenuItemAddPlaybook;
        private System.Windows.Forms.MenuItem ctxtExplorerMenuItemAddPlay;
        private System.Windows.Forms.MenuItem ctxtExplorerMenuItemAddPlayer;
        private System.Windows.Forms.MenuItem ctxtExplorerMenuItemDeletePlaybook;
        private System.Windows.Forms.MenuItem ctxtExplorerMenuItemDeletePlay;
        private System.Windows.Forms.MenuItem ctxtExplorerMenuItemDeletePlayer;
        private System.Windows.Forms.MenuItem ctxtExplorerMenuItemViewPlaybook;
        private System.Windows.Forms.MenuItem ctxtExplorerMenuItemViewPlay;
        private System.Windows.Forms.MenuItem ctxtExplorerMenuItemViewPlayer;
        private System.Windows.Forms.MenuItem ctxtPlaybookMenuItemRemovePlay;
        private System.Windows.Forms.MenuItem ctxtPlaybookMenuItemViewPlay;
        private System.Windows.Forms.MenuItem ctxtPlayMenuItemEndRoute;
        private System.Windows.Forms.MenuItem ctxtPlayMenuItemDeleteRoute;
        private System.Windows.Forms.MenuItem ctxtPlayMenuItemDeletePlayer;
        private System.Windows.Forms.MenuItem ctxtPlayMenuItemActivatePlayer;
        private System.Windows.Forms.MenuItem ctxtPlayMenuItemReplicatePlay;
        private System.Windows.Forms.MenuItem ctxtPlayMenuItemReplicatePlayFormation;
        private System.Windows.Forms.MenuItem ctxtPlayMenuItemCopyToClipboard;
        #endregion

        /// <summary>
        /// Both flags start false. They are fields rather than locals so that one event handler can
        /// set a flag and a later handler on the same form can read it.
        /// </summary>
        private bool cancelExpandCollapse = false;
        private bool cancelSelect = false;

        /// <summary>
        /// These four tree-node references start null and are shared across the form's handlers, so
        /// any code that reads them must allow for null.
        /// </summary>
        private TreeNode originNode = null;
        private TreeNode originPlayerNode = null;
        private TreeNode originPlayNode = null;
        private TreeNode originPlaybookNode = null;

        private AboutDialog frmAbout;

        private System.Windows.Forms.MainMenu mnuMain;
        private System.Windows.Forms.ImageList ilsTreeNodes;

        private System.Windows.Forms.HelpProvider hprvMainHelp;
        private System.Windows.Forms.MenuItem mnuFile;
        private System.Windows.Forms.MenuItem mnuHelp;
        private System.Windows.Forms.MenuItem mnuFileExit;
        private System.Windows.Forms.MenuItem mnuFileNew;

        private System.Windows.Forms.MenuItem mnuFootballplayeditorhelp;
        private System.Windows.Forms.Panel pnlFootballPlayEditor;
        private System.Windows.Forms.TabPage tbpPlaybook;
        private System.Windows.Forms.TabPage tbpFormation;
        private System.Windows.Forms.Label lblFormationName;
        private System.Windows.Forms.Label lblFormationNameHeading;
        private System.Windows.Forms.TabPage tbpPlay;

        private System.Windows.Forms.PictureBox picFormation;
        private System.Windows.Forms.Panel pnlPlaybook;
        private System.Windows.Forms.Panel pnlFormation;
        private System.Windows.Forms.Panel pnlFootballPlayEditors;
        private System.Windows.Forms.MenuItem mnuAbout;

        

        /// <summary>
        /// Kept as a field so its position survives between separate calls. It is null until an
        /// enumerator is assigned. Under the IDictionaryEnumerator contract, Entry, Key and Value
        /// are only valid after MoveNext has returned true.
        /// </summary>
        private System.Collections.IDictionaryEnumerator printPlayEnumerator = null;

        /// <summary>
        /// These four stored sizes all start at 0, so nothing should treat 0 as a real measured
        /// width or height.
        /// </summary>
        private float lastPicPlayWidth = 0;
        private float lastPicPlayHeight = 0;
        private float lastPnlPlaybookWidth = 0;
        private float lastPnlPlaybookHeight = 0;

        /// <summary>
        /// The container that Dispose releases. It can be null, which Dispose checks before using
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblPositionName;
        private System.Windows.Forms.TextBox txtPositionName;
        private System.Windows.Forms.TabControl tbcEditor;
        private System.Windows.Forms.TabPage tbpPlayer;
        private System.Windows.Forms.Label lblPlayerName;
        private System.Windows.Forms.MenuItem mnuFileNewPlaybook;
        private System.Windows.Forms.MenuItem mnuFileNewPlay;
        private System.Windows.Forms.MenuItem mnuFileNewPlayer;
        private System.Windows.Forms.GroupBox gbxPlayerImageColor;
        private System.Windows.Forms.GroupBox gbxPlayerImageShape;
        private System.Windows.Forms.Button btnPlayerDelete;
        private System.Windows.Forms.Button btnPlayerNew;
        private System.Windows.Forms.Label lblPlayerLastEditedHeading;
        private System.Windows.Forms.RadioButton radPlayerImageYellow;
        private System.Windows.Forms.RadioButton radPlayerImageRed;
        private System.Windows.Forms.RadioButton radPlayerImageBlue;
        private System.Windows.Forms.RadioButton radPlayerImageCircle;
        private System.Windows.Forms.RadioButton radPlayerImageTriangle;
        private System.Windows.Forms.RadioButton radPlayerImageSquare;

        private Label lblPlayerNameHeading;
        private Button btnPlayerSave;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The handler must be attached before Run starts the message loop. ThreadException is
            // only raised for exceptions thrown on the UI thread while that loop dispatches
            // events. The form constructor on the next line runs before the loop starts, so an
            // exception thrown there escapes Main instead of reaching this handler.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);			
            Application.Run(new FootballPlayEditor());
        }

        /// <summary>
        /// Static because Main attaches it before any form instance exists.
        /// </summary>
        private static void Application_ThreadException(object sender, 
            System.Threading.ThreadExceptionEventArgs e)
        {
            // If the ErrorFileName key is missing, the AppSettings indexer returns null. The
            // message below then shows nothing where the file name belongs, because string
            // concatenation treats null as an empty string.
            string errorLogFile = ConfigurationSettings.AppSettings["ErrorFileName"];
            ExceptionOutput ehandler =
                new ExceptionOutput(e.Exception,errorLogFile);
            // The error is logged before the modal warning is shown. The warning blocks until the
            // user dismisses it, so the log entry already exists while the dialog is open.
            ehandler.WriteToApplicationErrorFile();

            String strCaption = "Application Error";
            String strErrorMessage = "A fatal application error has occurred. The program will now close and the error will be logged to " + errorLogFile + ".\n\nIf you continue to experience problems that appear to be data related please consult the Help Files on how to restore your database.";
            
            Messaging.GeneralWarning(strCaption, strErrorMessage, MessageBoxButtons.OK);                 

            // Without this call the handler would return and the message loop would keep running
            // after the error. Exit closes the open forms and ends the loop, so Run in Main
            // returns and the process finishes.
            Application.Exit();

        }


        /// <summary>
        /// Building the form takes two steps, and their order matters: the designer-generated
        /// controls first, then the controls created in code.
        /// </summary>
        public FootballPlayEditor()
        {
            //
            // Required for designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent, so the designer-created controls and the components
            // container already exist when it starts.
            InitializeNonDesignerComponents();
        }

        /// <summary>
        /// disposing is true when Dispose is called directly and false when called from a
        /// finalizer. Only the direct path touches the components container, because during
        /// finalization the managed objects it holds may already have been finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Null at startup, so the form begins with no playbook assigned. Readers of this field
        /// must handle null.
        /// </summary>
        private FootballPlaybook currentPlaybook = null;

        /// <summary>
        /// Null at startup, like the playbook, and it must be checked before use.
        /// </summary>
        private FootballPlay currentPlay = null;

        /// <summary>
        /// Null at startup, like the playbook, and it must be checked before use.
        /// </summary>
        private FootballPlayer currentPlayer = null;

        /// <summary>
        /// Holds a PictureBox control rather than a play object, so it refers to something on
        /// screen. It is null until a picture is assigned.
        /// </summary>
        private PictureBox currentlySelectedPlaybookPlay = null;
    }
}
