/*
 * Parses the command line and turns each parse failure into an exit code. It then allows only one
 * instance per session through a named mutex, sets the UI culture from an optional LANGUAGE
 * argument, and runs the main form, which receives the parser.
 */
namespace FENRETOR.Libero.SmartStart
{
  using System;
  using System.Globalization;
  using System.Threading;
  using System.Windows.Forms;

  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static int Main (string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      CommandLineParser parser = new CommandLineParser();
      parser.RawData = args;
      // Any ParseResult not listed here falls through and startup continues; NoArguments and
      // MissingParameter return the same code.
      switch (parser.Parse())
      {
        case CommandLineParser.ParseResult.NoArguments:
          return ApplicationReturnCode.MissingCommandLineParameter;
        case CommandLineParser.ParseResult.UnknownParameter:
          return ApplicationReturnCode.UnknownCommandLineParameter;
        case CommandLineParser.ParseResult.MissingParameter:
          return ApplicationReturnCode.MissingCommandLineParameter;
        case CommandLineParser.ParseResult.ParameterMismatch:
          return ApplicationReturnCode.CommandLineParameterMismatch;
        case CommandLineParser.ParseResult.TextTooLong:
          return ApplicationReturnCode.CommandLineParameterTextTooLong;
      }

      // workaround: wait until old instance is completely closed in case of a restart.
      Thread.Sleep(500);

      bool createdNew;
      string mutexName = @"Local\" + "LiberoCommunication";
      // Requests initial ownership; createdNew is false when a mutex of this name already exists
      // in the session, so this instance exits.
      var mutex = new Mutex(true, mutexName, out createdNew);
      if (createdNew == false)
      {
        MessageBox.Show(ResourceApplication.ApplicationAlreadyRunning, Application.ProductName, MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation);
        return ApplicationReturnCode.ApplicationAlreadyRunning;
      }

      // Set culture (language, time and date format)
      var cultureName = "en";
      if (parser.Argument.ContainsKey("LANGUAGE"))
      {
        cultureName = parser.Argument["LANGUAGE"];
      }

      // An unknown culture name makes the CultureInfo constructor throw CultureNotFoundException.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);

      // Start application
      Application.Run(new FormApplication(parser));

      // Keeps the mutex reachable until the message loop ends, so it is not collected and released
      // while the form runs.
      GC.KeepAlive(mutex);
      // Returns the exit code set during the run, or 0 if none was set.
      return Environment.ExitCode;
    }
  }
}
