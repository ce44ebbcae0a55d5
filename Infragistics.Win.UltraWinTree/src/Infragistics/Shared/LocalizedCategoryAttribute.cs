#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

#endregion // Using directives

namespace Infragistics.Shared
{
	/// <summary>
	/// Internal sealed class to specify the 
	/// category a property belongs to. 
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	[ SuppressMessage( "Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix" ) ]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Internal sealed class to specify the 
		/// category a property belongs to. 
		/// </summary>
		/// <param name="category">Category name</param>
		public LocalizedCategoryAttribute (string category) : base(category) 
		{
		}

		/// <summary>
		/// Gets the localized string.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>Localized string</returns>
		[SuppressMessage("Best Practices", "CA1308:NormalizeStringsToUppercase", Justification=@"We want to send lower case strings over to global.asax.")]
		protected override string GetLocalizedString (string value) 
		{
			// The category text is used as a resource key and looked up without the
			// customized-string step, so the designer shows the resource text. A missing key
			// yields an empty string.
			return SR.GetUncustomizedString(value);
		}
	}
}
