/*
 * Ties a route drawn on a control to its stored form. The chosen end style sets the end cap of the
 * drawing pen taken from the base route, and Save, Read, Delete and DeleteRouteFromPlay move the
 * route and its points through two data objects shared by every instance. Save flattens the route
 * into one detached row and its points into a data set, then takes its ID back from that row. Read
 * fetches the same pair by ID and rebuilds the styles and points from it. The accessors and data
 * methods check the disposed flag first, and any data failure is rethrown with the original error
 * as its inner exception.
 */
using System;
using OblaTo.ExceptionHandling;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using OblaTo.PlayEditor.Football.Data;
using System.Data;

namespace OblaTo.PlayEditor.Football.Logic
{
    public class FootballRoute : OblaTo.PlayEditor.Logic.Route
    {
        #region Data

        /// <summary>
        /// Shared by every route; DeleteRouteFromPlay removes stored points through it by route ID.
        /// </summary>
        public static FootballRoutePointData routePointsData = new FootballRoutePointData();
        /// <summary>
        /// One shared instance that Save, Read and Delete all go through.
        /// </summary>
        public static FootballRouteData Data = new FootballRouteData();

        #endregion Data

        #region CreatedEvent

        /// <summary>
        /// Static, so one subscription hears every route built with broadcasting on; the sender is
        /// the new route.
        /// </summary>
        public static event EventHandler CreatedEvent;

        #endregion CreatedEvent

        #region EndStyle

        /// <summary>Style of the end of the route line.</summary>
        public enum EndStyle : int { Arrow, T, None }

        #endregion EndStyle

        #region Local Variables

        /// <summary>The way the end of the route appears when it is displaying.</summary>
        private EndStyle endType;
        /// <summary>True if this route is using CreatedEvent.</summary>
        private bool creationBroadcast = false;
        /// <summary>True if Dispose has been called.</summary>
        private bool isDisposed = false;

        /// <summary>The last time this route was edited.</summary>
        private DateTime lastEdited = DateTime.Now;

        #endregion Local Variables

        #region Constructor

        /// <summary>Creates new route with default style and color.</summary>
        public FootballRoute() : base() { }
        /// <summary>Creates new route using the default style and color and specified Control for drawing.</summary>
        /// <param name="controlToPaint">The control onto which the play is drawn.</param>
        /// <exception cref="ArgumentNullException">Thrown when null is passed in.</exception>
        public FootballRoute(Control controlToPaint) : base() { Graphic.ControlToPaint = controlToPaint; }
        /// <summary>Creates a new route with the specified color, Line type, and end type and Control for drawing.</summary>
        /// <param name="routeCreationBroadcast">If true the RouteCreated Event will be sent.</param>
        /// <param name="parentControl">The Control onto which this Route will be drawn.</param>
        /// <param name="color">The color of the line.</param>
        /// <param name="lineType">The line type of the route, example: DashStyle.Dach.</param>
        /// <param name="endType">The end type of the route, example: Style.T.</param>
        /// <exception cref="ArgumentNullException">Thrown when null is passed in.</exception>
        public FootballRoute(bool routeCreationBroadcast, Control parentControl, Color color, DashStyle lineType, EndStyle endType) : base(parentControl, color, lineType)
        {
            // The property is set here instead of the field so that the pen's end cap already
            // matches the style before any handler sees the route.
            EndType = endType;
            creationBroadcast = routeCreationBroadcast;
            // The event fires only when the caller asks for it, and from inside the constructor,
            // after the colour, line and end styles are applied.
            if (creationBroadcast)
                OnCreated(new EventArgs());
        }

        #endregion Constructor

        #region Public Accessors

        /// <summary>True if this object has been disposed.</summary>
        /// <exception cref="ObjectDisposedException">Thrown when object is disposed.</exception>
        public override bool IsDisposed
        {
            // Reads the flag without a disposed check, so it can still be queried after Dispose.
            get { return isDisposed; }
        }

