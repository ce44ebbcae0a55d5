using System;

namespace FENRETOR.Libero.DataConverter.Altova.Types{
	#region Classes

	/// <summary>
	/// Represents the built-in XML schema type <b>boolean</b>.
	/// </summary>
	public class SchemaBoolean: ISchemaTypeNumber, ISchemaType, System.IComparable, System.ICloneable
	{
		/// <summary>The value of the object.</summary>
		protected bool myValue;

		/// <summary>True if empty</summary>
		protected bool isEmpty = true, isNull = true;

		/// <summary>
		/// Creates a new instance of the <c>SchemaBoolean</c> class.
		/// </summary>
		public SchemaBoolean()
		{
			// Only the null flag is cleared, so a new default instance starts empty but not null,
			// holding false.
			isNull = false;
		}

		/// <summary>
		/// Clone constructor
		/// </summary>
		/// <param name="s">Object to clone</param>
		public SchemaBoolean(SchemaBoolean s)
		{
            // Reading through Value copies only the raw bool, and the two flags are copied
            // separately below so an empty or null source stays that way.
            this.myValue = s.Value;
			this.isEmpty = s.isEmpty;
			this.isNull = s.isNull;
		}

		/// <summary>
		/// Creates a new instance of the <c>SchemaBoolean</c> class.
		/// </summary>
		/// <param name="s">Assign this value to the <c>SchemaBoolean</c> instance.</param>
		public SchemaBoolean(bool s)
		{
			this.myValue = s;
			this.isEmpty = false;
			this.isNull = false;
		}

		/// <summary>
		/// Creates a new instance of the <c>SchemaBoolean</c> class.
		/// </summary>
		/// <param name="s">Assign this string value to the <c>SchemaBoolean</c> instance.</param>
		public SchemaBoolean(string s)
		{
			// Null text gives a null, empty instance, and blank or whitespace-only text gives an
			// empty, non-null one, because Parse collapses whitespace before deciding.
			Parse( s ); 
		}


		/// <summary>
		/// Creates a new instance of the <c>SchemaBoolean</c> class.
		/// </summary>
		/// <param name="s">Assign this <c>SchemaType</c> value to the <c>SchemaBoolean</c> instance.</param>
		public SchemaBoolean(ISchemaType s)
		{
			Assign(s);
		}

		/// <summary>
		/// Returns the inner boolean value of the <c>SchemaBoolean</c>.
		/// </summary>
		public bool Value
		{
			get { return this.myValue; }
			// Sets the value of the object and clears the empty and null flags
			set { this.myValue = value; this.isEmpty = false; this.isNull = false; }
		}

		/// <summary>
		/// Parse a string value and assigns instance fields
		/// </summary>
		/// <param name="s">String value to be assigned</param>
		public void Parse(string s) 
		{
			// Collapse white space
			string str = SchemaString.normalize(SchemaString.WhitespaceFacet.Collapse, s);

			switch (str)
			{
				case null: 
					// Don't parse, mark as null
					this.isEmpty = true;
					this.myValue = false;
					this.isNull = true;
					break; 
				// The stored bool is left as it was here, so a value set earlier survives although
				// ToString now returns an empty string.
				case "":
					// If the string is empty, set the empty flag
					this.isEmpty = true;
					this.isNull = false;
					break;
				default:
					// Otherwise, parse the legal string value
					this.myValue = new SchemaString(str).BoolValue();
					this.isEmpty = false;
					this.isNull = false;
					break;
			}
		}


		/// <summary>
		/// Assigns the value of another schema type to the instance.
		/// </summary>
		/// <param name="newvalue">Value to be assigned.</param>
		public void Assign(ISchemaType newvalue)
		{
			if (newvalue == null)
			{
				// SetNull(true) already calls SetEmpty(true), which clears the value to false, so
				// the call after it adds nothing.
				SetNull( true );
				SetEmpty( true );

				return;
			}
			else if (newvalue.IsEmpty())
			{
				SetEmpty( true );
				// Empty comes first because SetEmpty(true) leaves the null flag alone, and the
				// source's null flag is then copied over it.
				SetNull( newvalue.IsNull() );

				return;
			}
            
			// Other schema types travel through their text form, so a number converts only if its
			// string is one Parse accepts.
			Parse(newvalue.ToString());
		}

		/// <summary>
		/// Custom 'ToString' method
		/// </summary>
		/// <returns>String value of the <c>SchemaBoolean</c> object.</returns>
		public override string ToString()
		{
			// Empty is checked first so an empty or null instance prints as an empty string rather
			// than "false".
			if (this.isEmpty) return "";
			else if(this.Value) return "true";
			else return "false";
		}

		/// <summary>
		/// Custom 'GetHashcode' method.
		/// </summary>
		/// <returns>The hashcode value of the primitive inner-Value.</returns>
		public override int GetHashCode()
		{
			// The hash depends only on the bool, matching Equals, which also ignores the empty and
			// null flags.
			if (this.Value) return 1231;
			return 1237;
		}

		/// <summary>
		/// Checks, whether this instance and the object passed as an argument are euqal.
		/// </summary>
		/// <param name="obj">Object to be compared to the instance.</param>
		/// <returns><b>True</b> if both values are of the same type and have the same value, <b>false</b> otherwise.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (!(obj is SchemaBoolean)) return false;
			// An empty instance holds false, so it counts as equal to an instance set to false.
			return this.Value == ((SchemaBoolean)obj).Value;
		}

