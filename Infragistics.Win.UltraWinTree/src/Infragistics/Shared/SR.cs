using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Resources;
using System.Globalization;
using Infragistics.Win;
using System.Text;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.Shared
{
	/// <summary>
	/// Internal class used for the Localization.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes" )]
	internal sealed class SR
	{
		static SR loader = null;

		ResourceManager[] resources;

		SR()
		{

			// This is a semicolon-separated list of resource base names. Empty entries are skipped
			// both when counting and when filling, so the array has no null slots.
			string resourceNames = @"Infragistics.Win.UltraWinTree.strings";

			int j = 0;
			string[] resourceNameArray = resourceNames.Split( new char[] { ';' } );
			for ( int i = 0; i < resourceNameArray.Length; i ++ )
				if ( resourceNameArray[ i ] != null && resourceNameArray[ i ].Length > 0 )
					j ++;

			// The array is sized to the non-empty names only. The fill loop below must use the
			// same skip test, or it would overrun or leave null slots.
			this.resources = new ResourceManager[ j ];

			Assembly a = this.GetType().Assembly;
			int k = 0;
			foreach ( string resourceName in resourceNameArray )
			{
				if ( resourceName != null && resourceName.Length > 0 )
					resources[ k ++ ] = new ResourceManager( resourceName, a );
			}

		}

		static SR GetLoader()
		{
			if ( loader == null )
			{
				// Double-checked creation keeps concurrent first callers from each building their
				// own resource managers.
				lock ( typeof( SR ) )
				{
					if ( loader == null )
						loader = new SR();
				}
			} // End If

			return loader;
		}

		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		public static string GetString( string name )
		{
			return GetString( null, name );
		}

		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		public static string GetString( string name, params object[] args )
		{
			return GetString( null, name, args );
		}

		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		public static string GetString( CultureInfo culture, string name )
        {
			return GetString( culture, name, (object[])null );
        }

		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		public static string GetString( CultureInfo culture, string name, params object[] args )
		{
			return SR.GetStringHelper( true, culture, name, args );
		}

		/// <summary>
		/// A customized entry wins over the assembly resource. A missing name gives an empty
		/// string, never null, so callers can read Length safely.
		/// </summary>
		static string GetStringHelper( bool allowCustomizedStrings, CultureInfo culture, string name, params object[] args )
		{
			// first check to see if there is a customized entry
			string fmt = allowCustomizedStrings ?
				global::ResourceCustomizerLocator.Customizer.GetCustomizedString( name ) : null;

			// if not then check if the native string
			if ( fmt == null )
			{
				SR sr = GetLoader();

				if ( sr == null )
					return String.Empty;

				fmt = sr.GetString( name, culture ) as string;

				if ( fmt == null )
					fmt = String.Empty;
			}

			// Formatting only runs when there are arguments and the text is longer than two
			// characters, because a placeholder such as "{0}" needs at least three. A malformed
			// format string leaves the unformatted text in place.
			if ( args != null && args.Length > 0 && fmt.Length > 2 )
			{
				try
				{
					// A null provider means the current culture's formatting is used; the culture
					// argument only selects the resource text.
					fmt = String.Format( null, fmt, args ); // we don't want to localize the formatting...
				}
				catch
				{
				}
			}

			return fmt;
		}

		string GetString( string name, CultureInfo culture )
		{
			// Managers are searched in list order, and the first non-null hit wins. A null return
			// lets the caller substitute an empty string.
			foreach ( ResourceManager rm in resources )
			{
				string rmResult = rm.GetString( name, culture );
				if ( rmResult != null )	
					return rmResult;
			}

			return null;
		}

		/// <summary>
		/// Use this method if you do not wish to check to see
		/// if the resource string has been customized.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		public static string GetUncustomizedString( string name )
        {
			return GetUncustomizedString( null, name );
        }

		/// <summary>
		/// Use this method if you do not wish to check to see
		/// if the resource string has been customized.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		public static string GetUncustomizedString( string name, params object[] args )
        {
			return GetUncustomizedString( null, name, args );
        }

		/// <summary>
		/// Use this method if you do not wish to check to see
		/// if the resource string has been customized.
		/// </summary>
		/// <param name="culture"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		public static string GetUncustomizedString( CultureInfo culture, string name )
        {
			return GetUncustomizedString( culture, name, (object[])null );
        }

		/// <summary>
		/// Use this method if you do not wish to check to see
		/// if the resource string has been customized.
		/// </summary>
		/// <param name="culture"></param>
		/// <param name="name"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		public static string GetUncustomizedString( CultureInfo culture, string name, params object[] args )
        {
			return SR.GetStringHelper( false, culture, name, args );
        }

		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		public static object GetObject( string name )
		{
			return GetObject( null, name );
		}

		public static object GetObject( CultureInfo culture, string name )
		{
			SR sr = GetLoader();

			if ( sr == null )
				return null;

			return sr.GetObject( name, culture );
        }

		[ SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" ) ]
		object GetObject( string name, CultureInfo culture )
		{
			foreach ( ResourceManager rm in resources )
			{
				object rmResult = rm.GetObject( name, culture );
				if ( rmResult != null )	
					return rmResult;
			}

			return null;
		}
	}
}