        /// <summary>The last time this route was edited.</summary>
        public DateTime LastEdited
        {
            get
            {
                // Like the other accessors, it refuses to answer once Dispose has run.
                if (IsDisposed)
                    throw new OblaToObjectDisposedException(this.ToString(), 1000);
                return lastEdited;
            }
        }

        /// <summary>The type of end for the route. Arrow, T Style, and none.</summary>
        /// <exception cref="ObjectDisposedException">Thrown when Object is disposed of.</exception>
        public EndStyle EndType
        {
            get
            {
                if (IsDisposed)
                    throw new OblaToObjectDisposedException(this.ToString(), 1010);
                return endType;
            }
            set
            {
                if (IsDisposed)
                    throw new OblaToObjectDisposedException(this.ToString(), 1011);
                // Each assignment rebuilds the pen's end cap, so the drawn end always follows the
                // last value set. Arrow is the fallback branch for any value other than None and
                // T.
                endType = value;
                if (endType == EndStyle.None)
                {
                    // A flat cap ends the line at its last point with no mark.
                    Graphic.DrawingPen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                }
                else if (endType == EndStyle.T)
                {
                    GraphicsPath path = new GraphicsPath();
                    // The rectangle runs from -4 to 4 across the line and 2 units along it, giving
                    // a bar 8 wide and 2 deep at the tip that forms the T.
                    path.AddRectangle(new Rectangle(-4, -2, 8, 2));
                    // The path is passed as the fill path, with null as the stroke path, so the
                    // bar is drawn as a filled shape.
                    CustomLineCap cap = new CustomLineCap(path, null);
                    Graphic.DrawingPen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
                    Graphic.DrawingPen.CustomEndCap = cap;
                    // The pen keeps its own copy of the cap, as the cap does of the path.
                    cap.Dispose();
                    path.Dispose();
                }
                else
                {
                    // An arrow head 4 units wide and 7 long; false leaves it unfilled.
                    CustomLineCap arrowCap = new AdjustableArrowCap(4, 7, false);
                    Graphic.DrawingPen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
                    Graphic.DrawingPen.CustomEndCap = arrowCap;
                    arrowCap.Dispose();
                }
            }
        }
        #endregion Public Accessors

        #region Public Functions

        /// <summary>Disposes of this object.</summary>
        public override void Dispose()
        {
            // The finally makes base.Dispose run even if the flag step fails. The flag never goes
            // back to false, so a second call only reaches the base again.
            try
            {
                if (!isDisposed)
                {
                    isDisposed = true;
                }
            }
            finally
            {
                base.Dispose();
            }
        }

        /// <summary>Stores this route in its file.</summary>
        /// <exception cref="FailedToSaveRouteException">Thrown when Route fails to save.</exception>
        /// <exception cref="ObjectDisposedException">Thrown when Route is disposed of.</exception>
        public void Save()
        {
            // Fails before any data work starts.
            if (IsDisposed)
                throw new OblaToObjectDisposedException(this.ToString(), 1002);
            try
            {
                DataRow routeDataRow = null;
                DataSet routePointDataSet = null;
                // The row is built before the point set. If either helper throws, its own
                // exception becomes the inner cause of FailedToSaveRouteException, and nothing
                // reaches SaveRoute.
                LoadRouteDataRow(out routeDataRow);
                LoadRoutePointDataSet(out routePointDataSet);
                Data.SaveRoute(routeDataRow, routePointDataSet);
                // The ID is read from the row after SaveRoute, so whatever ID the data layer
                // leaves in that row becomes this route's ID.
                ID = (int)routeDataRow[FootballRouteData.Column.ID.ToString()];
            }
            catch (Exception ex)
            {
                throw new FailedToSaveRouteException(this.ToString(), 1003, ex);
            }
        }

