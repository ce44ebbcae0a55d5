using System;
using System.Collections;
using System.ComponentModel;


using Infragistics.Win;
using Infragistics.Win.UltraWinTree;



namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A utility class that wraps a collection of PropertyDescriptor objects
	/// and provides some additional caching for improved performance.
	/// </summary>
	internal class PropertyDescriptorInfo 
        : Infragistics.Shared.DisposableObject 
	{
		// Stores the PropertyDescriptorCollection that is wrapped by this class
		//
		private PropertyDescriptorCollection props = null;

		// Hash table to stored the chaptered PropertyDescriptors indexed
		// by their Name property.
		//
		private Hashtable chapteredPropHash = null;

		// Hash table to stored the non-chaptered PropertyDescriptors indexed
		// by their Name property.
		//
		private Hashtable nonChapteredPropHash = null;

		// A hash table that's used to keep track of any
		// of the original Names of PropertyDescriptors that
		// have been renamed from their originals.
		//
		private Hashtable originalPropNames = null;

		// Constructor that takes in a PropertyDescriptorCollection.
		//
		public PropertyDescriptorInfo( PropertyDescriptorCollection props )
		{
			// Both hashtables are filled here, so HasChapteredColumns and HasNonChapteredColumns
			// reflect the collection as it was when the wrapper was built.
			this.props = props;

			PopulatePropHashtables( );
		}
		

		// Property which returns the wrapped PropertyDescriptorCollection.
		//
		public PropertyDescriptorCollection PropertyDescriptorCollection
		{
			get 
			{
				return this.props;
			}
		}

		// Property to determine if there are any chaptered columns
		// among the PropertyDescriptors.
		//
		public bool HasChapteredColumns
		{
			get 
			{ 
				// The lazy getters create their table on first access, so these flags test the
				// fields directly to avoid creating an empty table and reporting true.
				return null != this.chapteredPropHash;
			}
		}

		// Property to determine if there are any non-chaptered columns
		// among the PropertyDescriptors.
		//
		public bool HasNonChapteredColumns
		{
			get 
			{ 
				return null != this.nonChapteredPropHash;
			}
		}

		// Lazy initialized Hashtable property to hold chaptered PropertyDescriptors.
		//
		public Hashtable ChapteredPropHash
		{
			get 
			{
				if(null == this.chapteredPropHash)
					this.chapteredPropHash = new Hashtable();

				return this.chapteredPropHash;
			}
		}

		// Lazy initialized Hashtable property to hold non-chaptered PropertyDescriptors.
		//
		public Hashtable NonChapteredPropHash
		{
			get 
			{
				if(null == this.nonChapteredPropHash)
					this.nonChapteredPropHash = new Hashtable();

				return this.nonChapteredPropHash;
			}
		}

		// Lazy initialized Hashtable to store the original property names.
		//
		public Hashtable OriginalPropNames
		{
			get 
			{
				if(null == this.originalPropNames)
					this.originalPropNames = new Hashtable();

				return this.originalPropNames;
			}
		}

		// Returns the non-chaptered property descriptor with the given name.
		//
		public PropertyDescriptor GetNonChapteredPropertyDescriptor(string Name)
		{
			// Returns null when there is no table or no descriptor with that name.
			if(null == this.nonChapteredPropHash)
				return null;

			return this.nonChapteredPropHash[ Name ] as PropertyDescriptor;
		}

		// Returns the chaptered property descriptor with the given name.
		//
		public PropertyDescriptor GetChapteredPropertyDescriptor(string Name)
		{
			if(null == this.chapteredPropHash)
				return null;

			return this.chapteredPropHash[ Name ] as PropertyDescriptor;
		}

		// Returns an Array of the non chaptered PropertyDescriptor names 
		//
		public string[] GetNonChapteredPropertyDescriptorNames()
		{
			// Going through the lazy property means an empty array is returned, not null, when
			// there are no non-chaptered columns.
			if(null == this.nonChapteredPropHash)
				return new string[0];

			string[] descriptorNames = new string[this.NonChapteredPropHash.Keys.Count];
			this.NonChapteredPropHash.Keys.CopyTo(descriptorNames, 0);
			return descriptorNames;
		}

		// Returns an Array of the chaptered PropertyDescriptor names 
		//
		public string[] GetChapteredPropertyDescriptorNames()
		{
			return GetChapteredPropertyDescriptorNames( null );
		}

		// Added an overload of GetChapteredPropertyDescriptorNames that takes in
		// an optional column set to consider.
		//
		public string[] GetChapteredPropertyDescriptorNames( UltraTreeColumnSet columnSet )
		{
			// If the UltraTreeColumnSet is null then get the chaptered property descriptors 
			// from the chaptered prop hash. Otherwise obtain it from the UltraTreeColumnSet object.
			//
			if ( null == this.chapteredPropHash )
				return new string[0];

			if ( null == columnSet )
			{
				string[] ret = new string[ this.ChapteredPropHash.Keys.Count ];
				this.ChapteredPropHash.Keys.CopyTo( ret, 0 );
				return ret;
			}
			else
			{
				// Only names that match a visible, chaptered column in the set are returned. The
				// order follows the hashtable keys, so "first" in the next method is not the
				// declaration order.
				ArrayList list = new ArrayList( );

				foreach ( string key in this.ChapteredPropHash.Keys )
				{
					int index = columnSet.Columns.IndexOf( key );

					if ( index >= 0 )
					{
						UltraTreeNodeColumn col = columnSet.Columns[ index ];

						if ( col.IsChaptered && col.Visible )
							list.Add( key );
					}
				}

				return (string[])list.ToArray( typeof( string ) );
			}
		}


		// Added an overload of GetFirstChapteredPropertyDescriptorName that takes in
		// an optional column set to consider.
		//
		public string GetFirstChapteredPropertyDescriptorName( UltraTreeColumnSet columnSet )
		{
			string[] descNames;

			if ( null == columnSet )
				descNames = this.GetChapteredPropertyDescriptorNames( );
			else
				descNames = this.GetChapteredPropertyDescriptorNames( columnSet );

			if ( descNames.Length > 0 )
				return descNames[0];
			
			return null;
		}

		// Overload of GetFirstChapteredPropertyDescriptorName that considers
		// all chaptered property descriptors.
		//
		public string GetFirstChapteredPropertyDescriptorName( )
		{
			return this.GetFirstChapteredPropertyDescriptorName( null );
		}


		/// <summary>
		/// Returns the PropertyDescriptors that were not present in propertyDescriptorInfo2.
		/// </summary>
		/// <param name="propertyDescriptorInfo1">New PropertyDescriptorInfo</param>
		/// <param name="propertyDescriptorInfo2">Old PropertyDescriptorInfo</param>
		/// <returns>The different PropertyDescriptors that are present in propertyDescriptorInfo1</returns>
		internal static PropertyDescriptor[] FindDifferentPropertyDescriptors( PropertyDescriptorInfo propertyDescriptorInfo1,
			PropertyDescriptorInfo propertyDescriptorInfo2 )
		{
			// A null or empty new collection returns null. A null old collection means every new
			// descriptor counts as different.
			if (null == propertyDescriptorInfo1 || 
				0 == propertyDescriptorInfo1.PropertyDescriptorCollection.Count )
			{
				return null;
			}

			if (null == propertyDescriptorInfo2)
			{
				ArrayList al = new ArrayList( propertyDescriptorInfo1.PropertyDescriptorCollection );
				return (PropertyDescriptor[])al.ToArray( typeof( PropertyDescriptor ) );
			}

			ArrayList diffAl = new ArrayList( );

			foreach (PropertyDescriptor propertyDescriptor in propertyDescriptorInfo1.PropertyDescriptorCollection)
			{
				// Names are matched case-insensitively, so a rename that only changes case is not
				// reported as a difference.
				PropertyDescriptor foundPropertyDescriptor = 
					propertyDescriptorInfo2.PropertyDescriptorCollection.Find( propertyDescriptor.Name, true );
				
				if (null == foundPropertyDescriptor)
					diffAl.Add( propertyDescriptor );
			}

			// An empty result is returned as null, not as an empty array, so callers must check
			// for null.
			if ( 0 == diffAl.Count )
				return null;

			return (PropertyDescriptor[])diffAl.ToArray( typeof( PropertyDescriptor ) );

		}

		/// <summary>
		/// Returns the PropertyDescriptors that were present in both given PropertyDescriptorInfo.
		/// </summary>
		/// <param name="propertyDescriptorInfo1">First PropertyDescriptorInfo</param>
		/// <param name="propertyDescriptorInfo2">Second PropertyDescriptorInfo</param>
		/// <returns>The PropertyDescriptors of propertyDescriptorInfo1 that are also present in propertyDescriptorInfo2</returns>
		internal static PropertyDescriptor[] FindSamePropertyDescriptors( PropertyDescriptorInfo propertyDescriptorInfo1,
			PropertyDescriptorInfo propertyDescriptorInfo2 )
		{
			// Returns null when either side is null or empty, or when no names match.
			if (null == propertyDescriptorInfo1 || 
				0 == propertyDescriptorInfo1.PropertyDescriptorCollection.Count ||
				null == propertyDescriptorInfo2 ||
				0 == propertyDescriptorInfo2.PropertyDescriptorCollection.Count )
			{
				return null;
			}

			ArrayList al = new ArrayList( );

			foreach (PropertyDescriptor propertyDescriptor in propertyDescriptorInfo1.PropertyDescriptorCollection)
			{
				PropertyDescriptor foundPropertyDescriptor = 
					propertyDescriptorInfo2.PropertyDescriptorCollection.Find( propertyDescriptor.Name, true );
				
				if (null != foundPropertyDescriptor)
					al.Add( propertyDescriptor );
			}

			if ( 0 == al.Count )
				return null;

			return (PropertyDescriptor[])al.ToArray( typeof( PropertyDescriptor ) );

		}


		// Method to add the PropertyDescriptors to the appropriate chaptered
		// or non-chaptered hashtable.
		//
		private void PopulatePropHashtables()
		{
			// Loop over all the PropertyDescriptors and store them
			// in the appropriate hash table.
			//
			foreach (PropertyDescriptor propertyDescriptor in this.props)
			{
				// Populate the original name hash table
				//
				this.OriginalPropNames.Add( propertyDescriptor, propertyDescriptor.Name );

				if ( TreeUtils.IsChaptered( propertyDescriptor ) )
				{
					// Hashtable.Add throws on a duplicate key, so two descriptors with the same
					// name in one collection make construction fail.
					this.ChapteredPropHash.Add( propertyDescriptor.Name, propertyDescriptor );
				}
				else
				{
					this.NonChapteredPropHash.Add( propertyDescriptor.Name, propertyDescriptor );
				}
			}
		}

		/// <summary>
		/// XOR of the descriptor hashes is independent of order, matching Equals, which compares by
		/// name regardless of position.
		/// </summary>
		public override int GetHashCode()
		{
			if ( 0 == this.props.Count )
				return 0;

			int hashCode = this.props[0].GetHashCode();
			for ( int i = 1; i < this.props.Count; i++ )
			{
				PropertyDescriptor pd = this.props[i];
				hashCode = hashCode ^ pd.GetHashCode();
			}

			return hashCode;
		}

		public override bool Equals(object obj)
		{
			PropertyDescriptorInfo wrapper = obj as PropertyDescriptorInfo;

			if ( null == wrapper )
				return false;

			PropertyDescriptorCollection collection = wrapper.PropertyDescriptorCollection;

			if ( null == collection )
				return false;

			// Collections are equal when they have the same count and every name is found
			// case-insensitively with the same name and property type.
			if ( this.props.Count != collection.Count )
				return false;

			foreach ( PropertyDescriptor descriptor in this.props )
			{
				PropertyDescriptor foundDesc = collection.Find( descriptor.Name, true );

				if ( null == foundDesc || 
					foundDesc.Name != descriptor.Name || 
					foundDesc.PropertyType != descriptor.PropertyType )
				{
					return false;
				}
			}

			return true;
		}

		// NAS 5.1 ChapterNavigator
		// Made this class a disposable class.
		//
		protected override void OnDispose( )
		{
			if ( this.HasChapteredColumns )
				this.chapteredPropHash = null;

			if ( this.HasNonChapteredColumns )
				this.nonChapteredPropHash = null;

			this.originalPropNames = null;
		}
	}
}




namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A manager for a collection of utility wrapper classes around a collection PropertyDescriptor objects.
	/// </summary>
	internal class PropertyDescriptorManager
        : Infragistics.Shared.DisposableObject 
	{
		private Hashtable propCollectionHash = null;

		public PropertyDescriptorManager()
		{
			this.propCollectionHash = new Hashtable();
		}

		// Method to return a PropertyDescriptorInfo wrapper for a collection of PropertyDescriptors.
		//
		public PropertyDescriptorInfo GetPropDescWrapper( PropertyDescriptorCollection props )
		{
			// Wrappers are deduplicated by value equality, so collections with the same names and
			// types share one cached instance and the newly built wrapper is dropped.
			PropertyDescriptorInfo wrapper = 
				new PropertyDescriptorInfo( props );

			PropertyDescriptorInfo existingWrapper = 
				this.propCollectionHash[ wrapper ] as PropertyDescriptorInfo;

			if ( null != existingWrapper ) // already exists
				return existingWrapper;

			this.propCollectionHash.Add( wrapper, wrapper );

			return wrapper;
		}

		// Method to return a PropertyDescriptorInfo wrapper for a single PropertyDescriptors.
		//
		public PropertyDescriptorInfo GetPropDescWrapper( PropertyDescriptor prop )
		{
			// Wraps one descriptor in a one-item collection so it is cached under the same
			// equality rules as a full collection.
			PropertyDescriptorCollection singlePropDescriptorCollection = 
				new PropertyDescriptorCollection( new PropertyDescriptor[]{ prop } );

			PropertyDescriptorInfo wrapper = 
				new PropertyDescriptorInfo( singlePropDescriptorCollection );

			PropertyDescriptorInfo existingWrapper = 
				this.propCollectionHash[ wrapper ] as PropertyDescriptorInfo;

			if ( null != existingWrapper ) // already exists
				return existingWrapper;

			this.propCollectionHash.Add( wrapper, wrapper );

			return wrapper;
		}
		
		// NAS 5.1 ChapterNavigator
		// Made the PropertyDescriptorManager a DisposableObject.
		//
		protected override void OnDispose( )
		{
			this.propCollectionHash = null;
		}
	}
}
