using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using FENRETOR.Viewer.Common;
using System.Diagnostics;

namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// Class for Error handling
    /// </summary>
    public static class ErrorHandler
    {
        /// <summary>
        /// Show a user interface message and log it to the event log and the error log.
        /// </summary>
        /// <param name="message">The message to show.</param>
        public static void ShowErrorMessage(string message)
        {
            StringBuilder log = new StringBuilder();

            log.AppendFormat("Error, {0}", message);

            LogInEventAndErrorLog(log.ToString());

            // Logging happens before the modal box, so the entry is written even while the box
            // waits. The null owner leaves the box without a parent window.
            MessageBox.Show((IWin32Window)null, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Show a user interface message and log it to the event log and the error log.
        /// </summary>
        /// <param name="message">The message to show.</param>
        /// <param name="exc">Usually a catched exception.</param>
        public static void ShowErrorMessage(string message, Exception exc)
        {
            StringBuilder log = new StringBuilder();

            log.AppendFormat("Error, {0}", message);

            // exc is dereferenced without a check, so it must not be null.
            log.AppendFormat(", Message of catched error: {0}", exc.Message);
            log.AppendFormat(", StackTrace: {0}", exc.StackTrace);

            LogInEventAndErrorLog(log.ToString());

            MessageBox.Show((IWin32Window)null, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Log an internal error.
        /// </summary>
        /// <param name="message">The error message of the internal error.</param>
        public static void LogInternalError(string message)
        {
            StringBuilder log = new StringBuilder();

            log.AppendFormat("Internal Error, {0}", message);

            LogInEventAndErrorLog(log.ToString());
        }

        /// <summary>
        /// Log an internal error.
        /// </summary>
        /// <param name="message">The error message of the internal error.</param>
        /// <param name="exc">Usually a catched exception. Note that the message string will contain the message of the exception. A call to this method can be used to detect errors in the error logging configuration.</param>
        public static void LogInternalError(string message, Exception exc)
        {
            StringBuilder log = new StringBuilder();

            log.AppendFormat("Internal Error, {0}", message);

            log.AppendFormat(", Message of catched error: {0}", exc.Message);
            log.AppendFormat(", StackTrace: {0}", exc.StackTrace);

            LogInEventAndErrorLog(log.ToString());
        }

        /// <summary>
        /// Log an internal error.
        /// </summary>
        /// <param name="exc">Usually a catched exception.</param>
        public static void LogInternalError(Exception exc)
        {
            StringBuilder log = new StringBuilder();

            log.Append("Internal Error, (No Comment)");

            log.AppendFormat(", Message of catched error: {0}", exc.Message);
            log.AppendFormat(", StackTrace: {0}", exc.StackTrace);

            LogInEventAndErrorLog(log.ToString());
        }

        /// <summary>
        /// Show a user interface message and log it to the event log and the error log.
        /// </summary>
        /// <param name="message">The message to show.</param>
        public static void ShowWarningMessage(string message)
        {
            StringBuilder log = new StringBuilder();

            log.AppendFormat("Warning, {0}", message);

            LogInEventAndErrorLog(log.ToString());

            MessageBox.Show((IWin32Window)null, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #region Logging

        /// <summary>
        /// Log to the event log and to the error log.
        /// </summary>
        /// <param name="log">Log text to log.</param>
        private static void LogInEventAndErrorLog(string log)
        {
            // The event log writer ignores its own failures, so the file log below still runs.
            Debug.Print(log);
            LogEventLog(log);
            LogErrorLog(log);
        }

        /// <summary>
        /// Log to the error log files.
        /// </summary>
        /// <param name="log">Log text to log.</param>
        private static void LogErrorLog(string log)
        {
            string logFilePath = FENRETOR.Viewer.Common.ApplicationGlobals.ErrorLogFilePath;
            string logFilePathEnding = "." + FENRETOR.Viewer.Common.ApplicationGlobals.ErrorLogFilePathEnding;

            long maxSize = FENRETOR.Viewer.Common.ApplicationGlobals.ErrorLogFileMaxFileSize; //in Bytes
            // The file numbers used are 0 to maxFileNumber - 1, where 0 is the file without a
            // number. For example, with path error, ending log and 3, the files are error.log,
            // error1.log and error2.log.
            int maxFileNumber = FENRETOR.Viewer.Common.ApplicationGlobals.ErrorLogFileMaxFileNumber; //The highest number that will be logged
            string logFileName = null;
            Stream fs = null;

            // There are at most two passes. The first tries the files from the current number
            // upward. If none takes the entry, the files are rotated and one more pass is made,
            // after which the entry is dropped.
            bool needSecondTryLoop = true;

            for (bool secondTryLoop = false; true == needSecondTryLoop; )
            {
                bool success = false;

                // The counter is static, so a later call starts at the file that last accepted an
                // entry and skips earlier ones. With maxFileNumber of zero or less, no file is
                // tried.
                while (errorLogCurrentHighestLoggingNumber < maxFileNumber)
                {
                    //file in which to log :
                    if (errorLogCurrentHighestLoggingNumber == 0)
                    {
                        logFileName = logFilePath + logFilePathEnding;
                    }
                    else
                    {
                        logFileName = logFilePath + errorLogCurrentHighestLoggingNumber + logFilePathEnding;
                    }

                    try
                    {
                        if (File.Exists(logFileName))
                        {
                            fs = File.Open(logFileName, FileMode.Append);
                        }
                        else
                        {
                            fs = File.Create(logFileName);
                        }
                    }
                    catch
                    {
                        if (fs != null)
                            fs.Close();
                        fs = null;
                    }

                    //writing the log
                    if (fs != null && fs.CanWrite && fs.Length < maxSize)
                    {
                        // The size is checked before writing, so a file may exceed maxSize by one
                        // entry. A file that cannot be opened is skipped like a full one.
                        StreamWriter writer = new System.IO.StreamWriter(fs);
                        writer.AutoFlush = true;
                        writer.WriteLine(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}, {1}", DateTime.Now, log));
                        writer.Close();
                        success = true;
                        // Leaving without incrementing keeps the counter on this file for the next
                        // call.
                        break;
                    }
                    else
                    {
                        if (fs != null)
                            fs.Close();
                    }

                    errorLogCurrentHighestLoggingNumber++;
                }

                //incrementing logging file counters :
                if (!success)
                {
                    if (secondTryLoop)
                    {
                        needSecondTryLoop = false;
                        break;
                    }
                    else
                    {
                        //delete the file with the lowest number in name (move also all other files) :

                        //delete the main file (without number ending)
                        if (File.Exists(logFilePath + logFilePathEnding))
                        {
                            // Rotation deletes the unnumbered file, copies the highest numbered
                            // file in its place, deletes all numbered files and restarts counting
                            // at 0. With three full files, error2.log becomes error.log, which is
                            // still full, so the second pass writes to a new error1.log.
                            try { File.Delete(logFilePath + logFilePathEnding); }
                            catch { }
                        }

                        //search for the current highest numbered one :
                        errorLogCurrentHighestLoggingNumber = 1;
                        // This stays 0 if no numbered file exists, and then nothing is copied.
                        int srcLogNumberCounter = 0;
        
                        while (errorLogCurrentHighestLoggingNumber < maxFileNumber)
                        {
                            if (File.Exists(logFilePath + errorLogCurrentHighestLoggingNumber + logFilePathEnding))
                            {
                                srcLogNumberCounter = errorLogCurrentHighestLoggingNumber;
                            }
                            errorLogCurrentHighestLoggingNumber++;
                        }

                        //now move 
                        if (srcLogNumberCounter > 0)
                        {
                            // Copy does not overwrite, so if the delete above failed, the copy
                            // fails and the failure is ignored.
                            try { File.Copy(logFilePath + srcLogNumberCounter + logFilePathEnding, logFilePath + logFilePathEnding); }
                            catch { }
                        }

                        for (errorLogCurrentHighestLoggingNumber = 1; errorLogCurrentHighestLoggingNumber < maxFileNumber; errorLogCurrentHighestLoggingNumber++)
                        {
                            if (File.Exists(logFilePath + errorLogCurrentHighestLoggingNumber + logFilePathEnding))
                            {
                                try { File.Delete(logFilePath + errorLogCurrentHighestLoggingNumber + logFilePathEnding); }
                                catch { }
                            }
                        }

                        errorLogCurrentHighestLoggingNumber = 0;
                    }
                }
                else
                {
                    break; //nothing left to do
                }

                // This is set after the first pass so that a second failure ends the loop.
                secondTryLoop = true;
            }
        }

        /// <summary>
        /// Counter for the error logging files. Stores the number of the currentfile in which to log next.
        /// </summary>
        static int errorLogCurrentHighestLoggingNumber = 0;

        /// <summary>
        /// Log to the windows event log.
        /// </summary>
        /// <param name="log">Log text to log.</param>
        private static void LogEventLog(string log)
        {
            #region Event logging
            string msg = log;

            //try windows event log
            try
            {
                // Any failure here, such as missing rights to register the source, is ignored so
                // this method never throws.
                EventLog.WriteEntry("fenretorVIEWER", msg);
            }
            catch
            {
            }
            #endregion
        }

        #endregion
    }
}