        /// <summary>Reads the user data for this route.</summary>
        /// <param name="RouteID">The route ID you wish to read.</param>
        /// <exception cref="FailedToReadRouteException">Thrown when unable to read Data.</exception>
        /// <exception cref="ObjectDisposedException">Thrown when Route is disposed of.</exception>
        public void Read(int RouteID)
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(this.ToString(), 1002);
            // Both start null so that a lookup that fills neither can be detected below.
            DataRow routeDataRow = null; DataSet routePointDataSet = null;
            try
            {
                Data.ReadOneRoute(RouteID, out routeDataRow, out routePointDataSet);
                // If the data layer leaves either value null, the route stays as it was and no
                // error is raised.
                if (routeDataRow != null && routePointDataSet != null)
                    LoadRoute(routeDataRow, routePointDataSet);
            }
            catch (Exception ex)
            {
                // Errors from LoadRoute arrive here already wrapped as FailedToLoadRouteException
                // and are wrapped once more.
                throw new FailedToReadRouteException(this.ToString(), 1004, ex);
            }
        }

        /// <summary>This method deletes a route from the storage medium.</summary>
        /// <exception cref="FailedToDeletePlayerException">Thrown when Route fails to delete.</exception>
        /// <exception cref="ObjectDisposedException">Thrown when Object is disposed of.</exception>
        public void Delete()
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(this.ToString(), 1012);
            try
            {
                Data.DeleteRoute(ID);
                // ID is cleared only after DeleteRoute returns, so a failed delete keeps the old
                // ID.
                ID = 0;
            }
            catch (Exception ex)
            {
                throw new FailedToDeletePlayerException(this.ToString(), 1013, ex);
            }
        }

        /// <summary>This method deletes the route points of this route from the storage medium and clears its drawing.</summary>
        /// <exception cref="FailedToDeletePlayerException">Thrown when Route fails to delete.</exception>
        /// <exception cref="ObjectDisposedException">Thrown when Route is disposed of.</exception>
        public void DeleteRouteFromPlay()
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(this.ToString(), 1014);
            try
            {
                // Only the stored points are removed, by this route's ID. The in-memory points are
                // then cleared and drawing and painting stopped before the control is invalidated.
                routePointsData.DeleteRoutePointsByRouteID(this.ID);
                this.Graphic.Points.Clear();
                this.Graphic.StopDrawing();
                this.Graphic.StopPainting();
                // Invalidate only queues a repaint, which happens after the route's points are
                // gone.
                this.Graphic.ControlToPaint.Invalidate();
            }
            catch (Exception ex)
            {
                throw new FailedToDeletePlayerException(this.ToString(), 1015, ex);
            }
        }

        #endregion Public Functions

        #region Private Functions

        /// <summary>Actives when CreatedEvent is successfully created. Calls an function to broadcast event.</summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnCreated(EventArgs e)
        {
            // Does nothing when no handler is subscribed.
            if (CreatedEvent != null)
            {
                CreatedEvent(this, e);
            }
        }

        /// <summary>Loads a route and Route points into this Class.</summary>
        /// <param name="routeRow">The dat row containing data about this route.</param>
        /// <param name="routePointDataSet">The Data table containing route points for this route.</param>
        /// <exception cref="ArgumentNullException">Thrown when trying to load a null value.</exception>
        private void LoadRoute(DataRow routeRow, DataSet routePointDataSet)
        {
            // These checks sit outside the try, so a null surfaces as an argument exception rather
            // than FailedToLoadRouteException. Read already filters out both nulls before calling.
            if (routeRow == null)
                throw new OblaToArgumentNullException("routeRow", 1008);
            if (routePointDataSet == null)
                throw new OblaToArgumentNullException("routePointDataSet", 1009);
            try
            {
                ID = (int)routeRow[FootballRouteData.Column.ID.ToString()];
                // Save writes Color.Name, so a named colour such as Red reads back as Red. A name
                // FromName does not know gives a colour whose ARGB value is 0.
                Color = Color.FromName((string)routeRow[FootballRouteData.Column.Color.ToString()]);

                // Only DashDot is recognised. Save writes LineType.ToString(), so a route saved as
                // Dash, for example, reads back as Solid.
                string lineTypeString = (string)routeRow[FootballRouteData.Column.LineType.ToString()];
                if (lineTypeString == "DashDot")
                    LineType = DashStyle.DashDot;
                else
                    LineType = DashStyle.Solid;
                // Save writes EndType.ToString(), so Arrow, T and None all round-trip, and any
                // other text falls back to Arrow. Setting the property also resets the pen's cap.
                string endTypeString = (string)routeRow[FootballRouteData.Column.EndType.ToString()];
                if (endTypeString == "T")
                    EndType = EndStyle.T;
                else if (endTypeString == "None")
                    EndType = EndStyle.None;
                else
                    EndType = EndStyle.Arrow;
                Point p = Point.Empty;

                // Only the first table is read, and points are appended in row order to whatever
                // Graphic.Points already holds.
                foreach (DataRow row in routePointDataSet.Tables[0].Rows)
                {
                    // The casts unbox the column values as int, so a column holding any other type
                    // throws and the whole load fails.
                    p = new Point((int)row[FootballRoutePointData.Column.PointX.ToString()], (int)row[FootballRoutePointData.Column.PointY.ToString()]);
                    Graphic.Points.Add(p);
                }
            }
            catch (Exception ex)
            {
                throw new FailedToLoadRouteException(this.ToString(), 1005, ex);
            }
        }

        /// <summary>Converts all of the route data into the single DataRow needed for saving.</summary>
        /// <param name="routeDataRow">This route data row containing all data for this route.</param>
        /// <exception cref="FailedToLoadRouteDataRowException">Thrown when tryingt to load Route Data into a FootballRouteData data row.</exception>
        private void LoadRouteDataRow(out DataRow routeDataRow)
        {
            try
            {
                // A fresh DataSet receives the schema, and its first table supplies the column
                // layout for the row.
                DataSet dset = new DataSet();
                DataTable[] tables = FootballRouteData.GetTableSchema(dset);
                // NewRow creates a row that is not added to the table, so only this single
                // detached row goes to SaveRoute.
                routeDataRow = tables[0].NewRow();
                routeDataRow[FootballRouteData.Column.ID.ToString()] = ID;
                routeDataRow[FootballRouteData.Column.Color.ToString()] = Color.Name;
                // Line and end styles are stored as their enum names, the same text LoadRoute
                // matches later.
                routeDataRow[FootballRouteData.Column.LineType.ToString()] = LineType.ToString();
                routeDataRow[FootballRouteData.Column.EndType.ToString()] = EndType.ToString();
            }
            catch (Exception ex)
            {
                throw new FailedToLoadRouteDataRowException(this.ToString(), 1006, ex);
            }
        }

        /// <summary>This method converts all of the Route Points into a single data set to be sent to the data storage method.</summary>
        /// <param name="routePointDataSet">The Route Point Data Set resulting from the conversion.</param>
        /// <exception cref="FailedToLoadRoutePointDataSetException">Thrown when Route Data fails to load into the Route Point Data Set.</exception>
        private void LoadRoutePointDataSet(out DataSet routePointDataSet)
        {
            try
            {
                routePointDataSet = new DataSet();
                DataTable[] tables = FootballRoutePointData.GetTableSchema(routePointDataSet);
                // Unlike the route row, each point row is added to the table, so the set carries
                // every point in list order. An empty point list gives an empty table.
                foreach (object p in Graphic.Points)
                {
                    // The cast throws if an element of Graphic.Points is not a Point, and that
                    // fails the whole conversion.
                    DataRow row = tables[0].NewRow(); Point point = (Point)p;
                    row[FootballRoutePointData.Column.PointX.ToString()] = point.X;
                    row[FootballRoutePointData.Column.PointY.ToString()] = point.Y;
                    tables[0].Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                throw new FailedToLoadRoutePointDataSetException(this.ToString(), 1007, ex);
            }
        }

        #endregion Private Functions
    }
}
