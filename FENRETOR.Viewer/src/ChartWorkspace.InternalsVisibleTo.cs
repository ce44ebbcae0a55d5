// Lets the chart tests (tests/Chart.Tests) reach the workspace and chart members they drive.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Chart.Tests")]
