/*
 * Draws a shape-clipped control by rendering its fill, centred text and optional border into a
 * cached bitmap, which OnPaint then copies to the screen. Changing the shape type or the size
 * rebuilds a GraphicsPath, sets the control's Region from it and regenerates the bitmap. Most
 * visual setters call UpdateBitmap, which regenerates the bitmap and raises BitmapChangedEvent,
 * but only once a bitmap already exists. A timer flips the border flag so the border blinks. The
 * mouse handlers move the control inside its parent or resize it from the bottom and right edges,
 * and drawing failures are wrapped in the ShapeException subclasses at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OblaTo.ExceptionHandling;
using System.Drawing.Drawing2D;

namespace OblaTo.UControls
{
	/// <summary>
	/// Inheriting from the User Control class, the Shape class is a quick way to
	/// create and customize a custom control on a Windows Form.  Using only C#,
	/// you can add and resize the control at runtime and customize the border shape,
	/// fill color, border color, and various other graphical properties.
	/// </summary>
	public class Shape : UserControl
	{
		/// <summary>
		/// Selects which outline SetGraphicsPath builds; CreateBitmap also checks it so that text
		/// on a triangle sits near the wide base instead of the middle.
		/// </summary>
		public enum ShapeType
		{
			Rectangle = 0,
			Ellipse = 1,
			Triangle = 2
		}

		/// <summary>
		/// Width in pixels of the band along the right and bottom edges where a left press starts a
		/// resize, and the bound a resize drag coordinate must exceed, so a resized side is always
		/// at least MINSIZE + 1 pixels.
		/// </summary>
		private const int MINSIZE = 5;

		/// <summary>
		/// Backing delegate for BitmapChangedEvent; it stays null until a handler is added, which
		/// OnBitmapChanged checks.
		/// </summary>
		private EventHandler bitmapChanged = null;

		/// <summary>
		/// Mouse position inside the control at the last left press; OnMouseMove subtracts it so
		/// the grabbed point stays under the cursor while dragging.
		/// </summary>
		private int clickOffsetX = 0;
		private int clickOffsetY = 0;

		private ShapeType shape = ShapeType.Rectangle;

		/// <summary>
		/// The true initializer is overwritten with false in InitializeNonDesignerComponents, so
		/// dragging stays off until IsMovable is set. isDragging and isResizing are set by a left
		/// press and cleared together on release.
		/// </summary>
		private Boolean isMovable = true;
		private Boolean isDragging = false;
		private Boolean isResizing = false;
		
		private Boolean blinkingBorder = false;

		/// <summary>
		/// Ticks only while BlinkingBorder is true; the interval defaults to 500 ms in
		/// InitializeNonDesignerComponents.
		/// </summary>
		private Timer borderTimer = new Timer();

		/// <summary>
		/// Cached rendering of the whole client area; CreateBitmap disposes and replaces it on
		/// every rebuild.
		/// </summary>
		private Bitmap bitmapImage = null;

		private SolidBrush textBrush = null;
		private LinearGradientBrush gradientBackBrush = null;
		private SolidBrush backBrush = null;
		private Pen borderPen = null;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Outline in client coordinates, used both as the control's Region and as the border
		/// stroke, so the border always follows the clipped shape.
		/// </summary>
		private GraphicsPath path = null;

		private Boolean beepOnBoundary = false;
		private Boolean resizable = false;
		private Boolean usingGradientBack = false;

		private Color gradientColor1 = Color.Transparent;
		private Color gradientColor2 = Color.Transparent;

		/// <summary>
		/// Controls whether CreateBitmap strokes the border; the blink timer toggles it on every
		/// tick.
		/// </summary>
		private Boolean paintBorder = true;
		private string text = "";

		/// <summary>
		/// Designer setup runs first, then the defaults, which end by building the first path and
		/// bitmap.
		/// </summary>
		public Shape()
		{
			InitializeComponent();
			InitializeNonDesignerComponents();
		}

		public event EventHandler BitmapChangedEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				bitmapChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				bitmapChanged -= value;
			}
		}

		public Boolean BlinkingBorder
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1008);
				return blinkingBorder;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1009);
				
				// Detaching first means setting true repeatedly never attaches the tick handler
				// twice; removing a delegate that is not attached does nothing.
				borderTimer.Tick -= new EventHandler(UpdateBitmapBorder);

				blinkingBorder = value;

				if (blinkingBorder)
				{
					borderTimer.Start();
					borderTimer.Tick += new EventHandler(UpdateBitmapBorder);
				}
				else
				{
					borderTimer.Stop();
					borderTimer.Tick -= new EventHandler(UpdateBitmapBorder);
					// Forces the border visible so that stopping in the middle of a blink cycle
					// cannot leave it hidden.
					paintBorder = true;
				}

				UpdateBitmap();
			}
		}

		public int BlinkingBorderInterval
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1010);
				return borderTimer.Interval;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1011);
				
				// Zero and negative intervals are rejected here, before they reach the timer.
				if (value <= 0)
					throw new ArgumentException("Interval must be greater than 0");

				borderTimer.Interval = value;
				UpdateBitmap();
			}
		}

		public Boolean PaintBorder
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1017);
				return paintBorder;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1018);
				
				paintBorder = value;
				UpdateBitmap();
			}
		}

		public ShapeType Type
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1019);
				return shape;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1020);
				
				// Setting the shape rebuilds the path and Region (which also refreshes the bitmap)
				// before the bitmap is refreshed again.
				shape = value;
				SetGraphicsPath();
				UpdateBitmap();
			}
		}

		public Bitmap BitmapImage
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1021);
				return bitmapImage;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1022);
				
				// Stores the bitmap without rebuilding it or raising the event; the next
				// UpdateBitmap disposes and replaces it, and a null value makes UpdateBitmap do
				// nothing.
				bitmapImage = value;
			}
		}

		public override String Text
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1023);
				// Returns this class's own field, not the base control's text, and CreateBitmap
				// draws this value.
				return text;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1024);
				
				text = value;
				UpdateBitmap();
			}
		}

		public SolidBrush TextBrush
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1025);
				return textBrush;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1026);
				
				textBrush = value;
				UpdateBitmap();
			}
		}

		public SolidBrush BackBrush
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1027);
				return backBrush;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1028);
				
				// Used only while UsingGradientBack is false; otherwise the two gradient colours
				// fill the shape.
				backBrush = value;
				UpdateBitmap();
			}
		}

		public Color GradientColor1
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1029);
				return gradientColor1;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1030);
				
				// The gradient runs left to right from GradientColor1 to GradientColor2 across the
				// client rectangle.
				gradientColor1 = value;
				UpdateBitmap();
			}
		}

		public Color GradientColor2
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1031);
				return gradientColor2;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1032);
				
				gradientColor2 = value;
				UpdateBitmap();
			}
		}

		public Pen BorderPen
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1033);
				return borderPen;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1034);
				
				borderPen = value;
				UpdateBitmap();
			}
		}

		public Boolean BeepOnBoundary
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1035);
				return beepOnBoundary;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1036);
				beepOnBoundary = value;
			}
		}

		public Boolean Resizable
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1037);
				return resizable;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1038);
				resizable = value;
			}
		}

		public Boolean IsMovable
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1037);
				return isMovable;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1038);
				isMovable = value;
			}
		}

		public Boolean UsingGradientBack
		{
			get
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1039);
				return usingGradientBack;
			}
			set
			{
				if (IsDisposed)
					throw new OblaToObjectDisposedException(ToString(), 1040);
				// Only stores the flag; the new fill appears at the next bitmap rebuild, for
				// example from another setter, a resize or an UpdateBitmap call.
				usingGradientBack = value;
			}
		}

		/// <summary>
		/// Does nothing until a bitmap exists; otherwise it redraws the bitmap from the current
		/// properties and raises BitmapChangedEvent.
		/// </summary>
		public void UpdateBitmap()
		{
			if (bitmapImage != null)
			{
				CreateBitmap();
				OnBitmapChanged(new EventArgs());
			}
		}

		/// <summary>
		/// Same as UpdateBitmap, except the caller decides whether BitmapChangedEvent is raised
		/// after the redraw.
		/// </summary>
		public void UpdateBitmap(Boolean fireBitmapChanged)
		{
			if (bitmapImage != null)
			{
				CreateBitmap();
				if (fireBitmapChanged)
				{
					OnBitmapChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Paints the cached bitmap onto another Graphics at the control's Location, which is in
		/// parent coordinates. Any failure from DrawImage, including a null bitmap, is wrapped in
		/// FailedToDrawBitmapException with the original as the inner exception.
		/// </summary>
		public void Draw(Graphics graphicObject)
		{
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1014);

			if (graphicObject == null)
				throw new OblaToArgumentNullException("graphicObject", 1015);

			try
			{
				graphicObject.DrawImage(bitmapImage, Location.X, Location.Y);
			}
			catch (Exception e)
			{
				throw new FailedToDrawBitmapException(ToString(), 1016, e);
			}
		}

		/// <summary>
		/// Managed resources are released only when disposing is true, including the Font and
		/// brushes made in InitializeNonDesignerComponents. The finally block still detaches the
		/// tick handler and calls the base if one of those Dispose calls throws.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (IsDisposed)
				return;

			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
					Font.Dispose();
					textBrush.Dispose();
					backBrush.Dispose();
					borderPen.Dispose();
					borderTimer.Dispose();

					if (bitmapImage != null)
						bitmapImage.Dispose();
				}
			}
			finally
			{
				borderTimer.Tick -= new EventHandler(UpdateBitmapBorder);
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// The null check makes raising the event harmless when nobody has subscribed; subclasses
		/// can override it to intercept the notification.
		/// </summary>
		protected virtual void OnBitmapChanged(EventArgs e)
		{
			if (bitmapChanged != null)
			{
				bitmapChanged(this, e);
			}
		}

		/// <summary>
		/// A left press within MINSIZE pixels of the right or bottom edge starts a resize when
		/// Resizable is set; any other left press starts a drag. With Width 100, a press at X 97
		/// gives 102 &gt; 100 and resizes, while X 94 gives 99 and drags. The drag flag is set even
		/// when the control is not movable, because OnMouseMove checks IsMovable itself.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1000);
			
			if (e.Button == MouseButtons.Left)
			{
				clickOffsetX = e.X;
				clickOffsetY = e.Y;

				if (resizable && ((e.X + MINSIZE) > Width || (e.Y + MINSIZE) > Height))
				{
					isResizing = true;
				}
				else
				{
					isDragging = true;
				}
			}

			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1001);
			
			if (isDragging && isMovable)
			{
				Point lowerRight = new Point();
				Point upperLeft = new Point();

				int tX = 0;
				int tY = 0;

				// e.X is relative to the control, so e.X + Left is the cursor in parent
				// coordinates, and subtracting the grab offset gives the new Left. With Left 50,
				// grab offset 10 and e.X 15, tX becomes 55.
				tX = e.X + Left - clickOffsetX;
				tY = e.Y + Top - clickOffsetY;

				lowerRight.X = tX + Width;
				lowerRight.Y = tY + Height;

				upperLeft.X = tX;
				upperLeft.Y = tY;

				// Both corners must lie inside the parent's display rectangle, or the move is
				// refused outright rather than clamped, with an optional beep. Parent is
				// dereferenced here, so dragging assumes the control has one.
				if (Parent.DisplayRectangle.Contains(lowerRight) && Parent.DisplayRectangle.Contains(upperLeft))
				{
					Left = tX;
					Top = tY;
				}
				else if (BeepOnBoundary)
				{
					Microsoft.VisualBasic.Interaction.Beep();
				}
			}
			else if (resizable)
			{
				if (isResizing)
				{
					// Which side changes depends on the cursor chosen while hovering. The top-left
					// corner stays fixed, so the new size is simply the mouse position, and
					// positions at or below MINSIZE are ignored.
					if (Cursor == Cursors.SizeNWSE && (e.X > MINSIZE) && (e.Y > MINSIZE)) 
					{
						Width = e.X;
						Height = e.Y;
					}
					else if (Cursor == Cursors.SizeNS && (e.Y > MINSIZE))
					{
						Height = e.Y;
					}
					else if (Cursor == Cursors.SizeWE && (e.X > MINSIZE))
					{
						Width = e.X;
					}					
				}				
				else
				{
					// Chooses the cursor by edge band, and the corner where both bands overlap
					// gets the diagonal one. With a 100 x 60 control, (98, 57) gives SizeNWSE,
					// (98, 20) gives SizeWE and (40, 57) gives SizeNS.
					if (((e.X + MINSIZE) > Width) && ((e.Y + MINSIZE) > Height))
					{
						Cursor = Cursors.SizeNWSE;
					}
					else if ((e.X + MINSIZE) > Width)
					{
						Cursor = Cursors.SizeWE;
					}
					else if ((e.Y + MINSIZE) > Height)
					{
						Cursor = Cursors.SizeNS;
					}
					else
					{
						Cursor = Cursors.Arrow;
					}
				}
			}

			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1002);
			// Releasing any button ends both modes, so the next move only updates the cursor.
			isDragging = false;
			isResizing = false;
			base.OnMouseUp(e);
		}

		protected override void OnResize(EventArgs e)
		{
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1004);
			// The base handler runs first so the path is rebuilt for the new ClientRectangle,
			// which also refreshes the bitmap.
			base.OnResize (e);
			SetGraphicsPath();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1005);
			base.OnPaint(e);
			// The bitmap always starts at the client origin; the Region set from the path clips it
			// to the shape. A shape whose bitmap was set to null paints nothing.
			if (bitmapImage != null)
				e.Graphics.DrawImage(bitmapImage, 0, 0);
		}

		/// <summary>
		/// Not calling the base leaves the background unpainted, since OnPaint covers the client
		/// area with the bitmap.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1006);
		}

		/// <summary>
		/// Rectangle and ellipse are inset by pixelReductionNum on every side, so a 100 x 60
		/// control with inset 2 gives (2, 2, 96, 56). For the triangle only the apex is inset, to
		/// (Width/2, pixelReductionNum), while its base uses the bottom corners. Any failure,
		/// including one raised while refreshing the bitmap, becomes
		/// FailedToSetGraphicsPathException.
		/// </summary>
		public void SetGraphicsPath(int pixelReductionNum)
		{
			try
			{
				// The path it replaces is released; the Region keeps its own copy.
				if (path != null)
					path.Dispose();
				path = new GraphicsPath();

				switch (shape)
				{
					case ShapeType.Rectangle:
					{
						Rectangle rect = new Rectangle(ClientRectangle.Left + pixelReductionNum, ClientRectangle.Top + pixelReductionNum,      
							ClientRectangle.Width - pixelReductionNum*2, ClientRectangle.Height - pixelReductionNum*2);
						path.AddRectangle(rect);
						break;
					}
					case ShapeType.Ellipse:
					{
						path.AddEllipse(ClientRectangle.Left + pixelReductionNum, ClientRectangle.Top + pixelReductionNum,      
							ClientRectangle.Width - pixelReductionNum*2, ClientRectangle.Height - pixelReductionNum*2);
						break;
					}
					case ShapeType.Triangle:
					{
						Point point1 = new Point(Width/2, pixelReductionNum);
						Point point2 = new Point(0, Height);
						Point point3  = new Point(Width, Height);
						Point[] curvePoints = {point1, point2, point3};
						path.AddPolygon(curvePoints);
						break;
					}
				}

				// The Region must follow the new path before UpdateBitmap, because CreateBitmap
				// fills Region and strokes path.
				Region = new Region(path);
				UpdateBitmap();
			}
			catch (Exception e)
			{
				throw new FailedToSetGraphicsPathException(ToString(), 1012, e);
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// Shape
			// 
			Name = "Shape";
		}

		/// <summary>
		/// Sets the fonts, brushes and pen before the path is built because CreateBitmap needs
		/// them. SetGraphicsPath cannot draw yet since no bitmap exists, so CreateBitmap is called
		/// directly to make the first one, after which UpdateBitmap works.
		/// </summary>
		private void InitializeNonDesignerComponents()
		{
			shape = ShapeType.Rectangle;
			Font = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold);
			textBrush = new SolidBrush(Color.Black);
			backBrush = new SolidBrush(Color.White);
			gradientColor1 = Color.White;
			gradientColor2 = Color.Black;
			borderPen = new Pen(Color.Black, 4);
			isMovable = false;
			borderTimer.Interval = 500;
			SetGraphicsPath();
			CreateBitmap();
		}

		/// <summary>
		/// Flips the border flag and redraws, so the border shows on alternate ticks and one full
		/// on-off cycle takes two intervals, 1000 ms at the default.
		/// </summary>
		private void UpdateBitmapBorder(object myObject, EventArgs myEventArgs)
		{
			if (paintBorder)
			{
				paintBorder = false;
			}
			else
			{
				paintBorder = true;
			}

			UpdateBitmap();
		}

		/// <summary>
		/// Default inset of 2 pixels, used by Type, OnResize and construction.
		/// </summary>
		private void SetGraphicsPath()
		{
			SetGraphicsPath(2);
		}

		/// <summary>
		/// Rebuilds the bitmap in order: fill the Region, draw the text, then stroke the border so
		/// it sits on top, and finally invalidate so OnPaint shows the result.
		/// </summary>
		private void CreateBitmap()
		{
			if (IsDisposed)
				throw new OblaToObjectDisposedException(ToString(), 1007);

			try
			{
				// Initializes the Bitmap.  Gets the Graphics of the Bitmap in order to
				// draw to the bitmap.
				Bitmap previousBitmap = bitmapImage;
				bitmapImage = new Bitmap(Width, Height);
				if (previousBitmap != null)
				{
					// The previous bitmap is released once its replacement exists, so repeated
					// redraws such as blink ticks do not pile up images, and a size that cannot
					// take a bitmap leaves the previous one in place.
					previousBitmap.Dispose();
				}
				Graphics myGraphics = Graphics.FromImage(bitmapImage);

				// Create the gradient brush, if a gradient brush is needed, and Fill in the background.
				if (usingGradientBack)
				{
					// A gradient brush is created for each rebuild, spanning the client rectangle
					// at angle 0, so colour 1 is on the left and colour 2 on the right; it is
					// disposed after drawing.
					gradientBackBrush = new LinearGradientBrush(ClientRectangle, gradientColor1, gradientColor2, 0f, false);
					myGraphics.FillRegion(gradientBackBrush, Region);
				}
				else
				{
					myGraphics.FillRegion(backBrush, Region);
				}

				myGraphics.SmoothingMode = SmoothingMode.HighQuality;
				myGraphics.TextContrast = 12;
				myGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

				SizeF stringSize = new SizeF();
				// Only the measured width is used; the vertical position comes from Font.Height,
				// so the text is placed as a single line.
				stringSize = myGraphics.MeasureString(Text, Font, Width);

				float fX = 0;
				float fY = 0;

				if(Type == ShapeType.Triangle)
				{
					// Integer Width/2 centres the text horizontally: Width 100 and text 40 wide
					// give 50 - 20 = 30. For a triangle the text sits Font.Height + 3 pixels above
					// the bottom, where the shape is widest.
					fX = Width/2 - stringSize.Width/2;
					fY = Height - Font.Height - 3;
				}
				else
				{
					fX = Width/2 - stringSize.Width/2;
					// With Height 60 and Font.Height 13, the integer division gives 30 - 6 = 24.
					fY = Height/2 - Font.Height/2;
				}

				myGraphics.DrawString(Text, Font, textBrush, fX, fY);

				// Draw the border using the GraphicsPath object.  This way the object can be
				// resized and the border will always conform to the shape
				if (paintBorder)
				{
					myGraphics.DrawPath(borderPen, path);
				}

				// Dispose all local variable
				if (usingGradientBack)
				{
					gradientBackBrush.Dispose();
				}
				myGraphics.Dispose();

				// Picks up any changes in the Bitmap
				Invalidate();
			}
			catch (Exception e)
			{
				// Every failure in the rebuild surfaces as FailedToCreateBitmapException with the
				// original as the inner exception, including failures reached through setters and
				// the blink timer.
				throw new FailedToCreateBitmapException(ToString(), 1013, e);
			}
		}
	}

	/// <summary>
	/// Summary description for ShapeException.
	/// </summary>
	public class ShapeException : OblaToException
	{
		/// <summary>
		/// Default ShapeException class constructor.  Sends a NullMessage term to
		/// the base class constructor to be translated to the new current language.
		/// </summary>
		public ShapeException()
		{
		}

		/// <summary>
		/// ShapeException class constructor which takes a custom string message as
		/// a parameter.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		public ShapeException(String message) : base(message)
		{
		}

		/// <summary>
		/// ShapeException class constructor which takes a custom string message and
		/// an integer error number family as parameters.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		/// <param name="initErrorNumber">Family Of Error Numbers From The Initiating
		/// Object.</param>
		public ShapeException(String message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// ShapeException class constructor which takes a custom string message, an
		/// integer error number family, and an External Exception which was caught
		/// by either the initiating object or an OblaToException class.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		/// <param name="initErrorNumber">Family Of Error Numbers From The Initiating
		/// Object.</param>
		/// <param name="inner">The Caught Exception Thrown By Another Class</param>
		public ShapeException(String message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// This forcefully calls GetBaseException in OblaToException to retrieve the
		/// proper Exception instance with error numbers calculated.
		/// </summary>
		public override Exception GetBaseException()
		{
			// Only delegates to the base. This type and its three subclasses differ from
			// OblaToException only by type, so catching ShapeException covers every failure this
			// control wraps.
			return base.GetBaseException();
		}
	}

	/// <summary>
	/// Summary description for FailedToSetGraphicsPathException.
	/// </summary>
	public class FailedToSetGraphicsPathException : ShapeException
	{
		/// <summary>
		/// Default FailedToSetGraphicsPathException class constructor.  Sends a
		/// NullMessage term to the base class constructor to be translated to the new
		/// current language.
		/// </summary>
		public FailedToSetGraphicsPathException()
		{
		}

		/// <summary>
		/// FailedToSetGraphicsPathException class constructor which takes a custom
		/// string message as a parameter.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		public FailedToSetGraphicsPathException(String message) : base(message)
		{
		}

		/// <summary>
		/// FailedToSetGraphicsPathException class constructor which takes a custom
		/// string message and an integer error number family as parameters.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		/// <param name="initErrorNumber">Family Of Error Numbers From The Initiating
		/// Object.</param>
		public FailedToSetGraphicsPathException(String message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// FailedToSetGraphicsPathException class constructor which takes a custom
		/// string message, an integer error number family, and an External Exception
		/// which was caught by either the initiating object or an OblaToException
		/// class.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		/// <param name="initErrorNumber">Family Of Error Numbers From The Initiating
		/// Object.</param>
		/// <param name="inner">The Caught Exception Thrown By Another Class</param>
		public FailedToSetGraphicsPathException(String message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// This forcefully calls GetBaseException in OblaToException to retrieve the
		/// proper Exception instance with error numbers calculated.
		/// </summary>
		public override Exception GetBaseException()
		{
			// Thrown by SetGraphicsPath, so it can come from the Type setter, OnResize or
			// construction, and it also wraps bitmap failures raised during that method's refresh.
			return base.GetBaseException();
		}
	}

	/// <summary>
	/// Summary description for FailedToCreateBitmapException.
	/// </summary>
	public class FailedToCreateBitmapException : ShapeException
	{
		/// <summary>
		/// Default FailedToCreateBitmapException class constructor.  Sends a
		/// NullMessage term to the base class constructor to be translated to the new
		/// current language.
		/// </summary>
		public FailedToCreateBitmapException()
		{
		}

		/// <summary>
		/// FailedToCreateBitmapException class constructor which takes a custom
		/// string message as a parameter.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		public FailedToCreateBitmapException(String message) : base(message)
		{
		}

		/// <summary>
		/// FailedToCreateBitmapException class constructor which takes a custom
		/// string message and an integer error number family as parameters.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		/// <param name="initErrorNumber">Family Of Error Numbers From The Initiating
		/// Object.</param>
		public FailedToCreateBitmapException(String message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// FailedToCreateBitmapException class constructor which takes a custom
		/// string message, an integer error number family, and an External Exception
		/// which was caught by either the initiating object or an OblaToException
		/// class.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		/// <param name="initErrorNumber">Family Of Error Numbers From The Initiating
		/// Object.</param>
		/// <param name="inner">The Caught Exception Thrown By Another Class</param>
		public FailedToCreateBitmapException(String message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// This forcefully calls GetBaseException in OblaToException to retrieve the
		/// proper Exception instance with error numbers calculated.
		/// </summary>
		public override Exception GetBaseException()
		{
			// Thrown by CreateBitmap, so it can come from construction, any setter that calls
			// UpdateBitmap, or the blink timer's tick.
			return base.GetBaseException();
		}
	}
		
	/// <summary>
	/// Summary description for FailedToDrawBitmapException.
	/// </summary>
	public class FailedToDrawBitmapException : ShapeException
	{
		/// <summary>
		/// Default FailedToDrawBitmapException class constructor.  Sends a NullMessage
		/// term to the base class constructor to be translated to the new current
		/// language.
		/// </summary>
		public FailedToDrawBitmapException()
		{
		}

		/// <summary>
		/// FailedToDrawBitmapException class constructor which takes a custom string
		/// message as a parameter.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		public FailedToDrawBitmapException(String message) : base(message)
		{
		}

		/// <summary>
		/// FailedToDrawBitmapException class constructor which takes a custom string
		/// message and an integer error number family as parameters.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		/// <param name="initErrorNumber">Family Of Error Numbers From The Initiating
		/// Object.</param>
		public FailedToDrawBitmapException(String message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// FailedToDrawBitmapException class constructor which takes a custom string
		/// message, an integer error number family, and an External Exception which
		/// was caught by either the initiating object or an OblaToException class.
		/// </summary>
		/// <param name="message">String Message To Pass To Base Class</param>
		/// <param name="initErrorNumber">Family Of Error Numbers From The Initiating
		/// Object.</param>
		/// <param name="inner">The Caught Exception Thrown By Another Class</param>
		public FailedToDrawBitmapException(String message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// This forcefully calls GetBaseException in OblaToException to retrieve the
		/// proper Exception instance with error numbers calculated.
		/// </summary>
		public override Exception GetBaseException()
		{
			// Thrown only by Draw, wrapping whatever DrawImage raised.
			return base.GetBaseException();
		}
	}
}
