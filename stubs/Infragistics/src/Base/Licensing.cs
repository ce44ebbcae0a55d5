// Stand-in for the vendor's component licence provider: written from this project's callers. It reads the licence
// attribute of the component and hands it a licence object naming the component; no key is read or made.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	public enum ProductType
	{
		Product,
		Suite,
	}

	public abstract class UltraProductInfoBase
	{
		private string productName;

		protected UltraProductInfoBase( string productName )
		{
			this.productName = productName;
		}

		public string ProductName { get { return this.productName; } }
	}

	public class UltraProductInfo : UltraProductInfoBase
	{
		public UltraProductInfo( string productName, string registryPath, string productKey, Guid productCode, bool isSuite, ProductType productType, byte majorVersion, byte minorVersion )
			: base( productName )
		{
		}
	}

	[AttributeUsage( AttributeTargets.Class )]
	public abstract class UltraLicenseBaseAttribute : Attribute
	{
		private string componentName;

		protected UltraLicenseBaseAttribute( string componentName )
		{
			this.componentName = componentName;
		}

		public string ComponentName { get { return this.componentName; } }

		public abstract UltraProductInfoBase[] GetLicensedWithProducts();
	}

	/// <summary>The licence object a component holds: the component's name, the products it belongs to.</summary>
	public class UltraLicense : License
	{
		private string componentName;
		private UltraProductInfoBase[] products;

		public UltraLicense( string componentName, UltraProductInfoBase[] products )
		{
			this.componentName = componentName;
			this.products = products;
		}

		public string ComponentName { get { return this.componentName; } }

		public override string LicenseKey { get { return string.Empty; } }

		public override void Dispose() { }
	}

	public interface IUltraLicensedComponent
	{
		UltraLicense License { get; }
	}

	/// <summary>Gives a component marked with the licence attribute its licence object.</summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		public override License GetLicense( LicenseContext context, Type type, object instance, bool allowExceptions )
		{
			object[] attributes = type.GetCustomAttributes( typeof( UltraLicenseBaseAttribute ), true );
			if ( attributes.Length == 0 )
			{
				if ( allowExceptions )
					throw new LicenseException( type, instance, "The component carries no licence attribute." );
				return null;
			}
			UltraLicenseBaseAttribute attribute = (UltraLicenseBaseAttribute)attributes[ 0 ];
			return new UltraLicense( attribute.ComponentName, attribute.GetLicensedWithProducts() );
		}
	}
}
