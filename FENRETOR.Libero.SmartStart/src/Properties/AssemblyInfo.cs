using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Libero Smart Start")]
[assembly: AssemblyCompany("FENRETOR")]
[assembly: AssemblyProduct("Libero Smart Start")]
[assembly: AssemblyCopyright("Copyright © FENRETOR")]
[assembly: ComVisible(false)]

// GetApplicationIdentification takes characters 2-3 of the major version, so the major has four
// digits; a release build ends in 0 (any other last digit marks a beta, which expires).
[assembly: AssemblyVersion("2024.1.0.0")]
[assembly: AssemblyFileVersion("2024.1.0.0")]
[assembly: AssemblyInformationalVersion("2024.1.0.0")]
