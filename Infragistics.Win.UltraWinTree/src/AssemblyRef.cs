/*
 * Holds compile-time string constants for this assembly: its name, product, description, build
 * configuration, resource base name and a reference to the design-time assembly, so attributes and
 * lookups share one spelling.
 */
using System;
using System.Reflection;


#pragma warning disable 1591
internal class AssemblyRef
{
    internal const string AssemblyPrefix = "Infragistics";
    /// <summary>
    /// Aliases AssemblyName, so the binder name always equals the assembly name.
    /// </summary>
    internal const string BinderAssemblyName = AssemblyName;
    internal const string AssemblyName = "Infragistics.Win.UltraWinTree.v12.1";
    internal const string AssemblyDescriptionBase = "Infragistics UltraTree Control class library";
    internal const string AssemblyProduct = "Infragistics.Win.UltraWinTree";
    internal const string Configuration = "Release";
    internal const string ProductTitleSuffix = "";
    public const string BaseResourceName = "Infragistics.Win.UltraWinTree.strings";

    public const string Design = "Infragistics.Win.v12.1.Design, Version=12.1.20121.2135, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

    public AssemblyRef() { }
}
#pragma warning restore 1591
