/*
 * Lets a user build a polyline on a separate host control. StartDrawing attaches mouse and paint
 * handlers to the host, each click in AddPoint appends its position and moves the guide segment's
 * anchor, and DrawPoints renders both on every repaint of the host. Accepting clicks and rendering
 * on Paint are switched on and off independently, so a finished drawing stays visible after
 * StopDrawing until StopPainting detaches it. The Draw overloads replay the same points with the
 * same pen onto an image or any Graphics. Every public member throws once the control is disposed,
 * and Dispose detaches the handlers from the host.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OblaTo.UControls
{
	#region OblaToUserControlDiagram
	/// <summary>
	/// Summary description for Diagram.
	/// </summary>
	public partial class Diagram : System.Windows.Forms.UserControl
	{
		#region MemberDataDiagram
		private System.ComponentModel.Container components = null;
		private Pen drawingPen = null;
		/// <summary>
		/// Shared by every Diagram instance and written only through the IsDrawing setter, so with
		/// several diagrams it reflects whichever one last started or stopped drawing.
		/// </summary>
		public static bool ADiagramIsBeingDrawn = false;
		/// <summary>
		/// Holds the guide segment, whose index 0 is the last clicked point; DrawPoints draws it
		/// only when neither end equals Point.Empty, so setting both ends to Point.Empty hides it.
		/// </summary>
		private Point[] targetPointArray = new Point[2];
		/// <summary>
		/// Boxed Point values in click order; consecutive entries become the segments, so three
		/// clicks give two segments.
		/// </summary>
		private ArrayList points = null;	// ArrayList of points to draw
		/// <summary>
		/// Mouse positions from this host's events are stored unchanged, so all stored coordinates
		/// are in the host's client space.
		/// </summary>
		private Control controlToPaint = null;
		/// <summary>
		/// True while the click handlers are attached; painting separately tracks whether
		/// DrawPoints is attached to the host's Paint event, and the two are guarded independently.
		/// </summary>
		private bool drawing = false;
		private bool painting = false;
		#endregion

		#region DiagramConstructors
		public Diagram()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Need to be able to draw stuff
			InitializeNonDesignerComponents();
		}

		/// <summary>
		/// Only records the host; nothing is attached to it until StartDrawing or StartPainting is
		/// called.
		/// </summary>
		public Diagram(Control aParentControl)
		{
			// Tell me what control to paint
			controlToPaint = aParentControl;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Need to be able to draw stuff
			InitializeNonDesignerComponents();
		}
		#endregion DiagramConstructors

		#region DiagramProperties
		public Control ControlToPaint
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1016);
				}

				return controlToPaint;
			}
			set
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1017);
				}

				// Handlers already attached to the previous host stay there, because StopDrawing
				// and StopPainting act only on the current host; assigning null clears the field
				// and then throws at Invalidate.
				controlToPaint = value;
				controlToPaint.Invalidate();
			}
		}

		public ArrayList Points
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1000);
				}

				// Returns the live list, so a caller who adds to it changes the drawing but must
				// invalidate the host to see it.
				return points;
			}
			set
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1001);
				}

				// Entries must be Point values, because DrawPoints builds its array from the
				// runtime type of the first entry. A diagram with no host yet only stores them.
				points = value;
				if(controlToPaint != null)
					controlToPaint.Invalidate();
			}
		}

		public Pen DrawingPen
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1002);
				}

				return drawingPen;
			}
			set
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1003);
				}

				// Only the reference is stored, so later changes to the pen's colour or width show
				// on the next repaint. A diagram with no host yet only stores it.
				drawingPen = value;
				if(controlToPaint != null)
					controlToPaint.Invalidate();
			}
		}

		public bool IsDrawing
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1026);
				}

				return drawing;
			}

			set
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1027);
				}

				drawing = value;
				ADiagramIsBeingDrawn = drawing;
			}
		}

		public bool Painting
		{
			get
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1025);
				}

				return painting;
			}
		}
		#endregion DiagramProperties

		#region DiagramMethods
		/// <summary>
		/// This adds the event handlers that do the drawing
		/// </summary>
		public void StartDrawing()
		{
			if (this.IsDisposed)
			{
				throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1004);
			}

			if(controlToPaint != null)
			{
				// Skipping when already drawing keeps each handler from being attached twice,
				// which would record every click twice.
				if(!IsDrawing)
				{
					controlToPaint.MouseDown += new MouseEventHandler(this.AddPoint);
					controlToPaint.MouseMove += new MouseEventHandler(this.AddTargetPoint);
					// DrawPoints is attached only if painting has not already attached it.
					if(!painting)
						controlToPaint.Paint += new PaintEventHandler(this.DrawPoints);

					IsDrawing = true;
					// DrawPoints is now attached to Paint, so setting painting here stops a
					// later StartPainting from attaching it a second time.
					painting = true;
				}
			}
		}

		public void StopDrawing()
		{
			if (this.IsDisposed)
			{
				throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1005);
			}

			if(controlToPaint != null)
			{
				if(IsDrawing)
				{
					// Removing with a new delegate works because delegates with the same target
					// and method compare equal. Paint stays attached, so the polyline keeps being
					// drawn until StopPainting.
					controlToPaint.MouseDown -= new MouseEventHandler(this.AddPoint);
					controlToPaint.MouseMove -= new MouseEventHandler(this.AddTargetPoint);

					IsDrawing = false;
				}
			}
		}

		public void StopPainting()
		{
			if (this.IsDisposed)
			{
				throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1014);
			}

			if(controlToPaint != null)
			{
				// Invalidating after detaching makes the host repaint without the diagram, which
				// clears the lines from view.
				controlToPaint.Paint -= new PaintEventHandler(this.DrawPoints);
				controlToPaint.Invalidate();
			}

			// record the fact that we are now "not painting"
			painting = false;
		}

		public void StartPainting()
		{
			if (this.IsDisposed)
			{
				throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1015);
			}

			if(controlToPaint != null)
			{
				// The painting guard keeps repeated calls from attaching DrawPoints more than
				// once, which would draw every line once per attached handler on each repaint.
				if(!painting)
				{
					controlToPaint.Paint += new PaintEventHandler(this.DrawPoints);
					controlToPaint.Invalidate();

					// record the fact that we are now "painting"
					painting = true;
				}
			}
		}

		/// <summary>
		/// This method adds a point to our Points ArrayList and draws the point when the drawing occurs.
		/// </summary>
		/// <param name="sender">This is the object that fired the Mouse Click event</param>
		/// <param name="e">This is the event - user draws a polyline by clicking on the controlToPaint where they want to
		/// draw the polyline</param>
		public void AddPoint(object sender, MouseEventArgs e)
		{
			try
			{
				// The disposed check sits inside the try, so it also reaches the caller wrapped in
				// FailedToAddPointException, with the original error as its inner exception.
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1006);
				}

				// Clearing the guide before the add and restarting it after keeps the guide
				// anchored at the newest click; for example, clicks at (10,10) and then (50,20)
				// leave both in points and the guide anchored at (50,20).
				if(IsDrawing)
				{
					// Stop the target line from being drawn, just incase it's being drawn
					stopTargetLineDraw();

					// Add the point that the user just clicked on to our list of points
					this.points.Add(new Point(e.X, e.Y));

					// Start the target line draw; draws a line from the last point a user clicked on to the mouse location
					startTargetLineDraw();

					// Call the paint event so our stuff gets drawn
					controlToPaint.Invalidate();
				}
			}
			catch(Exception aE)
			{
				throw new FailedToAddPointException(this.ToString(),1020,aE);
			}
		}

		/// <summary>
		/// This method is used when the drawing is done.  It is important in this program in order to
		/// be able to close a shape.
		/// </summary>
		public void EndDiagram(Point p)
		{
			// Stops click handling and clears the guide ends but leaves DrawPoints on Paint, so
			// the polyline stays on screen and the guide disappears at the host's next repaint.
			this.StopDrawing();
			this.stopTargetLineDraw();
		}

		/// <summary>
		/// This method is used to actually draw the points that the user clicked at in our Points
		/// ArrayList.
		/// </summary>
		public void DrawPoints(object sender, PaintEventArgs e)
		{
			if (this.IsDisposed)
			{
				throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1012);
			}

			// With zero or one point only the guide can be drawn. A click exactly at (0,0) equals
			// Point.Empty, so no guide is drawn while that is the last point.
			try
			{
				// The DrawLines method requires atleast two points in the array
				if(this.points.Count > 1)
				{
					// Get our Points ArrayList into an array we can easily use
					System.Drawing.Point[] pointsArray = (Point[])this.Points.ToArray(this.points[0].GetType());

					// Draw our points
					e.Graphics.DrawLines(this.drawingPen, pointsArray);
				}

				// We don't want to draw any target lines if the last chosen point is not set
				if(this.targetPointArray[this.targetPointArray.GetLowerBound(0)] != Point.Empty &&
					this.targetPointArray[this.targetPointArray.GetUpperBound(0)] != Point.Empty)
				{
					//draw the target line
					e.Graphics.DrawLines(this.drawingPen, this.targetPointArray);
				}
			}
			catch(Exception aE)
			{
				// Any failure, such as a non-Point entry in the list or an unusable pen, reaches
				// the host's paint cycle as FailedToDrawPointsException with the cause as its
				// inner exception.
				throw new FailedToDrawPointsException(this.ToString(),1018,aE);
			}
		}

		/// <summary>
		/// This method draws the diagram onto an image by using the passed drawing surface and the pen the diagram was created
		/// with.
		/// </summary>
		/// <param name="image">The image we want to draw our diagram on</param>
		public void Draw(Image image)
		{
			if (this.IsDisposed)
			{
				throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1016);
			}

			if (image == null)
			{
				throw new ExceptionHandling.OblaToArgumentNullException("image",1023);
			}

			// Needs at least two points: with fewer, the indexing or DrawLines throws and the
			// caller gets FailedToDrawPointsException. Only the committed clicks are drawn, never
			// the guide segment.
			try
			{
				// Get our Points ArrayList into an array we can easily use
				System.Drawing.Point[] pointsArray = (Point[])this.Points.ToArray(this.points[0].GetType());

				// Get a Graphics object and draw our points, then release it
				Graphics graphics = Graphics.FromImage(image);
				graphics.DrawLines(this.drawingPen, pointsArray);
				graphics.Dispose();
			}
			catch(Exception aE)
			{
				throw new FailedToDrawPointsException(this.ToString(),1017,aE);
			}
		}

		/// <summary>
		/// Does nothing with fewer than two points and also leaves out the guide; the points are
		/// host client coordinates, so they land in the same places only on a surface aligned with
		/// the host's client area.
		/// </summary>
		public void Draw(Graphics graphicObject)
		{
			if (this.IsDisposed)
			{
				throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1021);
			}

			if (graphicObject == null)
			{
				throw new ExceptionHandling.OblaToArgumentNullException("graphicObject",1024);
			}

			try
			{
				// The DrawLines method requires atleast two points in the array
				if(this.points.Count > 1)
				{
					// Get our Points ArrayList into an array we can easily use
					System.Drawing.Point[] pointsArray = (Point[])this.Points.ToArray(this.points[0].GetType());

					// Draw our points
					graphicObject.DrawLines(this.drawingPen, pointsArray);
				}
			}
			catch(Exception aE)
			{
				throw new FailedToDrawPointsException(this.ToString(),1022,aE);
			}
		}
		#endregion DiagramMethods

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// Calling Dispose on an already disposed diagram returns quietly.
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
				// Handlers are removed even when disposing is false, because DrawPoints would
				// throw the disposed exception on every later repaint of the host if it stayed
				// attached.
				if(controlToPaint != null)
				{
					controlToPaint.MouseDown -= new MouseEventHandler(this.AddPoint);
					controlToPaint.MouseMove -= new MouseEventHandler(this.AddTargetPoint);
					controlToPaint.Paint -= new PaintEventHandler(this.DrawPoints);
				}

				base.Dispose( disposing );
			}
		}
		#endregion

		#region DiagramComponentDesignerGeneratedCode

		#region DiagramComponentDesignerGeneratedInitializeComponent
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion DiagramComponentDesignerGeneratedInitializeComponent

		#region
		/// <summary>
		/// This method is what initializes all inherited variables and sets up defaults
		/// </summary>
		private void InitializeNonDesignerComponents()
		{
			// Initialize our variables and get rid of any old data
			int width = 3;
			// Default black pen three units wide. Both constructors run this method, so points
			// starts as an empty list rather than null.
			drawingPen = new Pen(Color.Black,width);
			points = new ArrayList();

		}

		/// <summary>
		/// This method is used internally to start the target line drawing fom the last chosen
		/// point to the position of the mouse.
		/// </summary>
		private void startTargetLineDraw()
		{
			// Callers must have added at least one point first, since with an empty list Count-1
			// is -1 and the indexing below throws.
			this.targetPointArray.Initialize();

			// Place the firt entry in the array to equal the last point on our actual array
			this.targetPointArray[this.targetPointArray.GetLowerBound(0)] = (Point)this.points[this.points.Count-1];

			// Track the mouse so the target line follows it
			this.controlToPaint.MouseMove += new MouseEventHandler(this.AddTargetPoint);
		}

		/// <summary>
		/// This method stops the target line from being drawn
		/// </summary>
		private void stopTargetLineDraw()
		{
			// Set the target line points to (0,0) so when we draw, these items to not get rendered
			this.targetPointArray[0] = Point.Empty;
			this.targetPointArray[1] = Point.Empty;

			// Stop the mouse event that keeps track of where the user is on the screen w/ their mouse
			this.controlToPaint.MouseMove -= new MouseEventHandler(this.AddTargetPoint);
		}
		#endregion
		#endregion
	}
	#endregion OblaToUserControlDiagram

	#region OblaToUserControlDiagramExceptions
	#region DiagramException
	/// <summary>
	/// Base for every diagram failure, so one catch clause handles all of them; each constructor
	/// passes its arguments straight to the OblaToException base.
	/// </summary>
	public class DiagramException : ExceptionHandling.OblaToException
	{
		public DiagramException():base()
		{
		}

		public DiagramException(String message):base(message)
		{
		}

		public DiagramException(String message,int initErrorNumber):base(message,initErrorNumber)
		{
		}

		public DiagramException(String message,int initErrorNumber,Exception inner):base(message,initErrorNumber,inner)
		{
		}

		/// <summary>
		/// Exception.GetBaseException follows the inner-exception chain, so for a wrapped drawing
		/// or click failure it returns the original cause rather than the wrapper.
		/// </summary>
		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}

	}
	#endregion DiagramException

	#region ControlToPaintNotKnownException
	/// <summary>
	/// Exception that should be raised any time something occurs with the ControlToPaint in a Diagram object
	/// </summary>
	public class ControlToPaintNotKnownException : DiagramException
	{
		public ControlToPaintNotKnownException():base()
		{
		}

		public ControlToPaintNotKnownException(String message):base(message)
		{
		}

		public ControlToPaintNotKnownException(String message,int initErrorNumber):base(message,initErrorNumber)
		{
		}

		public ControlToPaintNotKnownException(String message,int initErrorNumber,Exception inner):base(message,initErrorNumber,inner)
		{
		}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}

	}
	#endregion ControlToPaintNotKnownException

	#region FailedToAddStartingPointException
	/// <summary>
	/// Exception that should be raised any time something occurs with adding a starting point to a Diagram object
	/// </summary>
	public class FailedToAddStartingPointException : DiagramException
	{
		public FailedToAddStartingPointException():base()
		{
		}

		public FailedToAddStartingPointException(String message):base(message)
		{
		}

		public FailedToAddStartingPointException(String message,int initErrorNumber):base(message,initErrorNumber)
		{
		}

		public FailedToAddStartingPointException(String message,int initErrorNumber,Exception inner):base(message,initErrorNumber,inner)
		{
		}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}

	}
	#endregion FailedToAddStartingPointException

	#region FailedToDrawPointsException
	/// <summary>
	/// Exception that should be raised any time something occurs with drawing points for a Diagram object
	/// </summary>
	public class FailedToDrawPointsException : DiagramException
	{
		/// <summary>
		/// Thrown by DrawPoints and both Draw overloads, always carrying the underlying error as
		/// its inner exception.
		/// </summary>
		public FailedToDrawPointsException():base()
		{
		}

		public FailedToDrawPointsException(String message):base(message)
		{
		}

		public FailedToDrawPointsException(String message,int initErrorNumber):base(message,initErrorNumber)
		{
		}

		public FailedToDrawPointsException(String message,int initErrorNumber,Exception inner):base(message,initErrorNumber,inner)
		{
		}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}

	}
	#endregion FailedToDrawPointsException

	#region FailedToAddTargetPointException
	/// <summary>
	/// Exception that should be raised any time something occurs with a target point of a Diagram object
	/// </summary>
	public class FailedToAddTargetPointException : DiagramException
	{
		public FailedToAddTargetPointException():base()
		{
		}

		public FailedToAddTargetPointException(String message):base(message)
		{
		}

		public FailedToAddTargetPointException(String message,int initErrorNumber):base(message,initErrorNumber)
		{
		}

		public FailedToAddTargetPointException(String message,int initErrorNumber,Exception inner):base(message,initErrorNumber,inner)
		{
		}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}

	}
	#endregion FailedToAddTargetPointException

	#region FailedToAddPointException
	/// <summary>
	/// Exception that should be raised any time something occurs with adding a point to a Diagram object
	/// </summary>
	public class FailedToAddPointException : DiagramException
	{
		/// <summary>
		/// Thrown by AddPoint for any failure inside it, including use after the diagram is
		/// disposed.
		/// </summary>
		public FailedToAddPointException():base()
		{
		}

		public FailedToAddPointException(String message):base(message)
		{
		}

		public FailedToAddPointException(String message,int initErrorNumber):base(message,initErrorNumber)
		{
		}

		public FailedToAddPointException(String message,int initErrorNumber,Exception inner):base(message,initErrorNumber,inner)
		{
		}

		public override Exception GetBaseException()
		{
			return base.GetBaseException ();
		}

	}
	#endregion FailedToAddPointException
	#endregion OblaToUserControlDiagramExceptions
}
