#region Using directives

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.Collections.Generic;
#endregion // Using directives

namespace Infragistics.Win.UltraWinTree
{
	#region SortedColumnsCollection
	/// <summary>
	/// A collection of UltraTreeNodeColumn objects in the order in which they are sorted.
	/// </summary>
	[Serializable]
	public class SortedColumnsCollection : KeyedSubObjectsCollectionBase, ISerializable
	{
		#region Member Variables

		/// <summary>
		/// Back-reference to the owning column set. It can be null, and then Add returns -1 and
		/// Control returns null.
		/// </summary>
		private UltraTreeColumnSet		columnSet;
		/// <summary>
		/// A counter that only ever increases. It changes only through BumpVersion, so a reader can
		/// compare a stored value with the current one to tell that a re-sort was requested.
		/// </summary>
		private int						sortVersion;
		
		/// <summary>
		/// This flag is not read or written anywhere in this class. Any meaning it has comes from
		/// the code outside it.
		/// </summary>
		internal bool inProcessingNewSortedColumns;

		#endregion // Member Variables

		#region Constructor/Destructor

		internal SortedColumnsCollection(UltraTreeColumnSet columnSet)
		{
			this.columnSet = columnSet;
		}

		#endregion Constructor/Destructor

        #region Base Class Overrides

        #region InitialCapacity

        /// <summary>
        /// Default capacity hint of 5. The deserialization constructor raises it to the saved
        /// "Count", so a stored collection of 8 columns starts with a capacity of 8.
        /// </summary>
        private int initialCapacity = 5;

        #endregion  // InitialCapacity

        #endregion Base Class Overrides

        #region Properties

        #region Public Properties

            #region ColumnSet

        /// <summary>
        /// Returns the column set that this particular sorted columns collection is associated with.
        /// </summary>		
        [Browsable(false)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public UltraTreeColumnSet ColumnSet
        {
            get 
            {
                return columnSet;
            }
        }

            #endregion // ColumnSet

            #region IsFixedSize

		/// <summary>
		/// Indicates whether the collection is fixed size. If true, items cannot be added or removed.
		/// </summary>
		public bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

            #endregion // IsFixedSize

            #region IsReadOnly

        /// <summary>
        /// Indicates whether the collection is read-only.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

            #endregion // IsReadOnly

            #region Item[int index]

        /// <summary>
        /// Gets the item at the specified index.
        /// </summary>
        public UltraTreeNodeColumn this[int index]
        {
            get
            {
                return this.GetItem(index) as UltraTreeNodeColumn;
            }
        }

            #endregion // Item[int index]

            #region Item[string key]

        /// <summary>
        /// Gets the item with the specified key.
        /// </summary>
        public UltraTreeNodeColumn this[string key]
        {
            get
            {
                return this.GetItem(key) as UltraTreeNodeColumn;
            }
        }		

            #endregion // Item[string key]

        #endregion // Public Properties

        #region Internal Properties

            #region Control

        internal UltraTree Control
        {
            get
            {
                if (null == columnSet)
                    return null;
                return columnSet.Control;
            }
        }			

            #endregion // Control

            #region SortVersion

        internal int	SortVersion
        {
            get
            {
                return this.sortVersion;
            }
        }

            #endregion // SortVersion

            #region InitialCapacity

        protected override int InitialCapacity
        {
            get
            {
                return this.initialCapacity;
            }
        }

            #endregion  // InitialCapacity

        #endregion // Internal Properties

        #region Private Properties

            #region IsClone

        private bool IsClone
        {
            get 
            {
                // The live collection is the one the column set exposes as SortedColumns. Any
                // other instance, including one with no column set, counts as a clone and is
                // changed directly instead of going through columnSet.Sort.
                if (columnSet != null && columnSet.SortedColumns == this)
                    return false;

                return true;
            }
        } 

            #endregion // IsClone

        #endregion // Private Properties

        #endregion // Properties	
    
        #region Methods

        #region Internal Methods

            #region VerifyColumns
        /// <summary>
		/// Called to verify that this collection contains only items from the column set.
		/// </summary>
        internal void VerifyColumns()
        {
            // Walk backwards so RemoveAt does not shift the items that have not been checked yet.
            // RemoveAt goes through Remove, so on the live collection it also clears the column's
            // sort type.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this.columnSet.Columns.IndexOf(this[i]) < 0)
                {
                    this.RemoveAt(i);
                }
            }
        } 

