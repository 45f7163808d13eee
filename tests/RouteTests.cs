/*
 * Tests route drawing: a double-click on a placed player starts a diagram, the clicks on the field
 * add points, and the lines are painted onto the field. Drawing state is checked through the
 * static Diagram.ADiagramIsBeingDrawn flag. Each test that starts a drawing must end it or leave
 * it unstarted, because the flag is shared. The painted result is read back with Drawn, which
 * renders the field into a bitmap.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using OblaTo.PlayEditor.Football.Logic;
using OblaTo.UControls;
using Xunit;

namespace OblaTo.PlayEditor.Football.Tests
{
	public class RouteTests
	{
		/// <summary>
		/// Raises a control's protected On... method, as the mouse would.
		/// </summary>
		internal static void Raise(Control control, string method, object args)
		{
			// The method is looked up on Control, so only On... methods declared there can be
			// raised. Exceptions arrive wrapped in a TargetInvocationException.
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new[] { args });
		}

		[Fact]
		public void RouteStartedOnAPlayerTakesTheClickedPointsAndIsDrawn()
		{
			var field = new PictureBox { Size = new Size(400, 300), BackColor = Color.White };
			var form = new Form { ClientSize = field.Size };
			form.Controls.Add(field);
			// The form is shown so the field has a handle to paint on.
			form.Show();
			var player = new FootballPlayer(false, new Point(100, 200), Shape.ShapeType.Ellipse, Color.DarkBlue,
				Color.White, Color.Black, "WR", true, true, 500, ContentAlignment.TopCenter);
			field.Controls.Add(player.Shape);
			player.AttachNewRoute(Color.DarkRed, DashStyle.Solid, FootballRoute.EndStyle.None, ContentAlignment.TopCenter);

			Raise(player.Shape, "OnDoubleClick", System.EventArgs.Empty);
			Assert.True(Diagram.ADiagramIsBeingDrawn);
			// Clicks at x 116, the same x as the route's expected first point (116, 200), so the
			// first leg is vertical.
			Raise(field, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 116, 100, 0));
			// A move without a button draws the line that follows the cursor, from (116, 100) to
			// (116, 40); y 70 lies on that line.
			Raise(field, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 116, 40, 0));
			Assert.Equal(Color.DarkRed.ToArgb(), Drawn(field).GetPixel(116, 70).ToArgb());
			Raise(field, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 100, 0));
			// Ends at the last clicked point, and the expected list shows it only once.
			player.Route.Graphic.EndDiagram(new Point(300, 100));

			Assert.False(Diagram.ADiagramIsBeingDrawn);
			Assert.Equal(new object[] { new Point(116, 200), new Point(116, 100), new Point(300, 100) }, player.Route.Graphic.Points.ToArray());
			var picture = Drawn(field);
			// The pixel at y 150 lies on the first leg, and (200, 100) lies on the second.
			Assert.Equal(Color.DarkRed.ToArgb(), picture.GetPixel(116, 150).ToArgb());
			Assert.Equal(Color.DarkRed.ToArgb(), picture.GetPixel(200, 100).ToArgb());
			// Once drawing stops, the line that followed the cursor is gone.
			Assert.Equal(Color.White.ToArgb(), picture.GetPixel(116, 70).ToArgb());
			form.Dispose();
		}

		[Fact]
		public void RouteOfAPlayerOffAnyFieldCannotStart()
		{
			var player = new FootballPlayer(false, new Point(100, 200), Shape.ShapeType.Ellipse, Color.DarkBlue,
				Color.White, Color.Black, "WR", true, true, 500, ContentAlignment.BottomCenter);
			player.AttachNewRoute(Color.Black, DashStyle.Solid, FootballRoute.EndStyle.Arrow, ContentAlignment.BottomCenter);

			// The reflection wrapper holds a FailedToCreateRouteException, which in turn holds
			// ControlToPaintNotKnownException, because the shape was never put on a field.
			var error = Assert.Throws<TargetInvocationException>(() => Raise(player.Shape, "OnDoubleClick", System.EventArgs.Empty));
			Assert.IsType<FailedToCreateRouteException>(error.InnerException);
			Assert.IsType<ControlToPaintNotKnownException>(error.InnerException.InnerException);
			// The failed start leaves the shared flag off.
			Assert.False(Diagram.ADiagramIsBeingDrawn);
		}

		[Fact]
		public void APlacedPlayerWithoutARouteIgnoresADoubleClick()
		{
			var field = new PictureBox { Size = new Size(400, 300) };
			new Form().Controls.Add(field);
			var player = new FootballPlayer(false, new Point(100, 200), Shape.ShapeType.Ellipse, Color.DarkBlue,
				Color.White, Color.Black, "WR", true, true, 500, ContentAlignment.TopCenter);
			field.Controls.Add(player.Shape);

			// No route was attached, so there is nothing for the double-click to start.
			Raise(player.Shape, "OnDoubleClick", System.EventArgs.Empty);

			Assert.False(Diagram.ADiagramIsBeingDrawn);
			Assert.Null(player.Route);
		}

		[Fact]
		public void ADiagramMadeBeforeItsHostPaintsOnItUntilPaintingStops()
		{
			var field = new PictureBox { Size = new Size(400, 300), BackColor = Color.White };
			var form = new Form { ClientSize = field.Size };
			form.Controls.Add(field);
			form.Show();
			var diagram = new Diagram();
			diagram.Points = new ArrayList { new Point(50, 100), new Point(300, 100) };
			diagram.DrawingPen = new Pen(Color.DarkRed, 3);
			// The points, pen and host are all set before painting starts on the shown field.
			diagram.ControlToPaint = field;

			diagram.StartPainting();
			diagram.StartDrawing();
			// The point (200, 100) lies on the 3-pixel line from (50, 100) to (300, 100).
			Assert.Equal(Color.DarkRed.ToArgb(), Drawn(field).GetPixel(200, 100).ToArgb());
			diagram.StopDrawing();
			diagram.StopPainting();

			// After both stops, the field paints as plain white again.
			Assert.Equal(Color.White.ToArgb(), Drawn(field).GetPixel(200, 100).ToArgb());
			form.Dispose();
		}

		private static Bitmap Drawn(Control field)
		{
			var picture = new Bitmap(field.Width, field.Height);
			// DrawToBitmap renders the control together with what its paint handlers draw, which
			// captures the diagram.
			field.DrawToBitmap(picture, new Rectangle(Point.Empty, field.Size));
			return picture;
		}
	}
}
