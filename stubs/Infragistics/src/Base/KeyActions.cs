// Stand-in for the vendor's key-to-action mapping tables: written from this project's callers.
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	[Flags]
	public enum SpecialKeys
	{
		None = 0,
		Shift = 1,
		Ctrl = 2,
		Alt = 4,
		AltShift = Alt | Shift,
		AltCtrl = Alt | Ctrl,
		All = Shift | Ctrl | Alt,
	}

	/// <summary>One key mapping: the key, the action, the control states it needs and excludes, the modifier keys it needs and excludes.</summary>
	public class KeyActionMappingBase
	{
		private Keys keyCode;
		private Enum actionCode;
		private long stateDisallowed;
		private long stateRequired;
		private SpecialKeys specialKeysDisallowed;
		private SpecialKeys specialKeysRequired;

		public KeyActionMappingBase( Keys keyCode, Enum actionCode, long stateDisallowed, long stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired )
		{
			this.keyCode = keyCode;
			this.actionCode = actionCode;
			this.stateDisallowed = stateDisallowed;
			this.stateRequired = stateRequired;
			this.specialKeysDisallowed = specialKeysDisallowed;
			this.specialKeysRequired = specialKeysRequired;
		}

		public Keys KeyCode { get { return this.keyCode; } set { this.keyCode = value; } }
		public Enum ActionCode { get { return this.actionCode; } set { this.actionCode = value; } }
		public long StateDisallowed { get { return this.stateDisallowed; } set { this.stateDisallowed = value; } }
		public long StateRequired { get { return this.stateRequired; } set { this.stateRequired = value; } }
		public SpecialKeys SpecialKeysDisallowed { get { return this.specialKeysDisallowed; } set { this.specialKeysDisallowed = value; } }
		public SpecialKeys SpecialKeysRequired { get { return this.specialKeysRequired; } set { this.specialKeysRequired = value; } }

		internal bool Matches( Keys key, long state, SpecialKeys modifiers )
		{
			return this.keyCode == key
				&& ( state & this.stateDisallowed ) == 0
				&& ( state & this.stateRequired ) == this.stateRequired
				&& ( modifiers & this.specialKeysDisallowed ) == 0
				&& ( modifiers & this.specialKeysRequired ) == this.specialKeysRequired;
		}
	}

	/// <summary>The key mappings of a control, loaded on first use, plus the states in which each action may run.</summary>
	public abstract class KeyActionMappingsBase : IEnumerable
	{
		private ArrayList list;
		private bool loaded;
		private ActionStateMappingsCollection actionStateMappings;

		protected KeyActionMappingsBase( int initialCapacity )
		{
			this.list = new ArrayList( initialCapacity );
		}

		/// <summary>An action with the states it excludes and requires.</summary>
		public class ActionStateMapping
		{
			private Enum actionCode;
			private long stateDisallowed;
			private long stateRequired;

			public ActionStateMapping( Enum actionCode, long stateDisallowed, long stateRequired )
			{
				this.actionCode = actionCode;
				this.stateDisallowed = stateDisallowed;
				this.stateRequired = stateRequired;
			}

			public Enum ActionCode { get { return this.actionCode; } }
			public long StateDisallowed { get { return this.stateDisallowed; } }
			public long StateRequired { get { return this.stateRequired; } }
		}

		public class ActionStateMappingsCollection
		{
			private ActionStateMapping[] mappings;

			public ActionStateMappingsCollection( ActionStateMapping[] mappings )
			{
				this.mappings = mappings ?? new ActionStateMapping[ 0 ];
			}

			public ActionStateMapping[] Mappings { get { return this.mappings; } }
		}

		protected ArrayList List
		{
			get
			{
				this.VerifyMappingsAreLoaded();
				return this.list;
			}
		}

		public int Count { get { return this.List.Count; } }

		public object GetItem( int index ) { return this.List[ index ]; }

		public abstract void LoadDefaultMappings();

		protected abstract ActionStateMappingsCollection CreateActionStateMappingsCollection();

		public void VerifyMappingsAreLoaded()
		{
			if ( this.loaded )
				return;
			this.loaded = true;
			this.LoadDefaultMappings();
		}

		public int Add( KeyActionMappingBase mapping )
		{
			this.VerifyMappingsAreLoaded();
			return this.list.Add( mapping );
		}

		public void Remove( KeyActionMappingBase mapping ) { this.List.Remove( mapping ); }

		public void Clear() { this.VerifyMappingsAreLoaded(); this.list.Clear(); }

		public void CopyTo( Array array, int index ) { this.List.CopyTo( array, index ); }

		public IEnumerator GetEnumerator() { return this.List.GetEnumerator(); }

		/// <summary>The mappings of the key that apply in the state with the modifier keys pressed.</summary>
		public KeyActionMappingBase[] GetActionMappings( Keys key, long currentState, SpecialKeys modifiers )
		{
			ArrayList result = new ArrayList();
			foreach ( KeyActionMappingBase mapping in this.List )
				if ( mapping.Matches( key, currentState, modifiers ) )
					result.Add( mapping );
			return (KeyActionMappingBase[])result.ToArray( typeof( KeyActionMappingBase ) );
		}

		public bool IsKeyMapped( Keys key, long currentState )
		{
			foreach ( KeyActionMappingBase mapping in this.List )
				if ( mapping.KeyCode == key && ( currentState & mapping.StateDisallowed ) == 0 && ( currentState & mapping.StateRequired ) == mapping.StateRequired )
					return true;
			return false;
		}

		/// <summary>True when the action has no state rule or one of its rules is met by the state.</summary>
		public bool IsActionAllowed( Enum actionCode, long currentState )
		{
			if ( this.actionStateMappings == null )
				this.actionStateMappings = this.CreateActionStateMappingsCollection() ?? new ActionStateMappingsCollection( null );
			bool hasRule = false;
			foreach ( ActionStateMapping rule in this.actionStateMappings.Mappings )
			{
				if ( !rule.ActionCode.Equals( actionCode ) )
					continue;
				hasRule = true;
				if ( ( currentState & rule.StateDisallowed ) == 0 && ( currentState & rule.StateRequired ) == rule.StateRequired )
					return true;
			}
			return !hasRule;
		}
	}
}