            #endregion // VerifyColumns		

            #region AddHelper
            /// <summary>
        /// Adds the specified <see cref="UltraTreeNodeColumn"/> to the collection.
		/// </summary>		
		/// <param name="column">The UltraTreeNodeColumn to add.</param>			
		internal int AddHelper( UltraTreeNodeColumn column, bool notify )
		{
            // Inserting at Count appends. The index is looked up afterwards because InsertHelper
            // can skip a duplicate, and then IndexOf returns the existing position or -1.
            this.InsertHelper(this.Count, column, notify);

            return this.IndexOf(column);
		} 
            #endregion // AddHelper

            #region InsertHelper

        internal void InsertHelper( int index, UltraTreeNodeColumn column, bool notify	)
        {
            // Duplicates are ignored silently, first by reference and then by a non-empty key.
            // Null or empty keys skip the key check, so several unkeyed columns can coexist.
            if ( this.Contains(column) )
                return;

            string key = column.Key;

            if ( null != key && key.Length > 0)
            {
                if (this.Exists(key))
                    return;
            }

            this.InternalInsert( index, column);

            // Subscribe only after a successful insert. RemoveHelper unsubscribes, so add and
            // remove must stay paired to avoid double handlers or leaked handlers.
            column.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if ( notify )
                this.NotifyPropChange( PropertyIds.SortedColumns );
        }
			
            #endregion // InsertHelper

            #region RemoveHelper
            /// <summary>
        /// Removes the specified <see cref="UltraTreeNodeColumn"/> from the collection.
		/// </summary>		
		/// <param name="column">The UltraTreeNodeColumn to remove.</param>			
		internal void RemoveHelper( UltraTreeNodeColumn column, bool notify )
		{
			// Unsubscribe before removing so that a property change raised during removal is not
			// forwarded.
			column.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			
			base.InternalRemove( column );

			if ( notify )
				this.NotifyPropChange( PropertyIds.SortedColumns );
		} 

            #endregion // RemoveHelper

			#region BumpVersion

		internal void BumpVersion()
		{
			this.sortVersion++;
		}

			#endregion // BumpVersion

            #region InternalClear

        internal void InternalClear()
        {
            // Can't assume that the removal of a UltraTreeNodeColumn will subsequently
            // remove it from this collection (ie the passSortStatus flag during SetSortType)
            //
            for (int i = this.Count - 1; i >= 0; i--)
            {
                // Removal goes through RemoveHelper so each column is unhooked, without setting
                // the sort type or sending notifications.
                this.RemoveHelper( this[i], false );
            }
        } 
        
            #endregion // InternalClear

            #region InitColumnSet
        /// <summary>
        /// Internal method to allow the parent column set to init itself on the way into the collection
		/// </summary>
        /// <param name="columnSet"></param>
		internal void InitColumnSet(UltraTreeColumnSet columnSet)
		{
            this.columnSet = columnSet;
            
            for (int i = 0; i < this.Count; i++)
			{
				UltraTreeNodeColumn column = this[i];
				// Each contained column is re-parented to the same column set as the collection.
				column.InitColumnSet(columnSet);
			}
		}
            #endregion // InitColumnSet

        #endregion // Internal Methods

        #region Private Methods	

            #region System.Runtime.Serialization.ISerializable.GetObjectData

        /// <summary>
        /// Provides serialization support.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The format is "Count" followed by one entry per column, keyed "0", "1" and so on.
            // The deserialization constructor recognises columns by value type rather than by
            // name, so the index keys only keep the names unique.
            Utils.SerializeProperty(info, "Count", this.Count);

            for (int i = 0; i < this.Count; i++)
            {
                Utils.SerializeProperty(info, i.ToString(), this[i]);
            }

