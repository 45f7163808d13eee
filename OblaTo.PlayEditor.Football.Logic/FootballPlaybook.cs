/*
 * Keeps a playbook's plays in a SortedList keyed by each play's tree-node text, and moves the
 * playbook between that object and the database through the shared static Data object. Read fills
 * the playbook's ID, name and edit time from one row, then reads every listed play in turn. Save
 * goes the other way: it builds a fresh playbook row and one link row per play, then copies the ID
 * and timestamp back from the saved row. LoadAll walks all playbooks one per call and keeps the
 * fetched rows in a static DataSet between calls. Every failure inside these steps is rethrown as
 * a numbered exception from the family declared at the end, with the original as inner exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using OblaTo.ExceptionHandling;
using OblaTo.PlayEditor.Logic;
using OblaTo.PlayEditor.Football.Data;

namespace OblaTo.PlayEditor.Football.Logic
{
    /// <summary>
    /// Summary description for Playbook.
    /// </summary>
    public class FootballPlaybook : Playbook
    {
		#region Members

        /// <summary>
        /// Filled only when LoadAll is called with index 0, then read row by row by later calls.
        /// Being static, it is shared by every caller, so two walks running at once share the same
        /// rows and a new walk from 0 replaces them.
        /// </summary>
        private static DataSet dataSetOfAllPlaybooks;

        //The keys are the play names and the items are the
        //FootballPlays themselves
        private SortedList footballPlays = new SortedList();
        /// <summary>
        /// One data-access object for all playbooks; Read, Save, Delete and LoadAll all go through
        /// it, and since it is public, other code reaches the same instance.
        /// </summary>
        public static FootballPlaybookData Data = new FootballPlaybookData();

		#endregion

		#region Constructors and Destructors

        public FootballPlaybook() : base()
        {
        }

		#endregion

		#region Properties

        /// <summary>
        /// Returns the list itself, not a copy, so adding or removing through it changes the
        /// playbook directly and skips the checks in AddPlay; entries stay in key order under the
        /// list's default comparer.
        /// </summary>
        public SortedList FootballPlays 
        {
            get
            {
                // Every public member starts with a guard like this one, each with its own error
                // number, so the number in the exception tells which member was called after
                // disposal.
                if(this.IsDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1000);
                }

                return this.footballPlays;
            }
        }

		#endregion

		#region Methods
        /// <summary>
        /// Adds a play under its current tree-node text. Both guards run before the list is
        /// touched, so a disposed playbook or a null play leaves the list unchanged.
        /// </summary>
        public void AddPlay(FootballPlay play)
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1011);
            }

            if(play == null)
            {
                throw new OblaToArgumentNullException("play", 1013);
            }

            // SortedList.Add throws when the key already exists, so a second play with the same
            // text is rejected rather than overwriting the first; PlayCanBeAddedToPlaybook lets a
            // caller test for that beforehand. The key is taken once, so renaming a play later
            // does not move its entry.
            this.footballPlays.Add(play.TreeNode.Text, play);
        }

        /// <summary>
        /// Loads this object from the stored playbook with the given ID. The disposal guard sits
        /// outside the try, so it throws unwrapped, while anything failing in the data call or
        /// either load step surfaces as FailedToReadPlaybookException carrying the cause.
        /// </summary>
        public void Read(int PlaybookID)
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1001);
            }

            DataRow playbookDataRow;
            DataSet playbookPlayDataSet;

            // The playbook row is loaded before the plays. Plays already in the list are not
            // cleared first, so reading into a used object appends; a loaded play whose text is
            // already a key makes AddPlay throw, which ends the read with the wrapped exception.
            try
            {
                // Read the playbook data row and the collection of plays from the database
                FootballPlaybook.Data.ReadOnePlaybook(PlaybookID, out playbookDataRow, out playbookPlayDataSet);

                // Load the playbook object
                this.LoadPlaybook(playbookDataRow);

                // Load the playbook play collection object
                this.LoadPlaybookPlay(playbookPlayDataSet);
            }
            catch(Exception anException)
            {
                throw new FailedToReadPlaybookException(this.ToString(), 1002, anException);
            }
        }

        /// <summary>
        /// Writes the current state. The playbook row and the play links are both built before
        /// SavePlaybook is called, so for a playbook whose ID is still 0 every link row carries 0
        /// as its playbook ID.
        /// </summary>
        public void Save()
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1003);
            }

            try
            {
                DataRow playbookDataRow = null;
                DataSet  playbookPlayDataSet = null;

                // the playbook data row
                this.LoadPlaybookDataRow(out playbookDataRow);

                // the playbook plays data set
                this.LoadPlaybookPlayDataSet(out playbookPlayDataSet, true);
 
                // Afterwards the ID and edit time are read back from this same row object, so
                // whatever SavePlaybook leaves in it becomes this object's state; if the call
                // throws, ID and LastEdited keep their old values.
                Data.SavePlaybook(playbookDataRow, playbookPlayDataSet);

                // Set the playbook ID for our object
                base.ID = ((int)playbookDataRow[FootballPlaybookData.Column.ID.ToString()]);

                // Set the timestamp
                base.LastEdited = ((DateTime)playbookDataRow[FootballPlaybookData.Column.LastEdited.ToString()]);
            }
            catch(Exception anException)
            {
                throw new FailedToSavePlayException(this.ToString(), 1004, anException);
            }
        }

        /// <summary>
        /// Removes the playbook from the database, then empties the in-memory list; the name and
        /// LastEdited stay as they were.
        /// </summary>
        public void Delete()
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1005);
            }

            // If DeletePlaybook throws, the list clear and the ID reset are both skipped, so the
            // object still matches the stored playbook.
            try
            {
                // Delete the playbook form the database
                Data.DeletePlaybook(base.ID);
                
                // Get rid of all plays
                this.FootballPlays.Clear();
                // With ID back at 0 and no plays, the object looks like a new, unsaved playbook,
                // and a later Save writes it with ID 0.
                base.ID = 0;
            }
            catch(Exception anException)
            {
                throw new FailedToDeletePlaybookException(this.ToString(), 1006, anException);
            }
        }
        /// <summary>
        /// Returns true only when no play with the same tree-node text is in the list. For plays
        /// keyed "Dive" and "Sweep", a play whose text is "Sweep" gives false and one named "Trap"
        /// gives true.
        /// </summary>
        public bool PlayCanBeAddedToPlaybook(FootballPlay play)
        {
            if(this.IsDisposed)
            {
                throw new OblaToObjectDisposedException(this.ToString(), 1012);
            }

            // The key should be the text of the play for it to work.
            return !this.footballPlays.Contains(play.TreeNode.Text);
        }

        //This static method loads one playbook into a Football playbook.
        public static FootballPlaybook LoadAll(out FootballPlaybook footballPlaybook, ref int playbookIndex)
        {
            // Returns the next playbook on each call and null once the rows run out, setting the
            // out argument to the same value. The first call must pass 0, because only then is the
            // shared DataSet fetched, and each successful call adds 1 to the index. With three
            // rows, indexes 0, 1 and 2 return playbooks and leave the index at 3, and the call
            // with 3 returns null. Only the playbook row is loaded, so the returned playbooks hold
            // no plays until Read is called.
            footballPlaybook = new FootballPlaybook();

            if(playbookIndex == 0)
            {
                dataSetOfAllPlaybooks = Data.ReadPlaybooks();
            }

            // A fresh instance is made even when no row is left; the else branch then drops it.
            if(playbookIndex < dataSetOfAllPlaybooks.Tables[0].Rows.Count)
            {
                DataRow playbookDataRow = dataSetOfAllPlaybooks.Tables[0].Rows[playbookIndex];
                footballPlaybook.LoadPlaybook(playbookDataRow);
                playbookIndex++;
            }
            else
            {
                footballPlaybook = null;
            }

            return footballPlaybook;
        }

        /// <summary>
        /// Copies ID, name and edit time from a row into this object. The null check is outside the
        /// try, so a null row throws OblaToArgumentNullException unwrapped.
        /// </summary>
        private void LoadPlaybook(DataRow playbookDataRow)
        {
           if(playbookDataRow == null)
            {
                throw new OblaToArgumentNullException("playbookDataRow", 1007);
            }

            // Column names come from the Column enum's member names through ToString, so each enum
            // name must match a column. A missing column or a DBNull value makes the indexer or
            // the cast throw, which is rethrown as FailedToLoadPlaybookException.
            try
            {
                // Load the playbook with our playbook row
                base.ID = ((int)playbookDataRow[FootballPlaybookData.Column.ID.ToString()]);
                // The playbook's name lives in its tree node's text, the same place
                // LoadPlaybookDataRow reads it from when saving.
                base.TreeNode.Text = ((string) playbookDataRow[FootballPlaybookData.Column.Name.ToString()]);
                base.LastEdited = ((DateTime)playbookDataRow[FootballPlaybookData.Column.LastEdited.ToString()]);
            }
            catch(Exception anException)
            {
                throw new FailedToLoadPlaybookException(this.ToString(), 1008, anException);
            }
        }
 
        /// <summary>
        /// Builds one FootballPlay per link row, reads it fully by its ID and adds it to the list.
        /// The loop stops at the first failing row, plays added before it stay in the list, and the
        /// failure is rethrown as FailedToLoadPlaybookPlayException.
        /// </summary>
        private void LoadPlaybookPlay(DataSet playbookPlayDataSet)
        {
            if(playbookPlayDataSet == null)
            {
                throw new OblaToArgumentNullException("playbookPlayDataSet", 1009);
            }

            int playID;
            try
            {
                // Only the first table of the set and only its PlayID column are used; each row
                // costs one further play read through FootballPlay.Read.
                foreach(DataRow playbookPlayRow in playbookPlayDataSet.Tables[0].Rows)
                {
                    // Read the play data rows from the database
                    FootballPlay footballPlay = new FootballPlay();
                    playID = ((int)playbookPlayRow[FootballPlaybookPlayData.Column.Play_ID.ToString()]);

                    // load the current play
                    footballPlay.ID = playID;
                    // The ID is set first and then passed in, so the play carries the ID it was
                    // read by; AddPlay then keys it by the text it holds after the read.
                    footballPlay.Read(footballPlay.ID);

                    // Add the play to this playbook
                    AddPlay(footballPlay);
                }
            }
            catch(Exception anException)
            {
                throw new FailedToLoadPlaybookPlayException(this.ToString(), 1010, anException);
            }
        }

        /// <summary>
        /// Builds the single playbook row that Save passes on. NewRow creates the row from the
        /// schema table without adding it to that table, so the row stays detached and belongs to
        /// the caller.
        /// </summary>
        private void LoadPlaybookDataRow(out DataRow playbookDataRow)
        {
            try
            {
                DataSet dataSet = new DataSet();
                DataTable[] dataTable = FootballPlaybookData.GetTableSchema(dataSet);

                // Load the playbook data row with our Playbook object
                playbookDataRow = dataTable[0].NewRow();
                playbookDataRow[FootballPlaybookData.Column.ID.ToString()] = base.ID;
                playbookDataRow[FootballPlaybookData.Column.Name.ToString()] = base.TreeNode.Text;
                // The edit time is the moment the row is built, not the moment it is stored; Save
                // reads this column back into LastEdited.
                playbookDataRow[FootballPlaybookData.Column.LastEdited.ToString()] = DateTime.Now;
            }
            catch(Exception anException)
            {
                throw new FailedToLoadPlaybookDataRowException(this.ToString(), 1011, anException);
            }

        }

        /// <summary>
        /// Builds the link rows for Save, one per play, each pairing this playbook's ID with the
        /// play's ID. The SortedList enumerator yields entries in key order, so for playbook 7
        /// holding "Dive" with ID 12 and "Sweep" with ID 4, the rows are (7, 12) then (7, 4). An
        /// empty list gives a table with no rows.
        /// </summary>
        private void LoadPlaybookPlayDataSet(out DataSet playbookPlayDataSet, bool addNew)
        {
            try
            {
                playbookPlayDataSet = new DataSet();
                DataTable[] dataTable = FootballPlaybookPlayData.GetTableSchema(playbookPlayDataSet);

                IDictionaryEnumerator playEnumerator = footballPlays.GetEnumerator();
                while(playEnumerator.MoveNext())
                {
                    // Load the playbook play data row with our FootballPlaybook Play
                    DataRow playbookPlayDataRow = dataTable[0].NewRow();
                    playbookPlayDataRow[FootballPlaybookPlayData.Column.Playbook_ID.ToString()] = base.ID;

                    FootballPlay play = (FootballPlay)playEnumerator.Value;
                    playbookPlayDataRow[FootballPlaybookPlayData.Column.Play_ID.ToString()] = play.ID;
                    // Unlike the playbook row, these rows are added to the table, because the
                    // whole data set is what reaches the data layer.
                    dataTable[0].Rows.Add(playbookPlayDataRow);
                }
            }
            catch(Exception anException)
            {
                throw new FailedToLoadPlaybookPlayDataSetException(this.ToString(), 1012, anException);
            }
        }

		#endregion
    }
	#region Exception classes

	#region FootballPlaybookException
	/// <summary>
	/// Summary description for FootballPlaybookException.
	/// </summary>
	public class FootballPlaybookException : OblaToException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FootballPlaybookException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FootballPlaybookException(string message) : base(message)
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
		public FootballPlaybookException(string message, int initErrorNumber) : base(message, initErrorNumber)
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
		public FootballPlaybookException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Only forwards to the inherited method and adds nothing.
			// FailedToReadPlaybookException and FailedToDeletePlaybookException derive from this
			// class, but the load exceptions further down do not.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

	#region FailedToReadPlaybookException
	/// <summary>
	/// Summary description for FailedToReadPlaybookException.
	/// </summary>
	public class FailedToReadPlaybookException : FootballPlaybookException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToReadPlaybookException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToReadPlaybookException(string message) : base(message)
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
		public FailedToReadPlaybookException(string message, int initErrorNumber) : base(message, initErrorNumber)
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
		public FailedToReadPlaybookException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Thrown by FootballPlaybook.Read around any failure after its disposal check; this
			// override only forwards.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

	#region FailedToDeletePlaybookException
	/// <summary>
	/// Summary description for FailedToDeletePlaybookException.
	/// </summary>
	public class FailedToDeletePlaybookException : FootballPlaybookException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToDeletePlaybookException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToDeletePlaybookException(string message) : base(message)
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
		public FailedToDeletePlaybookException(string message, int initErrorNumber) : base(message, initErrorNumber)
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
		public FailedToDeletePlaybookException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Thrown by FootballPlaybook.Delete when the database delete fails, in which case the
			// plays and ID are left unchanged; the override only forwards.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

    #region FootballPlayException
    /// <summary>
    /// Summary description for FootballPlayException.
    /// </summary>
    public class FootballPlayException : OblaToException
    {
        #region Constructors and Destructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public FootballPlayException() : base()
        {
        }

        /// <summary>
        /// Constructor with the supplied message
        /// </summary>
        /// <param name="message">
        /// An explanation of the problem
        /// </param>
        public FootballPlayException(string message) : base(message)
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
        public FootballPlayException(string message, int initErrorNumber) : base(message, initErrorNumber)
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
        public FootballPlayException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
        /// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
        /// </summary>
        /// <returns></returns>
        public override Exception GetBaseException()
        {
            // Base of the load exceptions below even though FootballPlaybook raises them, so a
            // handler catching FootballPlaybookException does not catch those; the override only
            // forwards.
            return base.GetBaseException();
        }

        #endregion
    }
	#endregion

	#region FailedToLoadPlaybookException
	/// <summary>
	/// Summary description for FailedToLoadPlaybookException.
	/// </summary>
	public class FailedToLoadPlaybookException : FootballPlayException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToLoadPlaybookException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToLoadPlaybookException(string message) : base(message)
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
		public FailedToLoadPlaybookException(string message, int initErrorNumber) : base(message, initErrorNumber)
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
        public FailedToLoadPlaybookException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
        {
        }

        /// <summary>
        /// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
        /// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
        /// </summary>
        /// <returns></returns>
        public override Exception GetBaseException()
        {
            // Raised by LoadPlaybook when a row value cannot be read or cast. When LoadPlaybook
            // runs from Read, the caller sees it as the inner exception of
            // FailedToReadPlaybookException.
            return base.GetBaseException();
        }

		#endregion
	}
	#endregion

	#region FailedToLoadPlaybookPlayException
	/// <summary>
	/// Summary description for FailedToLoadPlaybookPlayException.
	/// </summary>
	public class FailedToLoadPlaybookPlayException : FootballPlayException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToLoadPlaybookPlayException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToLoadPlaybookPlayException(string message) : base(message)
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
		public FailedToLoadPlaybookPlayException(string message, int initErrorNumber) : base(message, initErrorNumber)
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
		public FailedToLoadPlaybookPlayException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Raised by LoadPlaybookPlay when any play fails to load. Inside Read it is wrapped
			// again, so the first-thrown cause sits two levels down.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

	#region FailedToLoadPlaybookDataRowException
	/// <summary>
	/// Summary description for FailedToLoadPlaybookDataRowException.
	/// </summary>
	public class FailedToLoadPlaybookDataRowException : FootballPlayException
	{
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToLoadPlaybookDataRowException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToLoadPlaybookDataRowException(string message) : base(message)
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
		public FailedToLoadPlaybookDataRowException(string message, int initErrorNumber) : base(message, initErrorNumber)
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
		public FailedToLoadPlaybookDataRowException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Raised when building the playbook row for Save fails; Save wraps it again in its own
			// exception.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion

	#region FailedToLoadPlaybookPlayDataSetException
	/// <summary>
	/// Summary description for FailedToLoadPlaybookPlayDataSetException.
	/// </summary>
    public class FailedToLoadPlaybookPlayDataSetException : FootballPlayException
    {
		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public FailedToLoadPlaybookPlayDataSetException() : base()
		{
		}

		/// <summary>
		/// Constructor with the supplied message
		/// </summary>
		/// <param name="message">
		/// An explanation of the problem
		/// </param>
		public FailedToLoadPlaybookPlayDataSetException(string message) : base(message)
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
		public FailedToLoadPlaybookPlayDataSetException(string message, int initErrorNumber) : base(message, initErrorNumber)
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
		public FailedToLoadPlaybookPlayDataSetException(string message, int initErrorNumber, Exception inner) : base(message, initErrorNumber, inner)
		{
		}

		/// <summary>
		/// Overridden Accessor which returns the very based exception that led to this exception object.  This is using recursion
		/// to find the base exception (the very first exception object that was thrown), even if several exception objects are passed along.
		/// </summary>
		/// <returns></returns>
		public override Exception GetBaseException()
		{
			// Raised when building the play link rows for Save fails, for example when an entry
			// added through FootballPlays is not a FootballPlay and the cast throws; Save wraps it
			// again.
			return base.GetBaseException();
		}

		#endregion
	}
	#endregion
	#endregion    
}
