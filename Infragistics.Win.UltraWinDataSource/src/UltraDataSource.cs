// Types of the data source assembly that UltraDataRow calls but the first commit does not hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
	#region Enums and event arguments

	/// <summary>Identifies the events of the data source.</summary>
	public enum DataSourceEventIds
	{
		CellDataRequested,
		CellDataUpdating,
		CellDataUpdated,
		InitializeDataRow,
		RowBeginEdit,
		RowCancelEdit,
		RowEndEdit,
	}

	/// <summary>State bits of a row.</summary>
	[Flags]
	internal enum RowStatusFlags : byte
	{
		None = 0,
		SuspendItemChangedNotification = 1,
		IsInEdit = 2,
	}

	public delegate void CellDataRequestedEventHandler( object sender, CellDataRequestedEventArgs e );
	public delegate void CellDataUpdatingEventHandler( object sender, CellDataUpdatingEventArgs e );
	public delegate void CellDataUpdatedEventHandler( object sender, CellDataUpdatedEventArgs e );
	public delegate void InitializeDataRowEventHandler( object sender, InitializeDataRowEventArgs e );
	public delegate void RowBeginEditEventHandler( object sender, RowBeginEditEventArgs e );
	public delegate void RowCancelEditEventHandler( object sender, RowCancelEditEventArgs e );
	public delegate void RowEndEditEventHandler( object sender, RowEndEditEventArgs e );

	/// <summary>Asks for the value of a cell that has no cached value; a handler sets Data (and CacheData to keep it).</summary>
	public class CellDataRequestedEventArgs : EventArgs
	{
		private UltraDataRow row;
		private UltraDataColumn column;

		public CellDataRequestedEventArgs( UltraDataRow row, UltraDataColumn column )
		{
			this.row = row;
			this.column = column;
		}

		public UltraDataRow Row { get { return this.row; } }
		public UltraDataColumn Column { get { return this.column; } }
		public object Data { get; set; }
		public bool CacheData { get; set; }
	}

	/// <summary>A cell value is about to be stored; a handler may change it, cancel it or ask not to cache it.</summary>
	public class CellDataUpdatingEventArgs : CancelEventArgs
	{
		private UltraDataRow row;
		private UltraDataColumn column;

		public CellDataUpdatingEventArgs( UltraDataRow row, UltraDataColumn column, object newValue )
		{
			this.row = row;
			this.column = column;
			this.NewValue = newValue;
			this.CacheData = true;
		}

		public UltraDataRow Row { get { return this.row; } }
		public UltraDataColumn Column { get { return this.column; } }
		public object NewValue { get; set; }
		public bool CacheData { get; set; }
	}

	public class CellDataUpdatedEventArgs : EventArgs
	{
		private UltraDataRow row;
		private UltraDataColumn column;
		private object newValue;

		public CellDataUpdatedEventArgs( UltraDataRow row, UltraDataColumn column, object newValue )
		{
			this.row = row;
			this.column = column;
			this.newValue = newValue;
		}

		public UltraDataRow Row { get { return this.row; } }
		public UltraDataColumn Column { get { return this.column; } }
		public object NewValue { get { return this.newValue; } }
	}

	public class RowEventArgs : EventArgs
	{
		private UltraDataRow row;
		public RowEventArgs( UltraDataRow row ) { this.row = row; }
		public UltraDataRow Row { get { return this.row; } }
	}

	public class InitializeDataRowEventArgs : RowEventArgs { public InitializeDataRowEventArgs( UltraDataRow row ) : base( row ) { } }
	public class RowBeginEditEventArgs : RowEventArgs { public RowBeginEditEventArgs( UltraDataRow row ) : base( row ) { } }
	public class RowCancelEditEventArgs : RowEventArgs { public RowCancelEditEventArgs( UltraDataRow row ) : base( row ) { } }
	public class RowEndEditEventArgs : RowEventArgs { public RowEndEditEventArgs( UltraDataRow row ) : base( row ) { } }

	#endregion Enums and event arguments

	#region Columns

	/// <summary>What a bound property of the data source tells a bound control about its column.</summary>
	public interface IUltraDataColumn
	{
		bool AllowDBNull { get; }
	}

	/// <summary>A column of a band: key, data type and the value a cell has when nothing else gives one.</summary>
	[Serializable]
	public class UltraDataColumn : ISerializable
	{
		private string key;
		private Type dataType = typeof( string );
		private object defaultValue;
		private bool allowDBNull = true;
		[NonSerialized]
		private UltraDataColumnsCollection collection;
		[NonSerialized]
		private PropertyDescriptor propertyDescriptor;

		internal UltraDataColumn( string key, Type dataType )
		{
			this.key = key;
			if ( dataType != null )
				this.dataType = dataType;
		}

		protected UltraDataColumn( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "Key": this.key = (string)entry.Value; break;
					case "DataType": this.dataType = Type.GetType( (string)entry.Value, false ) ?? typeof( string ); break;
					case "DefaultValue": this.defaultValue = entry.Value; break;
					case "AllowDBNull": this.allowDBNull = (bool)entry.Value; break;
				}
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			info.AddValue( "Key", this.key );
			info.AddValue( "DataType", this.dataType.AssemblyQualifiedName );
			if ( this.defaultValue != null )
				Infragistics.Shared.Serialization.Utils.SerializeObjectProperty( info, "DefaultValue", this.defaultValue );
			info.AddValue( "AllowDBNull", this.allowDBNull );
		}

		internal void Initialize( UltraDataColumnsCollection collection ) { this.collection = collection; }

		public string Key { get { return this.key ?? string.Empty; } }

		public Type DataType { get { return this.dataType; } set { this.dataType = value ?? typeof( string ); } }

		public object DefaultValue { get { return this.defaultValue; } set { this.defaultValue = value; } }

		public bool AllowDBNull { get { return this.allowDBNull; } set { this.allowDBNull = value; } }

		public UltraDataBand Band { get { return this.collection == null ? null : this.collection.Band; } }

		public int Index { get { return this.collection == null ? -1 : this.collection.IndexOf( this ); } }

		/// <summary>The value converted to the column's data type (null and DBNull stay as they are).</summary>
		internal object ConvertToDataType( object value )
		{
			if ( value == null || value is DBNull || this.dataType.IsInstanceOfType( value ) || this.dataType == typeof( object ) )
				return value;
			Type target = System.Nullable.GetUnderlyingType( this.dataType ) ?? this.dataType;
			if ( target.IsEnum )
				return value is string ? Enum.Parse( target, (string)value, true ) : Enum.ToObject( target, value );
			if ( target == typeof( string ) )
				return Convert.ToString( value, System.Globalization.CultureInfo.CurrentCulture );
			TypeConverter converter = TypeDescriptor.GetConverter( target );
			if ( converter != null && converter.CanConvertFrom( value.GetType() ) )
				return converter.ConvertFrom( null, System.Globalization.CultureInfo.CurrentCulture, value );
			return Convert.ChangeType( value, target, System.Globalization.CultureInfo.CurrentCulture );
		}

		/// <summary>The property a bound control reads this column through.</summary>
		internal PropertyDescriptor PropertyDescriptor
		{
			get
			{
				if ( this.propertyDescriptor == null )
					this.propertyDescriptor = new ColumnPropertyDescriptor( this );
				return this.propertyDescriptor;
			}
		}

		public override string ToString() { return this.Key; }

		/// <summary>A column as a bound property: reading it asks the row for the cell value (cached value, then CellDataRequested, then the default).</summary>
		private class ColumnPropertyDescriptor : PropertyDescriptor, IUltraDataColumn
		{
			private UltraDataColumn column;

			public ColumnPropertyDescriptor( UltraDataColumn column ) : base( column.Key, null )
			{
				this.column = column;
			}

			public bool AllowDBNull { get { return this.column.AllowDBNull; } }
			public override Type ComponentType { get { return typeof( UltraDataRow ); } }
			public override bool IsReadOnly { get { return false; } }
			public override Type PropertyType { get { return this.column.DataType; } }
			public override bool CanResetValue( object component ) { return true; }
			public override object GetValue( object component ) { return ( (UltraDataRow)component ).GetCellValue( this.column, true ); }
			public override void ResetValue( object component ) { ( (UltraDataRow)component ).ResetCachedValue( this.column ); }
			public override void SetValue( object component, object value ) { ( (UltraDataRow)component ).SetCellValue( this.column, value, true ); }
			public override bool ShouldSerializeValue( object component ) { return false; }
		}
	}

	/// <summary>The columns of a band.</summary>
	[Serializable]
	public class UltraDataColumnsCollection : IEnumerable
	{
		private List<UltraDataColumn> columns = new List<UltraDataColumn>();
		[NonSerialized]
		private UltraDataBand band;

		internal UltraDataColumnsCollection( UltraDataBand band ) { this.band = band; }

		internal void Initialize( UltraDataBand band )
		{
			this.band = band;
			foreach ( UltraDataColumn column in this.columns )
				column.Initialize( this );
		}

		public UltraDataBand Band { get { return this.band; } }

		public int Count { get { return this.columns.Count; } }

		public UltraDataColumn this[ int index ] { get { return this.columns[ index ]; } }

		public UltraDataColumn this[ string key ]
		{
			get
			{
				UltraDataColumn column = this.Find( key );
				if ( column == null )
					throw new ArgumentException( "No column has the key " + key, "key" );
				return column;
			}
		}

		private UltraDataColumn Find( string key )
		{
			foreach ( UltraDataColumn column in this.columns )
				if ( string.Equals( column.Key, key, StringComparison.OrdinalIgnoreCase ) )
					return column;
			return null;
		}

		public bool Exists( string key ) { return this.Find( key ) != null; }

		public int IndexOf( UltraDataColumn column ) { return this.columns.IndexOf( column ); }

		public UltraDataColumn Add( string key ) { return this.Add( key, typeof( string ) ); }

		/// <summary>Adds a column of the key and data type; the bound lists are told that their properties changed.</summary>
		public UltraDataColumn Add( string key, Type dataType )
		{
			if ( this.Exists( key ) )
				throw new ArgumentException( "A column with the key " + key + " already exists.", "key" );
			UltraDataColumn column = new UltraDataColumn( key, dataType );
			column.Initialize( this );
			this.columns.Add( column );
			if ( this.band != null )
				this.band.OnColumnsChanged( ListChangedType.PropertyDescriptorAdded, column );
			return column;
		}

		public void Remove( UltraDataColumn column )
		{
			if ( !this.columns.Remove( column ) )
				return;
			if ( this.band != null )
				this.band.OnColumnsChanged( ListChangedType.PropertyDescriptorDeleted, column );
		}

		public void Clear()
		{
			if ( this.columns.Count == 0 )
				return;
			this.columns.Clear();
			if ( this.band != null )
				this.band.OnColumnsChanged( ListChangedType.PropertyDescriptorDeleted, null );
		}

		public IEnumerator GetEnumerator() { return this.columns.GetEnumerator(); }
	}

	#endregion Columns

	#region Bands

	/// <summary>A band: its columns and child bands (rows of child bands belong to each row of this band).</summary>
	[Serializable]
	public class UltraDataBand
	{
		private string key;
		private UltraDataColumnsCollection columns;
		private UltraDataBandsCollection childBands;
		[NonSerialized]
		private UltraDataSource dataSource;
		[NonSerialized]
		private UltraDataBand parentBand;
		[NonSerialized]
		internal WeakReference tempNotificationRowsCollection;

		internal UltraDataBand( string key, UltraDataSource dataSource, UltraDataBand parentBand )
		{
			this.key = key;
			this.dataSource = dataSource;
			this.parentBand = parentBand;
			this.columns = new UltraDataColumnsCollection( this );
			this.childBands = new UltraDataBandsCollection( this );
		}

		public string Key { get { return this.key ?? string.Empty; } }

		public UltraDataColumnsCollection Columns { get { return this.columns; } }

		public UltraDataBandsCollection ChildBands { get { return this.childBands; } }

		public UltraDataSource DataSource { get { return this.dataSource; } }

		/// <summary>True when the column belongs to this band; otherwise false, or an exception when asked to throw.</summary>
		internal bool ValidateColumn( UltraDataColumn column, bool throwException )
		{
			if ( column != null && column.Band == this )
				return true;
			if ( throwException )
				throw new ArgumentException( "The column does not belong to the band " + this.Key + ".", "column" );
			return false;
		}

		internal bool ValidateChildBand( UltraDataBand childBand, bool throwException )
		{
			if ( childBand != null && childBand.parentBand == this )
				return true;
			if ( throwException )
				throw new ArgumentException( "The band is not a child band of " + this.Key + ".", "childBand" );
			return false;
		}

		internal void OnColumnsChanged( ListChangedType type, UltraDataColumn column )
		{
			if ( this.dataSource != null )
				this.dataSource.OnBandColumnsChanged( this, type, column );
		}

		/// <summary>The properties a row of this band shows: the columns, then one list property per child band.</summary>
		internal PropertyDescriptorCollection GetItemProperties()
		{
			List<PropertyDescriptor> props = new List<PropertyDescriptor>();
			foreach ( UltraDataColumn column in this.columns )
				props.Add( column.PropertyDescriptor );
			foreach ( UltraDataBand child in this.childBands )
				props.Add( new ChildBandPropertyDescriptor( child ) );
			return new PropertyDescriptorCollection( props.ToArray() );
		}

		private class ChildBandPropertyDescriptor : PropertyDescriptor
		{
			private UltraDataBand band;

			public ChildBandPropertyDescriptor( UltraDataBand band ) : base( band.Key, null ) { this.band = band; }

			public override Type ComponentType { get { return typeof( UltraDataRow ); } }
			public override bool IsReadOnly { get { return true; } }
			public override Type PropertyType { get { return typeof( UltraDataRowsCollection ); } }
			public override bool CanResetValue( object component ) { return false; }
			public override object GetValue( object component ) { return ( (UltraDataRow)component ).GetChildRows( this.band ); }
			public override void ResetValue( object component ) { }
			public override void SetValue( object component, object value ) { }
			public override bool ShouldSerializeValue( object component ) { return false; }
		}

		public override string ToString() { return this.Key; }
	}

	/// <summary>The child bands of a band.</summary>
	[Serializable]
	public class UltraDataBandsCollection : IEnumerable
	{
		private List<UltraDataBand> bands = new List<UltraDataBand>();
		[NonSerialized]
		private UltraDataBand parentBand;

		internal UltraDataBandsCollection( UltraDataBand parentBand ) { this.parentBand = parentBand; }

		public int Count { get { return this.bands.Count; } }

		public UltraDataBand this[ int index ] { get { return this.bands[ index ]; } }

		public UltraDataBand this[ string key ]
		{
			get
			{
				foreach ( UltraDataBand band in this.bands )
					if ( string.Equals( band.Key, key, StringComparison.OrdinalIgnoreCase ) )
						return band;
				throw new ArgumentException( "No band has the key " + key, "key" );
			}
		}

		public UltraDataBand Add( string key )
		{
			UltraDataBand band = new UltraDataBand( key, this.parentBand.DataSource, this.parentBand );
			this.bands.Add( band );
			return band;
		}

		public IEnumerator GetEnumerator() { return this.bands.GetEnumerator(); }
	}

	#endregion Bands

	#region Rows

	/// <summary>
	/// The rows of a band (under one parent row, or the root rows): a list for data binding whose rows are made when
	/// first read, and the store of the cells' cached values.
	/// </summary>
	[Serializable]
	public class UltraDataRowsCollection : IBindingList, ITypedList, ISerializable
	{
		private List<UltraDataRow> rows = new List<UltraDataRow>();
		[NonSerialized]
		private UltraDataBand band;
		[NonSerialized]
		private UltraDataRow parentRow;
		[NonSerialized]
		private Dictionary<UltraDataRow, Dictionary<UltraDataColumn, object>> cellValues = new Dictionary<UltraDataRow, Dictionary<UltraDataColumn, object>>();
		[NonSerialized]
		private Dictionary<UltraDataRow, Dictionary<UltraDataColumn, object>> backupValues;
		[NonSerialized]
		private Dictionary<UltraDataRow, Dictionary<UltraDataBand, UltraDataRowsCollection>> childRows;
		[NonSerialized]
		internal UltraDataRow lastAddedRow;
		[NonSerialized]
		private ListChangedEventHandler listChanged;

		internal UltraDataRowsCollection( UltraDataBand band, UltraDataRow parentRow )
		{
			this.band = band;
			this.parentRow = parentRow;
		}

		protected UltraDataRowsCollection( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				UltraDataRow row = entry.Value as UltraDataRow;
				if ( row != null )
					this.rows.Add( row );
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.Count; i++ )
				info.AddValue( i.ToString(), this[ i ] );
		}

		public UltraDataBand Band { get { return this.band; } }

		public UltraDataRow ParentRow { get { return this.parentRow; } }

		public UltraDataSource DataSource { get { return this.band == null ? null : this.band.DataSource; } }

		internal bool IsStillValid
		{
			get { return this.parentRow == null || this.parentRow.IsStillValid; }
		}

		public int Count { get { return this.rows.Count; } }

		/// <summary>The row at the index, made when first asked for.</summary>
		public UltraDataRow this[ int index ]
		{
			get
			{
				UltraDataRow row = this.rows[ index ];
				if ( row == null )
				{
					row = new UltraDataRow( this );
					row.sparseArrayOwnerData = index;
					this.rows[ index ] = row;
					row.FireInitializeDataRow();
				}
				return row;
			}
		}

		public int IndexOf( UltraDataRow row )
		{
			if ( row == null )
				return -1;
			if ( row.sparseArrayOwnerData is int )
			{
				int index = (int)row.sparseArrayOwnerData;
				if ( index >= 0 && index < this.rows.Count && this.rows[ index ] == row )
					return index;
			}
			return this.rows.IndexOf( row );
		}

		private void Renumber( int from )
		{
			for ( int i = from; i < this.rows.Count; i++ )
				if ( this.rows[ i ] != null )
					this.rows[ i ].sparseArrayOwnerData = i;
		}

		/// <summary>Sets the number of rows: new rows are added at the end (made when read), extra rows are removed from the end.</summary>
		public void SetCount( int count )
		{
			if ( count < 0 )
				throw new ArgumentOutOfRangeException( "count" );
			if ( count == this.rows.Count )
				return;
			if ( count > this.rows.Count )
			{
				int add = count - this.rows.Count;
				this.rows.Capacity = Math.Max( this.rows.Capacity, count );
				for ( int i = 0; i < add; i++ )
					this.rows.Add( null );
			}
			else
			{
				for ( int i = count; i < this.rows.Count; i++ )
					this.Forget( this.rows[ i ] );
				this.rows.RemoveRange( count, this.rows.Count - count );
			}
			this.OnListChanged( new ListChangedEventArgs( ListChangedType.Reset, -1 ) );
		}

		public UltraDataRow Add()
		{
			int index = this.rows.Count;
			this.rows.Add( null );
			UltraDataRow row = this[ index ];
			this.OnListChanged( new ListChangedEventArgs( ListChangedType.ItemAdded, index ) );
			return row;
		}

		public void RemoveAt( int index )
		{
			UltraDataRow row = this.rows[ index ];
			this.rows.RemoveAt( index );
			this.Forget( row );
			this.Renumber( index );
			this.OnListChanged( new ListChangedEventArgs( ListChangedType.ItemDeleted, index ) );
		}

		public void Remove( UltraDataRow row )
		{
			int index = this.IndexOf( row );
			if ( index >= 0 )
				this.RemoveAt( index );
		}

		public void Clear()
		{
			foreach ( UltraDataRow row in this.rows )
				this.Forget( row );
			this.rows.Clear();
			this.OnListChanged( new ListChangedEventArgs( ListChangedType.Reset, -1 ) );
		}

		private void Forget( UltraDataRow row )
		{
			if ( row == null )
				return;
			this.cellValues.Remove( row );
			if ( this.backupValues != null ) this.backupValues.Remove( row );
			if ( this.childRows != null ) this.childRows.Remove( row );
			if ( this.lastAddedRow == row ) this.lastAddedRow = null;
			row.sparseArrayOwnerData = null;
		}

		#region Cell values

		internal object GetCellValue( UltraDataRow row, UltraDataColumn column )
		{
			Dictionary<UltraDataColumn, object> values;
			object value;
			if ( this.cellValues.TryGetValue( row, out values ) && values.TryGetValue( column, out value ) )
				return value;
			return null;
		}

		internal void SetCellValue( UltraDataRow row, UltraDataColumn column, object value )
		{
			Dictionary<UltraDataColumn, object> values;
			if ( !this.cellValues.TryGetValue( row, out values ) )
			{
				values = new Dictionary<UltraDataColumn, object>();
				this.cellValues[ row ] = values;
			}
			values[ column ] = value;
		}

		internal bool IsCellValueCached( UltraDataRow row, UltraDataColumn column )
		{
			Dictionary<UltraDataColumn, object> values;
			return this.cellValues.TryGetValue( row, out values ) && values.ContainsKey( column );
		}

		internal void ClearCellValue( UltraDataRow row, UltraDataColumn column )
		{
			Dictionary<UltraDataColumn, object> values;
			if ( this.cellValues.TryGetValue( row, out values ) )
				values.Remove( column );
		}

		internal void ClearCellValues( UltraDataRow row )
		{
			this.cellValues.Remove( row );
		}

		internal void BackupCellValues( UltraDataRow row )
		{
			if ( this.backupValues == null )
				this.backupValues = new Dictionary<UltraDataRow, Dictionary<UltraDataColumn, object>>();
			Dictionary<UltraDataColumn, object> values;
			this.backupValues[ row ] = this.cellValues.TryGetValue( row, out values ) ? new Dictionary<UltraDataColumn, object>( values ) : new Dictionary<UltraDataColumn, object>();
		}

		internal void RestoreBackupCellValues( UltraDataRow row )
		{
			Dictionary<UltraDataColumn, object> backup;
			if ( this.backupValues != null && this.backupValues.TryGetValue( row, out backup ) )
				this.cellValues[ row ] = new Dictionary<UltraDataColumn, object>( backup );
		}

		internal void ClearBackupCellValues( UltraDataRow row )
		{
			if ( this.backupValues != null )
				this.backupValues.Remove( row );
		}

		internal void ClearIfAddRow( UltraDataRow row )
		{
			if ( this.lastAddedRow == row )
				this.lastAddedRow = null;
		}

		internal void FireBindingList_ItemChanged( UltraDataRow row, UltraDataColumn column )
		{
			int index = this.IndexOf( row );
			if ( index >= 0 )
				this.OnListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, index, column == null ? null : column.PropertyDescriptor ) );
		}

		#endregion Cell values

		#region Child rows

		internal UltraDataRowsCollection GetChildRows( UltraDataRow row, UltraDataBand childBand, bool allocateIfNecessary )
		{
			if ( this.childRows == null )
			{
				if ( !allocateIfNecessary )
					return null;
				this.childRows = new Dictionary<UltraDataRow, Dictionary<UltraDataBand, UltraDataRowsCollection>>();
			}
			Dictionary<UltraDataBand, UltraDataRowsCollection> byBand;
			if ( !this.childRows.TryGetValue( row, out byBand ) )
			{
				if ( !allocateIfNecessary )
					return null;
				byBand = new Dictionary<UltraDataBand, UltraDataRowsCollection>();
				this.childRows[ row ] = byBand;
			}
			UltraDataRowsCollection rows;
			if ( !byBand.TryGetValue( childBand, out rows ) && allocateIfNecessary )
			{
				rows = new UltraDataRowsCollection( childBand, row );
				byBand[ childBand ] = rows;
			}
			return rows;
		}

		/// <summary>Takes the rows read from a stream into this collection, under the band and parent row.</summary>
		internal void OnDeserializationComplete( UltraDataBand band, UltraDataRow parentRow, UltraDataRowsCollection resolvedRows )
		{
			this.band = band;
			this.parentRow = parentRow;
			if ( resolvedRows != null && resolvedRows != this )
			{
				foreach ( UltraDataRow row in resolvedRows.rows )
					this.rows.Add( row );
			}
			for ( int i = 0; i < this.rows.Count; i++ )
			{
				if ( this.rows[ i ] == null )
					continue;
				this.rows[ i ].sparseArrayOwnerData = i;
				this.rows[ i ].OnDeserializationComplete( this );
			}
		}

		#endregion Child rows

		#region IBindingList, ITypedList

		public event ListChangedEventHandler ListChanged
		{
			add { this.listChanged += value; }
			remove { this.listChanged -= value; }
		}

		internal void OnListChanged( ListChangedEventArgs e )
		{
			if ( this.listChanged != null )
				this.listChanged( this, e );
		}

		PropertyDescriptorCollection ITypedList.GetItemProperties( PropertyDescriptor[] listAccessors )
		{
			if ( listAccessors == null || listAccessors.Length == 0 || this.band == null )
				return this.band == null ? PropertyDescriptorCollection.Empty : this.band.GetItemProperties();
			UltraDataBand b = this.band;
			foreach ( PropertyDescriptor accessor in listAccessors )
				b = b.ChildBands[ accessor.Name ];
			return b.GetItemProperties();
		}

		string ITypedList.GetListName( PropertyDescriptor[] listAccessors ) { return this.band == null ? string.Empty : this.band.Key; }

		bool IBindingList.AllowNew { get { return true; } }
		bool IBindingList.AllowEdit { get { return true; } }
		bool IBindingList.AllowRemove { get { return true; } }
		bool IBindingList.SupportsChangeNotification { get { return true; } }
		bool IBindingList.SupportsSearching { get { return false; } }
		bool IBindingList.SupportsSorting { get { return false; } }
		bool IBindingList.IsSorted { get { return false; } }
		PropertyDescriptor IBindingList.SortProperty { get { return null; } }
		ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }

		object IBindingList.AddNew()
		{
			UltraDataRow row = this.Add();
			this.lastAddedRow = row;
			return row;
		}

		void IBindingList.AddIndex( PropertyDescriptor property ) { }
		void IBindingList.RemoveIndex( PropertyDescriptor property ) { }
		void IBindingList.ApplySort( PropertyDescriptor property, ListSortDirection direction ) { throw new NotSupportedException(); }
		void IBindingList.RemoveSort() { throw new NotSupportedException(); }
		int IBindingList.Find( PropertyDescriptor property, object key ) { throw new NotSupportedException(); }

		object IList.this[ int index ] { get { return this[ index ]; } set { throw new NotSupportedException(); } }
		bool IList.IsReadOnly { get { return false; } }
		bool IList.IsFixedSize { get { return false; } }
		int IList.Add( object value ) { throw new NotSupportedException(); }
		bool IList.Contains( object value ) { return this.IndexOf( value as UltraDataRow ) >= 0; }
		int IList.IndexOf( object value ) { return this.IndexOf( value as UltraDataRow ); }
		void IList.Insert( int index, object value ) { throw new NotSupportedException(); }
		void IList.Remove( object value ) { this.Remove( value as UltraDataRow ); }
		void IList.RemoveAt( int index ) { this.RemoveAt( index ); }
		void IList.Clear() { this.Clear(); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }

		void ICollection.CopyTo( Array array, int index )
		{
			for ( int i = 0; i < this.Count; i++ )
				array.SetValue( this[ i ], index + i );
		}

		public IEnumerator GetEnumerator()
		{
			for ( int i = 0; i < this.Count; i++ )
				yield return this[ i ];
		}

		#endregion IBindingList, ITypedList
	}

	#endregion Rows

	/// <summary>
	/// A data source whose cell values come from the application on demand (CellDataRequested) or are set and cached;
	/// bound by controls through standard data binding (IListSource over its root rows).
	/// </summary>
	[DefaultEvent( "CellDataRequested" )]
	public class UltraDataSource : Component, IListSource
	{
		private UltraDataBand band;
		private UltraDataRootRowsCollection rows;
		internal UltraDataRowsCollection dummyRowsCollection;
		private EventHandlerList events = new EventHandlerList();

		private static readonly object EVENT_CELLDATAREQUESTED = new object();
		private static readonly object EVENT_CELLDATAUPDATING = new object();
		private static readonly object EVENT_CELLDATAUPDATED = new object();
		private static readonly object EVENT_INITIALIZEDATAROW = new object();
		private static readonly object EVENT_ROWBEGINEDIT = new object();
		private static readonly object EVENT_ROWCANCELEDIT = new object();
		private static readonly object EVENT_ROWENDEDIT = new object();

		public UltraDataSource()
		{
			this.band = new UltraDataBand( "Band 0", this, null );
			this.rows = new UltraDataRootRowsCollection( this.band );
		}

		public UltraDataSource( IContainer container ) : this()
		{
			if ( container != null )
				container.Add( this );
		}

		public UltraDataBand Band { get { return this.band; } }

		public UltraDataRowsCollection Rows { get { return this.rows; } }

		public event CellDataRequestedEventHandler CellDataRequested { add { this.events.AddHandler( EVENT_CELLDATAREQUESTED, value ); } remove { this.events.RemoveHandler( EVENT_CELLDATAREQUESTED, value ); } }
		public event CellDataUpdatingEventHandler CellDataUpdating { add { this.events.AddHandler( EVENT_CELLDATAUPDATING, value ); } remove { this.events.RemoveHandler( EVENT_CELLDATAUPDATING, value ); } }
		public event CellDataUpdatedEventHandler CellDataUpdated { add { this.events.AddHandler( EVENT_CELLDATAUPDATED, value ); } remove { this.events.RemoveHandler( EVENT_CELLDATAUPDATED, value ); } }
		public event InitializeDataRowEventHandler InitializeDataRow { add { this.events.AddHandler( EVENT_INITIALIZEDATAROW, value ); } remove { this.events.RemoveHandler( EVENT_INITIALIZEDATAROW, value ); } }
		public event RowBeginEditEventHandler RowBeginEdit { add { this.events.AddHandler( EVENT_ROWBEGINEDIT, value ); } remove { this.events.RemoveHandler( EVENT_ROWBEGINEDIT, value ); } }
		public event RowCancelEditEventHandler RowCancelEdit { add { this.events.AddHandler( EVENT_ROWCANCELEDIT, value ); } remove { this.events.RemoveHandler( EVENT_ROWCANCELEDIT, value ); } }
		public event RowEndEditEventHandler RowEndEdit { add { this.events.AddHandler( EVENT_ROWENDEDIT, value ); } remove { this.events.RemoveHandler( EVENT_ROWENDEDIT, value ); } }

		/// <summary>Raises the event of the id to its handlers.</summary>
		internal void FireEvent( DataSourceEventIds id, EventArgs e )
		{
			switch ( id )
			{
				case DataSourceEventIds.CellDataRequested:
					{
						CellDataRequestedEventHandler handler = (CellDataRequestedEventHandler)this.events[ EVENT_CELLDATAREQUESTED ];
						if ( handler != null ) handler( this, (CellDataRequestedEventArgs)e );
						break;
					}
				case DataSourceEventIds.CellDataUpdating:
					{
						CellDataUpdatingEventHandler handler = (CellDataUpdatingEventHandler)this.events[ EVENT_CELLDATAUPDATING ];
						if ( handler != null ) handler( this, (CellDataUpdatingEventArgs)e );
						break;
					}
				case DataSourceEventIds.CellDataUpdated:
					{
						CellDataUpdatedEventHandler handler = (CellDataUpdatedEventHandler)this.events[ EVENT_CELLDATAUPDATED ];
						if ( handler != null ) handler( this, (CellDataUpdatedEventArgs)e );
						break;
					}
				case DataSourceEventIds.InitializeDataRow:
					{
						InitializeDataRowEventHandler handler = (InitializeDataRowEventHandler)this.events[ EVENT_INITIALIZEDATAROW ];
						if ( handler != null ) handler( this, (InitializeDataRowEventArgs)e );
						break;
					}
				case DataSourceEventIds.RowBeginEdit:
					{
						RowBeginEditEventHandler handler = (RowBeginEditEventHandler)this.events[ EVENT_ROWBEGINEDIT ];
						if ( handler != null ) handler( this, (RowBeginEditEventArgs)e );
						break;
					}
				case DataSourceEventIds.RowCancelEdit:
					{
						RowCancelEditEventHandler handler = (RowCancelEditEventHandler)this.events[ EVENT_ROWCANCELEDIT ];
						if ( handler != null ) handler( this, (RowCancelEditEventArgs)e );
						break;
					}
				case DataSourceEventIds.RowEndEdit:
					{
						RowEndEditEventHandler handler = (RowEndEditEventHandler)this.events[ EVENT_ROWENDEDIT ];
						if ( handler != null ) handler( this, (RowEndEditEventArgs)e );
						break;
					}
			}
		}

		/// <summary>The columns of a band changed: the bound lists of that band are told their properties changed.</summary>
		internal void OnBandColumnsChanged( UltraDataBand band, ListChangedType type, UltraDataColumn column )
		{
			if ( band == this.band )
				this.rows.OnListChanged( new ListChangedEventArgs( type, column == null ? null : column.PropertyDescriptor ) );
		}

		bool IListSource.ContainsListCollection { get { return false; } }

		IList IListSource.GetList() { return this.rows; }

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
				this.events.Dispose();
			base.Dispose( disposing );
		}
	}
}
