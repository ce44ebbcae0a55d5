// Stand-in for the data logger device: command line to plug loggers into folders and to run SmartStart with them.
using System;
using System.Globalization;
using System.IO;

namespace LiberoLogger
{
    /// <summary>
    ///   plug FOLDER [cx|wx] [--type N] [--firmware V] [--id N] [--battery DAYS] [--password PW]
    ///   unplug FOLDER
    ///   run PATH/FENRETOR.Libero.SmartStart.exe [its arguments]   (with LIBERO_DRIVES naming the folders)
    ///   pdf VALUES.csv OUT.pdf [PASSWORD] [--logger FOLDER]   (the logger's PDF data file)
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length >= 2 && args[0] == "plug")
            {
                bool wx = args.Length > 2 && args[2].ToLowerInvariant() == "wx";
                Logger.Plug(args[1], wx ? "Wx" : "Cx",
                    int.Parse(Option(args, "--type", wx ? "57201" : "57105"), CultureInfo.InvariantCulture),
                    Option(args, "--firmware", wx ? "6.50" : "9.12"),
                    long.Parse(Option(args, "--id", wx ? "20000042" : "12345678"), CultureInfo.InvariantCulture),
                    int.Parse(Option(args, "--battery", "400"), CultureInfo.InvariantCulture),
                    Option(args, "--password", string.Empty));
                return 0;
            }
            if (args.Length >= 2 && args[0] == "unplug")
            {
                Logger.Unplug(args[1]);
                return 0;
            }
            if (args.Length >= 2 && args[0] == "run")
            {
                string[] rest = new string[args.Length - 2];
                Array.Copy(args, 2, rest, 0, rest.Length);
                return Run(Path.GetFullPath(args[1]), rest);
            }
            if (args.Length >= 1 && args[0] == "pdf")
            {
                return Pdf.LoggerPdfWriter.Run(args);
            }
            Console.Error.WriteLine("usage: pdf VALUES.csv OUT.pdf [PASSWORD] [--logger FOLDER] | plug FOLDER [cx|wx] [--type N] [--firmware V] [--id N] [--battery DAYS] [--password PW] | unplug FOLDER | run SMARTSTART.exe [ARGS]");
            return 2;
        }

        static string Option(string[] args, string name, string fallback)
        {
            int i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
        }

        /// <summary>
        /// Runs the program in its own application domain (so that it is the entry assembly, as
        /// when started alone), with the loggers attached.
        /// </summary>
        static int Run(string program, string[] args)
        {
            var domain = AppDomain.CreateDomain("SmartStart", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(program) });
            var host = (DeviceHost)domain.CreateInstanceFromAndUnwrap(typeof(DeviceHost).Assembly.Location, typeof(DeviceHost).FullName);
            host.Attach();
            return domain.ExecuteAssembly(program, args);
        }
    }
}
