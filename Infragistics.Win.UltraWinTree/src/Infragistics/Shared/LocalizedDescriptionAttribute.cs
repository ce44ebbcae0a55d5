#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

#endregion // Using directives

namespace Infragistics.Shared
{
	/// <summary>
	/// Internal sealed class to display the 
	/// description for the corresponding property 
	/// (localized). 
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	[ SuppressMessage( "Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix" ) ]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute 
	{
		private bool loaded = false;

		/// <summary>
		/// Class constructor. 
		/// </summary>
		/// <param name="description">Description</param>
		public LocalizedDescriptionAttribute( string description ) : base( description ) 
		{
		}

		/// <summary>
		/// Gets the description stored in this attribute.
		/// </summary>
		/// <value>the descriptive text</value>
		public override string Description 
		{
			get 
			{
				// The lookup runs once per attribute instance. Later reads return the
				// already-localized text instead of treating it as a new key.
				if( !this.loaded ) 
				{
					this.loaded = true;
					// The stored key is replaced by its localized text. If the key is missing, the
					// description becomes empty.
					this.DescriptionValue = SR.GetUncustomizedString(this.DescriptionValue) ;
				}
				return base.Description;   
			}
		}
	}
}
