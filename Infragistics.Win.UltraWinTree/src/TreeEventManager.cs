using System;
using System.Diagnostics;
using Infragistics.Shared;



namespace Infragistics.Win.UltraWinTree
{
	#region Events

	public class TreeEventManager : EventManagerBase
	{
		private UltraTree tree;

		/// <summary>
		/// The base is sized to the event count, so every TreeEventIds value below NumberOfEvents
		/// has a slot.
		/// </summary>
		public TreeEventManager(UltraTree tree) : base ((int)TreeEventIds.NumberOfEvents)
		{
			this.tree = tree;
		}

		/// <summary>
		/// The Tree property returns the UltraTree control object for this object manager instance.
		/// </summary>
		internal UltraTree Tree
		{
			get { return this.tree; }
		}

		#region Instance Methods

		public bool InProgress( TreeEventIds eventid )
		{
			return base.InProgress( (int)eventid );
		}

		// Combining UltraTreeEventEnabledFlags and NotificationEnabledFlags
		//
		public bool IsEnabled( TreeEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );
		}

		// Combining UltraTreeEventEnabledFlags and NotificationEnabledFlags
		//
		public void SetEnabled( TreeEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}

		public bool IsEnabled( EventGroups group )
		{
			switch ( group )
			{
				case EventGroups.AllEvents:			return this.AllEventsEnabled;
				case EventGroups.BeforeEvents:		return this.IsEnabled( this.BeforeEventIndexes );
				case EventGroups.AfterEvents:		return this.IsEnabled( this.AfterEventIndexes );
			}

			// Should never get here
			Debug.Fail ("Invalid Event Group ID");
			return false;
		}

		public void SetEnabled( EventGroups group, bool enabled )
		{
			switch ( group )
			{
				// Any other group value is ignored without an error.
				case EventGroups.AllEvents:			this.AllEventsEnabled = enabled;									break;
				case EventGroups.BeforeEvents:		this.SetEnabled( this.BeforeEventIndexes, enabled );				break;
				case EventGroups.AfterEvents:		this.SetEnabled( this.AfterEventIndexes, enabled );					break;
			}
		}

		#endregion // Instance Methods

		#region Event Index Groups

		private int[] AfterEventIndexes
		{
			get 
			{
				if ( null == afterEventIndexes )
				{
					// The index arrays are static and shared by all tree instances. They are built
					// lazily with no locking, which at worst builds the same array twice.
					afterEventIndexes = new int[] 
					{
						(int)TreeEventIds.AfterNodeStateChanged,
						(int)TreeEventIds.AfterActiveNodeChanged,
						(int)TreeEventIds.AfterSelect,
						(int)TreeEventIds.AfterExpand,
						(int)TreeEventIds.AfterCollapse,
						(int)TreeEventIds.AfterCheckStateChanged,
						(int)TreeEventIds.AfterShiftKeyDown,
						(int)TreeEventIds.AfterShiftKeyUp,
						(int)TreeEventIds.AfterControlKeyDown,
						(int)TreeEventIds.AfterControlKeyUp,
						(int)TreeEventIds.AfterLabelEdit,
						(int)TreeEventIds.AfterCellUpdate,
						(int)TreeEventIds.AfterCopy,
					};
				}

				return afterEventIndexes;
			}

		}

		private int[] BeforeEventIndexes
		{
			get 
			{
				if ( null == beforeEventIndexes )
				{
					beforeEventIndexes = new int[] 
					{
						(int)TreeEventIds.BeforeNodeStateChanged,
						(int)TreeEventIds.BeforeActiveNodeChanged,
						(int)TreeEventIds.BeforeSelect,
						(int)TreeEventIds.BeforeExpand,
						(int)TreeEventIds.BeforeCollapse,
						(int)TreeEventIds.BeforeCheckStateChanged,
						(int)TreeEventIds.BeforeShiftKeyDown,
						(int)TreeEventIds.BeforeShiftKeyUp,
						(int)TreeEventIds.BeforeControlKeyDown,
						(int)TreeEventIds.BeforeControlKeyUp,
						(int)TreeEventIds.BeforeLabelEdit,
						(int)TreeEventIds.BeforeCellUpdate,
						(int)TreeEventIds.BeforeCopy,
					};
				}

				return beforeEventIndexes;
			}
		}

		private static int[] beforeEventIndexes;
		private static int[] afterEventIndexes;

		#endregion // Event Index Groups

		#region Event Methods

		#region Generic Event Implementation Methods

		// Increment/Decrement the InProgress Count for an event
		internal void IncrementInProgress( TreeEventIds eventid ) 
		{
			base.IncrementInProgress( (int)eventid );
		}
		internal void DecrementInProgress( TreeEventIds eventid ) 
		{
			base.DecrementInProgress( (int)eventid ); 
		}

		// Can Fire Event Methods
		internal bool CanFireEvent( TreeEventIds eventid ) 
		{
			return this.IsEnabled( eventid );
		}
		#endregion // Generic Event Implementation Methods
		#endregion // Event Methods
	}

	#region NodesEventArgs
	/// <summary>
	/// Event arguments passed to event handlers when UltraTreeNodes are modified
	/// in some way.
	/// </summary>
	public class NodesEventArgs : System.EventArgs
	{
		private SelectedNodesCollection nodes;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="nodes">The node or nodes affected.</param>
		public NodesEventArgs(SelectedNodesCollection nodes): base()
		{
			this.nodes = nodes;
		}

		/// <summary>
		/// Returns the node or nodes that caused the event to be fired. 
		/// </summary>
		/// <remarks> 
		/// <para>	This is usually the node or nodes affected by the event being fired. For example, if the event is a selected node; then the nodes collection will contain the affected node.</para>
		/// </remarks>
		public SelectedNodesCollection Nodes{ get { return this.nodes; } }
	}
	#endregion END NodesEventArgs

	#region AfterCopyEventArgs Class
	//
	/// <summary>
	/// Event arguments for the AfterCopy event.
	/// </summary>
	public class AfterCopyEventArgs : NodesEventArgs
	{
		/// <summary>
		/// Constructor for AfterCopyEventArgs
		/// </summary>
		/// <param name="nodes">The nodes collection containing the nodes that will be copied</param>
		public AfterCopyEventArgs( SelectedNodesCollection nodes )
			: base(nodes)
		{
		}
	}
	#endregion

	#endregion // Events
}
