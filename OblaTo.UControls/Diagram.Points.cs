/*
 * The part of Diagram that starts a polyline at a given point and keeps the guide segment's free
 * end on the mouse while the user picks the next point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OblaTo.UControls
{
	public partial class Diagram
	{
		/// <summary>
		/// Starts drawing on the host with p as the first point, so the guide runs from p to the
		/// mouse until the next click.
		/// </summary>
		public void AddStartingPoint(Point p)
		{
			if (this.IsDisposed)
			{
				throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1007);
			}

			if(controlToPaint == null)
			{
				throw new ControlToPaintNotKnownException(this.ToString(),1008);
			}

			try
			{
				this.StartDrawing();
				this.points.Add(p);
				startTargetLineDraw();
				controlToPaint.Invalidate();
			}
			catch(Exception aE)
			{
				throw new FailedToAddStartingPointException(this.ToString(),1009,aE);
			}
		}

		/// <summary>
		/// Moves the guide segment's free end to the mouse position and repaints the host.
		/// </summary>
		public void AddTargetPoint(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.IsDisposed)
				{
					throw new ExceptionHandling.OblaToObjectDisposedException(this.ToString(),1010);
				}

				this.targetPointArray[this.targetPointArray.GetUpperBound(0)] = new Point(e.X, e.Y);
				controlToPaint.Invalidate();
			}
			catch(Exception aE)
			{
				throw new FailedToAddTargetPointException(this.ToString(),1011,aE);
			}
		}
	}
}
