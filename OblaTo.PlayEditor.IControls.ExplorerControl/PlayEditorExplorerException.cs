/*
 * Defines the exceptions PlayEditorExplorer throws: a common PlayEditorExplorerException based on
 * OblaToException, plus one subtype per failing operation. Callers can therefore catch every
 * explorer failure at once or just one operation's. Each type offers the same four constructors,
 * forwards message, error number and inner exception to its base, and is marked Serializable.
 * PlayEditorExplorer always uses the three-argument form, passing its own ToString() text, a
 * number and the caught exception.
 */
using System;
using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.IControls.ExplorerControl
{
	//
	//--- PlayEditorExplorerException derived from Exception
	//
	[Serializable()]
	public class PlayEditorExplorerException : OblaToException
	{
		public PlayEditorExplorerException() {}
		public PlayEditorExplorerException(string message) : base(message) {}

		/// <summary>
		/// Message and error number are handed unchanged to OblaToException.
		/// </summary>
		public PlayEditorExplorerException(string message, int initErrorNumber)
			: base(message, initErrorNumber) 
		{}

		/// <summary>
		/// Keeps the caught exception as InnerException, so the original cause stays reachable
		/// through the wrapper.
		/// </summary>
		public PlayEditorExplorerException(string message, int initErrorNumber, Exception inner)
			: base(message, initErrorNumber, inner) 
		{}

		/// <summary>
		/// Only defers to the base implementation; every subtype repeats this same override.
		/// </summary>
		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}

	}



	//
	//--- FailedToLoadAllNodesException derived from PlayEditorExplorerException
	//
	[Serializable()]
	public class FailedToLoadAllNodesException : PlayEditorExplorerException
	{
		/// <summary>
		/// Raised by LoadAllNodes when loading any of the three categories fails.
		/// </summary>
		public FailedToLoadAllNodesException() {}
		public FailedToLoadAllNodesException(string message) : base(message) {}

		public FailedToLoadAllNodesException(string message, int initErrorNumber)
			: base(message, initErrorNumber) 
		{}

		public FailedToLoadAllNodesException(string message, int initErrorNumber, Exception inner)
			: base(message, initErrorNumber, inner) 
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}

	}


	//
	//--- FailedToRemovePlayNodeException derived from PlayEditorExplorerException
	//
	[Serializable()]
	public class FailedToRemovePlayNodeException : PlayEditorExplorerException
	{
		/// <summary>
		/// Raised by removePlayNode and also by removePlaybookNode.
		/// </summary>
		public FailedToRemovePlayNodeException() {}
		public FailedToRemovePlayNodeException(string message) : base(message) {}

		public FailedToRemovePlayNodeException(string message, int initErrorNumber)
			: base(message, initErrorNumber) 
		{}

		public FailedToRemovePlayNodeException(string message, int initErrorNumber, Exception inner)
			: base(message, initErrorNumber, inner) 
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	//
	//--- FailedToAddPlayNodeException derived from PlayEditorExplorerException
	//
	[Serializable()]
	public class FailedToAddPlayNodeException : PlayEditorExplorerException
	{
		/// <summary>
		/// Raised by addPlayNode and also by addPlaybookNode.
		/// </summary>
		public FailedToAddPlayNodeException() {}
		public FailedToAddPlayNodeException(string message) : base(message) {}

		public FailedToAddPlayNodeException(string message, int initErrorNumber)
			: base(message, initErrorNumber) 
		{}

		public FailedToAddPlayNodeException(string message, int initErrorNumber, Exception inner)
			: base(message, initErrorNumber, inner) 
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}



	//
	//--- FailedToAddPlayerNodeException derived from PlayEditorExplorerException
	//
	[Serializable()]
	public class FailedToAddPlayerNodeException : PlayEditorExplorerException
	{
		/// <summary>
		/// Raised by addPlayerNode, which wraps even its own disposal check in this type.
		/// </summary>
		public FailedToAddPlayerNodeException() {}
		public FailedToAddPlayerNodeException(string message) : base(message) {}

		public FailedToAddPlayerNodeException(string message, int initErrorNumber)
			: base(message, initErrorNumber) 
		{}

		public FailedToAddPlayerNodeException(string message, int initErrorNumber, Exception inner)
			: base(message, initErrorNumber, inner) 
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	//
	//--- FailedToUpdatePlayerNodeException derived from PlayEditorExplorerException
	//
	[Serializable()]
	public class FailedToUpdatePlayerNodeException : PlayEditorExplorerException
	{
		/// <summary>
		/// Raised by updatePlayerNode. When that handler runs through BitmapChangedEvent, the
		/// exception propagates into the code that raised the event.
		/// </summary>
		public FailedToUpdatePlayerNodeException() {}
		public FailedToUpdatePlayerNodeException(string message) : base(message) {}

		public FailedToUpdatePlayerNodeException(string message, int initErrorNumber)
			: base(message, initErrorNumber) 
		{}

		public FailedToUpdatePlayerNodeException(string message, int initErrorNumber, Exception inner)
			: base(message, initErrorNumber, inner) 
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}

	//
	//--- FailedToRemovePlayerNodeException derived from PlayEditorExplorerException
	//
	[Serializable()]
	public class FailedToRemovePlayerNodeException : PlayEditorExplorerException
	{
		/// <summary>
		/// Raised by removePlayerNode for any failure while removing a player's node.
		/// </summary>
		public FailedToRemovePlayerNodeException() {}
		public FailedToRemovePlayerNodeException(string message) : base(message) {}

		public FailedToRemovePlayerNodeException(string message, int initErrorNumber)
			: base(message, initErrorNumber) 
		{}

		public FailedToRemovePlayerNodeException(string message, int initErrorNumber, Exception inner)
			: base(message, initErrorNumber, inner) 
		{}

		public override Exception GetBaseException()
		{
			return base.GetBaseException();
		}
	}
}
