/*
 * Builds, once per type load, a static array of product entries that this attribute reports as
 * licensing the assembly. The static constructor derives two two-digit key suffixes from a fixed
 * version string. It then calls AddProducts for each of five products, each with its own name,
 * registry path, key prefixes and three GUIDs. GetLicensedWithProducts hands back that same shared
 * array on every call.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Shared
{
	/// <summary>
	/// Licensing attribute listing the products this assembly is licensed with.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : UltraLicenseBaseAttribute
	{
		/// <summary>
		/// Filled once by the static constructor and shared by all instances; callers receive this
		/// array itself, not a copy.
		/// </summary>
		private static readonly UltraProductInfoBase[] products;

		static UltraLicenseAttribute()
		{
			Version version = new Version( "12.1.20121.2135" );
			// Major and Minor are cast to byte; for the version string above they are 12 and 1.
			byte majorVersion = (byte)version.Major;
			byte minorVersion = (byte)version.Minor;

			// With major 12 and minor 1 this gives 24 + 1 - 23 + 14 = 16, formatted as "16"; the
			// previous number is 13, formatted as "13". The "00" format pads a single digit, so 5
			// would become "05".
			int currentNumber = majorVersion * 2 + minorVersion - 23 + 14;
			string currentSuffix = currentNumber.ToString( "00" );
			int previousNumber = currentNumber - 3;
			string previousSuffix = previousNumber.ToString( "00" );

			List<UltraProductInfoBase> list = new List<UltraProductInfoBase>();

			AddProducts( list, "NetAdvantage Ultimate", @"Infragistics\NetAdvantage",
				"52" + previousSuffix, "91" + currentSuffix,
				"{B61E6CFB-CDE6-4E42-9164-0FBCBAA8A7A9}",
				"{0D4F3CEC-1B84-4990-990B-8A4B8159A8B5}",
				"{FF3F5058-C056-4108-A51A-C46E7473A380}",
				majorVersion, minorVersion );

			AddProducts( list, "NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net",
				"53" + previousSuffix, "92" + currentSuffix,
				"{FCF31B8B-A325-4C88-9D25-889697B7902C}",
				"{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}",
				"{1A49E383-3A27-4f13-BCEB-7D07AA077E01}",
				majorVersion, minorVersion );

			AddProducts( list, "NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full",
				"54" + previousSuffix, "93" + currentSuffix,
				"{65FF9BF3-D092-44AE-8DF9-7538186926DD}",
				"{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}",
				"{0EAA6A3D-8E4F-40DA-9876-6BFAC3C9659D}",
				majorVersion, minorVersion );

			AddProducts( list, "NetAdvantage for Windows Forms", @"Infragistics\NetAdvantage\Net\Self\WinForms",
				"28" + previousSuffix, "48" + currentSuffix,
				"{39AE5830-084D-4b09-9C1F-57D29568324A}",
				"{58C891AB-DD19-447f-A216-ACCC66E89C5D}",
				"{BDA9BEE1-767F-4AB3-8BA2-A33CC3164FE4}",
				majorVersion, minorVersion );

			AddProducts( list, "NetAdvantage Win Client", @"Infragistics\NetAdvantage\Net\Full\WinForms",
				"57" + previousSuffix, "95" + currentSuffix,
				"{EC1C0DCF-1A52-4AE9-9CDC-CB3A9501AFDD}",
				"{1F5E9CDC-67B7-456c-AF35-9D79D498BA0A}",
				"{54AF595E-C8B0-4a16-8CA0-B9E936A8231F}",
				majorVersion, minorVersion );

			// Five calls adding six entries each leave 30 entries, grouped by product in call
			// order.
			products = list.ToArray();
		}

		// Adds one entry per CLR folder, first for the previous product key and then for the current one.
		private static void AddProducts( List<UltraProductInfoBase> list, string productName, string registryPath,
			string previousKey, string currentKey,
			string clr2Guid, string clr3Guid, string clr4Guid,
			byte majorVersion, byte minorVersion )
		{
			// clrFolders and guids are parallel arrays: index i pairs a folder name with the GUID
			// at the same position, so the clr2Guid, clr3Guid, clr4Guid argument order must match
			// the folder order.
			string[] clrFolders = new string[] { "CLR2x", "CLR3x", "CLR4x" };
			string[] guids = new string[] { clr2Guid, clr3Guid, clr4Guid };
			string[] keys = new string[] { previousKey, currentKey };

			foreach ( string key in keys )
			{
				for ( int i = 0; i < clrFolders.Length; i++ )
				{
					// Each registry path is the product path plus a backslash and the folder name,
					// so it ends in, e.g., \CLR4x. A malformed GUID string makes new Guid throw,
					// and that fails the whole static constructor.
					list.Add( new UltraProductInfo( productName, registryPath + @"\" + clrFolders[ i ], key,
						new Guid( guids[ i ] ), true, default( ProductType ), majorVersion, minorVersion ) );
				}
			}
		}

		internal UltraLicenseAttribute( string componentName ) : base( componentName )
		{
		}

		/// <summary>
		/// Ignores the instance and its component name: every instance returns the same static
		/// array.
		/// </summary>
		public override UltraProductInfoBase[] GetLicensedWithProducts()
		{
			return products;
		}
	}
}
