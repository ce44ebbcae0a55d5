using System;
using System.Security;
using System.Security.Permissions;
using System.Reflection;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;
using Infragistics.Shared.Serialization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	///	Represents a row of data in a <see cref="UltraDataRowsCollection"/> and its associated band
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(UltraDataRow.UltraDataRowTypeConverter))]
	public class UltraDataRow : IEditableObject, ISerializable
	{
		#region Fields
		// Backup cell data array keys
		static private readonly object BEGINEDIT_BACKUP_ENTRY_KEY = new object();

		private UltraDataRowsCollection	parentCollection;

		// This is what's returned from the Tag property.
		private object tag;

		internal object sparseArrayOwnerData;

		private RowStatusFlags bitFlags;

		#endregion // Fields

		#region	Constructors

		#region IC

		// These constructors are not in the public object model and only exist for CodeDom generation.  

        /// <summary>
        /// This constructor is for restoring strings from resx/cs files.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public UltraDataRow(object[] rowData, object[] childIslands, object tag)
        {
            // Designer-generated code calls this constructor before the row has a parent
            // collection, so no band or column can be resolved yet. The arguments are parked in
            // Tag as DataRowDeserializationData, and OnDeserializationComplete replaces them later
            // with the real tag and cell values.
            DataRowDeserializationData info = new DataRowDeserializationData();
            info.Tag = tag;
            info.rowData = rowData;
            
            // The designer emits a one-element array holding only null when there are no child
            // islands. That shape is treated as "no child data", so OnDeserializationComplete
            // skips the child loop instead of calling ToString on a null key.
            if (childIslands != null && childIslands.Length == 1 && childIslands[0] == null)
                childIslands = null;

            info.childIslands = childIslands;
            this.tag = info;
        }

        /// <summary>
        /// Same deferral as the three-argument form, with no tag. OnDeserializationComplete sets
        /// the real tag to null, the default of DataRowDeserializationData.Tag.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public UltraDataRow(object[] rowData, object[] childIslands)
        {
            DataRowDeserializationData info = new DataRowDeserializationData();
            info.rowData = rowData;

            if (childIslands != null && childIslands.Length == 1 && childIslands[0] == null)
                childIslands = null;

            info.childIslands = childIslands;
            this.tag = info;
        }
        
        /// <summary>
        /// Only the cell data is deferred here. childIslands stays null, so no child collections
        /// are restored.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public UltraDataRow(object[] rowData)
        {
            DataRowDeserializationData info = new DataRowDeserializationData();
            info.rowData = rowData;
            this.tag = info;
        }
        
        /// <summary>
        /// Cell data and tag are deferred here with no child islands. The converter picks this
        /// overload when there is a tag but the band has no child bands.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public UltraDataRow(object[] rowData, object tag)
        {
            DataRowDeserializationData info = new DataRowDeserializationData();
            info.Tag = tag;
            info.rowData = rowData;
            this.tag = info;
        }
        #endregion IC

		/// <summary>
		/// Runtime rows are always created inside a collection. SetBackwardPointers throws on null,
		/// so a row built this way always has a parent.
		/// </summary>
		internal UltraDataRow(UltraDataRowsCollection parentCollection)
		{
			this.SetBackwardPointers(parentCollection);
		}

		#endregion // Constructors

		#region Base Class Overrides

		#region Public

		#region Band
		/// <summary>
		///	Returns the <see cref="UltraDataBand"/> that this UltraDataRow contains data for.
		/// </summary>
		public UltraDataBand Band
		{
			get 
			{
				return this.ParentCollection.Band;
			}
		}
		#endregion Band

		#region Collection
		/// <summary>
		///	Returns the collection of which this row is a part.
		/// </summary>
		public UltraDataRowsCollection ParentCollection
		{
			get 
			{ 
				return this.parentCollection;
			}
		}
		#endregion Collection

		#region ParentRow
		/// <summary>
		///	If applicable, returns the parent UltraDataRow that contains the parent <see cref="UltraDataBand"/> of this UltraDataRow.
		///	Returns a null reference otherwise.
		///	</summary>
		///	<remarks>
		///	For example, a root band representing 'employees' will not have any parents.  However
		///	this root band may contain a child band named 'dependents'.  Each row in the 'employees'
		///	root band can contain a child collection of related information for the dependents
		///	band.
		///	</remarks>
		public UltraDataRow ParentRow
		{
			get 
			{ 
				return this.ParentCollection.ParentRow;
			}
		}
		#endregion ParentRow

		#region ParentSource
		/// <summary>
		///	Returns the <see cref="UltraDataSource"/> that contains this UltraDataRow.
		/// </summary>
		public UltraDataSource DataSource
		{
			get { return this.ParentCollection.DataSource; }
		}
		#endregion ParentSource

		#region Tag
		/// <summary>
		/// Caller defined object that gets serialized.
		/// </summary>
		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value;	}
		}

		/// <summary>
		/// Controls whether designer and runtime serialization write the tag. Null and "" are
		/// skipped. Any other value is written only if Utils.IsSafelySerializable accepts it, so
		/// unsupported tags are silently dropped rather than breaking the save.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeTag()
		{
			if (this.tag == null)
				return false;
			else if (this.tag is string)
				return ((string)this.tag).Length > 0;
			else
				return Utils.IsSafelySerializable(this.tag);
		}
		#endregion Tag

		#endregion // Public

		#region Internal

		#region Index
		/// <summary>
		///	Returns the index of this UltraDataRow within its UltraDataRowCollection.
		/// </summary>
		public int Index
		{
			// Returns -1 once the row has been removed from its collection; IsStillValid relies on
			// that value.
			get { return this.ParentCollection.IndexOf( this ); }
		}
		#endregion // Index
		
		#endregion // Internal

		#endregion // Base Class Overrides
	
		#region Public Methods

		#region Indexer

		#region Properties

		#region Default

		/// <summary>
		/// Indexer (read / write)
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public object this[int columnIndex]
		{
			get { return this[ this.Band.Columns[ columnIndex ] ]; }
			set { this[ this.Band.Columns[ columnIndex ] ] = value; }
		}

		/// <summary>
		/// Indexer (read / write)
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public object this[string columnKey]
		{
			get { return this[ this.Band.Columns[ columnKey ] ]; }
			set { this[ this.Band.Columns[ columnKey ] ] = value; }
		}

		/// <summary>
		/// Indexer (read / write)
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public object this[UltraDataColumn column]
		{
			get { return this.GetCellValue( column, true, false ); }
			set { this.SetCellValue( column, value ); }
		}
		#endregion // Default

		#endregion // Properties

		#endregion // Indexer

		#region GetCellValue

		#region Base

		/// <summary>
		///	Returns the <see cref="UltraDataSource"/> value of the Cell at the specified index in this UltraDataRow.
		/// </summary>
		/// <param name="columnIndex">
		///	Index of the UltraDataColumn containing the Cell for which to retrieve the value.
		///	</param>
		/// <returns>Value in the Cell at the specified UltraDataColumn in this UltraDataRow.</returns>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentException"></exception>
		/// <seealso cref="SetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1716:IdentifiersShouldNotMatchKeywords")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public object GetCellValue(int columnIndex)
		{
			return this.GetCellValue( columnIndex, false );
		}
		
		/// <summary>
		///	Returns the <see cref="UltraDataSource"/> value of the Cell at the specified index in this UltraDataRow.
		/// </summary>
		/// <param name="columnKey">
		///	Key of the UltraDataColumn containing the Cell for which to retrieve the value.
		///	</param>
		/// <returns>Value in the Cell at the specified UltraDataColumn in this UltraDataRow.</returns>
		/// <exception cref="ArgumentException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <seealso cref="SetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public object GetCellValue(string columnKey)
		{
			return this.GetCellValue( columnKey, false );
		}

		/// <summary>
		///	Returns the <see cref="UltraDataSource"/> value of the Cell in the provided <see cref="UltraDataColumn"/> within this UltraDataRow.
		/// </summary>
		/// <param name="column">
		///	Reference to the UltraDataColumn containing the Cell for which to retrieve the value.
		///	</param>
		/// <returns>Value in the Cell for the specified UltraDataColumn in this UltraDataRow.</returns>
		/// <exception cref="ArgumentException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <seealso cref="SetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1716:IdentifiersShouldNotMatchKeywords")]
		public object GetCellValue(UltraDataColumn column)
		{
			return this.GetCellValue( column, false );
		}
		#endregion // Base

		#region With Request Flag
		#region By Index
		/// <summary>
		///	Returns the <see cref="UltraDataSource"/> value of the Cell at the specified index in this UltraDataRow.
		/// </summary>
		/// <param name="columnIndex">
		///	Index of the UltraDataColumn containing the Cell for which to retrieve the value.
		///	</param>
		/// <param name="raiseCellDataRequestedEvent">
		///	Flag describing if the <see cref="UltraDataSource.CellDataRequested"/> event should be fired
		///	if the Cell value is not yet available.  Set to true to fire the event.
		///	</param>
		/// <returns>The value of the Cell at the specified UltraDataColumn in this UltraDataRow.</returns>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentException"></exception>
		/// <seealso cref="SetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1716:IdentifiersShouldNotMatchKeywords")]
		public object GetCellValue( int columnIndex, bool raiseCellDataRequestedEvent )
		{
			return this.GetCellValue( this.Band.Columns[ columnIndex ], raiseCellDataRequestedEvent );
		}
		#endregion // By Index

		#region By Key
		/// <summary>
		///	Returns the value in the Cell of the UltraDataColumn with the specified Key.
		/// </summary>
		/// <param name="columnKey">
		///	Key of the UltraDataColumn containing the Cell for which to retrieve the value.
		///	</param>
		/// <param name="raiseCellDataRequestedEvent">
		///	Flag describing if the <see cref="UltraDataSource.CellDataRequested"/> event should be fired
		///	if the Cell value is not yet available.  Set to true to fire the event.
		///	</param>
		/// <returns>The value of the Cell at the specified UltraDataColumn in this UltraDataRow.</returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentException"></exception>
		/// <seealso cref="SetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1716:IdentifiersShouldNotMatchKeywords")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public object GetCellValue( string columnKey, bool raiseCellDataRequestedEvent )
		{
			return this.GetCellValue( this.Band.Columns[ columnKey ], raiseCellDataRequestedEvent );
		}
		#endregion // By Key

		#region By Object
		/// <summary>
		///	Returns the value in the Cell contained within the provided UltraDataColumn reference.
		/// </summary>
		/// <param name="column">
		///	Reference to the UltraDataColumn containing the Cell for which to retrieve the value.
		///	</param>
		/// <param name="raiseCellDataRequestedEvent">
		///	Flag describing if the <see cref="UltraDataSource.CellDataRequested"/> event should be fired
		///	if the Cell value is not yet available.  Set to true to fire the event.
		///	</param>
		/// <returns>The value of the Cell at the specified UltraDataColumn in this UltraDataRow.</returns>
		/// <exception cref="ArgumentException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <seealso cref="SetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1716:IdentifiersShouldNotMatchKeywords")]
		public object GetCellValue( UltraDataColumn column, bool raiseCellDataRequestedEvent )
		{
			return this.GetCellValue( column, true, raiseCellDataRequestedEvent );
		}
		#endregion // By Object
		#endregion // With Request Flag

		#endregion // GetCellValue

		#region SetCellValue

		#region By Index
		/// <summary>
		///	Sets the <see cref="UltraDataSource"/> value of the Cell at the specified index in this UltraDataRow.
		/// </summary>
		/// <param name="columnIndex">
		///	Index of the UltraDataColumn containing the Cell for which to set the value.
		///	</param>
		/// <param name="value"> The value to assign to the specified Cell.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentException"></exception>
		/// <seealso cref="GetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public void SetCellValue( int columnIndex, object value )
		{
			this.SetCellValue( columnIndex, value, false );
		}
		#endregion // By Index

		#region By Key
		/// <summary>
		///	Sets the <see cref="UltraDataSource"/> value for the Cell of the UltraDataColumn with the specified key.
		/// </summary>
		/// <param name="columnKey">
		///	Key of the <see cref="UltraDataColumn"/> containing the Cell for which to set the value.
		///	</param>
		/// <param name="value"> The value to assign to the specified Cell.</param>
		/// <exception cref="ArgumentException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <seealso cref="GetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public void SetCellValue( string columnKey, object value )
		{
			this.SetCellValue( columnKey, value, false );
		}
		#endregion // By Key

		#region By Object
		/// <summary>
		///	Sets the value of the Cell in the provided <see cref="UltraDataColumn"/> reference within this UltraDataRow.
		/// </summary>
		/// <param name="column">
		///	Reference to the UltraDataColumn containing the Cell for which to set the value.
		///	</param>
		/// <param name="value"> The value to assign to the specified Cell.</param>
		/// <exception cref="ArgumentNullException">If <paramref name="column"/> is null</exception>
		/// <exception cref="ArgumentException">If <paramref name="column"/> does not belong to the corresponding band or data source</exception>
		/// <seealso cref="GetCellValue"/>
		public void SetCellValue( UltraDataColumn column, object value )
		{
			this.SetCellValue( column, value, false );
		}
		#endregion // By Object

		#region With Events Flag
		#region By Index
		
		/// <summary>
		///	Sets the <see cref="UltraDataSource"/> value of the Cell at the specified index in this UltraDataRow.
		/// </summary>
		/// <param name="columnIndex">
		///	Index of the UltraDataColumn containing the Cell for which to set the value.
		///	</param>
		/// <param name="value"> The value to assign to the specified Cell.</param>
		/// <param name="raiseCellUpdateEvents">
		/// Flag describing if <see cref="UltraDataSource.CellDataUpdating"/> and <see cref="UltraDataSource.CellDataUpdated"/> events should be fired
		/// when the value is assigned to the cell.  Set to true to fire the events.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentException"></exception>
		/// <seealso cref="GetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public void SetCellValue( int columnIndex, object value, bool raiseCellUpdateEvents )
		{
			this.SetCellValue( this.Band.Columns[ columnIndex ], value, raiseCellUpdateEvents  );
		}
		#endregion // By Index

		#region By Key
		/// <summary>
		///	Sets the value for the Cell of the UltraDataColumn with the specified key.
		/// </summary>
		/// <param name="columnKey">
		///	Key of the UltraDataColumn containing the Cell for which to set the value.
		///	</param>
		///	<param name="value">The value to assign to the specified Cell.</param>
		/// <exception cref="ArgumentException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <seealso cref="GetCellValue"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public void SetCellValue( string columnKey, object value, bool raiseCellUpdateEvents )
		{
			this.SetCellValue( this.Band.Columns[ columnKey ], value, raiseCellUpdateEvents );
		}
		#endregion // By Key

		#region By Object
		/// <summary>
		///	Sets the value of the Cell in the provided UltraDataColumn reference within this UltraDataRow.
		/// </summary>
		/// <param name="column">
		///	Reference to the UltraDataColumn containing the Cell for which to set the value.
		///	</param>
		/// <param name="value">The value to assign to the Cell.</param>
		/// <param name="raiseCellUpdateEvents">
		///	Flag describing if <see cref="UltraDataSource.CellDataUpdating"/> and <see cref="UltraDataSource.CellDataUpdated"/> events
		///	should be fired when the value is assigned to the cell.  Set to true to fire the events.
		///	</param>
		/// <exception cref="ArgumentNullException">If <paramref name="column"/> is null</exception>
		/// <exception cref="ArgumentException">If <paramref name="column"/> does not belong to the corresponding band or data source</exception>
		/// <exception cref="InvalidCastException">If <paramref name="value"/> cannot be casted or converted to the appropriate datatype of column as per its <see cref="UltraDataColumn.DataType"/></exception>
		/// <seealso cref="GetCellValue"/>
		public void SetCellValue( UltraDataColumn column, object value, bool raiseCellUpdateEvents )
		{
			this.SetCellValue( column, value, true, raiseCellUpdateEvents );
		}
		#endregion // By Object
		#endregion // With Events Flag

		#endregion // SetCellValue

		#region GetChildRows

		#region By Key

		/// <summary>
		/// Method for getting the child UltraDataRowsCollection for the specified UltraDataBand.
		/// </summary>
		/// <param name="childBandKey"> The Key of the child band for which the associated UltraDataRowsCollection should be returned.</param>
		/// <returns>A reference to a UltraDataRowsCollection derived from the UltraDataBand with the specified 'Key'</returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentException"></exception>
		public UltraDataRowsCollection GetChildRows(string childBandKey )
		{
			return this.GetChildRows( this.Band.ChildBands[ childBandKey ] );
		}
		#endregion // By Key

		#region By Index

		/// <summary>
		/// Method for getting the child UltraDataRowsCollection for the specified UltraDataBand.
		/// </summary>
		/// <param name="childBandIndex"> The index of the child band for which the associated UltraDataRowsCollection should be returned.</param>
		/// <returns>A reference to a UltraDataRowsCollection derived from the UltraDataBand with the specified 'Key'</returns>
		/// <exception cref="ArgumentException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public UltraDataRowsCollection GetChildRows(int childBandIndex )
		{
			return this.GetChildRows( this.Band.ChildBands[ childBandIndex ] );
		}
		#endregion // By Index

		#region By Object
		/// <summary>
		/// Method for getting the child UltraDataRowsCollection for the specified UltraDataBand.
		/// </summary>
		/// <param name="childBand"> Reference to the child band for which the associated UltraDataRowsCollection should be returned.</param>
		/// <returns>A reference to a UltraDataRowsCollection derived from the specified UltraDataBand</returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentException"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public UltraDataRowsCollection GetChildRows( UltraDataBand childBand ) 
		{
			return this.GetChildRows( childBand, true, true );
		}
		#endregion // By Object
		#endregion // GetChildRows

		#region ResetCachedValue

		#region By Index/Key/Object
		/// <summary>
		///	This method resets the cached value of the Cell in the specified UltraDataColumn in the current UltraDataRow.
		///	</summary>
		///	<param name="columnIndex">Index of the UltraDataColumn containing the Cell for which to reset the cached value.</param>
		///	<remarks>
		///	<p class="body">When a Cell value is requested for the first time, this object queries
		///	an internal cache to see if the information is available.  If the value is not available,
		///	it then fires the <see cref="UltraDataSource.CellDataRequested"/> event to its parent UltraDataSource
		///	so that the data provider can create the data on request, resulting in a kind of "lazy
		///	initialization".</p>
		///	<p class="body">When the cell value gets set, either by the <see cref="SetCellValue"/> method
		///	or by the CellDataRequested method (when the CacheData flag is set), the value gets stored into an internal
		///	cache so that subsequent requests can be optimized based on whether or not the value has been set
		///	or not.</p>
		///	<p class="body">The 'Reset' method offered by the UltraDataRow object allows you to clear the value that
		///	had been set into the internal cache so you can take advantagee of 'lazy initialization'.</p>
		///	</remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public void ResetCachedValue( int columnIndex )
		{
			this.ResetCachedValue( this.Band.Columns[ columnIndex ] );
		}

		/// <summary>
		///	This method resets the cached value of the Cell in the UltraDataColumn with the specified Key in the current UltraDataRow.
		///	</summary>
		///	<param name="columnKey">Key of the UltraDataColumn containing the Cell for which to reset the cached value.</param>
		///	<remarks>
		///	<p class="body">When a Cell value is requested for the first time, this object queries
		///	an internal cache to see if the information is available.  If the value is not available,
		///	it then fires the <see cref="UltraDataSource.CellDataRequested"/> event to its parent UltraDataSource
		///	so that the data provider can create the data on request, resulting in a kind of "lazy
		///	initialization".</p>
		///	<p class="body">When the cell value gets set, either by the <see cref="SetCellValue"/> method
		///	or by the CellDataRequested method (when the CacheData flag is set), the value gets stored into an internal
		///	cache so that subsequent requests can be optimized based on whether or not the value has been set
		///	or not.</p>
		///	<p class="body">The 'Reset' method offered by the UltraDataRow object allows you to clear the value that
		///	had been set into the internal cache so you can take advantagee of 'lazy initialization'.</p>
		///	</remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming","CA1043:UseIntegralOrStringArgumentForIndexers")]
		public void ResetCachedValue( string columnKey )
		{
			this.ResetCachedValue( this.Band.Columns[ columnKey ] );
		}

		/// <summary>
		///	This method resets the cached value of the Cell in the specified UltraDataColumn in the current UltraDataRow.
		///	 </summary>
		///	<param name="column">Reference to the UltraDataColumn containing the Cell for which to reset the cached value.</param>
		///	<exception cref="ArgumentNullException">If <paramref name="column"/> is null</exception>
		///	<exception cref="ArgumentException">If <paramref name="column"/> does not belong to the correct band or data source.</exception>
		///	<remarks>
		///	<p class="body">When a Cell value is requested for the first time, this object queries
		///	an internal cache to see if the information is available.  If the value is not available,
		///	it then fires the <see cref="UltraDataSource.CellDataRequested"/> event to its parent UltraDataSource
		///	so that the data provider can create the data on request, resulting in a kind of "lazy
		///	initialization".</p>
		///	<p class="body">When the cell value gets set, either by the <see cref="SetCellValue"/> method
		///	or by the CellDataRequested method (when the CacheData flag is set), the value gets stored into an internal
		///	cache so that subsequent requests can be optimized based on whether or not the value has been set
		///	or not.</p>
		///	<p class="body">The 'Reset' method offered by the UltraDataRow object allows you to clear the value that
		///	had been set into the internal cache so you can take advantagee of 'lazy initialization'.</p>
		///	</remarks>
		public void ResetCachedValue( UltraDataColumn column )
		{
			this.ClearCellValue( column );
		}
		#endregion // By Index/Key/Object
		#endregion // ResetCachedValue

		#region ResetCachedValues
		
		/// <summary>
		///	This method resets the cached values of all the Cells in the current UltraDataRow.
		///	</summary>
		///	<remarks>
		///	<p class="body">When a Cell value is requested for the first time, this object queries
		///	an internal cache to see if the information is available.  If the value is not available,
		///	it then fires the <see cref="UltraDataSource.CellDataRequested"/> event to its parent UltraDataSource
		///	so that the data provider can create the data on request, resulting in a kind of "lazy
		///	initialization".</p>
		///	<p class="body">When the cell value gets set, either by the <see cref="SetCellValue"/> method
		///	or by the CellDataRequested method (when the CacheData flag is set), the value gets stored into an internal
		///	cache so that subsequent requests can be optimized based on whether or not the value has been set
		///	or not.</p>
		///	<p class="body">The 'Reset' method offered by the UltraDataRow object allows you to clear the value that
		///	had been set into the internal cache so you can take advantagee of 'lazy initialization'.</p>
		///	</remarks>
		public void ResetCachedValues()
		{
			if ( null != this.parentCollection )
				this.parentCollection.ClearCellValues( this );
		}
		#endregion // ResetCachedValues

		#endregion // Public Methods

		#region Private methods

		#region Internal methods

		#region IsStillValid

		/// <summary>
		/// A row counts as still valid only while it has a parent collection, that collection is
		/// itself still valid, and the row can still be found in it. Removal alone makes this
		/// false.
		/// </summary>
		internal bool IsStillValid
		{
			get
			{
				return null != this.ParentCollection
						&& this.ParentCollection.IsStillValid
						&& this.Index >= 0;
			}
		}

		#endregion //IsStillValid

		#region SuspendItemChangedNotification

		/// <summary>
		/// This flag only stops the binding-list ItemChanged notification raised at the end of
		/// SetCellValue. The CellDataUpdating and CellDataUpdated events still fire.
		/// </summary>
		internal bool ItemChangedNotificationSuspended
		{
			get
			{
				return 0 != ( (byte)RowStatusFlags.SuspendItemChangedNotification & (byte)this.bitFlags );
			}
			set
			{
				if ( value )
					this.bitFlags = (RowStatusFlags)( (byte)this.bitFlags | (byte)RowStatusFlags.SuspendItemChangedNotification );
				else
					this.bitFlags = (RowStatusFlags)( (byte)this.bitFlags & ~( (byte)RowStatusFlags.SuspendItemChangedNotification ) );
			}
		}

		#endregion // SuspendItemChangedNotification

		#region SetBackwardPointers
		
		/// <summary>
		/// Method fo setting the backward references (UltraDataBand et al).
		/// </summary>
		/// <param name="parentCollection">Parent collection of the current UltraDataRow object instance.</param>
		/// <exception cref="ArgumentNullException"></exception>
		private void SetBackwardPointers( UltraDataRowsCollection parentCollection )
		{
			if ( null == parentCollection )
				throw new ArgumentNullException("parentCollection");

			this.parentCollection = parentCollection;
		}
		#endregion // SetBackwardPointers

		#region OnDeserializationComplete
		
		/// <summary>
		/// Must run after the whole graph is deserialized, because band and column keys can only be
		/// resolved to objects then. The parent pointer is set first, since Band and GetChildRows
		/// both go through ParentCollection.
		/// </summary>
		internal void OnDeserializationComplete( UltraDataRowsCollection parentCollection )
		{
			this.SetBackwardPointers( parentCollection );

            // We cannot access the Band until we can resolve strings to objecs/properties. Since that 
            // cannot happen until we are done deserializing, the stored data is resolved here.
            if (this.tag is DataRowDeserializationData)
            {
                DataRowDeserializationData info = (DataRowDeserializationData)this.tag;

                // The real tag is restored before the cell values are replayed. From here on, Tag
                // no longer holds the deferred data, so running this again does nothing.
                this.tag = info.Tag;

                // resolve _rowDataArray from strings
                for (int i=0; i < info.rowData.Length; i+=2)
                {
                    // rowData is a flat key, value, key, value list, so it must have an even
                    // length. A key with no matching column falls to Band.Columns, which decides
                    // what happens for an unknown key.
                    string columnKey = info.rowData[i].ToString();
                    object val = info.rowData[i+1];
                    // Invalid columns do not throw here, and update events are suppressed.
                    // Restoring saved data therefore raises neither CellDataUpdating nor
                    // CellDataUpdated, although the ItemChanged notification is still raised
                    // unless it is suspended.
                    this.SetCellValue(this.Band.Columns[columnKey], val, false, false); 
                }

                if (info.childIslands != null)
                {
                    // resolve childRowsArray from strings
                    for (int i=0; i < info.childIslands.Length; i+=2)
                    {
                        string bandKey = info.childIslands[i].ToString();
                        // childIslands uses the same flat band key, rows collection pairing that
                        // the type converter and GetObjectData write. Each saved collection is
                        // merged into the live child collection for that band.
                        UltraDataRowsCollection resolvedRows = (UltraDataRowsCollection)info.childIslands[i+1];

						UltraDataRowsCollection childRows = this.GetChildRows( bandKey );
                        childRows.OnDeserializationComplete( this.Band.ChildBands[ bandKey ], this, resolvedRows );	

                    }
                }
            }
		}
		#endregion // OnDeserializationComplete


		#region GetChildRows
		
		/// <summary>
		/// Returns null when childBand is not a child of this row's band and throwException is
		/// false. When allocateIfNecessary is false, the collection may also return null if none
		/// exists yet, as CancelEdit expects.
		/// </summary>
		internal UltraDataRowsCollection GetChildRows( UltraDataBand childBand, bool allocateIfNecessary, bool throwException ) 
		{
			bool isChildBand = this.Band.ValidateChildBand( childBand, throwException );
			if ( isChildBand )
			{
				return this.ParentCollection.GetChildRows( this, childBand, allocateIfNecessary );
			}

			return null;
		}
		#endregion // GetChildRows

		#region GetCellValue

		internal object GetCellValue( UltraDataColumn column
									, bool throwInvalidColumnException, bool fireCellDataRequestedEvent )
		{
			return this.GetCellValue( column, throwInvalidColumnException, fireCellDataRequestedEvent, true );
		}

		/// <summary>
		/// The value chain is: cached value, then what the CellDataRequested handler supplies, then
		/// the column's DefaultValue. A row with no parent collection always yields null, not the
		/// default value.
		/// </summary>
		private object GetCellValue( UltraDataColumn column
									, bool throwInvalidColumnException, bool fireCellDataRequestedEvent, bool validateColumn )
		{
			if ( null == this.parentCollection )
				return null;

			if ( validateColumn && ! this.Band.ValidateColumn( column, throwInvalidColumnException ) )
				return null;

			// A null from the cache means "not cached". Stored nulls are never kept (SetCellValue
			// clears the cell instead), so null cannot be told apart from missing.
			object val = this.ParentCollection.GetCellValue( this, column );
			if ( null != val )
				return val;

			if ( fireCellDataRequestedEvent )
			{
				UltraDataSource ds = this.DataSource;
				if ( null != ds )
				{
					CellDataRequestedEventArgs args = new CellDataRequestedEventArgs( this, column );
					ds.FireEvent( DataSourceEventIds.CellDataRequested, args );

					// With CacheData set, a null from the handler clears any cached entry, so the
					// next read asks again. Without CacheData, the supplied value is returned but
					// not stored.
					if ( args.CacheData )
					{
						if ( null != args.Data )
							this.parentCollection.SetCellValue( this, column, args.Data );
						else
							this.ClearCellValue( column );
					}

					// If the handler supplies nothing, execution falls through to DefaultValue.
					// The handler cannot force a null result when the column has a default value.
					if ( null != args.Data )
						return args.Data;
				}
			}

			// Added support for default values in the UltraDataColumn.
			// 
			return column.DefaultValue;
		}

		#endregion // GetCellValue

		#region ClearCellValue

		internal void ClearCellValue( UltraDataColumn column )
		{
			if ( null != this.parentCollection )
				this.parentCollection.ClearCellValue( this, column );
		}

		#endregion // ClearCellValue

		#region SetCellValue

		internal void SetCellValue( UltraDataColumn column, object value
			, bool throwInvalidColumnException, bool fireCellUpdateEvents )
		{
			// A column from another band is either rejected with an exception or silently ignored,
			// depending on throwInvalidColumnException. Nothing is converted or stored in either
			// case.
			if ( ! this.Band.ValidateColumn( column, throwInvalidColumnException ) )
				return;

			// Smart switch to not store bad values in the row.
			// 
			value = column.ConvertToDataType( value );

			// If the value passed in is same as the existing value, then don't do anything and return.
			// 
			// ---------------------------------------------------------------------------------------
			object existingVal = this.GetCellValue( column, false, false, false );

			// Type equality comes in. i.e. 1m and "1" should be considerend unequal.
			//
			if ( null != existingVal && null != value && existingVal.GetType( ) == value.GetType( ) 
				&& existingVal.Equals( value )
				&& this.IsCellValueCached( column ) )
				return;
			// ---------------------------------------------------------------------------------------


			bool cacheValue = true;

			UltraDataSource ds = this.DataSource;

			// The CellDataUpdating handler can cancel the update, replace the value, or turn off
			// caching. The replaced NewValue is stored unconverted and is what CellDataUpdated
			// reports.
			if ( fireCellUpdateEvents && null != ds )
			{
				CellDataUpdatingEventArgs args = new CellDataUpdatingEventArgs( this, column, value );
				ds.FireEvent( DataSourceEventIds.CellDataUpdating, args );

				if ( args.Cancel )
					return;

				value = args.NewValue;
				cacheValue = args.CacheData;
			}

			// A null value, or a handler that turns off caching, removes the entry instead. The
			// next read falls back to CellDataRequested or to DefaultValue.
			if ( cacheValue && null != value )
				this.ParentCollection.SetCellValue( this, column, value );
			else
				this.ClearCellValue( column );

			if ( fireCellUpdateEvents && null != ds )
			{
				CellDataUpdatedEventArgs args = new CellDataUpdatedEventArgs( this, column, value );
				ds.FireEvent( DataSourceEventIds.CellDataUpdated, args );
 
			}

			// Fire the binding list's ItemChanged notification.
			//
			if ( ! this.ItemChangedNotificationSuspended )
				this.ParentCollection.FireBindingList_ItemChanged( this, column );
		}

		#endregion // SetCellValue

		#region IsCellValueCached

		internal bool IsCellValueCached( UltraDataColumn column )
		{
			return null != this.ParentCollection && this.ParentCollection.IsCellValueCached( this, column );
		}

		#endregion // IsCellValueCached

		#region FireInitializeDataRow

		internal void FireInitializeDataRow() 
		{
			UltraDataSource ds = this.DataSource;
			if (ds != null)
			{
				// This event should never fire against the Dummy Data Row, regardless
                // of what band it is being fired from.
                //
				if (ds.dummyRowsCollection != this.parentCollection)
				{	
					InitializeDataRowEventArgs args = new InitializeDataRowEventArgs( this );

					ds.FireEvent( DataSourceEventIds.InitializeDataRow, args );
				}
			}
		}
		#endregion //#region FireInitializeDataRow


		#region IsInEdit

		internal bool IsInEdit
		{
			get
			{
				return 0 != ( (byte)RowStatusFlags.IsInEdit & (byte)this.bitFlags );
			}
			set
			{
				if ( value )
					this.bitFlags = (RowStatusFlags)( (byte)this.bitFlags | (byte)RowStatusFlags.IsInEdit );
				else
					this.bitFlags = (RowStatusFlags)( (byte)this.bitFlags & ~( (byte)RowStatusFlags.IsInEdit ) );
			}
		}
		#endregion // IsInEdit

		#region IsAddRow
		internal bool IsAddRow
		{
			get
			{
				// Only the row recorded as the collection's lastAddedRow counts as the pending
				// add-row. EndEdit asks the collection to clear it through ClearIfAddRow.
				return null != this.parentCollection && this == this.parentCollection.lastAddedRow;
			}
		}
		#endregion // IsAddRow.

		#endregion // Internal methods

		#region IEditableObject interface methods

		#region BeginEdit
		
		/// <summary>
		/// A second BeginEdit while already editing does nothing, so the first backup is kept for
		/// CancelEdit. The finally block marks the row as editing and takes the backup even if a
		/// RowBeginEdit handler throws.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (this.IsInEdit == false)
			{
				try
				{
					UltraDataSource ds = this.DataSource;
					// Do not fire events for dummy rows.
					//
					if ( null != ds && ds.dummyRowsCollection != this.parentCollection )
					{
						RowBeginEditEventArgs args = new RowBeginEditEventArgs(this);

						ds.FireEvent(DataSourceEventIds.RowBeginEdit, args);
					}
				}
				finally
				{
					this.IsInEdit = true;

					// when entering edit mode, back up the current
					// data values in case of cancel
					if (this.parentCollection != null )
						this.parentCollection.BackupCellValues(this);
				}
			}
		}
		#endregion // BeginEdit

		#region CancelEdit
		
		void IEditableObject.CancelEdit()
		{
			if (this.IsInEdit == true)
			{
				// Checked before any state changes, because the add-row status decides below
				// whether a cancel removes the row entirely.
				bool isAddRow = this.IsAddRow;

				this.IsInEdit = false;
				
				if ( this.parentCollection != null )
				{
					// The backup is restored before RowCancelEdit fires, so handlers already see
					// the pre-edit values. It is then discarded so a later edit starts fresh.
					this.parentCollection.RestoreBackupCellValues(this);
					this.parentCollection.ClearBackupCellValues(this);
				}
				
				UltraDataSource ds = this.DataSource;

				// Do not fire events for dummy rows.
				//
				if ( null != ds && ds.dummyRowsCollection != this.parentCollection )
				{
					RowCancelEditEventArgs args = new RowCancelEditEventArgs(this);
					ds.FireEvent(DataSourceEventIds.RowCancelEdit, args);
				}

				//  Cancel edit mode with a newly added row
				//  removes that row from the collection
				if ( isAddRow )
				{
					// If the rows collection has only one row, then automatically remove the
					// child rows collections of the add-row.
					// 
					if ( this.ParentCollection.Count <= 1 && null != this.Band )
					{
						foreach ( UltraDataBand band in this.Band.ChildBands )
						{
							UltraDataRowsCollection rowColl = this.GetChildRows( band, false, false );
							if ( null != rowColl )
								band.tempNotificationRowsCollection = new WeakReference( rowColl );
						}
					}

					//  we are within the process of cancelling
					//  so don't need to call this.EndEdit after
					//  removing this from the collection.
					((IList)this.parentCollection).Remove( this );
				}
			}
		}
		#endregion // CancelEdit
		
		#region EndEdit
		
		void IEditableObject.EndEdit()
		{
			if ( this.IsInEdit == true )
			{
				// The backup is discarded, so the edits can no longer be cancelled. The add-row is
				// then committed through ClearIfAddRow before RowEndEdit fires.
				this.IsInEdit = false;
				if ( this.parentCollection != null )
					this.parentCollection.ClearBackupCellValues(this);

				// Notify the owning active collection that it should treat this cell as the
				// real row and add a new add-row to itself.
				// 
				if ( null != this.ParentCollection )
					this.ParentCollection.ClearIfAddRow( this );

				UltraDataSource ds = this.DataSource;

				// Do not fire events for dummy rows.
				//
				if ( null != ds && ds.dummyRowsCollection != this.parentCollection )
				{
					RowEndEditEventArgs args = new RowEndEditEventArgs(this);
					ds.FireEvent(DataSourceEventIds.RowEndEdit, args);						
				}
			}
		}
		#endregion // EndEdit

		#endregion // IEditableObject interface methods

		#endregion

		#region Virtual Methods
		//  With the IC constructor for the UltraDataRow being pushed from private
		//  to public, I extended the class with this designer so that legacy
		//  deserializers could be ensured that deserializing vs newer deserializers
		//  wouldn't cause typeconversion errors.
		public sealed class UltraDataRowTypeConverter : TypeConverter
		{
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				if (destinationType == typeof(InstanceDescriptor))
					return true;

				return base.CanConvertTo (context, destinationType);
			}

			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == null) 
					throw new ArgumentNullException("destinationType");

				if (destinationType == typeof(InstanceDescriptor) && value is UltraDataRow)
				{
					UltraDataRow row = value as UltraDataRow;
					
					// Four constructor shapes cover every combination of tag and child bands. The
					// argument arrays built below must match the chosen signature exactly, or the
					// generated code will not compile against it.
					bool hasChildBands			= row.Band.ChildBands.Count > 0;
					ConstructorInfo constructor = null;

					// First discern on having a tag value
					if (row.ShouldSerializeTag())
					{
						// If there were child bands, then we need a constructor that receives an object[] for the Rowdata, object[] for the Childbands, and object for the tag
						if (hasChildBands)
							constructor = typeof(UltraDataRow).GetConstructor( new Type[] { typeof(object[]), typeof(object[]), typeof(object) } );
						else
							constructor = typeof(UltraDataRow).GetConstructor( new Type[] { typeof(object[]), typeof(object) } );
					}
					else if (hasChildBands)
						constructor = typeof(UltraDataRow).GetConstructor( new Type[] { typeof(object[]), typeof(object[]) } );
					else
						constructor = typeof(UltraDataRow).GetConstructor( new Type[] { typeof(object[]) } );

					// If we found an appropriate constructor, then we can return an InstanceDescriptor based on it
					if (constructor != null)
					{
						// Prepare arglist
						ArrayList constructorArgs = new ArrayList();

						// Only cached cells are written, as key, value pairs. Values that come
						// from DefaultValue or from CellDataRequested are left out and are
						// produced again at load time.
						foreach(UltraDataColumn column in row.Band.Columns)
						{
							if (row.IsCellValueCached(column))
							{
								constructorArgs.Add(column.Key);
								// The cell is read through the public GetCellValue, which does not
								// fire CellDataRequested. Because the cell is known to be cached
								// here, the cached value is what gets returned.
								constructorArgs.Add( row.GetCellValue(column) );
							}
						}

						// Set ChildBand Data
						object[] childRowsList = null;
						if (hasChildBands)
						{
							// Two slots per child band. For example, 3 child bands give a
							// 6-element array: key0, rows0, key1, rows1, key2, rows2. GetChildRows
							// by key may allocate an empty collection so that every band gets an
							// entry.
							childRowsList = new object[row.Band.ChildBands.Count * 2];

							// Format: Band,Row,Band,Row,...
							// 
							for ( int count = 0; count < childRowsList.Length; count += 2 )
							{
								string childBandKey = row.Band.ChildBands[ count / 2 ].Key;
								childRowsList[ count ] = childBandKey;
								childRowsList[ count + 1 ] = row.GetChildRows( childBandKey );
							}
						}

						// Now that we have the arg list, create and return the descriptor
						if (row.ShouldSerializeTag())
						{
							if (hasChildBands)
								return new InstanceDescriptor(constructor, new object[] { constructorArgs.ToArray(), childRowsList, row.Tag }, true );
							else
								return new InstanceDescriptor(constructor, new object[] { constructorArgs.ToArray(), row.Tag }, true );
						}
						else
						{

							if (hasChildBands)
								return new InstanceDescriptor(constructor, new object[] { constructorArgs.ToArray(), childRowsList }, true );
							else
								return new InstanceDescriptor(constructor, new object[] { constructorArgs.ToArray() }, true );
						}
					}
				}
				return base.ConvertTo (context, culture, value, destinationType);
			}
		}//UltraDataRowTypeConverter 
			

		#endregion //Virtual Methods

		#region ISerializable Members

		/// <summary>
		/// Extension point for derived classes. It is called last from the explicit GetObjectData,
		/// so derived entries are added after the row's own entries.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Serialize the row info so it can be deserialized after we resolve the string values
			foreach (UltraDataColumn column in this.Band.Columns)
			{
				if (this.IsCellValueCached(column))
				{
					// Names are a prefix plus the column key, for example "Column_Key_Name". The
					// deserializing constructor strips the prefix to recover the key. Only cached
					// cells are written, as in the designer path.
					Utils.SerializeObjectProperty(info, COLUMNKEY_SERIALIZATION_PREFIX + column.Key, this.GetCellValue(column, false, false));
				}
			}

			foreach (UltraDataBand band in this.Band.ChildBands)
				Utils.SerializeProperty(info, CHILDROWS_SERIALIZATION_PREFIX + band.Key, this.GetChildRows(band.Key));

            if (this.ShouldSerializeTag())
                Utils.SerializeObjectProperty(info, "Tag", this.tag);

            GetObjectData(info, context);
		}

        /// <summary>
        /// Changing either prefix breaks reading of data saved earlier, because the constructor
        /// below matches entries only by these exact strings.
        /// </summary>
        private const string COLUMNKEY_SERIALIZATION_PREFIX = "Column_Key_";
        private const string CHILDROWS_SERIALIZATION_PREFIX = "Child_Band_";


        private class DataRowDeserializationData
        {
            public object Tag;
            public object[] childIslands;
            public object[] rowData;

            internal DataRowDeserializationData() { }
        }

		#endregion //ISerializable Members

		#region UltraDataRow 	Constructor (SerializationInfo, StreamingContext)

		// Constructor needed for deserialization
		protected UltraDataRow(SerializationInfo info, StreamingContext context)
		{
            // We cannot resolve the strings to objects/properties yet.  They cannot possibly be resolved 
            // until everything has been deserialized.  Thefore we need to wait to resolve the string and 
            // simply store what we deserialized and then resolve it later.
            DataRowDeserializationData info2 = new DataRowDeserializationData();

            ArrayList rowValueEntries = new ArrayList();
            ArrayList childRowEntries = new ArrayList();

            SerializationEntry entry;
            object value;
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Entries are sorted by name prefix. An entry whose name is exactly a prefix, with
                // no key after it, fails the length check and is ignored. Any other unknown name
                // is ignored too, apart from "Tag".
                entry = enumerator.Current;
                value = Utils.DeserializeObjectProperty(entry);
                if (entry.Name.Length > COLUMNKEY_SERIALIZATION_PREFIX.Length 
                    && entry.Name.Substring(0, COLUMNKEY_SERIALIZATION_PREFIX.Length) == COLUMNKEY_SERIALIZATION_PREFIX)
                {
                    string tempName = entry.Name.Substring(COLUMNKEY_SERIALIZATION_PREFIX.Length);
                    rowValueEntries.Add(tempName);
                    rowValueEntries.Add(value);
                }
                else if (entry.Name.Length > CHILDROWS_SERIALIZATION_PREFIX.Length 
                    && entry.Name.Substring(0, CHILDROWS_SERIALIZATION_PREFIX.Length) == CHILDROWS_SERIALIZATION_PREFIX)
                {
                    string tempName = entry.Name.Substring(CHILDROWS_SERIALIZATION_PREFIX.Length);
                    childRowEntries.Add(tempName);
                    childRowEntries.Add(value);
                }
                else
                {
                    switch (entry.Name)
                    {
                        case "Tag":
                            this.tag = Utils.DeserializeObjectProperty(entry);
                            info2.Tag = this.tag;
                            break;
                    }
                }
            }


            // The same deferred format as the designer constructors: flat key, value arrays kept
            // in Tag until OnDeserializationComplete resolves them against the band. childIslands
            // here is never null, though it may be empty.
            info2.rowData = rowValueEntries.ToArray();
            info2.childIslands = childRowEntries.ToArray();
            this.tag = info2;
		}

		#endregion UltraDataRow 	Constructor (SerializationInfo, StreamingContext)
	}
}
