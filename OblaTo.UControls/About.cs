using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OblaTo.UControls
{
	#region OblaToUserControlAbout
	public class About : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnlAbout;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label lblProductVersion;
		private System.Windows.Forms.Label lblProductName;
		private System.Windows.Forms.Panel pnlProductImage;
		
		private System.ComponentModel.Container components = null;

		#region OblaToUserControlAboutConstructor
		public About()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must follow InitializeComponent, because the labels it writes to are created there
			// and would still be null before it.
			InitializeNonDesignerComponents();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// A second Dispose call returns quietly.
			if (this.IsDisposed)
			{
				return;
			}

			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				// Runs in finally so the base control is disposed even if disposing the components
				// container throws.
				base.Dispose( disposing );
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlAbout = new System.Windows.Forms.Panel();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblProductVersion = new System.Windows.Forms.Label();
			this.lblProductName = new System.Windows.Forms.Label();
			this.pnlProductImage = new System.Windows.Forms.Panel();
			this.pnlAbout.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlAbout
			// 
			this.pnlAbout.Controls.Add(this.lblCopyright);
			this.pnlAbout.Controls.Add(this.lblProductVersion);
			this.pnlAbout.Controls.Add(this.lblProductName);
			this.pnlAbout.Controls.Add(this.pnlProductImage);
			this.pnlAbout.Location = new System.Drawing.Point(8, 8);
			this.pnlAbout.Name = "pnlAbout";
			this.pnlAbout.Size = new System.Drawing.Size(328, 136);
			this.pnlAbout.TabIndex = 0;
			// 
			// lblCopyright
			// 
			this.lblCopyright.Location = new System.Drawing.Point(8, 64);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(272, 32);
			this.lblCopyright.TabIndex = 3;
			this.lblCopyright.Text = "Copyright © 2004 Jane Doe && John Roe. All Rights Reserved.";
			// 
			// lblProductVersion
			// 
			this.lblProductVersion.Location = new System.Drawing.Point(96, 32);
			this.lblProductVersion.Name = "lblProductVersion";
			this.lblProductVersion.Size = new System.Drawing.Size(224, 23);
			this.lblProductVersion.TabIndex = 2;
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(96, 8);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Size = new System.Drawing.Size(224, 24);
			this.lblProductName.TabIndex = 1;
			// 
			// pnlProductImage
			// 
			this.pnlProductImage.Location = new System.Drawing.Point(8, 8);
			this.pnlProductImage.Name = "pnlProductImage";
			this.pnlProductImage.Size = new System.Drawing.Size(72, 48);
			this.pnlProductImage.TabIndex = 0;
			// 
			// About
			// 
			this.Controls.Add(this.pnlAbout);
			this.Name = "About";
			this.Size = new System.Drawing.Size(344, 152);
			this.pnlAbout.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region NonDesignerCode
		private void InitializeNonDesignerComponents()
		{
			this.lblProductName.Text = Application.ProductName;
			this.lblProductVersion.Text = "Version: " + Application.ProductVersion.ToString();
		}
		#endregion
	}
	#endregion OblaToUserControlAbout
}
