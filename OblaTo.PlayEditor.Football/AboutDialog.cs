/*
 * The Help > About window: a fixed dialog that shows the About control with the program's name
 * and version.
 */
using System;
using System.Windows.Forms;

namespace OblaTo.PlayEditor.Football
{
	public class AboutDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// The About control is placed at the origin with the same 344x152 size as the client area,
		/// so it fills the window.
		/// </summary>
		private OblaTo.UControls.About abtAbout;

		public AboutDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The fixed border and hidden minimize and maximize boxes keep the window at that size.
		/// </summary>
		private void InitializeComponent()
		{
			this.abtAbout = new OblaTo.UControls.About();
			this.SuspendLayout();
			// 
			// abtAbout
			// 
			this.abtAbout.Location = new System.Drawing.Point(0, 0);
			this.abtAbout.Name = "abtAbout";
			this.abtAbout.Size = new System.Drawing.Size(344, 152);
			this.abtAbout.TabIndex = 0;
			// 
			// AboutDialog
			// 
			this.ClientSize = new System.Drawing.Size(344, 152);
			this.Controls.Add(this.abtAbout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
