/*
 * Wraps a Player as a diagram shape fixed at 32 by 32 pixels and not resizable, with its own
 * disposal flag and an optional FootballRoute drawn from it. Every constructor hooks the shape's
 * Click and DoubleClick. A click raises the static changed event. A double-click freezes the shape
 * and starts a route from its top centre, its bottom centre or freehand, depending on
 * RouteAlignment. A route must be attached first, either by AttachNewRoute or by Read for a player
 * with a route ID, and AttachExistingRoute repoints it at a new control. Rows move to and from the
 * database through the static Data object, LoadAll walks all stored players one per call, and
 * failures are rethrown as numbered exceptions from the family declared below.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OblaTo.ExceptionHandling;
using OblaTo.UControls;
using static OblaTo.UControls.Shape;
using OblaTo.PlayEditor.Logic;
using OblaTo.PlayEditor.Football.Data;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>
    /// Summary description for FootballPlayer.
    /// </summary>
    public class FootballPlayer : Player
    {
        #region Enums

        /// <summary>
        /// Size (in pixels) of picture to be used for the player graphics.
        /// Picture must have the same ID as the DataRow in the ShapeData table.
        /// For Example, the DataROw in the ShapeData table of ID "1" has the Shape Type
        /// 'Square' with Position, Height, and Width information.  The Resource
        /// Section of the database would have to have a corresponding picture with
        /// the corresponding ID of "1" for this to work (Height * 32, Width * 32).
        /// </summary>
        public enum PlayerImageSize {Height=32, Width=32};

        #endregion

        #region Events

        /// <summary>
        /// Static, so a handler hears about every player, with the created player as sender;
        /// subscribers also stay reachable through this event until they unsubscribe.
        /// </summary>
        public static event EventHandler CreatedEvent;
        /// <summary>
        /// Raised on a single click of any player's shape, and only while no diagram is being
        /// drawn.
        /// </summary>
        public static event EventHandler FootballPlayerChangedEvent;
        /// <summary>
        /// Raised after a double-click has started a route on any player.
        /// </summary>
        public static event EventHandler FootballPlayerRouteStartedEvent;

        #endregion

		#region Static members

        /// <summary>
        /// Filled when LoadAll gets index 0 and read by later calls. It is shared by every caller,
        /// so a new walk from 0 replaces the rows an earlier walk is using.
        /// </summary>
        private static DataSet dataSetOfAllPlayers;

        /// <summary>
        /// One route data-access object shared by all players.
        /// </summary>
        public static FootballRouteData RouteData = new FootballRouteData();
        /// <summary>
        /// The player data-access object that Read, Save, Delete and LoadAll use for every player.
        /// </summary>
        public static FootballPlayerData Data = new FootballPlayerData();
		
		/// <summary>
		/// Returns the next stored player on each call and null once past the last row, with the
		/// out argument set to the same value. The first call must pass 0 to fetch the rows, and
		/// each hit adds 1 to the index, so two rows give players at 0 and 1 and null at 2. Unlike
		/// Read, this loads only the player row and never the route.
		/// </summary>
		public static FootballPlayer LoadAll(out FootballPlayer footballPlayer, ref int playerIndex)
		{
			// Every call builds a player through the default constructor, which hooks the shape's
			// events, even on the call that then returns null.
			footballPlayer = new FootballPlayer();

            if(playerIndex == 0)
            {
                dataSetOfAllPlayers = Data.ReadPlayers();
            }

			if(playerIndex < dataSetOfAllPlayers.Tables[0].Rows.Count)
			{
				DataRow playerDataRow = dataSetOfAllPlayers.Tables[0].Rows[playerIndex];
				footballPlayer.LoadPlayer(playerDataRow);
				playerIndex++;
			}
			else
			{
				footballPlayer = null;
			}

			return footballPlayer;
		}

		#endregion

		#region Members

        /// <summary>
        /// Read by the IsDisposed override, so every guard in this class follows this flag rather
        /// than any flag in the base class. It is set once in Dispose and never cleared.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// Records the broadcast argument given to a constructor; the default constructor leaves it
        /// false.
        /// </summary>
        private bool creationBroadcast = false;
        /// <summary>
        /// Null until AttachNewRoute sets it, or until Read sets it for a player with a route ID.
        /// </summary>
        private FootballRoute route = null;
        /// <summary>
        /// Left at 0 by the constructors that do not take it. ContentAlignment has no member with
        /// that value, AttachNewRoute refuses it, and startRoute treats it like any alignment other
        /// than top or bottom centre.
        /// </summary>
        private ContentAlignment routeAlignment;

        #endregion

        #region Constructors and Destructors

		/// <summary>
		/// Sets up a bare player, as LoadAll needs. It hooks the shape's clicks and fixes the size,
		/// but it raises no creation event and sets no route alignment.
		/// </summary>
		public FootballPlayer()
            : base()
        {
            //Set defaults.  These are essential for a successful placement.
            base.Shape.DoubleClick += new EventHandler(MouseDoubleClick);
            base.Shape.Click += new EventHandler(MouseClick);

            base.Shape.UsingGradientBack = true;
            //Image size constraints: Square Pitcture 32 x 32.
            base.Shape.Size = new Size((int)PlayerImageSize.Width, (int)PlayerImageSize.Height);
            // Turning resizing off keeps the shape at the PlayerImageSize set just above, 32 by 32,
            // so every player is drawn the same size.
            base.Shape.Resizable = false;
        }

        /// <summary>
        /// Builds a player with a given shape, colours and name at the fixed 32 by 32 size. Unlike
        /// the default constructor it turns on BeepOnBoundary, and it raises CreatedEvent only when
        /// asked.
        /// </summary>
        public FootballPlayer(bool playerCreationBroadcast, ShapeType graphicShape, Color graphicColor1,
            Color graphicColor2, Color borderColor, string name) 
            : base(graphicShape, new Size((int)PlayerImageSize.Width, (int)PlayerImageSize.Height), graphicColor1, graphicColor2, borderColor, name)
        {
            this.creationBroadcast = playerCreationBroadcast;
            //Set defaults.  These are essential for a successful placement.
            base.Shape.DoubleClick += new EventHandler(MouseDoubleClick);
            base.Shape.Click += new EventHandler(MouseClick);

            base.Shape.UsingGradientBack = true;
            base.Shape.BeepOnBoundary = true;
            base.Shape.Resizable = false;
            //Now should we broadcast our existence to others?
            if(playerCreationBroadcast == true)
            {
                // Raised last, after the shape is set up, so handlers see a fully configured
                // player. Because OnCreated is virtual, an override in a derived class runs before
                // that class's own constructor body.
                OnCreated(new EventArgs());
            }
        }

        /// <summary>
        /// Builds a fully placed player, taking location, movability, blinking border and route
        /// alignment from the arguments; it is the only constructor that sets the route alignment.
        /// </summary>
        public FootballPlayer(bool playerCreationBroadcast,
                              Point graphicLocation,
                              ShapeType graphicShape, 
                              Color graphicColor1,
                              Color graphicColor2, 
                              Color borderColor, 
                              string name, 
                              bool graphicMovable,
                              bool graphicBlinkingBorder, 
                              int graphicBlinkingBorderInterval, 
                              ContentAlignment theRouteAlignment)  
                : base(graphicLocation, graphicShape, new Size((int)PlayerImageSize.Width, (int)PlayerImageSize.Height), graphicColor1, 
                        graphicColor2, borderColor, name, graphicMovable, graphicBlinkingBorder, 
                        graphicBlinkingBorderInterval)
        {
            this.creationBroadcast = playerCreationBroadcast;
            this.routeAlignment = theRouteAlignment;
            // LoadPlayerDataRow writes TypeOfShape to the database, so setting it here keeps the
            // saved shape type equal to the one drawn.
            base.TypeOfShape = graphicShape;
            
            //Set defaults.  These are essential for a successful placement.
            base.Shape.DoubleClick += new EventHandler(MouseDoubleClick);
            base.Shape.Click += new EventHandler(MouseClick);

            base.Shape.BeepOnBoundary = true;
            base.Shape.Resizable = false;
            // Location and movability are passed to the base constructor and then set on the shape
            // again here.
            base.Shape.Location = graphicLocation;
            base.Shape.IsMovable = graphicMovable;
            base.Shape.BlinkingBorder = graphicBlinkingBorder;
            base.Shape.BlinkingBorderInterval = graphicBlinkingBorderInterval;
           
            //Now should we broadcast our existence to others?
            if(playerCreationBroadcast == true)
            {
                // Broadcast last, as in the other constructor, once every setting above is in
                // place.
                OnCreated(new EventArgs());
            }
        }

		#endregion

        #region Properties

        /// <summary>
        /// Reports this class's own flag, so after Dispose every guarded member here throws,
        /// whatever the base class's state.
        /// </summary>
        public override bool IsDisposed 
        {
            get
            {
                return this.isDisposed;
            }
        }

        /// <summary>
        /// The getter returns null when no route is attached. The setter accepts null and does not
        /// dispose the route it replaces.
        /// </summary>
        public FootballRoute Route
        {
            get
            {
                // Each disposal guard in this class uses a number no other guard here uses, so the
                // number identifies the member that was called.
                if(this.IsDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1007);
                }

                return this.route;
            }
            set 
            {
                if(this.IsDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1008);
                }

                this.route = value;
            }
        }

        /// <summary>
        /// Decides where startRoute begins the next route; a new value affects only routes started
        /// after it is set.
        /// </summary>
        public ContentAlignment RouteAlignment
        {
            get
            {
                if(this.IsDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1009);
                }

                return this.routeAlignment;
            }
            set
            {
                if(this.IsDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1010);
                }

                this.routeAlignment = value;
            }
        }

        #endregion
    
		#region Methods

        /// <summary>
        /// Tears down the route's graphic and the route, then the base player. Route teardown
        /// happens only when a route exists and its graphic has a control to paint; a route that
        /// never got one is left alone.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // Repeated calls skip the route teardown but still reach base.Dispose in the
                // finally block.
                if(this.isDisposed == false)
                {
                    // The field is tested first, so the Route property is read only when a route
                    // exists, and its guard does not fire because the flag is still false here.
                    if(this.route != null && this.Route.Graphic.ControlToPaint != null)
                    {
                        // Drawing and painting stop before the graphic is disposed, and the
                        // graphic is disposed before the route that holds it.
                        this.route.Graphic.StopDrawing();
                        this.route.Graphic.StopPainting();
                        this.route.Graphic.Dispose();
                        this.route.Dispose();
                    }

                    // If the route teardown throws, this line is skipped and the flag stays false;
                    // base.Dispose still runs, and the exception propagates.
                    this.isDisposed = true;
                }
            }
            finally
            {
                base.Dispose();
            }
        }
        /// <summary>
        /// Makes the player the current one: blinking border on and dragging allowed. The parent is
        /// invalidated so the change repaints, which requires the shape to sit on a parent control.
        /// </summary>
        public void Activate()
        {
            base.Shape.BlinkingBorder = true;
            base.Shape.IsMovable = true;
            base.Shape.Parent.Invalidate();
        }

        /// <summary>
        /// Reverses Activate; unlike it, no repaint is requested here.
        /// </summary>
        public void Deactivate()
        {
            base.Shape.BlinkingBorder = false;
            base.Shape.IsMovable = false;
        }
        /// <summary>
        /// Creates a new route that paints on the shape's parent control with the given colour,
        /// line style and end style, and records where it should start.
        /// </summary>
        public void AttachNewRoute
            (Color color, System.Drawing.Drawing2D.DashStyle lineType, FootballRoute.EndStyle endType, ContentAlignment routeAlignment)
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1000);
            }
 
            // 0 is not a ContentAlignment member, so it marks an alignment never chosen. This
            // check runs outside the try, so it throws RouteAlignmentNotKnownException unwrapped,
            // while a failure building the route surfaces as FailedToAttachRouteException.
            if(routeAlignment == 0)
            {
                throw new RouteAlignmentNotKnownException(this.ToString(), 1006);
            }

            try
            {
                // Create a new Graphic
                this.route = new FootballRoute(true, base.Shape.Parent, color, lineType, endType);
                // The parameter shadows the field, so this assigns the argument through the
                // property setter and its disposal guard.
                RouteAlignment = routeAlignment;
            }
            catch(Exception anException)
            {
                throw new FailedToAttachRouteException(this.ToString(), 1011, anException);
            }
        }

        /// <summary>
        /// Points an existing route's graphic at a new control, for instance after the diagram it
        /// was drawn on has been replaced. Nothing happens when there is no route, or when the
        /// route or its graphic is disposed; painting resumes only for a route that already has
        /// points.
        /// </summary>
        public void AttachExistingRoute(Control controlToPaint)
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1016);
            }

            if(controlToPaint == null)
            {
                throw new OblaToArgumentNullException("controlToPaint", 1017);
            }

            try
            {
				if(this.Route != null && this.Route.IsDisposed == false && this.Route.Graphic != null && this.Route.Graphic.IsDisposed == false)
				{
					// Existing graphic
                    this.Route.Graphic.ControlToPaint = controlToPaint;
					// A route graphic with no points has nothing to paint yet; it stays idle until
					// a double-click starts it.
					if(this.Route.Graphic.Points.Count > 0)
					{
						// This is an existing route graphic, so continue rendering
						this.Route.Graphic.StartPainting();
					}
				}
            }
            catch(Exception anException)
            {
                throw new FailedToAttachRouteException(this.ToString(), 1012, anException);
            }
        }

        /// <summary>
        /// Loads the player row for the ID and then, when base.RouteID is above 0, a new route read
        /// by that ID. Any failure in either step, or in LoadPlayer, is rethrown as
        /// FailedToReadPlayerException.
        /// </summary>
        public void Read(int PlayerID)
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1018);
            }

            DataRow playerDataRow;

            try
            {
                // Read the player from the database
                FootballPlayer.Data.ReadOnePlayer(PlayerID, out playerDataRow);

                // With a null row the object keeps its previous values, and the route check below
                // still runs on whatever RouteID already holds.
                if(playerDataRow != null)
                {
                    // Load the player object
                    this.LoadPlayer(playerDataRow);
                }
                //// Read the route for this player.  NOTE: Routes
                //// do not need to keep references to the plays and players
                //// that make up the route.
                if(base.RouteID > 0)
                {
                    // The route is built here without a control argument; AttachExistingRoute is
                    // the member here that hands its graphic a control to paint on.
                    this.Route = new FootballRoute();
                    this.Route.Read(base.RouteID);
                }
            }
            catch(Exception anException)
            {
                throw new FailedToReadPlayerException(this.ToString(), 1013, anException);
            }
        }

        /// <summary>
        /// Writes the player row only; the route is not saved here. The ID and edit time are read
        /// back from the row after SavePlayer, so whatever the data layer leaves there becomes this
        /// object's state, and a failure leaves both unchanged.
        /// </summary>
        public void Save()
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1019);
            }

            try
            {
                DataRow playerDataRow = null;

                // First we need the player's data row
                this.LoadPlayerDataRow(out playerDataRow);

                // We are ready to save our player data now to the database now
                FootballPlayer.Data.SavePlayer(playerDataRow);

                // Anything new (INSERT mode) will have to be read back to get the new ID.
                base.ID = ((int)playerDataRow[FootballPlayerData.Column.ID.ToString()]);

                // Set the timestamp
                base.LastEdited = ((DateTime)playerDataRow[FootballPlayerData.Column.LastEdited.ToString()]);
            }
            catch(Exception anException)
            {
                throw new FailedToSavePlayerException(this.ToString(), 1014, anException);
            }
        }

        /// <summary>
        /// Deletes the stored player and resets the ID to 0; the route object and every other
        /// property stay on the object.
        /// </summary>
        public void Delete()
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1020);
            }

            try
            {
                // Delete our player from the database
                FootballPlayer.Data.DeletePlayer(base.ID);
                // Skipped when DeletePlayer throws, so in that case the ID still matches the
                // stored row.
                base.ID = 0;
            }
            catch(Exception anException)
            {
                throw new FailedToDeletePlayerException(this.ToString(), 1015, anException);
            }
        }
        /// <summary>
        /// Raises the static event only when it has a handler, since invoking a null delegate
        /// throws; the two methods below work the same way.
        /// </summary>
        protected virtual void OnCreated(EventArgs a)
        {
            if(CreatedEvent != null)
            {
                CreatedEvent(this, a);
            }
        }

        protected virtual void OnFootballPlayerChanged(EventArgs a)
        {
            if(FootballPlayerChangedEvent != null)
            {
                FootballPlayerChangedEvent(this, a);
            }
        }

        protected virtual void OnFootballPlayerRouteStarted(EventArgs a)
        {
            if(FootballPlayerRouteStartedEvent != null)
            {
                FootballPlayerRouteStartedEvent(this, a);
            }
        }

        private void InitializeNonDesignerComponents()
        {
        }

        /// <summary>
        /// Handles a single click on the shape. A click while any diagram is being drawn is
        /// ignored, so the changed event never fires mid-drawing.
        /// </summary>
        private void MouseClick(object sender, EventArgs e)
        {
            if(this.IsDisposed)
            {
				throw new OblaToObjectDisposedException(this.ToString(), 1023);
            }

			if(Diagram.ADiagramIsBeingDrawn == false)
            {
				OnFootballPlayerChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Starts a route on double-click, but only when no diagram is being drawn and this
        /// player's route graphic has no points yet, so an existing route is never restarted. A
        /// player with no route attached ignores the double-click.
        /// </summary>
        private void MouseDoubleClick(object sender, EventArgs e)
        {
            if(this.IsDisposed)
            {
				throw new OblaToObjectDisposedException(this.ToString(), 1003);
            }

            //If there is another diagram control being drawned then we don't
            //do anything at all (this is to prevent the ability for any 
            //player to draw a line concurrently with another player being
            //used by the user to draw a line. Also, if there is an existing route
            //then we should not draw anything either.
            if(Diagram.ADiagramIsBeingDrawn == false && this.Route != null && this.Route.Graphic.Points.Count == 0)
            {
                //Trigger so we can have some visual representation something
                //is happening now with this.
                base.Shape.PaintBorder = true;
                // The shape stops blinking and is locked in place before the route starts, so the
                // start point that startRoute takes from its bounds stays on the shape.
                base.Shape.BlinkingBorder = false;
                base.Shape.IsMovable = false;
                // Asks the shape to repaint so the border change shows at once.
                base.Shape.Invalidate();
                //Start the new Route
                this.startRoute();
                //Say that we did it.
                OnFootballPlayerRouteStarted(new EventArgs());

            }
        }

        /// <summary>
        /// Picks the route's first point from the shape's bounds. For a shape with Left 100, Right
        /// 132, Top 50 and Bottom 82, TopCenter starts at (116, 50) and BottomCenter at (116, 82);
        /// every other alignment, including 0, starts freehand drawing instead.
        /// </summary>
        private void startRoute()
        {
            try
            {
                //Just do that!
                if(this.routeAlignment == ContentAlignment.TopCenter)
                {
                    // Start at top
                    this.route.Graphic.AddStartingPoint(new Point(((base.Shape.Right - base.Shape.Left)/2) + base.Shape.Left, base.Shape.Top));
                }
                else if(this.routeAlignment == ContentAlignment.BottomCenter)
                {
                    // Start at botton
                    this.route.Graphic.AddStartingPoint(new Point(((base.Shape.Right - base.Shape.Left)/2) + base.Shape.Left, base.Shape.Bottom));
                }
                else
                {
                    // Graphic route alignmnet
                    this.route.Graphic.StartDrawing();
                }
            }
            catch(ControlToPaintNotKnownException anException)
            {
                // Only ControlToPaintNotKnownException is wrapped here; any other exception from
                // the graphic passes unchanged to the double-click handler's caller.
                throw new FailedToCreateRouteException(this.ToString(), 1005, anException);
            }
        }

        /// <summary>
        /// Copies a stored row into this player. Read tests the row for null before calling here,
        /// and LoadAll passes only rows taken from the fetched table. A missing column, a DBNull
        /// value or a bad cast is rethrown as FailedToLoadPlayerException.
        /// </summary>
        private void LoadPlayer(DataRow playerRow)
        {
            try
            {
                // Load the player with our player row
                base.ID = ((int)playerRow[FootballPlayerData.Column.ID.ToString()]);
                base.TreeNode.Text = ((string)playerRow[FootballPlayerData.Column.Name.ToString()]);
                base.Text = ((string)playerRow[FootballPlayerData.Column.AbbreviatedNameOrNumber.ToString()]);
                // Colours are stored by name. Color.FromName on a name that is not a known colour
                // raises no error and gives a colour whose ARGB components are all 0.
                base.GradientColor1 = Color.FromName(((string)playerRow[FootballPlayerData.Column.GradientColor1.ToString()]));
                base.GradientColor2 = Color.FromName(((string)playerRow[FootballPlayerData.Column.GradientColor2.ToString()]));
                // Enum.Parse is case-sensitive here, so the stored text must match a ShapeType
                // member name exactly, as LoadPlayerDataRow writes it; anything else throws and is
                // wrapped.
                base.Shape.Type = (ShapeType)Enum.Parse(typeof(ShapeType), ((string)playerRow[FootballPlayerData.Column.ShapeType.ToString()]));
                base.LastEdited = ((DateTime)playerRow[FootballPlayerData.Column.LastEdited.ToString()]);
            }
            catch(Exception anException)
            {
                throw new FailedToLoadPlayerException(this.ToString(), 1021, anException);
            }
        }

        /// <summary>
        /// Builds the player row that Save passes on; NewRow does not add it to the schema table,
        /// so it stays detached.
        /// </summary>
        private void LoadPlayerDataRow(out DataRow playerDataRow)
        {
            try
            {
                DataSet dataSet = new DataSet();
                DataTable[] dataTable = FootballPlayerData.GetTableSchema(dataSet);

                // Load the player data row with our Player object
                playerDataRow = dataTable[0].NewRow();
                playerDataRow[FootballPlayerData.Column.ID.ToString()] = base.ID;
                playerDataRow[FootballPlayerData.Column.Name.ToString()] = base.TreeNode.Text;
                playerDataRow[FootballPlayerData.Column.AbbreviatedNameOrNumber.ToString()] = base.Text;
                // Colours go out as Color.Name, so a named colour such as Red comes back from
                // LoadPlayer unchanged, while one made from ARGB values is written under a name of
                // hex digits.
                playerDataRow[FootballPlayerData.Column.GradientColor1.ToString()] = base.GradientColor1.Name;
                playerDataRow[FootballPlayerData.Column.GradientColor2.ToString()] = base.GradientColor2.Name;
                playerDataRow[FootballPlayerData.Column.ShapeType.ToString()] = base.TypeOfShape.ToString();
                // The edit time is the moment the row is built; Save reads this column back into
                // LastEdited.
                playerDataRow[FootballPlayerData.Column.LastEdited.ToString()] = DateTime.Now;
            }
            catch(Exception anException)
            {
                throw new FailedToLoadPlayerDataRowException(this.ToString(), 1022, anException);
            }
        }

		#endregion
    }

	#region Exception classes

	#region FootballPlayerException
	/// <summary>
	/// Summary description for FootballPlayerException.
	/// </summary>
    public class FootballPlayerException : OblaToException
    {
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FootballPlayerException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FootballPlayerException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with the supplied message and error number for this type of exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		public FootballPlayerException(string message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// Constructor with the supplied message, error number for this type of exception, and a reference
		/// to the inner exception that is associated with this exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
		/// the current exception is raised in a catch block that handles the inner exception.
		/// </param>
		public FootballPlayerException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Base of every player exception below; this override only forwards to
			// OblaToException.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

	#region FailedToCreateRouteException
	/// <summary>
	/// Summary description for FailedToCreateRouteException.
	/// </summary>
    public class FailedToCreateRouteException : FootballPlayerException
    {
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToCreateRouteException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToCreateRouteException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with the supplied message and error number for this type of exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		public FailedToCreateRouteException(string message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

        /// <summary>
        /// Constructor with the supplied message, error number for this type of exception, and a reference
        /// to the inner exception that is associated with this exception.
        /// </summary>
        /// <param name="message">
        /// An explanation of the problem
        /// </param>
        /// <param name="initErrorNumber">
        /// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
        /// the current exception is raised in a catch block that handles the inner exception.
        /// </param>
        public FailedToCreateRouteException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
        /// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
        /// </summary>
        /// <returns></returns>
        public override Exception GetBaseException()
        {
            // Thrown by startRoute when the route graphic has no control to paint, wrapping
            // ControlToPaintNotKnownException; it reaches the caller of the double-click handler.
            return base.GetBaseException();
        }

		#endregion
	}
	#endregion

	#region FailedToStartRouteException
	/// <summary>
	/// Summary description for FailedToStartRouteException.
	/// </summary>
	public class FailedToStartRouteException : FootballPlayerException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToStartRouteException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToStartRouteException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with the supplied message and error number for this type of exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		public FailedToStartRouteException(string message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// Constructor with the supplied message, error number for this type of exception, and a reference
		/// to the inner exception that is associated with this exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
		/// the current exception is raised in a catch block that handles the inner exception.
		/// </param>
		public FailedToStartRouteException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Only forwards to FootballPlayerException, adding nothing.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

	#region RouteAlignmentNotKnownException
	/// <summary>
	/// Summary description for RouteAlignmentNotKnownException.
	/// </summary>
	public class RouteAlignmentNotKnownException : FootballPlayerException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public RouteAlignmentNotKnownException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public RouteAlignmentNotKnownException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with the supplied message and error number for this type of exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		public RouteAlignmentNotKnownException(string message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// Constructor with the supplied message, error number for this type of exception, and a reference
		/// to the inner exception that is associated with this exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
		/// the current exception is raised in a catch block that handles the inner exception.
		/// </param>
		public RouteAlignmentNotKnownException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Thrown directly by AttachNewRoute for an alignment of 0, with no inner exception.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

	#region FailedToAttachRouteException
	/// <summary>
	/// Summary description for FailedToAttachRouteException.
	/// </summary>
	public class FailedToAttachRouteException : FootballPlayerException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToAttachRouteException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToAttachRouteException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with the supplied message and error number for this type of exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		public FailedToAttachRouteException(string message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// Constructor with the supplied message, error number for this type of exception, and a reference
		/// to the inner exception that is associated with this exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
		/// the current exception is raised in a catch block that handles the inner exception.
		/// </param>
		public FailedToAttachRouteException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Thrown by AttachNewRoute when building the route fails and by AttachExistingRoute
			// when repointing or restarting it fails, each with its own error number.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

    #region  FailedToReadPlayerException
	/// <summary>
	/// Summary description for FailedToReadPlayeException.
	/// </summary>
    public class FailedToReadPlayerException : FootballPlayerException
    {
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToReadPlayerException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToReadPlayerException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with the supplied message and error number for this type of exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		public FailedToReadPlayerException(string message, int initErrorNumber) : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// Constructor with the supplied message, error number for this type of exception, and a reference
		/// to the inner exception that is associated with this exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
		/// the current exception is raised in a catch block that handles the inner exception.
		/// </param>
		public FailedToReadPlayerException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Thrown by Read. It wraps failures from the data layer, from LoadPlayer and from
			// reading the route, so its inner exception may itself be FailedToLoadPlayerException.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

	#region FailedToSavePlayerException
	/// <summary>
	/// Summary description for FailedToSavePlayeException.
	/// </summary>
	public class FailedToSavePlayerException : FootballPlayerException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToSavePlayerException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToSavePlayerException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with the supplied message and error number for this type of exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
        public FailedToSavePlayerException(string message, int initErrorNumber)
            : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// Constructor with the supplied message, error number for this type of exception, and a reference
		/// to the inner exception that is associated with this exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
		/// the current exception is raised in a catch block that handles the inner exception.
		/// </param>
        public FailedToSavePlayerException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Thrown by Save. Its inner exception is either FailedToLoadPlayerDataRowException
			// from building the row or whatever SavePlayer threw.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

	#region FailedToDeletePlayerException
	/// <summary>
	/// Summary description for FailedToSavePlayeException.
	/// </summary>
	public class FailedToDeletePlayerException : FootballPlayerException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToDeletePlayerException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToDeletePlayerException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with the supplied message and error number for this type of exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
        public FailedToDeletePlayerException(string message, int initErrorNumber)
            : base(message, initErrorNumber)
		{
		}

		/// <summary>
		/// Constructor with the supplied message, error number for this type of exception, and a reference
		/// to the inner exception that is associated with this exception.
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		/// <param name="initErrorNumber">
		/// An integer code identifying the error.  See OblaTo.PlayEditor.Football/OblaTo.PlayEditor.Football.Data/ErrorNumberStrings.cs for a list of error numbers issued by class library.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
		/// the current exception is raised in a catch block that handles the inner exception.
		/// </param>
        public FailedToDeletePlayerException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Thrown by Delete when the database delete fails; the player's ID is unchanged in
			// that case.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion
	#endregion
}
