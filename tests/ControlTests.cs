/*
 * Checks that the user controls survive two faults without throwing: each of the six control types
 * is disposed a second time, and a Shape paints with no bitmap and draws after its width is set to
 * zero.
 */
using System.Drawing;
using System.Windows.Forms;
using OblaTo.IControls.ExplorerControl;
using OblaTo.IControls.PreviewControl;
using OblaTo.PlayEditor.IControls.ExplorerControl;
using OblaTo.UControls;
using Xunit;

namespace OblaTo.PlayEditor.Football.Tests
{
	public class ControlTests
	{
		[Fact]
		public void EachControlCanBeDisposedASecondTime()
		{
			var controls = new Control[] { new Explorer(), new PlayEditorExplorer(), new Previewer(), new About(), new Shape(), new Diagram() };
			foreach (Control control in controls)
			{
				control.Dispose();
			}

			Assert.All(controls, control => Assert.Null(Record.Exception(() => control.Dispose())));
		}

		[Fact]
		public void AShapeStillPaintsWithoutABitmapAndAfterAFailedResize()
		{
			var picture = new Bitmap(100, 100);
			var graphics = Graphics.FromImage(picture);
			var withoutBitmap = new Shape { Size = new Size(40, 40) };
			withoutBitmap.BitmapImage = null;
			Assert.Null(Record.Exception(() => RouteTests.Raise(withoutBitmap, "OnPaint", new PaintEventArgs(graphics, new Rectangle(0, 0, 40, 40)))));

			var resized = new Shape { Size = new Size(40, 40) };
			// Record.Exception swallows whatever setting Width to 0 throws, so the test goes on to
			// Draw whether or not the resize failed.
			Record.Exception(() => resized.Width = 0);
			Assert.Null(Record.Exception(() => resized.Draw(graphics)));
			graphics.Dispose();
		}
	}
}