            base.SerializeTag(info);
        } 
        
            #endregion // System.Runtime.Serialization.ISerializable.GetObjectData

        #endregion // Private Methods	
    
        #endregion // Methods

        #region Constructor used for Serialization
        /// <summary>
        ///	This is the constructor used during deserialization
        ///	which gets called after the object has been deserialized.
        /// </summary>
        protected SortedColumnsCollection(SerializationInfo info, StreamingContext context)
        {
            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;

                // Entries are added in the order the enumerator returns them, so sort order
                // depends on the serialized entries keeping their insertion order.
                if (entry.Value is UltraTreeNodeColumn)
                {
                    UltraTreeNodeColumn column = Utils.DeserializeProperty(entry, typeof(UltraTreeNodeColumn), null) as UltraTreeNodeColumn;

                    if (null != column)
                        this.InternalAdd(column);
                }
                else
                {
                    switch (entry.Name)
                    {
                        case "Count":
                            // Math.Max keeps the default of 5 as a floor, so a saved Count of 2
                            // still gives a capacity of 5.
                            this.initialCapacity = Math.Max(this.initialCapacity, (int)Utils.DeserializeProperty(entry, typeof(int), this.initialCapacity));
                            break;

                        case "Tag":
                            // Tag is read back by name from info, not from this entry.
                            this.DeserializeTag(info, "Tag");
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        #endregion // Constructor used for Serialization

        #region Public Methods

		#region Add (UltraTreeNodeColumn)

		/// <summary>
		/// Adds the specified <see cref="UltraTreeNodeColumn"/> to the collection.
		/// </summary>		
		/// <param name="column">The UltraTreeNodeColumn to add.</param>
		/// <returns>Zero based index of where the column was added.</returns>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Add(UltraTreeNodeColumn column)
		{
			return this.Add(column, true);
		}

		#endregion // Add (UltraTreeNodeColumn)

		#region Add (UltraTreeNodeColumn, bool)

		/// <summary>
		/// Adds the specified <see cref="UltraTreeNodeColumn"/> to the collection.
		/// </summary>		
		/// <param name="column">The UltraTreeNodeColumn to add.</param>	
		/// <param name="ascending">if true the sorted column is sorted ascending, otherwise descending.</param>
		/// <returns>Zero based index of where the column was added.</returns>
		public int Add(UltraTreeNodeColumn column, bool ascending)
		{
			if ( null == this.columnSet )
				return -1;

			SortType st = ascending ? SortType.Ascending : SortType.Descending;

			// If we aren't a clone of the sorted columns, call Sort on the column set
			if (!this.IsClone)
			{
				// On the live collection, adding is done by asking the column set to sort by the
				// column. The resulting position is whatever Sort placed it at.
				this.columnSet.Sort(column, st, this.columnSet.Control, false);

				return this.IndexOf(column);
			}

			// This is a cloned column so we need to add the column
			// then set the sort type on the column
			UltraTreeNodeColumn clonedColumn = column.Clone();

			// Passing false sets the sort type on the copy without the effect that passing true
			// gives elsewhere in this class.
			clonedColumn.SetSortType(st, false);
			
			// Now add the column to the collection of cloned columns
			// we're not going to call NotifyPropChange because
			// the cloned columns will be overriden during the next
			// render
			return this.AddHelper(clonedColumn, false);
		}

		#endregion // Add (UltraTreeNodeColumn, bool)

		#region Insert

		/// <summary>
		/// Inserts the specified element at the specified index location.		
		/// </summary>
		/// <param name="index">Zero-based index location where a new element will be inserted.</param>
		/// <param name="column">The UltraTreeNodeColumn to insert.</param>
		public void Insert(int index, UltraTreeNodeColumn column)
		{
			this.Insert(index, column, true);
		}

		#endregion // Insert

		#region Insert (int, UltraTreeNodeColumn, bool)

		/// <summary>
		/// Inserts the specified element at the specified index location.		
		/// </summary>
		/// <param name="index">Zero-based index location where a new element will be inserted.</param>
		/// <param name="column">The UltraTreeNodeColumn to insert.</param>		
		/// <param name="ascending">if true the sorted column is sorted ascending, otherwise descending.</param>
		public void Insert(int index, UltraTreeNodeColumn column, bool ascending)
		{			
			SortType st = ascending ? SortType.Ascending : SortType.Descending;
			
			// If we aren't a clone of the sorted columns, call Sort on the column set
			if (!this.IsClone)
			{
				// Unlike Add, this path does not check for a null columnSet.
				this.columnSet.Sort(column, st, index, this.columnSet.Control, false);
			}
			else
			{
				// This is a cloned column so we need to add the column
				// then set the sort type on the column
				UltraTreeNodeColumn clonedColumn = column.Clone();

				clonedColumn.SetSortType(st, false);
			
				// Now add the column to the collection of cloned columns
				// we're not going to call NotifyPropChange because
				// the cloned columns will be overriden during the next
				// render
				this.InsertHelper(index, clonedColumn, false);
			}
		}

		#endregion // Insert (int, UltraTreeNodeColumn, bool)

		#region Remove (UltraTreeNodeColumn)

		/// <summary>
		/// Removes the specified UltraTreeNodeColumn from the collection.
		/// </summary>		
		/// <param name="column">The UltraTreeNodeColumn to remove.</param>
		public void Remove(UltraTreeNodeColumn column)
		{
			bool isClone = this.IsClone;

			if (!isClone)
				column.SetSortType(SortType.None, true);
			else 
			{
				UltraTreeNodeColumn clonedColumn = column.Clone();

				clonedColumn.SetSortType(SortType.None, false);

				// Now remove this cloned column from the clone collection.
				// Don't notify the parent that a sort prop has changed
				// because the columnset clone should reset the correct 
				// sorted column state
				this.RemoveHelper(column, false);
			}
		}

		#endregion // Remove (UltraTreeNodeColumn)

		#region Remove (int)

		/// <summary>
		/// Removes the sorted column at the specified index.
		/// </summary>
		/// <param name="index">The index of the sorted column to remove.</param>
		public void Remove(int index)
		{
			this.Remove(this[index]);
		}

		#endregion // Remove (int)

		#region Remove (string)

		/// <summary>
		/// Removes the sorted column with the specified key.
		/// </summary>
		/// <param name="key">The key of the column to removed.</param>
		public void Remove(string key)
		{
			this.Remove(this[key]);
		}

		#endregion // Remove (string)

		#region RemoveAt

		/// <summary>
		/// Removes the UltraTreeNodeColumn at the specified index in the collection.
		/// </summary>
		/// <param name="index">The index of the specified UltraTreeNodeColumn to remove.</param>
		public void RemoveAt(int index)
		{
			this.Remove(this[index]);
		}

		#endregion // RemoveAt

		#region Clear

		/// <summary>
		/// Removes the UltraTreeNodeColumns in the collection.
		/// </summary>
		public void Clear()
		{
            // Can't assume that the removal of a UltraTreeNodeColumn will subsequently
            // remove it from this collection (ie the passSortStatus flag during SetSortType)
            //
            for (int i = this.Count - 1; i >= 0; i--)
			{
				// Evaluated inside the loop, but nothing in the loop changes columnSet, so the
				// value is the same on every pass.
				bool isClone = this.IsClone;

                // SetSortType may already take the column out of this collection, so the column is
                // held first and removed here only if it is still contained.
                UltraTreeNodeColumn column = this[i];
                column.SetSortType(SortType.None, !isClone);
                
                if (this.Contains(column))
                    this.RemoveHelper( column, false );                
			}
            

			// Exactly one notification for the whole clear, even when the collection was already
			// empty.
			this.NotifyPropChange( PropertyIds.SortedColumns );
		}

		#endregion // Clear

		#region RefreshSort

		/// <summary>
		/// Forces the control to re-sort the bands based on the current sorted columns collection.
		/// </summary>
		public void RefreshSort()
		{
			// The version is bumped before notifying, so listeners handling the change already see
			// the new version.
			this.BumpVersion();
			this.NotifyPropChange(PropertyIds.SortedColumns);
		}

		#endregion // RefreshSort

        #region ShouldSerialize

        internal bool ShouldSerialize()
        {
            return this.Count > 0 || ShouldSerializeTag();           
        } 
        #endregion // ShouldSerialize

        #region InitializeFrom

        internal void	InitializeFrom(SortedColumnsCollection source)
		{
			if (null == source)
				return;

            // Only the live collection of a column set is rebuilt from another. Clones and
            // detached instances ignore this call.
            if (this.columnSet == null || this != this.columnSet.SortedColumns)
                return;

			// With an empty source, the sort type is reset on every current column before they are
			// dropped. With a non-empty source it is not.
			if (0 == source.Count)
			{
				for (int i = 0; i < this.Count; ++i)
					this[i].SetSortType(SortType.None, true);
			}

			this.InternalClear();

			for (int i = 0; i < source.Count; ++i)
			{
				// For cloned entries, the column they were copied from is added back, and the
				// clone's sort direction is applied to it.
				UltraTreeNodeColumn src = source[i].ClonedFromColumn;

				if (null != src)
				{
                    this.InternalAdd(src);
					src.SetSortType(source[i].SortType, true);
				}
				else
				{
					UltraTreeNodeColumn sortedCol = source[i];
					bool shouldAdd = false;
					
					// Don't add the sorted column to this collection if it is not a part of the
					// columns in the column set
					for (int colIndex = 0; colIndex < this.columnSet.Columns.Count; colIndex++)
					{
						UltraTreeNodeColumn col = this.columnSet.Columns[colIndex];
						if (sortedCol == col)
						{
							shouldAdd = true;
							break;
						}
					}

					if (shouldAdd)
						this.InternalAdd(sortedCol);
				}
			}
		}
		#endregion // InitializeFrom

        #region Clone
        /// <summary>
        /// Creates a clone of this instance
        /// </summary>
        internal SortedColumnsCollection Clone()
        {
            SortedColumnsCollection sortedColumns = new SortedColumnsCollection(this.ColumnSet);

            // The constructor already stored the column set, and this also re-parents the columns,
            // of which there are none yet.
            sortedColumns.InitColumnSet(this.ColumnSet);

            sortedColumns.Tag = this.Tag;

            for (int i = 0; i < this.Count; i++)
            {
                // Every column is copied, so changing the clone does not change the sort state of
                // the source's columns.
                UltraTreeNodeColumn column = this[i].Clone();
                sortedColumns.InternalAdd( column );
                column.InitColumnSet(sortedColumns.ColumnSet);
            }

            return sortedColumns;
        }

        #endregion // Clone

        #endregion //Public Methods

        #region Nested Data Structures

		#region SortedColumnEnumerator

		#region Sorted Column Enumerator

		/// <summary>
		/// An enumerator interface used for fast enumeration through a result set
		/// </summary>
		/// <remarks>
		/// <p class="body">This enumerator is faster than the System.Collections IEnumerator because I don't have to 
		/// allocate a new class on every call to the .GetEnumerator.  So it's faster and can 
		/// be easily stored as a member variable.</p>
		/// </remarks>
		/// <seealso cref="SortedColumnsCollection"/>		
		public class SortedColumnEnumerator : DisposableObjectEnumeratorBase
		{
			/// <summary>
			/// Used by the tree's internal code.
			/// </summary>
            public SortedColumnEnumerator(SortedColumnsCollection sortedColumns)
                : base( sortedColumns )
			{
			}

			/// <summary>
			/// Returns the current item from the enumeration.
			/// </summary>
			public UltraTreeNodeColumn Current
			{
				get
				{
					// Casts the base enumerator's untyped item, so iterating with a non-column
					// item in the collection would throw InvalidCastException.
					return (UltraTreeNodeColumn)((IEnumerator)this).Current;
				}
			}
		}

		#endregion // Sorted Column Enumerator

		#endregion // SortedColumnEnumerator

        #endregion // Nested Data Structures
    }
	#endregion // SortedColumnsCollection
}
