using System;
using System.Globalization;
using System.Xml;

namespace FENRETOR.Libero.DataConverter.Altova.Types
{
	/// <summary>
	/// Common part of the schema value wrappers: the value, the empty and null flags, and the
	/// XML Schema text form. A null text gives a null value, an empty text an empty one.
	/// </summary>
	public abstract class SchemaValue<T> : ISchemaType where T : IComparable
	{
		protected T myValue;

		protected bool isEmpty = true, isNull = true;

		protected SchemaValue()
		{
			isNull = false;
		}

		protected SchemaValue(T value)
		{
			Value = value;
		}

		protected SchemaValue(string s)
		{
			Parse(s);
		}

		public T Value
		{
			get { return myValue; }
			set { myValue = value; isEmpty = false; isNull = false; }
		}

		public virtual void Parse(string s)
		{
			string str = s == null ? null : SchemaString.normalize(SchemaString.WhitespaceFacet.Collapse, s);
			if (str == null)
				SetNull(true);
			else if (str.Length == 0)
			{
				SetEmpty(true);
				isNull = false;
			}
			else
				Value = FromText(str);
		}

		protected abstract T FromText(string s);

		protected abstract string ToText(T value);

		public override string ToString()
		{
			return isEmpty ? "" : ToText(myValue);
		}

		public override int GetHashCode()
		{
			return isEmpty ? 0 : myValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj.GetType() == GetType() && ToString() == obj.ToString();
		}

		public int CompareTo(object obj)
		{
			return myValue.CompareTo(((SchemaValue<T>)obj).myValue);
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public virtual bool BoolValue()
		{
			return !isEmpty && !myValue.Equals(default(T));
		}

		public bool IsEmpty() { return isEmpty; }

		public void SetEmpty(bool bIsEmpty)
		{
			isEmpty = bIsEmpty;
			if (bIsEmpty)
				myValue = default(T);
			else
				isNull = false;
		}

		public bool IsNull() { return isNull; }

		public void SetNull(bool bIsNull) { isNull = bIsNull; if (bIsNull) SetEmpty(true); }
	}

	public class SchemaString : SchemaValue<string>
	{
		public enum WhitespaceFacet
		{
			Preserve,
			Replace,
			Collapse,
		}

		public SchemaString() { }
		public SchemaString(string s) : base(s) { }
		public SchemaString(ISchemaType s) : base(s == null ? null : s.IsNull() ? null : s.ToString()) { }

		/// <summary>Applies the XML Schema whitespace facet: Replace turns tabs and line ends into spaces, Collapse also trims and joins runs of spaces.</summary>
		public static string normalize(WhitespaceFacet facet, string s)
		{
			if (s == null || facet == WhitespaceFacet.Preserve)
				return s;
			s = s.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
			if (facet == WhitespaceFacet.Collapse)
			{
				s = s.Trim();
				while (s.Contains("  "))
					s = s.Replace("  ", " ");
			}
			return s;
		}

		/// <summary>Only "true" and "1" count as true.</summary>
		public override bool BoolValue()
		{
			string s = normalize(WhitespaceFacet.Collapse, myValue);
			return s == "true" || s == "1";
		}

		protected override string FromText(string s) { return s; }
		protected override string ToText(string value) { return value; }

		/// <summary>Strings keep their whitespace: only a null text gives a null value.</summary>
		public override void Parse(string s)
		{
			if (s == null) SetNull(true); else Value = s;
		}
	}

	public class SchemaInt : SchemaValue<int>, ISchemaTypeNumber
	{
		public SchemaInt() { }
		public SchemaInt(int value) : base(value) { }
		public SchemaInt(string s) : base(s) { }

		protected override int FromText(string s) { return XmlConvert.ToInt32(s); }
		protected override string ToText(int value) { return XmlConvert.ToString(value); }

		public ENumericTypes NumericType() { return ENumericTypes.ValueInt; }
		public int IntValue() { return myValue; }
		public long LongValue() { return myValue; }
		public double DoubleValue() { return myValue; }
		public decimal DecimalValue() { return myValue; }
	}

	public class SchemaLong : SchemaValue<long>, ISchemaTypeNumber
	{
		public SchemaLong() { }
		public SchemaLong(long value) : base(value) { }
		public SchemaLong(string s) : base(s) { }

		protected override long FromText(string s) { return XmlConvert.ToInt64(s); }
		protected override string ToText(long value) { return XmlConvert.ToString(value); }

		public ENumericTypes NumericType() { return ENumericTypes.ValueLong; }
		public int IntValue() { return (int)myValue; }
		public long LongValue() { return myValue; }
		public double DoubleValue() { return myValue; }
		public decimal DecimalValue() { return myValue; }
	}

	public class SchemaDecimal : SchemaValue<decimal>, ISchemaTypeNumber
	{
		public SchemaDecimal() { }
		public SchemaDecimal(decimal value) : base(value) { }
		public SchemaDecimal(double value) : base((decimal)value) { }
		public SchemaDecimal(int value) : base((decimal)value) { }
		public SchemaDecimal(string s) : base(s) { }

		protected override decimal FromText(string s) { return XmlConvert.ToDecimal(s); }
		protected override string ToText(decimal value) { return XmlConvert.ToString(value); }

		public ENumericTypes NumericType() { return ENumericTypes.ValueDecimal; }
		public int IntValue() { return (int)myValue; }
		public long LongValue() { return (long)myValue; }
		public double DoubleValue() { return (double)myValue; }
		public decimal DecimalValue() { return myValue; }
	}

	/// <summary>xs:dateTime without a zone: the logger's local time as stored.</summary>
	public class SchemaDateTime : SchemaValue<DateTime>
	{
		public SchemaDateTime() { }
		public SchemaDateTime(DateTime value) : base(value) { }
		public SchemaDateTime(string s) : base(s) { }

		protected override DateTime FromText(string s) { return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Unspecified); }
		protected override string ToText(DateTime value) { return value.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture); }
	}

	public class SchemaDate : SchemaValue<DateTime>
	{
		public SchemaDate() { }
		public SchemaDate(DateTime value) : base(value.Date) { }
		public SchemaDate(string s) : base(s) { }

		protected override DateTime FromText(string s) { return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Unspecified).Date; }
		protected override string ToText(DateTime value) { return value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
	}

	public class SchemaTime : SchemaValue<DateTime>
	{
		public SchemaTime() { }
		public SchemaTime(DateTime value) : base(value) { }
		public SchemaTime(string s) : base(s) { }

		protected override DateTime FromText(string s) { return DateTime.ParseExact(s, "HH:mm:ss", CultureInfo.InvariantCulture); }
		protected override string ToText(DateTime value) { return value.ToString("HH:mm:ss", CultureInfo.InvariantCulture); }
	}

	/// <summary>xs:duration, e.g. PT1H30M.</summary>
	public class SchemaDuration : SchemaValue<TimeSpan>
	{
		public SchemaDuration() { }
		public SchemaDuration(TimeSpan value) : base(value) { }
		public SchemaDuration(string s) : base(s) { }

		protected override TimeSpan FromText(string s) { return XmlConvert.ToTimeSpan(s); }
		protected override string ToText(TimeSpan value) { return XmlConvert.ToString(value); }
	}
}
