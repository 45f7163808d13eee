/*
 * Drives the main editor form's tab switching, printing, help and database backup. Switching tabs
 * saves the current player and, when the current play includes that player, reloads the play so it
 * reflects the saved player, then syncs the explorer selection. Printing attaches a single
 * PrintPage handler to the shared printDocument: either one play fills a portrait letter page, or
 * a playbook is laid out six plays per page while a field enumerator carries the position from
 * page to page. Closing saves the current items whose labels are unique, then offers a rotating
 * backup of the database file.
 */
namespace OblaTo.PlayEditor.Football
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Configuration;

	using OblaTo.PlayEditor.Logic;
	using OblaTo.PlayEditor.Football.Data;
	using OblaTo.PlayEditor.Football.Logic;
	using OblaTo.PlayEditor.IControls.PreviewControl;
	using OblaTo.PlayEditor.IControls.ExplorerControl;
	
	public partial class FootballPlayEditor : Form
	{
		/// <summary>
		/// Static, so one connection is shared by every form instance and by any code that reaches
		/// it through the class.
		/// </summary>
		public static IDbConnection DBConnection = null;
		private static FootballPlaybookPlayData PlaybookPlayData = null;

		/// <summary>
		/// The branch is chosen by the selected tab's caption, so the captions must stay exactly
		/// "Playbook", "Play" and "Player" for these steps to run.
		/// </summary>
		private void tbcEditor_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((TabControl)sender).SelectedTab.Text == "Playbook")
			{
				// An item is acted on only if it exists, is not disposed and has a positive ID;
				// otherwise that step is skipped.
				if (currentPlaybook != null
					&& !currentPlaybook.IsDisposed
					&& currentPlaybook.ID > 0)
				{
					if (currentPlayer != null
						&& !currentPlayer.IsDisposed
						&& currentPlayer.ID > 0)
					{
						currentPlayer.Save();

						if (currentPlay != null
							&& !currentPlay.IsDisposed
							&& currentPlay.ID > 0)
						{
							// Reloading after the player save makes the play pick up the saved
							// player; the reload replaces the currentPlay reference with a new
							// object, which is then saved.
							if (currentPlay.FootballPlayers.Contains(currentPlayer.ID))
							{
								currentPlay = this.LoadCurrentPlay(currentPlay.ID, currentPlay.TreeNode);
							}
							currentPlay.Save();
						}
					}

					// Selecting the item's tree node keeps the explorer in step with the tab now
					// shown.
					this.peeExplorer.SelectedNode = currentPlaybook.TreeNode;
				}
			}
			else if (((TabControl)sender).SelectedTab.Text == "Play")
			{
				if (this.currentPlay != null
					&& !this.currentPlay.IsDisposed
					&& this.currentPlay.ID > 0)
				{
					if (this.currentPlayer != null
						&& !this.currentPlayer.IsDisposed
						&& this.currentPlayer.ID > 0)
					{
						this.currentPlayer.Save();

						if (this.currentPlay.FootballPlayers.Contains(this.currentPlayer.ID))
						{
							this.currentPlay = this.LoadCurrentPlay(currentPlay.ID, currentPlay.TreeNode);
						}
					}					
					
					this.peeExplorer.SelectedNode = currentPlay.TreeNode;
				}
			}
			else if (((TabControl)sender).SelectedTab.Text == "Player")
			{
				if (this.currentPlayer != null
					&& !this.currentPlayer.IsDisposed
					&& this.currentPlayer.ID > 0)
				{
					this.peeExplorer.SelectedNode = currentPlayer.TreeNode;
				}	
			}
		}

		/// <summary>
		/// Prints one page: the play's tree label is centered in a band from x 200 to 600 at the
		/// top, with the play drawing below it. HasMorePages is never set, so the job ends after
		/// this page.
		/// </summary>
		private void doc_PrintPlay(object sender, PrintPageEventArgs ev)
		{
			Image imgPlay;
			Image imgTemp;
			Font printFontPlayName = new Font("Microsoft Sans Serif", 16);
			SolidBrush brushColor = new SolidBrush(Color.Black);
			float x = 200;
			float y = 50;
			float width = 400;
			float height = 50;
			RectangleF rectPlayName = new RectangleF(x, y, width, height);

			Point ptUL = new Point(75, 100);
			Point ptUR = new Point(725, 100);
			Point ptLL = new Point(75, 1000);
			// Three points define the target: upper-left (75,100), upper-right (725,100) and
			// lower-left (75,1000), so the 454 x 1020 rendering is stretched to 650 wide by 900
			// tall.
			Point[] ptDestArray = { ptUL, ptUR, ptLL };
			// Matches the 454 x 1020 size passed to DrawStatic, so the whole rendering is mapped
			// onto the page.
			Rectangle srcRect = new Rectangle(0, 0, 454, 1020);        
			GraphicsUnit unit = GraphicsUnit.Pixel;
        
			StringFormat format = new StringFormat();
			imgPlay = this.picPlay.Image;
			imgTemp = this.currentPlay.DrawStatic(454, 1020, imgPlay);
			format.Alignment = StringAlignment.Center; 
			ev.Graphics.DrawString(currentPlay.TreeNode.Text, printFontPlayName, brushColor, rectPlayName, format);
			ev.Graphics.DrawImage(imgTemp, ptDestArray, srcRect, unit); 
			imgTemp.Dispose();
			printFontPlayName.Dispose();
			brushColor.Dispose();
			format.Dispose();
		}

		/// <summary>
		/// Detaching both handlers before attaching doc_PrintPlay means exactly one handler runs,
		/// whichever print button was used last; removing a handler that is not attached does
		/// nothing.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			this.printDocument.PrintPage -= new PrintPageEventHandler(this.doc_PrintPlaybook);
			this.printDocument.PrintPage -= new PrintPageEventHandler(this.doc_PrintPlay);
			this.printDocument.PrintPage += new PrintPageEventHandler(this.doc_PrintPlay);
			
			// The dialog is bound to a fresh portrait document, and only the settings the user
			// picks are copied onto printDocument, which does the printing.
			PrintDocument pd = new PrintDocument();
			pd.DefaultPageSettings.Landscape = false;
			
			this.printDialog.Document = pd; 
			this.printDialog.AllowPrintToFile = false;
			
			DialogResult result = this.printDialog.ShowDialog(this);
			if (result == DialogResult.OK)  
			{
				this.printDocument.PrinterSettings = this.printDialog.PrinterSettings;

				// The page coordinates assume portrait letter paper, so any other choice only
				// shows a message and nothing is printed.
				if (this.printDocument.PrinterSettings.DefaultPageSettings.Landscape)
				{
					Messaging.GeneralInformation("Orientation Not Supported","\"Landscape\" printing not supported. Please select \"Portrait\".");
				}
				else if (this.printDocument.PrinterSettings.DefaultPageSettings.PaperSize.Kind != PaperKind.Letter)
				{
					Messaging.GeneralInformation("Selection Not Supported","Please select \"Letter\" from Paper Size options.");
				}
				else  
				{ 
					this.printDocument.Print();
				}
			}
		}

		/// <summary>
		/// Called once per page while printPlayEnumerator, prepared by btnPlaybookPrint_Click,
		/// keeps the position between pages. The locals restart on each call, so every page begins
		/// at the top-left cell.
		/// </summary>
		private void doc_PrintPlaybook(object sender, PrintPageEventArgs ev)
		{
			int x = 75;			// just x; Y remains below
			int xRight = 266;		// x of the cell's right edge
			int y = 100;		// intial Y
			int yBottom = 500;	// y of the cell's bottom edge
			int ctr = 0;
			bool result = false;
			Font printFontPlayName = new Font("Microsoft Sans Serif", 12);
			SolidBrush brushColor = new SolidBrush(Color.Black);
			float playX = 75;
			float playY = 75;
			float playWidth = 191;
			float playHeight = 50;
			StringFormat format = new StringFormat();

			// Cells form a 3 x 2 grid: columns start at x 75, 305 and 535, each 191 wide (75 to
			// 266); rows span y 100 to 500 and 575 to 975, and names sit above them at y 75 and
			// 550.
			while (result = this.printPlayEnumerator.MoveNext())
			{
				Image imgBkg;
				Image imgPlay;
				FootballPlay play = (FootballPlay)this.printPlayEnumerator.Value;

				// Loads the background as an embedded resource named by the play, looked up in
				// this form's assembly and namespace.
				imgBkg = new System.Drawing.Bitmap(this.GetType(), play.BackGroundImageFileName);
				RectangleF rectPlayName = new RectangleF(playX, playY, playWidth, playHeight);

				Point ptUL = new Point(x, y);
				Point ptUR = new Point(xRight, y);
				Point ptLL = new Point(x, yBottom);
				Point[] ptDestArray = { ptUL, ptUR, ptLL };
				Rectangle srcRect = new Rectangle(0, 0, 454, 1020);        
				GraphicsUnit unit = GraphicsUnit.Pixel;
        
        
				format.Alignment = StringAlignment.Center; 
				ev.Graphics.DrawString(play.TreeNode.Text, printFontPlayName, brushColor, rectPlayName, format);

				imgPlay = play.DrawStatic(454, 1020, imgBkg);
				ev.Graphics.DrawImage(imgPlay, ptDestArray, srcRect, unit); 
				imgPlay.Dispose();
				imgBkg.Dispose();

				ctr++;
				// After every third cell the x values return to the first column and the y values
				// move down one row by 475; otherwise the x values move right by 230.
				if ((ctr%3) == 0)
				{
					x = 75;
					xRight = 266;
					playX = 75;
					y = y + 475;
					yBottom = yBottom + 475;
					playY = playY + 475;
				}
				else
				{
					x = x + 230;
					xRight = xRight + 230;
					playX = playX + 230;
				}

				// Six plays fill a page; another page is requested only while a play is left
				// after the sixth.
				if (ctr == 6)
				{
					result = this.currentPlaybook.FootballPlays.IndexOfKey(this.printPlayEnumerator.Key) < this.currentPlaybook.FootballPlays.Count - 1;
					break;
				}
			}
			
			// result is false once no play is left to print, which ends the print job.
			if (result == false)
			{
				ev.HasMorePages = false;
			}
			else
			{
				ev.HasMorePages = true;
			}
		}

		private void btnPlaybookPrint_Click(object sender, EventArgs e)
		{
			if (currentPlaybook != null)
			{
				// Reset places the enumerator before the first play, so the first MoveNext in the
				// page handler yields the first play.
				this.printPlayEnumerator = this.currentPlaybook.FootballPlays.GetEnumerator();
				this.printPlayEnumerator.Reset();

				this.printDocument.PrintPage -= new PrintPageEventHandler(this.doc_PrintPlay);
				this.printDocument.PrintPage -= new PrintPageEventHandler(this.doc_PrintPlaybook);
				this.printDocument.PrintPage += new PrintPageEventHandler(this.doc_PrintPlaybook);
			
				PrintDocument pd = new PrintDocument();
				pd.DefaultPageSettings.Landscape = false;
			
				this.printDialog.Document = pd; 
				this.printDialog.AllowPrintToFile = false;
			
				DialogResult result = this.printDialog.ShowDialog(this);
				if (result == DialogResult.OK)  
				{
					this.printDocument.PrinterSettings = this.printDialog.PrinterSettings;

					if (this.printDocument.PrinterSettings.DefaultPageSettings.Landscape)
					{
						Messaging.GeneralInformation("Orientation Not Supported","\"Landscape\" printing not supported. Please select \"Portrait\".");
					}
					else if (this.printDocument.PrinterSettings.DefaultPageSettings.PaperSize.Kind != PaperKind.Letter)
					{
						Messaging.GeneralInformation("Selection Not Supported","Please select \"Letter\" from Paper Size options.");
					}
					else  
					{ 
						this.printDocument.Print();
					}
				}
			}
		}

		private void mnuAbout_Click(object sender, EventArgs e)
		{
			this.frmAbout = new AboutDialog();
			frmAbout.Show();
		}

		private void menuItemHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this,
						  @"FootballPlayEditor.chm",
						  HelpNavigator.TableOfContents);
		}

		private void backupDatabase()
		{
			string title = "Backup Database?";
			string message = "Would you like to backup your database? (Recommended)" + "\n\n" +
				"Currently your most recent " + ConfigurationSettings.AppSettings["NumberOfDatabaseBackupsToRetain"] + " backups are retained in " + Application.StartupPath + "." + "\n\n" +
				"Visit \"Help\" from the main menu for information regarding modifying the number of backups retained and how to restore your data if necessary.";
			
			DialogResult choice = Messaging.GeneralQuestion(title, message);
			if (choice == DialogResult.Yes)
			{
				string numberOfBackupsToRetainString = ConfigurationSettings.AppSettings["NumberOfDatabaseBackupsToRetain"];
				// Int32.Parse throws if the setting is missing or not a number; a value of zero or
				// less skips the loop, and the success message is still shown.
				int numberOfBackupsToRetain = Int32.Parse(numberOfBackupsToRetainString);
				int datIter = 0;
				string previousBackup = null;
				string currentBackup = null;

				// Copies run from the highest number down so each file is shifted before it is
				// overwritten. With 3 retained: i=3 copies .2 to .3, i=2 copies .1 to .2, and i=1
				// copies .mdb to .1, overwriting the oldest copy.
				for (int i = numberOfBackupsToRetain; i >= 1; i = datIter)
				{
					previousBackup = i.ToString();
					datIter = i - 1;

					if (datIter == 0)
					{
						currentBackup = "mdb";
					}
					else
					{
						currentBackup = datIter.ToString();
					}

					// A missing source file is skipped; the relative name resolves against the
					// process's current directory.
					if (System.IO.File.Exists("OblaTo.PlayEditor.Football." + currentBackup))
					{
						System.IO.File.Copy("OblaTo.PlayEditor.Football." + currentBackup
							, "OblaTo.PlayEditor.Football." + previousBackup, true);
					}
				}

				Messaging.GeneralInformation("Backup Complete","Backup Successful.");
			}
		}

		private void mnuFileBackup_Click(object sender, EventArgs e)
		{
			this.backupDatabase();
		}

		/// <summary>
		/// Each current item is saved only if its explorer label is unique, and the backup prompt
		/// comes after the saves so the copy includes them.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (currentPlaybook != null
				&& !currentPlaybook.IsDisposed
				&& currentPlaybook.ID > 0)
			{
				if (!this.peeExplorer.LabelNotUnique(currentPlaybook.TreeNode, true, true))
					currentPlaybook.Save();
			}

			if (currentPlay != null
				&& !currentPlay.IsDisposed
				&& currentPlay.ID > 0)
			{
				if (!this.peeExplorer.LabelNotUnique(currentPlay.TreeNode, true, true))
					currentPlay.Save();
			}

			if (this.currentPlayer != null
				&& !this.currentPlayer.IsDisposed
				&& this.currentPlayer.ID > 0)
			{
				if (!this.peeExplorer.LabelNotUnique(this.currentPlayer.TreeNode, true, true))
					this.currentPlayer.Save();
			}

			this.backupDatabase();
			
			base.OnClosing(e);  
		}

		private void mnuFileExit_Click(object sender, EventArgs e)
		{
			//Closing the main form runs OnClosing once, which saves everything before exiting.
			this.Close();
		}

		/// <summary>
		/// Static fields hold one snapshot of the Enabled states, so deactivateDueToDup must run
		/// before reactivateDueToDup; calling deactivate twice in a row replaces the snapshot with
		/// the already disabled states.
		/// </summary>
		private class deactivateItemStateBeforeDup
		{
			public static bool pnlPlaybookEnabled = false;
			public static bool picPlayEnabled = false;
			public static bool gbxRouteEnabled = false;
			public static bool gbxPlayerImageShapeEnabled = false;
			public static bool gbxPlayerImageColorEnabled = false;
			public static bool txtPositionNameEnabled = false;
		}

		private void deactivateDueToDup()
		{
			deactivateItemStateBeforeDup.pnlPlaybookEnabled = this.pnlPlaybook.Enabled;
			this.pnlPlaybook.Enabled = false;

			deactivateItemStateBeforeDup.picPlayEnabled = this.picPlay.Enabled;
			this.picPlay.Enabled = false;

			deactivateItemStateBeforeDup.gbxRouteEnabled = this.gbxRoute.Enabled;
			this.gbxRoute.Enabled = false;

			deactivateItemStateBeforeDup.gbxPlayerImageShapeEnabled = this.gbxPlayerImageShape.Enabled;
			this.gbxPlayerImageShape.Enabled = false;

			deactivateItemStateBeforeDup.gbxPlayerImageColorEnabled = this.gbxPlayerImageColor.Enabled;
			this.gbxPlayerImageColor.Enabled = false;

			deactivateItemStateBeforeDup.txtPositionNameEnabled = this.txtPositionName.Enabled;
			this.txtPositionName.Enabled = false;
		}

		private void reactivateDueToDup()
		{
			// Restores exactly the states recorded by the most recent deactivateDueToDup.
			this.pnlPlaybook.Enabled = deactivateItemStateBeforeDup.pnlPlaybookEnabled;
			this.picPlay.Enabled = deactivateItemStateBeforeDup.picPlayEnabled;
			this.gbxRoute.Enabled = deactivateItemStateBeforeDup.gbxRouteEnabled;
			this.gbxPlayerImageShape.Enabled = deactivateItemStateBeforeDup.gbxPlayerImageShapeEnabled;
			this.gbxPlayerImageColor.Enabled = deactivateItemStateBeforeDup.gbxPlayerImageColorEnabled;
			this.txtPositionName.Enabled = deactivateItemStateBeforeDup.txtPositionNameEnabled;
		}

		private void peeExplorer_Validating(object sender, CancelEventArgs e)
		{
		}
	}
}
