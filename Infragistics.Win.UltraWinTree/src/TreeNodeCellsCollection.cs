using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.Serialization;
using Infragistics.Win;

using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The TreeNodeCellsCollection object contains all the UltraTreeNodeCell objects in the UltraWinTree.Nodes[].Cells[] collection.
	/// </summary>
	[Serializable()]
	[ListBindable(false)]
	public class TreeNodeCellsCollection : Infragistics.Shared.KeyedSubObjectsCollectionBase, ISerializable, IDeserializationCallback
	{
		/// <summary>
		/// Holds one slot per data column of the node, in column-index order. A slot stays null
		/// until that cell is first accessed.
		/// </summary>
		private UltraTreeNode node;
		/// <summary>
		/// The column-set version that the slots were last aligned to. Synchronization is skipped
		/// while it still matches.
		/// </summary>
		private int	columnsCollectionVersion;
		private int initialCapacity = 5;

		/// <summary>
		/// Used when there is no node yet. Only the initial capacity is recorded.
		/// </summary>
		internal TreeNodeCellsCollection(int initialCapacity) 
			: base()
		{
			this.initialCapacity = initialCapacity;
		}

		internal TreeNodeCellsCollection(UltraTreeNode node) : base() 
		{
			this.node = node;
		}

		/// <summary>
		/// Deserializing constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TreeNodeCellsCollection(SerializationInfo info, StreamingContext context)
		{
			System.Runtime.Serialization.SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while ( enumerator.MoveNext() )
			{
				SerializationEntry entry = enumerator.Current;

				// Every serialized cell entry is added back in the order the enumerator returns
				// it. Other entries are matched by name.
				if ( entry.Value is UltraTreeNodeCell )
				{
					UltraTreeNodeCell cell = (UltraTreeNodeCell)Utils.DeserializeProperty( entry, typeof( UltraTreeNodeCell ), null );

					if ( cell != null )
						this.InternalAdd( cell );
				}
				else
				{
					switch ( entry.Name )
					{	
						case "Count":		
							// Sets the capacity to at least the serialized count, so the list does
							// not have to grow while the cells are re-added.
							this.initialCapacity = Math.Max(this.initialCapacity, (int)Utils.DeserializeProperty( entry, typeof(int), this.initialCapacity ));
							break;
						case "Tag":
							this.DeserializeTag( info, "Tag" );
							break;
					}
				}
			}
		}
	
		

		/// <summary>
		/// Adds the object to the SerializationInfo so it can be deserialized by any client.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Count is written first. Cells are written under their index as the name, which the
			// deserializing constructor ignores and treats only as a cell value.
			Utils.SerializeProperty( info, "Count", Count );

			for ( int i = 0; i < Count; i++ )
			{
				// If we serialize null objects they won't get
				// deserialized and the Count may get off
				//
				Utils.SerializeProperty( info, i.ToString(), this[i] );
			}

			this.SerializeTag( info );
		}

	
		/// <summary>
		/// Access the node cells by column key.
		/// </summary>
		public UltraTreeNodeCell this[string key]
		{
			get 
			{					
				// Synchronizing before the lookup makes the column index a valid slot position. A
				// key with no matching column fails at column.Index.
				this.SynchronizeWithColumnsCollection();				
				UltraTreeNodeColumn column = node.DataColumns[key];

				return this.GetCell(column.Index);
			}
		}			
		
		/// <summary>
		/// Access the node cells by column index.
		/// </summary>
		public UltraTreeNodeCell this[int index]
		{
			get 
			{
				this.SynchronizeWithColumnsCollection();
				// Creates the cell if its slot is still a null placeholder. The index must be in
				// the range 0 to Count - 1.
				return GetCell(index);
			}
		}

		/// <summary>
		/// Access the node cells by column object.
		/// </summary>
		public UltraTreeNodeCell this[UltraTreeNodeColumn column]
		{
			get
			{
				this.SynchronizeWithColumnsCollection();
				return GetCell(column.Index);
			}
		}

		/// <summary>
		/// Returns false
		/// </summary>
		public bool IsFixedSize 
		{ 
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the UltraTreeNode object that this object is associated with.
		/// </summary>
		public UltraTreeNode Node
		{
			get
			{
				return this.node;
			}
		}

		/// <summary>
		/// Returns the UltraWinTree object that this object is associated with.
		/// </summary>
		public UltraTree Control
		{
			get
			{
				if ( this.node == null )
					return null;

				return this.node.Control;
			}
		}
		#region Base Class Overrides

		/// <summary>
		/// Returns the initial capacity of the collection . Used internally.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected override int InitialCapacity
		{
			get
			{
				return this.initialCapacity;
			}
		}


		/// <summary>
		/// Returns true. Indicates that this collection is read only.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool IsReadOnly
		{
			get
			{
				return true;
			}
		}



		/// <summary>
		/// Returns an empty string.
		/// </summary>
		public override string ToString() 
		{
			return string.Empty;
		}


		#endregion
		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator that can iterate through a collection.
		/// </summary>
		/// <returns>An object that implements System.Collections.IEnumerator.</returns>
		public UltraTreeNodeCellEnumerator GetEnumerator() 
		{
			return new UltraTreeNodeCellEnumerator( this );
		}


		#endregion // GetEnumerator	
		#region UltraTreeNodeCellEnumerator inner class

		/// <summary>
		/// Supports simple iteration over a TreeNodeCellsCollection.
		/// </summary>
		public class UltraTreeNodeCellEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
		{
			internal UltraTreeNodeCellEnumerator( TreeNodeCellsCollection cells ) 
				: base ( cells ) { }
			
			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			public UltraTreeNodeCell Current 
			{
				get { return (UltraTreeNodeCell)((System.Collections.IEnumerator)this).Current; }
			}
		}

		#endregion // UltraTreeNodeCellEnumerator inner class	
		
		#region Count

		/// <summary>
		/// Returns the number of cells in the collection.
		/// </summary>
		public override int Count
		{
			get
			{
				// Synchronizing first makes Count always equal the node's current data column
				// count, not just the number of cells created so far.
				this.SynchronizeWithColumnsCollection();

				return base.Count;
			}
		}

			#endregion Count		
		#region Exists

		/// <summary>
		/// Returns true if a cell exists for the specified column.
		/// </summary>
		public override bool Exists(string key)
		{
			this.SynchronizeWithColumnsCollection();
			
			return base.Exists (key);
		}


		#endregion Exists
		#region <Internals>

		/// <summary>
		/// Appends a cell without synchronizing first, so the caller must keep the slots aligned
		/// with the columns.
		/// </summary>
		internal int AddHelper(UltraTreeNodeColumn column, bool notify)
		{
			UltraTreeNodeCell cell = new UltraTreeNodeCell(this.Node, column);
			cell.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			int index = base.InternalAdd(cell);

			// Node and column are set again after the cell is added, in case adding it to the list
			// changes either one.
			cell.InitNodeAndColumn(this.node, column);

			if (notify)
			{
				NotifyPropChange(PropertyIds.Cells);
			}
			return index;
		}

		private void InsertHelper(int index, UltraTreeNodeCell cell, bool notify)
		{
			cell.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			base.InternalInsert(index, cell);

			if (notify)
				this.NotifyPropChange(PropertyIds.ColumnSets);
		}

		private void RemoveHelper(UltraTreeNodeCell cell, bool notify)
		{
			cell.SubObjectPropChanged -= SubObjectPropChangeHandler;
			base.InternalRemove(cell);
			
			if (notify)
				this.NotifyPropChange(PropertyIds.ColumnSets);
		}

		internal bool ShouldSerialize()
		{
			// Count synchronizes first, so any node with data columns is serialized even if none
			// of its cells has been touched.
			return this.Count > 0 ||
				   this.ShouldSerializeTag();
		}

		/// <summary>
		/// Brings the slots in line with the data columns: slot i belongs to the column with Index
		/// i. Nothing is done when there is no node or when the version has not changed.
		/// </summary>
		internal void SynchronizeWithColumnsCollection()
		{
			if ( this.node == null )
					return;

			TreeColumnsCollection	columns		 = this.node.DataColumns;

			// With no columns collection the list is emptied. The stored version is left alone, so
			// later calls keep checking.
			if ( columns == null )
			{
				base.List.Clear();
				return;
			}

			UltraTreeColumnSet		columnSet	 = this.node.DataColumns.ColumnSet;
			int						version		 = columnSet.ColumnsCollectionVersion;

			if (this.columnsCollectionVersion == version)
				return;

			// The version is recorded before the list is rebuilt, so a second call partway through
			// returns straight away.
			this.columnsCollectionVersion = version;

			int			maxIndex = columns.Count;
			ArrayList	innerList = this.List;

			if (columns.Count == 0)
			{
				base.List.Clear();
				return;
			}

			// Remove any cells whose column definitions have been removed
			// or moved
			//
			for(int i = 0; i < innerList.Count; i++)
			{
				if (innerList[i] == null)
					continue;

					UltraTreeNodeCell cell = innerList[i] as UltraTreeNodeCell;
					UltraTreeNodeColumn column = cell.Column;
					int index = column.Index;

					// It is possible that a column has been removed but
					// we are still holding on to the reference. If this
					// is the case the index in the columns collection
					// will be -1 so check for that case here
					//
					if (index < 0)
					{
						// The column has been removed from the collection, so its cell is dropped.
						this.InternalRemove(i);
						i--;
					}
						// If the index is less than i then it was already
						// compared so remove and back up one.
					else if (index < i)
					{
						// This removes the slot before i, not the cell itself. i then goes back
						// two so that slot is compared again.
						this.InternalRemove(i - 1);
						i -= 2;
					}
					// Handle the case where the column has moved to further
					// down the list than where the cell was.
					else if (index > i)
					{
						// The column moved further down, so a null is inserted to push the cell
						// toward its column's index. The null is checked next and skipped.
						innerList.Insert(i, null);
					}
			}

			// Now verify that the list contains the right number
			// of elements as the column collection.
			//
			if (maxIndex < innerList.Count)
			{
				innerList.RemoveRange(maxIndex, innerList.Count - maxIndex);
			}
			else if (maxIndex > innerList.Count)
			{
				// Append null placeholder items to the list. Cells are
				// created on an as needed basis in GetCell.
				//
				while (maxIndex > innerList.Count)
				{
					innerList.Add(null);
				}
			}
		}

		/// <summary>
		/// Creates the cell on demand for a null slot and hooks it to property-change
		/// notifications. The index must already be in range.
		/// </summary>
		private UltraTreeNodeCell GetCell(int index)
		{
			UltraTreeNodeCell cell = this.List[index] as UltraTreeNodeCell;

			if ( cell == null)
			{
				// create the cell and assign it to the list
				cell = new UltraTreeNodeCell(node, this.node.DataColumns[index]);

				// hook it up
				cell.SubObjectPropChanged += this.SubObjectPropChangeHandler;

				// assign it to the list
				this.List[index] = cell;
			}

			return cell;
		}

		// Helper method to check for the existance 
		// of a cell without instantiating it
		//
		internal bool HasCell(UltraTreeNodeColumn column)
		{
			if (column == null)
				throw new ArgumentNullException("column");

			this.SynchronizeWithColumnsCollection();

			if (column.Index < 0 ||
				column.Index >= this.List.Count)
				return false;

			UltraTreeNodeCell cell = this.List[column.Index] as UltraTreeNodeCell;

			return (cell != null);
		}


		#endregion // </Internals>			
		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a property on a subobject has changed.
		/// </summary>
		/// <param name="propChangeInfo">PropChangeInfo object that describes the property change.</param>
		/// <remarks>This method rolls up the SubObjectPropChanged events generated by objects within this one into this objects PropChange event.</remarks>
		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChangeInfo)
		{
			// Changes to any cell are passed on to the collection's own listeners as a Columns
			// property change.
			this.NotifyPropChange(PropertyIds.Columns, propChangeInfo);
		}


		#endregion OnSubObjectPropChanged
	
		#region IList interface Implementation

		/// <summary>
		/// Returns the item at the specified index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns>An object</returns>
		public override object GetItem( int index )
		{
			
			// Goes through GetCell, so reading an item through the IList interface also creates
			// the cell.
			this.SynchronizeWithColumnsCollection();
			return GetCell(index);
		}


		#endregion // IList interface Implementation

		#region IDeserializationCallback interface

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			this.OnDeserialization();
		}

		/// <summary>
		/// Called when object is deserialized.
		/// Overrides must call the base class method first.
		/// </summary>
		protected virtual void OnDeserialization()
		{
		}

		#endregion // IDeserializationCallback interface
	
		#region Column Info

		/// <summary>
		/// Assigns the node after construction, for example for a collection made with only a
		/// capacity.
		/// </summary>
		internal void InitNode(UltraTreeNode node)
		{
			this.node = node;
		}

		#endregion
    }
}
