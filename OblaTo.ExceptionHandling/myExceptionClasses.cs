/*
 * Defines exception types that append a numeric code to their message and keep it in ErrorNumber,
 * plus a Windows Forms dialog that shows an error's text and can append it to a log file. Callers
 * construct the dialog from an exception and an optional file name, then may show it and call
 * WriteToApplicationErrorFile. The dialog's rich text box is the single store for the error text,
 * so what is displayed is exactly what gets logged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;

/// <summary>
/// This namespace contains custom exception classes
/// </summary>
namespace OblaTo.ExceptionHandling
{
	/// <summary>
	/// INITIAL OBLATO CUSTOM EXCEPTION CLASS
	/// </summary>
	public class OblaToException : System.ApplicationException
	{
		public int ErrorNumber { get { return errorNumber; } set { errorNumber = value; } } 
		/// <summary>
		/// Stays 0 unless set by a numbered constructor, by the setter, or to -1 by the
		/// parameterless constructor.
		/// </summary>
		private int errorNumber;

		// Public constructor and inherited constructors
		public OblaToException() : base()
		{
			// Only this constructor sets -1; the message-only constructor leaves the field at 0.
			errorNumber = -1;
		}

		public OblaToException(string message) : base(message)
		{
		}

		/// <summary>
		/// The message parameter is extended before the base call, so Message carries the code:
		/// "Load failed" with 42 becomes "Load failed. Error Number: 42.".
		/// </summary>
		public OblaToException(string message, int initErrorNumber) : base(message += String.Format(". Error Number: {0}.", initErrorNumber.ToString()))
		{ 
			this.errorNumber = initErrorNumber;
		}
		/// <summary>
		/// Builds the same message as the two-argument constructor and also keeps inner as
		/// InnerException.
		/// </summary>
		public OblaToException(string message, int initErrorNumber,Exception inner)
			: base(message += String.Format(". Error Number: {0}.", initErrorNumber.ToString()), inner)
		{ 
			this.errorNumber = initErrorNumber;
		}
		
	} // END OF OblaToException

	/// <summary>
	/// INITIAL OBLATO CUSTOM ARGUMENT NULL EXCEPTION CLASS
	/// </summary>
	public class OblaToArgumentNullException : System.ArgumentNullException
	{
		public int ErrorNumber { get { return errorNumber; } set { errorNumber = value; } } 
		private int errorNumber;

		// Public constructor and inherited constructors
		public OblaToArgumentNullException() : base()
		{
		}

		public OblaToArgumentNullException(string message) : base(message)
		{
		}

		/// <summary>
		/// The argument exceptions use a comma separator, so "x" with 7 gives "x, Error Number:
		/// 7.".
		/// </summary>
		public OblaToArgumentNullException(string message, int initErrorNumber) : base(message += String.Format(", Error Number: {0}.", initErrorNumber.ToString()))
		{ 
			this.errorNumber = initErrorNumber;
		}
	} // END OF OblaToArgumentNullException

	/// <summary>
	/// INITIAL OBLATO CUSTOM ARGUMENT OUT OF RANGE EXCEPTION CLASS
	/// </summary>
	public class OblaToArgumentOutOfRangeException : System.ArgumentOutOfRangeException
	{
		public int ErrorNumber { get { return errorNumber; } set { errorNumber = value; } } 
		private int errorNumber;

		// Public constructor and inherited constructors
		public OblaToArgumentOutOfRangeException() : base()
		{
		}

		public OblaToArgumentOutOfRangeException(string message) : base(message)
		{
		}

		public OblaToArgumentOutOfRangeException(string message, int initErrorNumber) : base(message += String.Format(", Error Number: {0}.", initErrorNumber.ToString()))
		{ 
			this.errorNumber = initErrorNumber;
		}
	} // END OF OblaToArgumentOutOfRangeException

	/// <summary>
	/// INITIAL OBLATO CUSTOM OBJECT DISPOSED EXCEPTION CLASS
	/// </summary>
	public class OblaToObjectDisposedException : System.ObjectDisposedException
	{
		public int ErrorNumber { get { return errorNumber; } set { errorNumber = value; } } 
		private int errorNumber;

		public OblaToObjectDisposedException(string message) : base(message)
		{
		}

		/// <summary>
		/// Unlike the others, this suffix has no closing period: "x" with 7 gives "x, Error Number:
		/// 7".
		/// </summary>
		public OblaToObjectDisposedException(string message, int initErrorNumber) : base(message += String.Format(", Error Number: {0}", initErrorNumber.ToString()))
		{ 
			this.errorNumber = initErrorNumber;
		}
	} // END OF OblaToObjectDisposedException

	/// <summary>
	/// Dialog that shows an application error and can write it to a log file.
	/// </summary>
	public class ExceptionOutput : System.Windows.Forms.Form
	{
		#region DESIGNER DECLARATIONS
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblErrorHeader;
		private System.Windows.Forms.RichTextBox rtxtError;
		private System.ComponentModel.Container components = null;

		public string ErrorFileName
		{
			get
			{
				return errorFileName;
			}
			set
			{
				errorFileName = value;
			}
		}
		/// <summary>
		/// Null until set; WriteToApplicationErrorFile then falls back to error.txt.
		/// </summary>
		private string errorFileName=null;

		public string ExceptionMessage
		{
			get
			{
				return rtxtError.Text;
			}
			set
			{
				rtxtError.Text=value;
			}
		}
		#endregion END OF DESIGNER DECLARATIONS

		public ExceptionOutput()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Chains to the parameterless constructor first so rtxtError exists before its Text is
		/// set.
		/// </summary>
		public ExceptionOutput(Exception exception,string fileName) : this()
		{
			this.rtxtError.Text=exception.ToString();
			this.errorFileName=fileName;
		}

		public void WriteToApplicationErrorFile()
		{
			// Set default log file name if not set
			if (String.IsNullOrEmpty(this.errorFileName))
			{
				// The default is stored back, so later calls append to the same file; a relative
				// name resolves against the process's current directory.
				errorFileName="error.txt";
			}

			// Open log file for appending
			StreamWriter writer = new StreamWriter(this.errorFileName,true); 

			// Write exception to log file
			writer.WriteLine();
			// Each entry is a blank line, a start marker, a timestamp line, the error text and an
			// end marker.
			writer.WriteLine("--- E R R O R ---");
			// The date and time come from two separate DateTime.Now reads and are formatted in the
			// current culture.
			writer.WriteLine("{0} {1}",DateTime.Now.ToLongDateString(),DateTime.Now.ToLongTimeString());
			// Write leaves the line open, and the following WriteLine closes it so the end marker
			// always starts on its own line.
			writer.Write(this.rtxtError.Text);
			writer.WriteLine();
			writer.WriteLine("--- E N D ---");

			// Close log file
			writer.Close();

		} // END OF public void WriteToApplicationErrorFile()

		public void WriteToEventLog()
		{
		} // END OF public void WriteToEventLog()

		public void WriteToDBLog()
		{
		} // END OF public void WriteToDBLog()

		public void WriteToXMLLog()
		{
		} // END OF public void WriteToXMLLog()

		#region DESIGNER GENERATED CODE
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.lblErrorHeader = new System.Windows.Forms.Label();
			this.rtxtError = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(344, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// 
			// lblErrorHeader
			// 
			this.lblErrorHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblErrorHeader.Location = new System.Drawing.Point(8, 8);
			this.lblErrorHeader.Name = "lblErrorHeader";
			this.lblErrorHeader.Size = new System.Drawing.Size(256, 24);
			this.lblErrorHeader.TabIndex = 2;
			this.lblErrorHeader.Text = "An application error has occurred:";
			// 
			// rtxtError
			// 
			this.rtxtError.Enabled = false;
			this.rtxtError.Location = new System.Drawing.Point(8, 32);
			this.rtxtError.Name = "rtxtError";
			this.rtxtError.Size = new System.Drawing.Size(408, 192);
			this.rtxtError.TabIndex = 3;
			this.rtxtError.Text = "";
			// 
			// ExceptionOutput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 266);
			this.Controls.Add(this.rtxtError);
			this.Controls.Add(this.lblErrorHeader);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExceptionOutput";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Application Error";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion END OF DESIGNER GENERATED CODE

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, while the base form is
			// always disposed.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
} //END OF NAMESPACE OblaTo.ExceptionHandling
