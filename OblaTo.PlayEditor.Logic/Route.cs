/*
 * Represents a route drawn as a line by wrapping a Diagram from UControls together with a TreeNode
 * for the playbook manager. Color and line style are not stored here but read from and written to
 * the Diagram's DrawingPen, so they always match the pen the Diagram holds. The route's ID is a
 * plain field, not the node's Tag. Once Dispose has run, every property except IsDisposed throws
 * OblaToObjectDisposedException.
 */
using OblaTo.UControls;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class Route
    /// </summary>
    /// <remarks>
    /// The Route class represent what used to be the Line in the graphic editor before  
    /// with the implementation of the Diagram Graphic object from the UControls library.
    /// </remarks>
    public class Route
    {
        private const string NodeName = "Route";
        private int id = 0;
		private bool isDisposed = false;
        private Diagram graphic = null;
        private TreeNode treeNode = new TreeNode();

        /// <summary>
        /// Builds a Diagram with no parent control and a solid pen; the pen color stays at the
        /// Diagram default.
        /// </summary>
        public Route()
        {
            graphic = new Diagram(null);
            this.treeNode.Text = NodeName;
            this.graphic.DrawingPen.DashStyle = DashStyle.Solid;
        }

        /// <summary>
        /// Builds the Diagram for the given parent control and sets the pen color and dash style
        /// from the arguments.
        /// </summary>
        public Route(Control parentControl, Color color , DashStyle lineType)
        {
            graphic = new Diagram(parentControl);
            this.treeNode.Text = NodeName;
            this.graphic.DrawingPen.Color = color;
            this.graphic.DrawingPen.DashStyle = lineType; 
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
        /// The unique ID that identifies the Route 
        /// </summary>
        public int ID
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1008);
                }
                // Kept in its own field, so unlike in Play and Player, the ID survives replacing
                // TreeNode and is never written to the node's Tag.
                return this.id;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1009);
                }
                this.id = value;
            }
        }

        public Diagram Graphic
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1000);
                }
                return this.graphic;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1001);
                }
                // Replacing the Diagram changes what Color and LineType report, since they read
                // its pen. The old Diagram is not disposed here, and a null value makes those two
                // properties throw NullReferenceException.
                this.graphic = value;
            }
        }

        /// <summary>
        /// Indicates the Tree node in the main application that this Line goes with if it is to be shown 
        /// in the playbook manager.
        /// </summary>
        public TreeNode TreeNode
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1002);
                }
                return this.treeNode;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1003);
                }
                this.treeNode = value;
            }
        }

        public Color Color
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1004);
                }
                // Read through the current Diagram's pen, so it also reflects changes made
                // directly on Graphic.DrawingPen.
                return this.graphic.DrawingPen.Color;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1005);
                }
                this.graphic.DrawingPen.Color = value;
            }
        }

        public DashStyle LineType
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1006);
                }
                return this.graphic.DrawingPen.DashStyle;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1007);
                }
                // Changes the pen's dash style in place, for example DashStyle.Dash for a dashed
                // route, without creating a new pen.
                this.graphic.DrawingPen.DashStyle = value;
            }
        }

        public virtual void Dispose()
        {
            if (!this.isDisposed)
            {
                // The Diagram is disposed before the flag is set, so if that call throws, the
                // route stays undisposed and Dispose can be retried.
                this.graphic.Dispose();
                this.isDisposed = true;
            }
        }
    }
}
