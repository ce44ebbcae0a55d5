// Collections of the tree that the first commit's files use but do not declare: the columns of a column set, its
// visible columns, the tree's column sets, the overrides by node level, and the display-to-data column map.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The columns of a column set, by index or key.</summary>
	[Serializable]
	public class TreeColumnsCollection : KeyedSubObjectsCollectionBase, ISerializable
	{
		[NonSerialized]
		private UltraTreeColumnSet columnSet;

		public TreeColumnsCollection( UltraTreeColumnSet columnSet )
		{
			this.columnSet = columnSet;
		}

		protected TreeColumnsCollection( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				UltraTreeNodeColumn column = entry.Value as UltraTreeNodeColumn;
				if ( column != null )
					this.InternalAdd( column );
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.Count; i++ )
				Utils.SerializeProperty( info, i.ToString(), this[ i ] );
		}

		public UltraTreeColumnSet ColumnSet { get { return this.columnSet; } }

		public override bool IsReadOnly { get { return false; } }

		public UltraTreeNodeColumn this[ int index ] { get { return (UltraTreeNodeColumn)this.GetItem( index ); } }

		public UltraTreeNodeColumn this[ string key ] { get { return (UltraTreeNodeColumn)this.GetItem( key ); } }

		public UltraTreeNodeColumn[] All
		{
			get { return (UltraTreeNodeColumn[])this.List.ToArray( typeof( UltraTreeNodeColumn ) ); }
		}

		internal void InitColumnSet( UltraTreeColumnSet columnSet )
		{
			this.columnSet = columnSet;
			foreach ( UltraTreeNodeColumn column in this.List )
			{
				column.InitColumnSet( columnSet );
				column.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				column.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		public UltraTreeNodeColumn Add() { return this.Add( (string)null ); }

		public UltraTreeNodeColumn Add( string key )
		{
			UltraTreeNodeColumn column = new UltraTreeNodeColumn( key );
			this.Add( column );
			return column;
		}

		public int Add( UltraTreeNodeColumn column )
		{
			int index = this.InternalAdd( column );
			column.InitColumnSet( this.columnSet );
			column.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange( PropertyIds.Columns );
			return index;
		}

		public void Remove( UltraTreeNodeColumn column )
		{
			if ( !this.Contains( column ) )
				return;
			column.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.InternalRemove( column );
			this.NotifyPropChange( PropertyIds.Columns );
		}

		public void Clear()
		{
			foreach ( UltraTreeNodeColumn column in this.List )
				column.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.InternalClear();
			this.NotifyPropChange( PropertyIds.Columns );
		}

		public bool ShouldSerialize() { return this.Count > 0; }

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Columns, propChange );
		}
	}

	/// <summary>The visible columns of a column set in display order (rebuilt when the set's columns change).</summary>
	internal class VisibleColumnsCollection
	{
		private UltraTreeColumnSet columnSet;
		private List<UltraTreeNodeColumn> columns = new List<UltraTreeNodeColumn>();
		private int verifiedVersion = -1;

		internal VisibleColumnsCollection( UltraTreeColumnSet columnSet )
		{
			this.columnSet = columnSet;
		}

		internal void VerifyCollection()
		{
			int version = this.columnSet.ColumnsCollectionVersion + this.columnSet.VisibleColumnsVersion * 7919;
			if ( version == this.verifiedVersion )
				return;
			this.verifiedVersion = version;
			this.columns.Clear();
			if ( !this.columnSet.HasColumns )
				return;
			foreach ( UltraTreeNodeColumn column in this.columnSet.Columns )
				if ( column.Visible )
					this.columns.Add( column );
		}

		internal int Count { get { return this.columns.Count; } }

		internal UltraTreeNodeColumn this[ int index ] { get { return this.columns[ index ]; } }

		internal UltraTreeNodeColumn this[ string key ]
		{
			get
			{
				foreach ( UltraTreeNodeColumn column in this.columns )
					if ( string.Equals( column.Key, key, StringComparison.OrdinalIgnoreCase ) )
						return column;
				return null;
			}
		}

		internal UltraTreeNodeColumn First { get { return this.columns.Count > 0 ? this.columns[ 0 ] : null; } }

		internal UltraTreeNodeColumn Last { get { return this.columns.Count > 0 ? this.columns[ this.columns.Count - 1 ] : null; } }

		internal bool Contains( UltraTreeNodeColumn column ) { return this.columns.Contains( column ); }

		internal bool Exists( string key ) { return this[ key ] != null; }

		internal int IndexOf( UltraTreeNodeColumn column ) { return this.columns.IndexOf( column ); }

		public IEnumerator GetEnumerator() { return this.columns.GetEnumerator(); }
	}

	/// <summary>The column sets of the tree.</summary>
	[Serializable]
	public class ColumnSetsCollection : KeyedSubObjectsCollectionBase, ISerializable
	{
		[NonSerialized]
		private UltraTree control;

		public ColumnSetsCollection( UltraTree control )
		{
			this.control = control;
		}

		protected ColumnSetsCollection( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				UltraTreeColumnSet set = entry.Value as UltraTreeColumnSet;
				if ( set != null )
					this.InternalAdd( set );
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.Count; i++ )
				Utils.SerializeProperty( info, i.ToString(), this[ i ] );
		}

		public override bool IsReadOnly { get { return false; } }

		public UltraTreeColumnSet this[ int index ] { get { return (UltraTreeColumnSet)this.GetItem( index ); } }

		public UltraTreeColumnSet this[ string key ] { get { return (UltraTreeColumnSet)this.GetItem( key ); } }

		public UltraTreeColumnSet[] All
		{
			get { return (UltraTreeColumnSet[])this.List.ToArray( typeof( UltraTreeColumnSet ) ); }
		}

		internal void InitControl( UltraTree control )
		{
			this.control = control;
			foreach ( UltraTreeColumnSet set in this.List )
			{
				set.InitControl( control );
				set.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				set.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		public UltraTreeColumnSet Add() { return this.Add( (string)null ); }

		public UltraTreeColumnSet Add( string key )
		{
			UltraTreeColumnSet set = new UltraTreeColumnSet( key );
			this.Add( set );
			return set;
		}

		public int Add( UltraTreeColumnSet columnSet )
		{
			int index = this.InternalAdd( columnSet );
			if ( this.control != null )
				columnSet.InitControl( this.control );
			columnSet.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange( PropertyIds.ColumnSets );
			return index;
		}

		public void Remove( UltraTreeColumnSet columnSet )
		{
			if ( !this.Contains( columnSet ) )
				return;
			columnSet.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.InternalRemove( columnSet );
			this.NotifyPropChange( PropertyIds.ColumnSets );
		}

		public void Clear()
		{
			foreach ( UltraTreeColumnSet set in this.List )
				set.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.InternalClear();
			this.NotifyPropChange( PropertyIds.ColumnSets );
		}

		public bool ShouldSerialize() { return this.Count > 0; }

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.ColumnSets, propChange );
		}
	}

	/// <summary>Overrides by node level: entry n applies to the nodes of level n (created on first use).</summary>
	[Serializable]
	public class NodeLevelOverridesCollection : SubObjectsCollectionBase, ISerializable
	{
		[NonSerialized]
		private UltraTree control;

		public NodeLevelOverridesCollection( UltraTree control )
		{
			this.control = control;
		}

		protected NodeLevelOverridesCollection( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				Override ovr = entry.Value as Override;
				if ( ovr != null )
					this.InternalAdd( ovr );
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.Count; i++ )
				Utils.SerializeProperty( info, i.ToString(), this[ i ] );
		}

		public override bool IsReadOnly { get { return false; } }

		public Override this[ int level ]
		{
			get
			{
				if ( level < 0 )
					throw new ArgumentOutOfRangeException( "level" );
				while ( this.Count <= level )
				{
					Override ovr = new Override( this.control );
					ovr.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					this.InternalAdd( ovr );
				}
				return (Override)this.GetItem( level );
			}
		}

		internal void InitControl( UltraTree control )
		{
			this.control = control;
			foreach ( Override ovr in this.List )
			{
				ovr.InitControl( control );
				ovr.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				ovr.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		public void Clear()
		{
			foreach ( Override ovr in this.List )
				ovr.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.InternalClear();
			this.NotifyPropChange( PropertyIds.NodeLevelOverrides );
		}

		public bool ShouldSerialize()
		{
			foreach ( Override ovr in this.List )
				if ( ovr.ShouldSerialize() )
					return true;
			return false;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.NodeLevelOverrides, propChange );
		}
	}

	/// <summary>Maps a column of the display column set to the column of a data column set with the same key (or the key it maps to).</summary>
	internal class DataColumnFromDisplayColumnCache
	{
		private UltraTreeColumnSet displayColumnSet;
		private Dictionary<UltraTreeColumnSet, Dictionary<UltraTreeNodeColumn, UltraTreeNodeColumn>> cache = new Dictionary<UltraTreeColumnSet, Dictionary<UltraTreeNodeColumn, UltraTreeNodeColumn>>();
		private int cachedVersion = -1;

		internal DataColumnFromDisplayColumnCache( UltraTreeColumnSet displayColumnSet )
		{
			this.displayColumnSet = displayColumnSet;
		}

		internal UltraTreeNodeColumn DataColumnFromDisplayColumn( UltraTreeColumnSet dataColumnSet, UltraTreeNodeColumn displayColumn )
		{
			if ( displayColumn == null || dataColumnSet == null || dataColumnSet == this.displayColumnSet )
				return displayColumn;
			int version = this.displayColumnSet.ColumnsCollectionVersion + dataColumnSet.ColumnsCollectionVersion * 7919;
			if ( version != this.cachedVersion )
			{
				this.cache.Clear();
				this.cachedVersion = version;
			}
			Dictionary<UltraTreeNodeColumn, UltraTreeNodeColumn> map;
			if ( !this.cache.TryGetValue( dataColumnSet, out map ) )
			{
				map = new Dictionary<UltraTreeNodeColumn, UltraTreeNodeColumn>();
				this.cache[ dataColumnSet ] = map;
			}
			UltraTreeNodeColumn dataColumn;
			if ( map.TryGetValue( displayColumn, out dataColumn ) )
				return dataColumn;
			string key = string.IsNullOrEmpty( displayColumn.MapToColumn ) ? displayColumn.Key : displayColumn.MapToColumn;
			dataColumn = dataColumnSet.HasColumns && dataColumnSet.Columns.Exists( key ) ? dataColumnSet.Columns[ key ] : null;
			map[ displayColumn ] = dataColumn;
			return dataColumn;
		}
	}
}
