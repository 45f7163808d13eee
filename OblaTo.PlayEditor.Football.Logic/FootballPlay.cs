/*
 * Holds one football play as a hashtable of players keyed by player ID, each with a shape on the
 * field and usually a route, and moves it between the database and the screen. Read and LoadAll
 * fill it through LoadPlay (the play row) and, for Read, LoadPlayPlayer (one row per player). Save
 * builds a detached play row and one row per player, saving each route first so its ID can go in
 * the row, then copies the stored play ID and route IDs back. Drawing is either dynamic, where
 * player shapes become child controls and routes are attached, or static, painted onto a Graphics,
 * a bitmap or a thumbnail. ClearDynamic undoes the dynamic form, and most members throw a numbered
 * disposed exception once Dispose has run.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using OblaTo.ExceptionHandling;
using OblaTo.PlayEditor.Football.Data;
using OblaTo.PlayEditor.Logic;

namespace OblaTo.PlayEditor.Football.Logic
{
    public class FootballPlay : Play
    {
        /// <summary>
        /// Shared by every play; here it is used only to delete a single play-to-player link.
        /// </summary>
        public static FootballPlayPlayerData playPlayerData = new FootballPlayPlayerData();
        /// <summary>
        /// Shared data access for play rows, unique names and deletion, used by all instances.
        /// </summary>
        public static FootballPlayData Data = new FootballPlayData();
        /// <summary>
        /// Cached between LoadAll calls and refilled only when a call passes index 0.
        /// </summary>
        private static DataSet dataSetOfAllPlays;

        /// <summary>
        /// Meant to be called repeatedly with the same index variable, starting at 0. With 3 rows:
        /// index 0 reads all plays and returns row 0 with the index now 1, then rows 1 and 2, and
        /// at index 3 it returns null and leaves the index at 3. Only the play row is loaded; the
        /// play's players are not. The first call must pass 0, since only that call fills the
        /// cache.
        /// </summary>
        public static FootballPlay LoadAll(out FootballPlay footballPlay, ref int playIndex)
        {
            footballPlay = new FootballPlay();
            if (playIndex == 0)
                dataSetOfAllPlays = Data.ReadPlays();

            // note:  loads plays in order required so that no duplicate plays
            // are returned while still accomodating the dynamic loading of the
            // plays treeview
            if (playIndex < dataSetOfAllPlays.Tables[0].Rows.Count)
            {
                var playDataRow = dataSetOfAllPlays.Tables[0].Rows[playIndex];
                footballPlay.LoadPlay(playDataRow);
                playIndex = playIndex + 1;
            }
            else
            {
                // Past the last row both the out parameter and the return value are null.
                footballPlay = null;
            }
            return footballPlay;
        }

        #region InstanceMethods

        #region Constructors and Destructor

        /// <summary>
        /// PicPlay comes from the base class here, and the paint handler is attached only if it is
        /// already set.
        /// </summary>
        public FootballPlay()
        {
            // init play paint handler
            if (PicPlay != null)
                PicPlay.Paint += PicPlay_Paint;
        }

        /// <summary>
        /// Save and the bitmap overloads of DrawStatic read PicPlay's size, so a play built with a
        /// null picture box can't use them.
        /// </summary>
        public FootballPlay(PictureBox aPicPlay)
        {
            if (aPicPlay != null)
            {
                PicPlay = aPicPlay;
                PicPlay.Paint += PicPlay_Paint;
            }
        }

        #endregion Constructors and Destructor

        #region Properties

        public override bool IsDisposed
        {
            get { return isDisposed; }
        }

        /// <summary>
        /// Read by the paint handler to decide whether names are redrawn; starts true, DrawDynamic
        /// sets it true and ClearDynamic sets it false.
        /// </summary>
        public bool DisplayNames
        {
            get
            {
                if (IsDisposed)
                    throw new OblaToObjectDisposedException(ToString(), 1025);
                return displayNames;
            }
            set
            {
                if (IsDisposed)
                    throw new OblaToObjectDisposedException(ToString(), 1026);
                displayNames = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole table; every other method walks it in the hashtable's own
        /// order.
        /// </summary>
        public Hashtable FootballPlayers
        {
            get
            {
                if (IsDisposed)
                    throw new OblaToObjectDisposedException(ToString(), 1000);
                return footballPlayers;
            }
            set
            {
                if (IsDisposed)
                    throw new OblaToObjectDisposedException(ToString(), 1027);
                footballPlayers = value;
            }
        }

        #endregion Properties

        //********************************************************************
        //********************************************************************

        #region Methods

        public void CreateCopy(ref FootballPlay copyPlay, bool includeRoutes)
        {
            // Builds a new player for each player, keeping location, shape type, first gradient
            // colour, text, tree node and route alignment, and a new route keeping colour, line
            // type and end type. The copy then gets a unique name and is saved.
            copyPlay = new FootballPlay(PicPlay);
            var dictEnum = footballPlayers.GetEnumerator();
            while (dictEnum.MoveNext())
            {
                var footballPlayer = (FootballPlayer) dictEnum.Value;
                var copyPlayer = new FootballPlayer(false, footballPlayer.Shape.Location,
                    footballPlayer.Shape.Type, footballPlayer.Shape.GradientColor1, 
                    Color.White, Color.Black, footballPlayer.Text, 
                    false, false, 500, footballPlayer.RouteAlignment);
                copyPlayer.Shape.SetGraphicsPath(0);
                copyPlayer.TreeNode = footballPlayer.TreeNode;
                // A source player without a route gets a copy without one.
                if (footballPlayer.Route != null)
                    copyPlayer.Route = new FootballRoute(true, PicPlay, footballPlayer.Route.Color, 
                        footballPlayer.Route.LineType, footballPlayer.Route.EndType);
                // Without includeRoutes the new route keeps the original's style but gets none of
                // its points.
                if (includeRoutes && footballPlayer.Route != null)
                    copyPlayer.Route.Graphic.Points = footballPlayer.Route.Graphic.Points;
                copyPlay.AddPlayer(copyPlayer);
            }

            copyPlay.BackGroundImageFileName = BackGroundImageFileName;

            string newUniqueNodeName = null;
            // The unique name is derived from this play's tree node text.
            Data.GetNextUniqueName(TreeNode.Text, ref newUniqueNodeName);

            // The cloned node keeps its look, but its Tag is reset to 0 and its text replaced, so
            // the copy carries neither the original's tag value nor its name.
            copyPlay.TreeNode = (TreeNode) TreeNode.Clone();
            copyPlay.TreeNode.Tag = 0;
            copyPlay.TreeNode.Text = newUniqueNodeName;

            copyPlay.Save();
        }

        // TreeNode must be converted into a FootballPlayer before adding to play.
        public void AddPlayer(FootballPlayer player)
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1001);

            if (player == null)
                throw new OblaToArgumentNullException("player", 1002);

            // Hashtable.Add throws on a key already present, so check with PlayerCanBeAddedToPlay
            // first.
            footballPlayers.Add(player.ID, player);
        }

        // read a play off the database
        public void Read(int PlayID)
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1003);

            DataRow playDataRow;
            DataSet playPlayerDataSet;
            try
            {
                // Players are appended to the existing table, which is not cleared first. Any
                // failure, such as a player ID already present, is wrapped in
                // FailedToReadPlayException with the original as its inner exception.
                Data.ReadOnePlay(PlayID, out playDataRow, out playPlayerDataSet);
                LoadPlay(playDataRow);
                LoadPlayPlayer(playPlayerDataSet);
            }
            catch (Exception ex)
            {
                throw new FailedToReadPlayException(ToString(), 1004, ex);
            }
        }


        // save a new play or update an existing play to the database
        // in the case of a new play, the new ID is returned
        public void Save()
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1014);

            try
            {
                // load the play data
                DataRow playDataRow = null;
                DataSet playPlayerDataSet = null;
                // Building the player rows also saves every live route, so each row can hold that
                // route's ID.
                LoadPlayDataRow(out playDataRow);
                LoadPlayPlayerDataSet(out playPlayerDataSet, true);

                // save the play
                Data.SavePlay(playDataRow, playPlayerDataSet);

                // update the id, route id, and last edited fields
                ID = (int) playDataRow[FootballPlayData.Column.ID.ToString()];

                // there may be more player records because of the ADD logic in the playPlayer.SAVE method
                // need to update playPlayer ids and routeids 
                var dictEnum = footballPlayers.GetEnumerator();
                // Rows and players are paired by position. This relies on LoadPlayPlayerDataSet
                // having added the rows in the table's enumeration order, and the loop stops at
                // the shorter of the two.
                var dbEnum = playPlayerDataSet.Tables[0].Rows.GetEnumerator();
                while (dbEnum.MoveNext() && dictEnum.MoveNext())
                {
                    var row = (DataRow) dbEnum.Current;
                    var player = (FootballPlayer) dictEnum.Value;
                    player.RouteID = (int) row[FootballPlayPlayerData.Column.Route_ID.ToString()];
                }

                // Taken back from the row, which was stamped with DateTime.Now when it was built.
                LastEdited = (DateTime) playDataRow[FootballPlayData.Column.LastEdited.ToString()];
            }
            catch (Exception ex)
            {
                throw new FailedToSavePlayException(ToString(), 1005, ex);
            }
        }


        /// <summary>
        /// The database delete runs first, so if it throws the in-memory play is left unchanged.
        /// Only after it succeeds are the screen cleared, the players dropped and the ID set to 0.
        /// </summary>
        public void Delete()
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1006);

            try
            {
                Data.DeletePlay(ID);
                // ClearDynamic() keeps the table, which is why it is cleared on the next line.
                ClearDynamic();
                FootballPlayers.Clear();
                ID = 0;
            }
            catch (Exception ex)
            {
                throw new FailedToDeletePlayException(ToString(), 1007, ex);
            }
        }


        /// <summary>
        /// Order: clear the screen, delete the link row, drop the player from the table, save the
        /// whole play again, then redraw on PicPlay. A failure at any step is wrapped, and the
        /// steps already done are not undone. An ID not in the table is ignored by
        /// Hashtable.Remove.
        /// </summary>
        public void DeletePlayerFromPlay(int playerID)
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1022);

            try
            {
                ClearDynamic();
                playPlayerData.DeletePlayPlayerByPlayAndPlayerID(ID, playerID);
                footballPlayers.Remove(playerID);
                Save();
                DrawDynamic(PicPlay);
            }
            catch (Exception ex)
            {
                throw new FailedToDeletePlayException(ToString(), 1023, ex);
            }
        }


        public bool PlayerCanBeAddedToPlay(FootballPlayer player)
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1008);

            // Only the ID is compared, because the table is keyed by player ID.
            return !footballPlayers.Contains(player.ID);
        }


        /// <summary>
        /// Scales positions only; shape sizes stay the same. Route point (10, 15) with ratios 1.5
        /// and 1.5 becomes (15, 22.5), and Point.Round gives (15, 22) because halves round to even.
        /// A player's anchor is its top centre: Left 90, Width 20, Top 50 with ratios 1.5 and 2
        /// gives centre 100 to 150, Left 140 and Top 100. Width/2 uses integer division, so a width
        /// of 21 counts as 10.
        /// </summary>
        public void ResizePlay(float xRatio, float yRatio)
        {
            var dictEnum = footballPlayers.GetEnumerator();
            while (dictEnum.MoveNext())
            {
                var player = (FootballPlayer) dictEnum.Value;
                if (player.Route != null && !player.Route.IsDisposed)
                {
                    for (var i = 0; i < player.Route.Graphic.Points.Count; i++)
                    {
                        var oldPoint = (Point) player.Route.Graphic.Points[i];
                        PointF newPoint = new PointF(oldPoint.X, oldPoint.Y);
                        newPoint.X = newPoint.X*xRatio;
                        newPoint.Y = newPoint.Y*yRatio;
                        player.Route.Graphic.Points[i] = new Point(Point.Round(newPoint).X, Point.Round(newPoint).Y);
                    }
                }
                PointF newLoc = new
                    PointF(player.Shape.Left + player.Shape.Width/2, player.Shape.Top);
                newLoc.X = newLoc.X*xRatio;
                newLoc.Y = newLoc.Y*yRatio;
                player.Shape.Left = Point.Round(newLoc).X - player.Shape.Width/2;
                player.Shape.Top = Point.Round(newLoc).Y;
            }
        }


        /// <summary>
        /// Each shape gets a rebuilt path and is enabled, then added as a child control of
        /// controlToPaint, and its route is attached to the same control. Setting DisplayNames last
        /// lets PicPlay's paint handler draw the names.
        /// </summary>
        public void DrawDynamic(Control controlToPaint)
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1009);

            try
            {
                var dictEnum = footballPlayers.GetEnumerator();
                while (dictEnum.MoveNext())
                {
                    var footballPlayer = (FootballPlayer) dictEnum.Value;
                    footballPlayer.Shape.SetGraphicsPath(0);
                    footballPlayer.Shape.Enabled = true;
                    controlToPaint.Controls.Add(footballPlayer.Shape);
                    footballPlayer.AttachExistingRoute(controlToPaint);
                }
                DisplayNames = true;
            }
            catch (Exception ex)
            {
                throw new FailedToDrawDynamicPlayException(ToString(), 1010, ex);
            }
        }


        /// <summary>
        /// Each player is drawn in turn as route, shape, then name. A player's shape covers its own
        /// route, but a later player's route can be painted over an earlier player's shape.
        /// </summary>
        public void DrawStatic(Graphics graphicObject)
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1013);

            try
            {
                // draw the routes then the players
                if (footballPlayers.Count > 0)
                {
                    var dictEnum = footballPlayers.GetEnumerator();
                    while (dictEnum.MoveNext())
                    {
                        var footballPlayer = (FootballPlayer) dictEnum.Value;

                        // draw the player's route
                        if (footballPlayer.Route != null && !footballPlayer.Route.IsDisposed)
                            footballPlayer.Route.Graphic.Draw(graphicObject);

                        // draw the player shape
                        footballPlayer.Shape.SetGraphicsPath(0);
                        footballPlayer.Shape.Draw(graphicObject);

                        // draw the player name
                        DrawPlayerNames(graphicObject, footballPlayer);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new FailedToDrawStaticPlayException(ToString(), 1012, ex);
            }
        }


        // returns resulting image as a new bitmap.
        public Bitmap DrawStatic(Image bacgroundImage)
        {
            // save image
            var image = new Bitmap(PicPlay.Size.Width, PicPlay.Size.Height);
            // The bitmap takes PicPlay's current size. The three destination points (upper-left,
            // upper-right, lower-left) stretch the background to fill it whatever its own size,
            // and the play is then painted on top. The caller owns the returned bitmap.
            var graphic = Graphics.FromImage(image);
            var destPoint1 = new Point(0, 0);
            var destPoint2 = new Point(PicPlay.Size.Width, 0);
            var destPoint3 = new Point(0, PicPlay.Size.Height);
            Point[] destPoints = {destPoint1, destPoint2, destPoint3};
            graphic.DrawImage(bacgroundImage, destPoints);
            DrawStatic(graphic);
            graphic.Dispose();

            return image;
        }


        /// <summary>
        /// Renders at full picture-box size, then scales with GetThumbnailImage to exactly the
        /// target size. A box of 800 by 600 with a target of 100 by 100 therefore comes out
        /// squashed, since the aspect ratio is not kept.
        /// </summary>
        public Image DrawStatic(int targetWidth, int targetHeight, Image bacgroundImage)
        {
            // save image
            var image = new Bitmap(PicPlay.Size.Width, PicPlay.Size.Height);
            var graphic = Graphics.FromImage(image);
            var destPoint1 = new Point(0, 0);
            var destPoint2 = new Point(PicPlay.Size.Width, 0);
            var destPoint3 = new Point(0, PicPlay.Size.Height);
            Point[] destPoints = {destPoint1, destPoint2, destPoint3};
            graphic.DrawImage(bacgroundImage, destPoints);
            DrawStatic(graphic);
            graphic.Dispose();

            // return resulting image; the full-size one is released
            var thumbnail = image.GetThumbnailImage(targetWidth, targetHeight, null, IntPtr.Zero);
            image.Dispose();
            return thumbnail;
        }


        /// <summary>
        /// With no players it does nothing, and DisplayNames is left as it was.
        /// </summary>
        public void ClearDynamic(bool clearHashTableOfPlayers)
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1011);

            try
            {
                if (footballPlayers.Count > 0)
                {
                    var dictEnum = footballPlayers.GetEnumerator();

                    // The table is known not to be empty here, so this first move always lands on
                    // an entry.
                    dictEnum.MoveNext();

                    // clear the parent - players are all child controls of the parent
                    var footballPlayer = (FootballPlayer) dictEnum.Value;
                    if (footballPlayer.Shape.Parent != null)
                        footballPlayer.Shape.Parent.Controls.Clear();

                    // stop painting the single route
                    if (footballPlayer.Route != null && !footballPlayer.Route.IsDisposed)
                        footballPlayer.Route.Graphic.StopPainting();

                    // iterate the collection, and stop painting any route that exists
                    while (dictEnum.MoveNext())
                    {
                        footballPlayer = (FootballPlayer) dictEnum.Value;
                        if (footballPlayer.Route != null && !footballPlayer.Route.IsDisposed)
                            footballPlayer.Route.Graphic.StopPainting();
                    }

                    // clear the list if specified
                    if (clearHashTableOfPlayers)
                        footballPlayers.Clear();

                    // set the neccessary flags
                    DisplayNames = false;
                }
            }
            catch (Exception ex)
            {
                throw new FailedToClearDynamicPlayException(ToString(), 1015, ex);
            }
        }


        /// <summary>
        /// Keeps the players so the play can be drawn again afterwards.
        /// </summary>
        public void ClearDynamic()
        {
            ClearDynamic(false);
        }


        /// <summary>
        /// Centres the player's tree node text under the shape, 3 pixels below its bottom. A shape
        /// at (100, 50) that is 20 wide and 30 high gives a centre of 110 and a top of 83, so text
        /// 40 pixels wide starts at 90.
        /// </summary>
        public void DrawPlayerNames(Graphics graphicObject, FootballPlayer player)
        {
            if (IsDisposed)
                throw new OblaToObjectDisposedException(ToString(), 1024);

            // init text
            var font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            var brush = new SolidBrush(Color.Black);

            // init draw rectang'le
            float left = 0;
            float playerTop = 0;
            left = player.Shape.Location.X + player.Shape.Width/2;
            playerTop = player.Shape.Location.Y + player.Shape.Height + 3;

            // get string width
            var measuredString = graphicObject.MeasureString(player.TreeNode.Text, font);
            left = left - measuredString.Width/2;

            // draw text
            graphicObject.DrawString(player.TreeNode.Text, font, brush, left, playerTop);
            font.Dispose();
            brush.Dispose();
        }


        /// <summary>
        /// Disposes every route, empties the table and detaches the paint handler, then marks the
        /// play disposed. base.Dispose runs in the finally block, even if a route's Dispose throws
        /// and on repeat calls.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (!IsDisposed)
                {
                    if (footballPlayers != null)
                    {
                        var dictEnum = footballPlayers.GetEnumerator();
                        while (dictEnum.MoveNext())
                        {
                            var player = (FootballPlayer) dictEnum.Value;
                            if (player.Route != null)
                                player.Route.Dispose();
                        }
                        footballPlayers.Clear();
                        if (PicPlay != null)
                            PicPlay.Paint -= PicPlay_Paint;
                    }
                    isDisposed = true;
                }
            }
            finally
            {
                base.Dispose();
            }
        }


        /// <summary>
        /// Any missing column, DBNull or wrong type makes a cast fail, which is wrapped as
        /// FailedToLoadPlayException.
        /// </summary>
        private void LoadPlay(DataRow playDataRow)
        {
            if (playDataRow == null)
                throw new OblaToArgumentNullException("playDataRow", 1020);

            try
            {
                // load the data from the data row
                ID = (int) playDataRow[FootballPlayData.Column.ID.ToString()];
                TreeNode.Text = (string) playDataRow[FootballPlayData.Column.Name.ToString()];
                BackGroundImageFileName = (string) playDataRow[FootballPlayData.Column.BackgroundImage.ToString()];
                Width = (int) playDataRow[FootballPlayData.Column.Width.ToString()];
                Height = (int) playDataRow[FootballPlayData.Column.Height.ToString()];
                // Bitmap(Type, string) loads a manifest resource, so the stored file name is used
                // as a resource name in the assembly of the form hosting PicPlay. That form must
                // exist. The field image it replaces is released.
                if (PicPlay != null)
                {
                    var previousImage = PicPlay.Image;
                    PicPlay.Image = new Bitmap(PicPlay.FindForm().GetType(), BackGroundImageFileName);
                    if (previousImage != null)
                        previousImage.Dispose();
                }
                LastEdited = (DateTime) playDataRow[FootballPlayData.Column.LastEdited.ToString()];
            }
            catch (Exception ex)
            {
                throw new FailedToLoadPlayException(ToString(), 1016, ex);
            }
        }


        private void LoadPlayPlayer(DataSet playPlayerDataSet)
        {
            if (playPlayerDataSet == null)
                throw new OblaToArgumentNullException("playPlayerDataSet", 1021);

            try
            {
                var dbEnum = playPlayerDataSet.Tables[0].Rows.GetEnumerator();
                while (dbEnum.MoveNext())
                {
                    // move to next row
                    var row = (DataRow) dbEnum.Current;
                    var footballPlayer = new FootballPlayer();
                    // Screen position and route ID are set before Read loads the player by its
                    // player ID.
                    footballPlayer.ScreenPosition = new Point((int) row[FootballPlayPlayerData.Column.XPosition.ToString()],
                        (int) row[FootballPlayPlayerData.Column.YPosition.ToString()]);
                    footballPlayer.RouteID = (int) row[FootballPlayPlayerData.Column.Route_ID.ToString()];
                    footballPlayer.Read((int) row[FootballPlayPlayerData.Column.Player_ID.ToString()]);
                    // Two rows for the same player ID make AddPlayer throw, which is wrapped here.
                    AddPlayer(footballPlayer);
                }
            }
            catch (Exception ex)
            {
                throw new FailedToLoadPlayPlayerException(ToString(), 1017, ex);
            }
        }


        private void LoadPlayDataRow(out DataRow playDataRow)
        {
            try
            {
                DataSet playDataSet = new DataSet();
                DataTable[] playDataTable = FootballPlayData.GetTableSchema(playDataSet);
                // NewRow gives a row with the table's schema that is not added to the table.
                playDataRow = playDataTable[0].NewRow();
                playDataRow[FootballPlayData.Column.ID.ToString()] = ID;
                playDataRow[FootballPlayData.Column.Name.ToString()] = TreeNode.Text;
                playDataRow[FootballPlayData.Column.BackgroundImage.ToString()] = BackGroundImageFileName;
                // The chained assignment also writes the picture box's current size into the
                // play's Width and Height.
                playDataRow[FootballPlayData.Column.Width.ToString()] = Width = PicPlay.Size.Width;
                playDataRow[FootballPlayData.Column.Height.ToString()] = Height = PicPlay.Size.Height;
                playDataRow[FootballPlayData.Column.LastEdited.ToString()] = DateTime.Now;
            }
            catch (Exception ex)
            {
                throw new FailedToLoadPlayDataRowException(ToString(), 1018, ex);
            }
        }


        private void LoadPlayPlayerDataSet(out DataSet playPlayerDataSet, bool addNew)
        {
            try
            {
                // fill the play players dataset
                playPlayerDataSet = new DataSet();
                DataTable[] playPlayerDataTable;
                playPlayerDataTable = FootballPlayPlayerData.GetTableSchema(playPlayerDataSet);

                // load all rows
                var dictEnum = footballPlayers.GetEnumerator();
                while (dictEnum.MoveNext())
                {
                    var newRow = playPlayerDataTable[0].NewRow();
                    newRow[FootballPlayPlayerData.Column.Play_ID.ToString()] = ID;
                    var footballPlayer = (FootballPlayer) dictEnum.Value;
                    newRow[FootballPlayPlayerData.Column.Player_ID.ToString()] = footballPlayer.ID;

                    // the save method does an add if the player id is 0, so we need to add the route if the route is new or exists
                    if (footballPlayer.Route != null && !footballPlayer.Route.IsDisposed)
                    {
                        // Saving first gives a route its ID before that ID is written into the
                        // row.
                        footballPlayer.Route.Save();
                        newRow[FootballPlayPlayerData.Column.Route_ID.ToString()] = footballPlayer.Route.ID;
                    }
                    else
                    {
                        // route was deleted - save as 0
                        newRow[FootballPlayPlayerData.Column.Route_ID.ToString()] = 0;
                    }

                    // update position
                    newRow[FootballPlayPlayerData.Column.XPosition.ToString()] = footballPlayer.Shape.Location.X;
                    // Stores the shape's top-left corner, while ResizePlay works from the top
                    // centre.
                    newRow[FootballPlayPlayerData.Column.YPosition.ToString()] = footballPlayer.Shape.Location.Y;
                    playPlayerDataTable[0].Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                throw new FailedToLoadPlayPlayerDataSetException(ToString(), 1019, ex);
            }
        }

        /// <summary>
        /// Zeroes the route ID on both the player and its route for every non-null route, including
        /// disposed ones.
        /// </summary>
        private void InitializeRouteIDs()
        {
            var dictEnum = footballPlayers.GetEnumerator();
            while (dictEnum.MoveNext())
            {
                var player = (FootballPlayer) dictEnum.Value;
                if (player.Route != null)
                {
                    player.RouteID = 0;
                    player.Route.ID = 0;
                }
            }
        }


        /// <summary>
        /// Only live routes are touched; their IDs are zeroed before DeleteRouteFromPlay is called.
        /// </summary>
        private void ClearRoutes()
        {
            var dictEnum = footballPlayers.GetEnumerator();
            while (dictEnum.MoveNext())
            {
                var player = (FootballPlayer) dictEnum.Value;
                if (player.Route != null && !player.Route.IsDisposed)
                {
                    player.RouteID = 0;
                    player.Route.ID = 0;
                    player.Route.DeleteRouteFromPlay();
                }
            }
        }


        /// <summary>
        /// Runs on every repaint of PicPlay and draws names only for players whose shapes are not
        /// movable.
        /// </summary>
        private void PicPlay_Paint(object sender, PaintEventArgs e)
        {
            // Redraw player names if they exist
            if (DisplayNames && FootballPlayers.Count > 0)
            {
                var dictEnum = footballPlayers.GetEnumerator();
                while (dictEnum.MoveNext())
                {
                    var player = (FootballPlayer) dictEnum.Value;
                    if (!player.Shape.IsMovable)
                        DrawPlayerNames(e.Graphics, player);
                }
            }
        }

        #endregion Methods

        #endregion InstanceMethods

        #region InstanceMembers

        #region Fields

        private bool isDisposed = false;
        private bool displayNames = true;
        /// <summary>
        /// Keys are boxed player IDs, so Contains and Remove called with an int ID match the
        /// entries AddPlayer made.
        /// </summary>
        private Hashtable footballPlayers = new Hashtable();

        #endregion Fields

        #endregion InstanceMemebers
    }
}
