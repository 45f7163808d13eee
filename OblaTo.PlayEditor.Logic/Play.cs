/*
 * Holds the data of one play in the editor: its picture box, background image file name, saved
 * field size and last-edited time. It also holds a TreeNode that lists the play in a playbook
 * manager. The play's ID is not a field but lives in the Tag of that TreeNode, so moving the node
 * carries the ID with it. Every property first checks the disposed flag and throws
 * OblaToObjectDisposedException once Dispose has run; IsDisposed alone stays readable.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class Play.
    /// </summary>
    /// <remarks>
    /// The play class incorporates inside, the TreeNode object as a property. 
    /// </remarks>
    public class Play : IDisposable
    {
        /// <summary>
        /// Default text for the tree node, so a new play shows up as "Play" until a caller renames
        /// the node.
        /// </summary>
        private const string NodeName = "Play";
        private DateTime lastEdited;
		private PictureBox picPlay;
		private string backGroundImageFileName;
		private SizeF savedPlaySize;
        private bool isDisposed = false;
		/// <summary>
		/// Created with the object, so TreeNode is non-null unless a caller assigns null through
		/// the setter.
		/// </summary>
		private TreeNode treeNode = new TreeNode();

        /// <summary>
        /// Constructor
        /// </summary>
        public Play()
        {
            this.treeNode.Text = NodeName;
			// Starts the saved size at zero by zero, so Width and Height read 0 until they are
			// set.
			this.savedPlaySize = new SizeF(0, 0);
        }

        /// <summary>
        /// Indicate the object is disposed. 
        /// </summary>
        public virtual bool IsDisposed
        {
            get
            {
                return this.isDisposed;
            }
        }

        /// <summary>
        /// The unique ID that identifies the Play 
        /// </summary>
        public int ID
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1000);
                }
                // The ID is read back from the node's Tag. A null node or null Tag gives 0, so 0
                // also means no ID assigned. After ID = 42 the Tag holds a boxed 42 and this
                // returns 42. A Tag holding anything other than a boxed int makes the unboxing
                // cast throw InvalidCastException.
                int id = 0;
                if ((this.TreeNode != null) && (this.TreeNode.Tag != null))
                {
                    id = (int)this.TreeNode.Tag;
                }
                return id;
            }
			set
			{
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1001);
                }
                // Writing needs a node to hold the value; with TreeNode set to null the setter
                // throws OblaToArgumentNullException rather than dropping the ID.
                if (this.TreeNode != null)
                {
                    this.TreeNode.Tag = value;
                }
                else
                {
                    throw new OblaToArgumentNullException("ID", 1002);
                }
			}
        }

        /// <summary>
        /// Indicates when was the last time the Play was edited.
        /// </summary>
        public DateTime LastEdited
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1003);
                }
                return this.lastEdited;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1004);
                }
                this.lastEdited = value;
            }
        }

        /// <summary>
        /// Returns a string that represent the current play short Date Time String.
        /// </summary>
        public string LastEditedShortDateAndTimeString
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1005);
                }
                // Joins the culture-dependent short date and short time with one space; if
                // LastEdited was never set, this formats the default DateTime value.
                return this.lastEdited.ToShortDateString() + " " + this.lastEdited.ToShortTimeString();
            }
        }

        /// <summary>
        /// Indicates the Tree node in the main application that this play goes with if it is to be shown 
        /// in the playbook manager.
        /// </summary>
        public TreeNode TreeNode
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1006);
                }
                return this.treeNode;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1007);
                }
                // Replacing the node also replaces the ID, since ID reads the new node's Tag;
                // assign ID again afterwards if it must be kept.
                this.treeNode = value;
            }
        }

        /// <summary>
        /// The Value of the picture box on the play.
        /// </summary>
        public PictureBox PicPlay
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1008);
                }
                return this.picPlay;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1009);
                }
                // Only the reference is stored; the play does not configure the picture box or its
                // image.
                this.picPlay = value;
            }
        }

		/// <summary>
		/// The Background image of the play.
		/// </summary>
		public string BackGroundImageFileName
		{
			get
			{
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1010);
                }
				return this.backGroundImageFileName;
			}
			set
			{
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1011);
                }
				this.backGroundImageFileName = value;
			}
		}

		/// <summary>
		/// Indicates the width of the playing field.
		/// </summary>
		public int Width
		{
			get
			{
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1012);
                }
				// The size is kept as SizeF floats and the int cast truncates, so a whole number
				// set through this property, such as 800, reads back as 800.
				return (int)this.savedPlaySize.Width;
			}
			set
			{
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1013);
                }
				// Only the width of the stored SizeF changes; SizeF is a struct held in a field,
				// so this updates the field in place.
				this.savedPlaySize.Width = value;	
			}
		}

		/// <summary>
		/// Indicates the Height of the playing field.
		/// </summary>
		public int Height
		{
			get
			{
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1014);
                }
				// Truncated back to int in the same way as Width.
				return (int)this.savedPlaySize.Height;
			}
			set
			{
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 10153);
                }
				this.savedPlaySize.Height = value;
			}
		}

        /// <summary>
        /// Disposing the object and setting  the IsDisposed to true.
        /// </summary>
        public virtual void Dispose()
        {
            // Dispose only sets the flag, and calling it again does nothing. Afterwards every
            // guarded member throws while IsDisposed reads true.
            if (!this.isDisposed)
            {
                this.isDisposed = true;
            }
        }
    }
}
