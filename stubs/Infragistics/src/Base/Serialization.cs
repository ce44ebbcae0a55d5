// Stand-in for the vendor's serialization helpers: written from this project's callers.
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
	public static class Utils
	{
		/// <summary>True when the value can go through a binary formatter.</summary>
		public static bool IsSafelySerializable( object value )
		{
			if ( value == null )
				return true;
			Type type = value.GetType();
			return type.IsSerializable || typeof( ISerializable ).IsAssignableFrom( type );
		}

		public static void SerializeProperty( SerializationInfo info, string name, object value )
		{
			if ( value == null )
				return;
			if ( value is System.Drawing.Image && !( value is System.Drawing.Bitmap ) )
				value = new System.Drawing.Bitmap( (System.Drawing.Image)value );
			info.AddValue( name, value );
		}

		/// <summary>Writes a value of any type: a value that cannot be serialized is written as its string form.</summary>
		public static void SerializeObjectProperty( SerializationInfo info, string name, object value )
		{
			if ( value == null )
				return;
			if ( IsSafelySerializable( value ) )
			{
				info.AddValue( name, value );
				return;
			}
			TypeConverter converter = TypeDescriptor.GetConverter( value );
			if ( converter != null && converter.CanConvertTo( typeof( string ) ) )
				info.AddValue( name, converter.ConvertToInvariantString( value ) );
		}

		public static object DeserializeObjectProperty( SerializationEntry entry )
		{
			return entry.Value;
		}

		/// <summary>Reads an entry as the given type (enums from names or numbers), or the default value when it cannot.</summary>
		public static object DeserializeProperty( SerializationEntry entry, Type type, object defaultValue )
		{
			object value = entry.Value;
			if ( value == null )
				return defaultValue;
			if ( type.IsInstanceOfType( value ) )
				return value;
			try
			{
				if ( type.IsEnum )
				{
					if ( value is string )
						return Enum.Parse( type, (string)value, true );
					return Enum.ToObject( type, value );
				}
				if ( value is string )
				{
					TypeConverter converter = TypeDescriptor.GetConverter( type );
					if ( converter != null && converter.CanConvertFrom( typeof( string ) ) )
						return converter.ConvertFromInvariantString( (string)value );
				}
				if ( value is IConvertible && typeof( IConvertible ).IsAssignableFrom( type ) )
					return Convert.ChangeType( value, type, System.Globalization.CultureInfo.InvariantCulture );
			}
			catch ( Exception )
			{
			}
			return defaultValue;
		}
	}
}

namespace Infragistics.Win.Serialization
{
	/// <summary>Binds serialized type names to loaded types, ignoring the version in the assembly name.</summary>
	public class Binder : SerializationBinder
	{
		public override Type BindToType( string assemblyName, string typeName )
		{
			Type type = Type.GetType( typeName + ", " + assemblyName, false );
			if ( type != null )
				return type;
			string shortName = assemblyName;
			int comma = assemblyName == null ? -1 : assemblyName.IndexOf( ',' );
			if ( comma > 0 )
				shortName = assemblyName.Substring( 0, comma );
			foreach ( System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies() )
			{
				if ( assembly.GetName().Name == shortName )
				{
					type = assembly.GetType( typeName, false );
					if ( type != null )
						return type;
				}
			}
			return Type.GetType( typeName, false );
		}
	}
}
