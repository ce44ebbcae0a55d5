using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ViewerCore.Tests")]
