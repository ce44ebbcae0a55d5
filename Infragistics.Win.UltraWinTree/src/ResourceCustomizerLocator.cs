using Infragistics.Shared;

/// <summary>
/// The ResourceCustomizerLocator is used by the SR class through reflection to locate the any user customizations.
/// </summary>
class ResourceCustomizerLocator
{
	/// <summary>
	/// A static instance of a ResourceCustomizer object that can be returned for any requests
	/// </summary>
	internal readonly static ResourceCustomizer Customizer = new ResourceCustomizer();
}
