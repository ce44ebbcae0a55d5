// Stand-in for the vendor's shared base library (sub-objects, collections, change notification): written from this project's callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Shared
{
	public delegate void SubObjectPropChangeEventHandler( PropChangeInfo propChange );

	/// <summary>A change notification: the object that changed, the property id and the change that triggered it.</summary>
	public class PropChangeInfo
	{
		private object source;
		private Enum propId;
		private PropChangeInfo trigger;

		public PropChangeInfo( object source, Enum propId, PropChangeInfo trigger )
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		public object Source { get { return this.source; } }
		public Enum PropId { get { return this.propId; } }
		public PropChangeInfo Trigger { get { return this.trigger; } }

		public PropChangeInfo FindPropId( Enum propId )
		{
			for ( PropChangeInfo info = this; info != null; info = info.trigger )
			{
				if ( info.propId != null && info.propId.Equals( propId ) )
					return info;
			}
			return null;
		}

		/// <summary>Walks down the trigger chain to the change whose source is the given object (null: the original change).</summary>
		public PropChangeInfo FindTrigger( object source )
		{
			PropChangeInfo info = this;
			while ( info != null )
			{
				if ( source != null && info.source == source )
					return info;
				if ( info.trigger == null )
					return source == null ? info : null;
				info = info.trigger;
			}
			return null;
		}

		public PropChangeInfo FindSource( Type type )
		{
			for ( PropChangeInfo info = this; info != null; info = info.trigger )
			{
				if ( info.source != null && type.IsInstanceOfType( info.source ) )
					return info;
			}
			return null;
		}
	}

	/// <summary>Object with Dispose support.</summary>
	[Serializable]
	public abstract class DisposableObject : IDisposable
	{
		private bool disposed;

		public bool Disposed { get { return this.disposed; } }

		public void Dispose()
		{
			if ( this.disposed )
				return;
			this.disposed = true;
			this.OnDispose();
			GC.SuppressFinalize( this );
		}

		protected virtual void OnDispose()
		{
		}

		public override bool Equals( object obj ) { return base.Equals( obj ); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Clones an object by a round trip through the binary formatter.</summary>
		public static object CloneSerializableObject( object obj, System.Runtime.Serialization.SerializationBinder binder )
		{
			if ( obj == null )
				return null;
			using ( System.IO.MemoryStream stream = new System.IO.MemoryStream() )
			{
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				formatter.Serialize( stream, obj );
				stream.Position = 0;
				formatter.Binder = binder;
				return formatter.Deserialize( stream );
			}
		}
	}

	/// <summary>Base for the sub objects of a control: a tag and change notification to listeners.</summary>
	[Serializable]
	public abstract class SubObjectBase : DisposableObject
	{
		public enum NotifyId
		{
			ListChanged,
			Add,
			Remove,
			Clear,
			Reset,
		}

		private object tag;
		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;
		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChanged;

		[Browsable( false ), DefaultValue( null )]
		public object Tag
		{
			get { return this.tag; }
			set
			{
				if ( this.tag == value )
					return;
				this.tag = value;
			}
		}

		public event SubObjectPropChangeEventHandler SubObjectPropChanged
		{
			add { this.subObjectPropChanged += value; }
			remove { this.subObjectPropChanged -= value; }
		}

		/// <summary>The handler that child sub objects notify; it routes to OnSubObjectPropChanged.</summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( this.subObjectPropChangeHandler == null )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				return this.subObjectPropChangeHandler;
			}
		}

		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
		}

		public void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		public virtual void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			SubObjectPropChangeEventHandler handler = this.subObjectPropChanged;
			if ( handler != null )
				handler( new PropChangeInfo( this, propId, trigger ) );
		}

		protected override void OnDispose()
		{
			this.subObjectPropChanged = null;
			base.OnDispose();
		}

		public virtual void ResetTag() { this.tag = null; }

		protected virtual bool ShouldSerializeTag()
		{
			return this.tag != null && Serialization.Utils.IsSafelySerializable( this.tag );
		}

		protected void SerializeTag( SerializationInfo info )
		{
			this.SerializeTag( info, "Tag" );
		}

		protected void SerializeTag( SerializationInfo info, string name )
		{
			if ( this.ShouldSerializeTag() )
				Serialization.Utils.SerializeObjectProperty( info, name, this.tag );
		}

		protected void DeserializeTag( SerializationInfo info )
		{
			this.DeserializeTag( info, "Tag" );
		}

		protected void DeserializeTag( SerializationInfo info, string name )
		{
			foreach ( SerializationEntry entry in info )
			{
				if ( entry.Name == name )
				{
					this.tag = Serialization.Utils.DeserializeObjectProperty( entry );
					return;
				}
			}
		}

		protected void DeserializeTag( SerializationEntry entry )
		{
			this.tag = Serialization.Utils.DeserializeObjectProperty( entry );
		}

		public override string ToString() { return string.Empty; }
	}

	public interface IKeyedSubObject
	{
		string Key { get; set; }
		void OnAddedToCollection( KeyedSubObjectsCollectionBase primaryCollection );
	}

	public interface IKeyedSubObjectEx
	{
		string KeyLowercaseInterned { get; }
	}

	/// <summary>A sub object with a key, kept by a keyed collection.</summary>
	[Serializable]
	public abstract class KeyedSubObjectBase : SubObjectBase, IKeyedSubObject, IKeyedSubObjectEx
	{
		private string key;
		[NonSerialized]
		private KeyedSubObjectsCollectionBase primaryCollection;
		[NonSerialized]
		private string keyLower;

		protected KeyedSubObjectBase() { }

		protected KeyedSubObjectBase( string key )
		{
			this.key = key;
		}

		public virtual string Key
		{
			get { return this.key == null ? string.Empty : this.key; }
			set
			{
				if ( value == this.key )
					return;
				if ( this.primaryCollection != null && value != null && value.Length > 0 )
				{
					object existing = this.primaryCollection.GetItem( value, false );
					if ( existing != null && existing != this )
						throw new ArgumentException( "Key already exists in collection: " + value );
				}
				this.key = value;
				this.keyLower = null;
			}
		}

		string IKeyedSubObjectEx.KeyLowercaseInterned
		{
			get
			{
				if ( this.keyLower == null )
					this.keyLower = string.Intern( this.Key.ToLowerInvariant() );
				return this.keyLower;
			}
		}

		protected internal KeyedSubObjectsCollectionBase PrimaryCollection
		{
			get { return this.primaryCollection; }
			set { this.primaryCollection = value; }
		}

		public virtual void OnAddedToCollection( KeyedSubObjectsCollectionBase primaryCollection )
		{
			if ( this.primaryCollection == null )
				this.primaryCollection = primaryCollection;
		}

		public void ResetKey() { this.Key = null; }

		public bool ShouldSerializeKey() { return this.key != null && this.key.Length > 0; }

		public override string ToString() { return this.Key; }
	}

	/// <summary>A collection sub object over an ArrayList.</summary>
	[Serializable]
	public abstract class SubObjectsCollectionBase : SubObjectBase, ICollection
	{
		[NonSerialized]
		private ArrayList list;

		protected SubObjectsCollectionBase() { }

		protected virtual int InitialCapacity { get { return 4; } }

		public abstract bool IsReadOnly { get; }

		protected internal ArrayList List
		{
			get
			{
				if ( this.list == null )
					this.list = new ArrayList( Math.Max( 0, this.InitialCapacity ) );
				return this.list;
			}
		}

		public virtual int Count { get { return this.list == null ? 0 : this.list.Count; } }

		public virtual object GetItem( int index ) { return this.List[ index ]; }

		public virtual int IndexOf( object obj ) { return this.list == null ? -1 : this.list.IndexOf( obj ); }

		public virtual bool Contains( object obj ) { return this.IndexOf( obj ) >= 0; }

		public void CopyTo( Array array, int index ) { this.List.CopyTo( array, index ); }

		protected virtual int InternalAdd( object obj )
		{
			return this.List.Add( obj );
		}

		protected virtual void InternalInsert( int index, object obj )
		{
			this.List.Insert( index, obj );
		}

		protected virtual void InternalRemove( object obj )
		{
			this.List.Remove( obj );
		}

		protected virtual void InternalRemove( int index )
		{
			this.List.RemoveAt( index );
		}

		protected virtual void InternalClear()
		{
			if ( this.list != null )
				this.list.Clear();
		}

		public virtual IEnumerator GetEnumerator() { return this.List.GetEnumerator(); }

		public object[] All
		{
			get { return this.List.ToArray(); }
			set
			{
				this.InternalClear();
				if ( value != null )
					foreach ( object o in value )
						this.InternalAdd( o );
			}
		}

		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this.List.SyncRoot; } }
		int ICollection.Count { get { return this.Count; } }

		public override string ToString() { return "(Collection)"; }
	}

	/// <summary>A collection of keyed sub objects: lookup by key (case-insensitive), duplicate key check.</summary>
	[Serializable]
	public abstract class KeyedSubObjectsCollectionBase : SubObjectsCollectionBase
	{
		protected KeyedSubObjectsCollectionBase() { }

		public virtual bool AllowDuplicateKeys { get { return false; } }

		protected virtual bool InternStrings { get { return false; } }

		public virtual object GetItem( string key )
		{
			object item = this.GetItem( key, true );
			return item;
		}

		internal object GetItem( string key, bool throwIfMissing )
		{
			if ( key != null && this.Count > 0 )
			{
				ArrayList l = this.List;
				for ( int i = 0; i < l.Count; i++ )
				{
					IKeyedSubObject item = l[ i ] as IKeyedSubObject;
					if ( item != null && string.Equals( item.Key, key, StringComparison.OrdinalIgnoreCase ) )
						return l[ i ];
				}
			}
			if ( throwIfMissing )
				throw new ArgumentException( "Key not found: " + key, "key" );
			return null;
		}

		public virtual bool Exists( string key )
		{
			return key != null && key.Length > 0 && this.GetItem( key, false ) != null;
		}

		public virtual int IndexOf( string key )
		{
			object item = this.GetItem( key, false );
			return item == null ? -1 : this.IndexOf( item );
		}

		public virtual bool Contains( string key ) { return this.Exists( key ); }

		protected void ValidateKeyDoesNotExist( string key )
		{
			if ( !this.AllowDuplicateKeys && key != null && key.Length > 0 && this.Exists( key ) )
				throw new ArgumentException( "Key already exists in collection: " + key, "key" );
		}

		protected virtual int InternalAdd( KeyedSubObjectBase obj )
		{
			this.ValidateKeyDoesNotExist( obj.Key );
			int index = base.InternalAdd( obj );
			obj.OnAddedToCollection( this );
			return index;
		}

		protected virtual void InternalInsert( int index, KeyedSubObjectBase obj )
		{
			this.ValidateKeyDoesNotExist( obj.Key );
			base.InternalInsert( index, obj );
			obj.OnAddedToCollection( this );
		}

		protected virtual void InternalRemove( KeyedSubObjectBase obj )
		{
			base.InternalRemove( obj );
			if ( obj.PrimaryCollection == this )
				obj.PrimaryCollection = null;
		}
	}

	/// <summary>Enumerator over a sub objects collection.</summary>
	public class DisposableObjectEnumeratorBase : IEnumerator
	{
		private IEnumerable collection;
		private IEnumerator enumerator;

		public DisposableObjectEnumeratorBase( IEnumerable collection )
		{
			this.collection = collection;
		}

		private IEnumerator Inner
		{
			get
			{
				if ( this.enumerator == null )
					this.enumerator = this.collection == null ? new object[ 0 ].GetEnumerator() : ( this.collection is SubObjectsCollectionBase ? ( (SubObjectsCollectionBase)this.collection ).List.GetEnumerator() : this.collection.GetEnumerator() );
				return this.enumerator;
			}
		}

		public bool MoveNext() { return this.Inner.MoveNext(); }
		public void Reset() { this.Inner.Reset(); }
		object IEnumerator.Current { get { return this.Inner.Current; } }
		public object Current { get { return this.Inner.Current; } }
	}

	/// <summary>A list that keeps each item's index in the item itself (owner data) so that IndexOf is fast.</summary>
	public abstract class SparseArray
	{
		private ArrayList items = new ArrayList();

		protected abstract void SetOwnerData( object item, object ownerData );
		protected abstract object GetOwnerData( object item );

		public int Count { get { return this.items.Count; } }

		public object this[ int index ]
		{
			get { return this.items[ index ]; }
			set { this.items[ index ] = value; this.Renumber( index ); }
		}

		private void Renumber( int from )
		{
			for ( int i = from; i < this.items.Count; i++ )
				if ( this.items[ i ] != null )
					this.SetOwnerData( this.items[ i ], i );
		}

		public int Add( object item )
		{
			int index = this.items.Add( item );
			if ( item != null )
				this.SetOwnerData( item, index );
			return index;
		}

		public void Insert( int index, object item )
		{
			this.items.Insert( index, item );
			this.Renumber( index );
		}

		public int IndexOf( object item )
		{
			if ( item == null )
				return -1;
			object data = this.GetOwnerData( item );
			if ( data is int )
			{
				int i = (int)data;
				if ( i >= 0 && i < this.items.Count && this.items[ i ] == item )
					return i;
			}
			return this.items.IndexOf( item );
		}

		public void Remove( object item )
		{
			int index = this.IndexOf( item );
			if ( index >= 0 )
				this.RemoveAt( index );
		}

		public void RemoveAt( int index )
		{
			object item = this.items[ index ];
			this.items.RemoveAt( index );
			if ( item != null )
				this.SetOwnerData( item, null );
			this.Renumber( index );
		}

		public void Clear()
		{
			foreach ( object item in this.items )
				if ( item != null )
					this.SetOwnerData( item, null );
			this.items.Clear();
		}

		public IEnumerator GetEnumerator() { return this.items.GetEnumerator(); }

		public object[] ToArray() { return this.items.ToArray(); }
	}

	/// <summary>An item that a selection manager can select.</summary>
	public interface ISelectableItem
	{
		bool IsSelected { get; }
		bool IsSelectable { get; }
		bool IsDraggable { get; }
		bool IsTabStop { get; }
	}

	public interface INamedComponent
	{
		string Name { get; }
	}

	/// <summary>Strings of a resource that the application may replace at run time.</summary>
	public class ResourceCustomizer
	{
		private System.Collections.Generic.Dictionary<string, string> customized = new System.Collections.Generic.Dictionary<string, string>();

		public ResourceCustomizer() { }

		public void SetCustomizedString( string name, string value )
		{
			if ( value == null )
				this.customized.Remove( name );
			else
				this.customized[ name ] = value;
		}

		public string GetCustomizedString( string name )
		{
			string value;
			return this.customized.TryGetValue( name, out value ) ? value : null;
		}

	}

	[AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
	public class UltraPropertyPageAttribute : Attribute
	{
		private string tabCaption;
		private string pageTypeName;

		public UltraPropertyPageAttribute( string tabCaption, string pageTypeName )
		{
			this.tabCaption = tabCaption;
			this.pageTypeName = pageTypeName;
		}

		public UltraPropertyPageAttribute( string tabCaption, Type pageType )
			: this( tabCaption, pageType == null ? null : pageType.AssemblyQualifiedName )
		{
		}

		public virtual string TabCaption { get { return this.tabCaption; } }
	}

	/// <summary>Design-time "About" editor placeholder type named by an Editor attribute.</summary>
	public class AboutDialogEditor : System.Drawing.Design.UITypeEditor
	{
	}
}
