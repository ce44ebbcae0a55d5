using System;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinTree
{

	/// <summary>
	/// This class provides a functionality for localization as well as customization.
	/// </summary>
	public class Resources
	{
		// Private since all the members are static.
		// 
		private Resources( )
		{
		}

		/// <summary>
		/// Returns the ResourceCustomizer the developer can use to customize string resources
		/// </summary>
		public static ResourceCustomizer Customizer
		{
			// Every caller shares the one static customizer held by the locator.
			get { return global::ResourceCustomizerLocator.Customizer; }
		}

		/// <summary>
		/// Given the name of a resource, obtain the resource.
		/// </summary>
		/// <param name="name">The resource name</param>
		/// <param name="args">Formatting args</param>
		/// <returns>Formatted string</returns>
		public static string GetString( string @name, params object [] args )
		{
			// Both overloads defer to SR, which applies any customizations from the shared
			// customizer.
			return SR.GetString( name, args );
		}

		/// <summary>
		/// Given the name of a resource, obtain the resource.
		/// </summary>
		/// <param name="name">The resource name</param>
		/// <returns>Resource string</returns>
		public static string GetString( string @name ) 
		{
			return SR.GetString( name );
		}

		/// <summary>
		/// Given the name of a resource, obtain the resource object.
		/// </summary>
		/// <param name="name">The resource name</param>
		/// <returns>Object retrieved from resource cache.</returns>
		public static object GetObject( string name ) 
		{
			// Non-string resources are fetched from the same SR cache.
			return SR.GetObject( name );
		}

	}
}