		/// <summary>
		/// Defines, whether two <c>SchemaBoolean</c> instances contain the same value
		/// </summary>
		/// <param name="obj1">First object to be compared.</param>
		/// <param name="obj2">Second object to be compared.</param>
		/// <returns><b>True</b> if both values are the same, <b>false</b> otherwise.</returns>
		public static Boolean operator ==(SchemaBoolean obj1, SchemaBoolean obj2)
		{
			// Two null references are equal, while one null and one instance are not; the casts to
			// object keep these checks from calling this operator again.
			if ((System.Object)obj1 == null) if ((System.Object)obj2 == null) return true;
			if ((System.Object)obj1 == null) return false;
			if ((System.Object)obj2 == null) return false;
			return obj1.BoolValue() == obj2.BoolValue();
		}

		/// <summary>
		/// Defines, whether two <c>SchemaBoolean</c> instances contain two different values
		/// </summary>
		/// <param name="obj1">First object to be compared.</param>
		/// <param name="obj2">Second object to be compared.</param>
		/// <returns><b>True</b> if both values are different, <b>false</b> otherwise.</returns>
		public static Boolean operator !=(SchemaBoolean obj1, SchemaBoolean obj2)
		{
			// This mirrors operator == so that != always returns its exact negation.
			if ((System.Object)obj1 == null) if ((System.Object)obj2 == null) return false;
			if ((System.Object)obj1 == null) return true;
			if ((System.Object)obj2 == null) return true;
			return obj1.BoolValue() != obj2.BoolValue();
		}

		/// <summary>
		/// Compares the value of the instance to the values of a variable of the same type.
		/// </summary>
		/// <param name="obj">Object, to be compared to the value of the instance.</param>
		/// <returns>
		/// <list type="definition">
		/// <item>0, if both values are equal</item>
		/// <item>1, if the value of the instance is greater than the argument</item>
		/// <item>-1, if the value of the instance is smaller than the argument</item>
		/// </list>
		/// </returns>
		public int CompareTo(object obj) { return Value.CompareTo(((SchemaBoolean)obj).Value); }

		/// <summary>
		/// Clones an instance of a <c>SchemaBoolean</c> variable.
		/// </summary>
		/// <returns>A new <c>SchemaBoolean</c> holding the same value.</returns>
		public object Clone() { return new SchemaBoolean(this); }

		#region ISchemaTypeMembers

		/// <summary>
		/// Tests, whether the value of the object is empty.
		/// </summary>
		/// <returns>True, if the value is empty; false, if it contains data.</returns>
		public bool IsEmpty()
		{
			return this.isEmpty;
		}

		/// <summary>
		/// Sets the empty flag of the object.
		/// </summary>
		/// <param name="bIsEmpty">The new empty flag.</param>
		public void SetEmpty(bool bIsEmpty) 
		{
			// Marking the instance empty resets the value to false, and marking it not empty also
			// clears the null flag, since a value with data cannot be null.
			this.isEmpty = bIsEmpty;

			if ( bIsEmpty ) 
				this.myValue = false; 
			else
				this.isNull = false;
        }

		/// <summary>
		/// Tests, whether the value of the object is null.
		/// </summary>
		/// <returns>True, if the value is null; false otherwise.</returns>
		public bool IsNull() { return this.isNull; }

		/// <summary>
		/// Sets the null flag of the object.
		/// </summary>
		/// <param name="bIsNull">The new null flag.</param>
		public void SetNull(bool bIsNull) { this.isNull = bIsNull; if ( bIsNull ) this.SetEmpty(true);  }
		#endregion

		#region ISchemaTypeNumericMembers

		/// <summary>
		/// Returns the inner-boolean-value of the object.
		/// </summary>
		/// <returns>The inner-boolean-value of the object.</returns>
		public bool BoolValue() 
		{
			return this.myValue;
		}

		/// <summary>
		/// Always returns <c>ValueInt</c>, the numeric type of boolean.
		/// </summary>
		/// <returns>The boolean's numeric type value <c>ValueInt</c>.</returns>
		public ENumericTypes NumericType() 
		{ 
			// Booleans count as integers, so numeric callers should read them through IntValue or
			// LongValue.
			return ENumericTypes.ValueInt; 
		}
		
		/// <summary>
		/// Returns the inner-int-value of the object.
		/// </summary>
		/// <returns>The inner-int-value of the object.</returns>
		public System.Int32 IntValue() 
		{ 
			// True maps to 1 and false to 0, and the same holds for the long, double and decimal
			// forms below.
			if (this.myValue) return 1;
			return 0;
		}
		
		/// <summary>
		/// Returns the inner-long-value of the object.
		/// </summary>
		/// <returns>The inner-long-value of the object.</returns>
		public System.Int64 LongValue() 
		{ 
			if (this.myValue) return 1;
			return 0;
		}

		/// <summary>
		/// Returns the inner-double-value of the object. 
		/// </summary>
		/// <returns>The inner-double-value of the object.</returns>
		public System.Double DoubleValue() 
		{ 
			if (this.myValue) return 1;
			return 0;
		}

		/// <summary>
		/// Returns the inner-decimal-value of the object.
		/// </summary>
		/// <returns>The inner-decimal-value of the object.</returns>
		public System.Decimal DecimalValue() 
		{ 
			if (this.myValue) return 1;
			return 0;
		}
		#endregion

	}
	#endregion
}
