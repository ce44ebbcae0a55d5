using System;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Shared
{
	/// <summary>
	/// Specifies the localized tab caption which the control will display.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments")]
	internal sealed class LocalizedUltraPropertyPageAttribute : UltraPropertyPageAttribute
	{
		/// <summary>
		/// Specifies a localized name which will be shown on the tab within the property sheet.
		/// </summary>
		/// <param name="tabCaption">property name</param>
		/// <param name="ultraPropControlType">type of control</param>
		public LocalizedUltraPropertyPageAttribute( string tabCaption, Type ultraPropControlType ) : base( tabCaption, ultraPropControlType )
		{
		}

		/// <summary>
		/// Specifies a localized name which will be shown on the tab within the property sheet.
		/// </summary>
		/// <param name="tabCaption">property name</param>
		/// <param name="ultraPropControlType">type of control</param>
		public LocalizedUltraPropertyPageAttribute( string tabCaption, string ultraPropControlType ) : base( tabCaption, ultraPropControlType )
		{
		}

		/// <summary>
		/// Gets the property name
		/// </summary>
		public override string TabCaption
		{
			[SuppressMessage("Best Practices", "CA1308:NormalizeStringsToUppercase", Justification="We want to send lower case strings over to global.asax.")]
			get
			{
				// The caption is re-resolved on every read and is never cached. Whatever the base
				// stores is passed as a resource key to the uncustomized lookup.
				return SR.GetUncustomizedString( base.TabCaption );
			}
		}
	}
}
