/*
 * Represents one player on a play as a Shape control from UControls, with a TreeNode that lists it
 * in a playbook manager and a route ID. The constructors differ only in how much of the Shape they
 * configure. The fullest overload sets location, gradient colors, text, movability and blinking
 * border. Most properties forward straight to the Shape, so reading or writing them changes the
 * drawn control directly. The player's own ID lives in the node's Tag. Dispose disposes the Shape,
 * and from then on every guarded member throws OblaToObjectDisposedException.
 */
using System;
using OblaTo.UControls;
using System.Windows.Forms;
using System.Drawing;
using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.Logic
{ 
    /// <summary>
    /// Class Player.
    /// </summary>
    /// <remarks>
    /// The player class incorporates inside, the Shape object as a property. 
    /// </remarks>
    public class Player : IDisposable
    {
        private const string NodeName = "Player";
        private DateTime lastEdited;
        /// <summary>
        /// Starts at 0 and is kept in this field, separate from the tree node, so replacing the
        /// node leaves it unchanged.
        /// </summary>
        private int routeID = 0;
        /// <summary>
        /// Created with the player, so Shape is non-null from the start; the constructors only
        /// change its properties.
        /// </summary>
        private Shape shape = new Shape();
		private bool isDisposed = false;
        private TreeNode treeNode = new TreeNode();

        /// <summary>
        /// Basic constructor for every graphic object in the play editor.
        /// </summary>
        public Player()
        {
            // Only the node text is set; the Shape keeps all of its own defaults.
            this.treeNode.Text = NodeName;
        }

        /// <summary>
        /// Basic constructor for every graphic object in the play editor. 
        /// with a given size.
        /// </summary>
        /// <param name="graphicSize">The desired size of the graphic object.</param>
        public Player(Size graphicSize)
        {
            this.treeNode.Text = NodeName;
            // Only the size changes; color, type and text stay at the Shape defaults.
            this.shape.Size = graphicSize;
        }

        /// <summary>
        /// Basic constructor for every graphic object in the play editor. 
        /// with a given size and background color.
        /// </summary>
        /// <param name="graphicSize">The desired size of the graphic object.</param>
        /// <param name="graphicColor">The desired Back color of the graphic object</param>
        public Player(Size graphicSize, Color graphicColor)
        {
            this.treeNode.Text = NodeName;
            this.shape.Size = graphicSize;
            // A plain back color goes through BackBrush, and UsingGradientBack stays at the Shape
            // default; the overloads that take two colors switch it on instead.
            this.shape.BackBrush.Color = graphicColor;
        }

        /// <summary>
        /// Basic constructor for every graphic object in the play editor. 
        /// with a given size, background color and Border color.
        /// </summary>
        /// <param name="graphicSize">The desired size of the graphic object.</param>
        /// <param name="graphicColor">The desired Back color of the graphic object</param>
        /// <param name="borderColor">The desired Border color of the graphic object</param>
        public Player(Size graphicSize, Color graphicColor, Color borderColor)
        {
            this.treeNode.Text = NodeName;
            this.shape.Size = graphicSize;
            this.shape.BackBrush.Color = graphicColor;
            // The border color goes through BorderPen, the same pen that the BorderColor property
            // reads and writes.
            this.shape.BorderPen.Color = borderColor;
        }

        /// <summary>
        /// Basic constructor for every graphic object in the play editor. 
        /// with a given shape, size, gradient colors, Border color and text.
        /// </summary>
        /// <param name="graphicShape">The desired shape type of the graphic object.</param>
        /// <param name="graphicSize">The desired size of the graphic object.</param>
        /// <param name="graphicColor1">The first gradient color of the graphic object</param>
        /// <param name="graphicColor2">The second gradient color of the graphic object</param>
        /// <param name="borderColor">The desired Border color of the graphic object</param>
        /// <param name="name">The text of the graphic object</param>
        public Player(Shape.ShapeType graphicShape, Size graphicSize, Color graphicColor1, Color graphicColor2, 
            Color borderColor, string name)
        {
            this.treeNode.Text = NodeName;
            this.shape.Type = graphicShape;
            this.shape.Size = graphicSize;
            // Switches UsingGradientBack on and sets both gradient colors. BackBrush.Color stays
            // at its default, so BackColor does not report these colors.
            this.shape.UsingGradientBack = true;
            this.shape.GradientColor1 = graphicColor1;
            this.shape.GradientColor2 = graphicColor2;
            this.shape.BorderPen.Color = borderColor;
            // The name becomes the Shape's text, which the player's Text property reads back; the
            // tree node text stays "Player".
            this.shape.Text = name;
        }

        /// <summary>
        /// Basic constructor for every graphic object in the play editor. 
        /// with a given location, shape, size, gradient colors, Border color, text, 
        /// movability and blinking border.
        /// </summary>
        /// <param name="graphicLocation">The location of the graphic object.</param>
        /// <param name="graphicShape">The desired shape type of the graphic object.</param>
        /// <param name="graphicSize">The desired size of the graphic object.</param>
        /// <param name="graphicColor1">The first gradient color of the graphic object</param>
        /// <param name="graphicColor2">The second gradient color of the graphic object</param>
        /// <param name="borderColor">The desired Border color of the graphic object</param>
        /// <param name="name">The text of the graphic object</param>
        /// <param name="graphicMovable">Whether the graphic object can be moved.</param>
        /// <param name="graphicBlinkingBorder">Whether the border of the graphic object blinks.</param>
        /// <param name="graphicBlinkingBorderInterval">The blinking interval of the border.</param>
        public Player(Point graphicLocation, Shape.ShapeType graphicShape, Size graphicSize, Color graphicColor1, Color graphicColor2,
            Color borderColor, string name, bool graphicMovable, bool graphicBlinkingBorder,int graphicBlinkingBorderInterval)
        {
            this.treeNode.Text = NodeName;
            // Same settings as the gradient overload, plus location, movability and blinking
            // border, all passed straight to the Shape.
            this.shape.Location = graphicLocation;
            this.shape.Type = graphicShape;
            this.shape.Size = graphicSize;
            this.shape.UsingGradientBack = true;
            this.shape.GradientColor1 = graphicColor1;
            this.shape.GradientColor2 = graphicColor2;
            this.shape.BorderPen.Color = borderColor;
            this.shape.Text = name;
            this.shape.IsMovable = graphicMovable;
            this.shape.BlinkingBorder = graphicBlinkingBorder;
            // The interval is passed on as given; its unit and valid range are decided by Shape.
            this.shape.BlinkingBorderInterval = graphicBlinkingBorderInterval;
        }

        /// <summary>
        /// Indicate the object is disposed. 
        /// </summary>
        public virtual bool IsDisposed
        {
            get
            {
                // Reads the field without a guard, so it can be queried after Dispose without
                // throwing.
                return this.isDisposed;
            }
        }

        /// <summary>
        /// The unique ID that identifies the Player 
        /// </summary>
        public int ID
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1016);
                }
                // Returns 0 when the node or its Tag is null; otherwise the Tag is unboxed to int,
                // so a Tag holding another type throws InvalidCastException.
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
                    throw new OblaToObjectDisposedException(this.ToString(), 1017);
                }
                if (this.TreeNode != null)
                {
                    // The ID is stored in the node's Tag, so it travels with the node and is lost
                    // if the node is replaced. With a null node the setter throws
                    // OblaToArgumentNullException.
                    this.TreeNode.Tag = value;
                }
                else
                {
                    throw new OblaToArgumentNullException("ID", 1018);
                }
            }
        }

        /// <summary>
        /// The unique ID that identifies the Route that the player is following.
        /// </summary>
        public int RouteID
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1030);
                }
                // Not checked against any route; any int, including 0, is accepted and returned as
                // is.
                return this.routeID;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1031);
                }
                // The value is stored only while a tree node is present. With TreeNode set to null
                // the assignment is dropped without an exception, unlike in the ID setter.
                if (this.TreeNode != null)
                {
                    this.routeID= value;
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
                    throw new OblaToObjectDisposedException(this.ToString(), 1032);
                }
                return this.lastEdited;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1033);
                }
                // Kept only in this field and never updated by the player itself; callers set it
                // when they edit the player.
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
                    throw new OblaToObjectDisposedException(this.ToString(), 1034);
                }
                // Culture-dependent short date and time joined by one space; an unset value
                // formats the default DateTime.
                return this.lastEdited.ToShortDateString() + " " + this.lastEdited.ToShortTimeString();
            }
        }

        /// <summary>
        /// Indicates the Shape object that the player class has incorporated inside.
        /// </summary>
        public Shape Shape
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1000);
                }
                return this.shape;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1001);
                }
                // After replacement, every forwarding property acts on the new Shape. Dispose
                // later disposes only the Shape held at that time, not any earlier one.
                this.shape = value;
            }
        }

        /// <summary>
        /// Indicates the Tree node in the main application that this player goes with if it is to be shown 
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
                // The player's ID lives in this node's Tag, so a new node brings its own ID, or 0
                // if its Tag is null; RouteID keeps its value.
                this.treeNode = value;
            }
        }

        /// <summary>
        /// Indicates the back color of the player.
        /// </summary>
        public Color BackColor
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1004);
                }
                // Reports BackBrush's color, which the gradient constructors leave at its default,
                // so for gradient players this is not one of the gradient colors.
                return this.Shape.BackBrush.Color;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1005);
                }
                // Writes BackBrush only; UsingGradientBack is not changed, so setting this does
                // not turn a gradient player into a plain one.
                this.shape.BackBrush.Color = value;
            }
        }

        /// <summary>
        /// Indicates the border color of the player.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                // This guard reads the virtual IsDisposed property instead of the field, so a
                // subclass override of IsDisposed decides whether the border accessors throw.
                if (this.IsDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1012);
                }
                return this.shape.BorderPen.Color;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1013);
                }
                this.shape.BorderPen.Color = value;
            }
        }

        /// <summary>
        /// Indicates the Gradient color of the player.
        /// </summary>
        public Color GradientColor1
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1006);
                }
                // Forwards to the Shape; setting the gradient colors here does not switch
                // UsingGradientBack on, since only the two gradient constructors do that.
                return this.Shape.GradientColor1;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1007);
                }
                this.Shape.GradientColor1 = value;
            }
        }

        /// <summary>
        /// Indicates the Gradient color of the player.
        /// </summary>
        public Color GradientColor2
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1008);
                }
                return this.Shape.GradientColor2;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1009);
                }
                this.Shape.GradientColor2 = value;
            }
        }

        /// <summary>
        /// Indicates the Position of the player in the screen.
        /// </summary>
        public Point ScreenPosition
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1014);
                }
                // Point is a struct, so this returns a copy: changing X or Y on the result does
                // not move the Shape, so assign a whole Point back instead.
                return this.Shape.Location;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1015);
                }
                this.Shape.Location = value;
            }
        }

        /// <summary>
        /// Indicates the Text of the player.
        /// </summary>
        public string Text
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1010);
                }
                return this.Shape.Text;
            }
            set
            {
                // The setter has no guard of its own, but it goes through the Shape property,
                // whose guard throws OblaToObjectDisposedException once the player is disposed.
                this.Shape.Text = value;
            }
        }

        /// <summary>
        /// Indicates the type of shape for the player.
        /// </summary>
        public Shape.ShapeType TypeOfShape
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1035);
                }
                // Reads the Shape's type; of the constructors, only the two taking a ShapeType set
                // it.
                return this.Shape.Type;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1011);
                }
                this.Shape.Type = value;
            }
        }

        /// <summary>
        /// Dispose the object and set the IsDisposed to true.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.isDisposed)
            {
                // The Shape is disposed before the flag is set, so if that call throws, the player
                // stays undisposed and Dispose can run again.
                this.shape.Dispose();   // Dispose the Shape we create in the player class.
                this.isDisposed = true;
            }
        }
    }
}
