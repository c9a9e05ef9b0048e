/*
 * Sends error and message reports to the Trace listeners, to an error log file and, for the Show
 * methods, to a message box. Each file entry is appended to SuperAce22ErrorLog.txt, a relative
 * path resolved against the process's current directory. Each entry is stamped with the shared
 * static CurrentProjectName and CurrentStandId, which callers set beforehand so the entry shows
 * where the error happened. Each write opens and closes the file, and an I/O failure there
 * propagates to the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    public class ErrorHandler
    {
        public static string CurrentProjectName = null;
        public static int? CurrentStandId       = null;

        private const string ErrorFile = "SuperAce22ErrorLog.txt";

        /// <summary>
        /// Formats without logging. The inner exception is inserted through its ToString, which
        /// carries its type, message and stack, and is empty when there is none.
        /// </summary>
        public static string BuildErrorMessageUnlogged(Exception e, string msg)
        {
            string message = msg + "\nException: " + e.Message + "\n"
                + $"Inner Exception: {e.InnerException}\n"
                + "Stack: " + e.StackTrace;
            return message;
        }

        /// <summary>
        /// Traces the formatted text but writes the exception chain itself to the file, not the
        /// text, so msg does not reach the log.
        /// </summary>
        public static string BuildErrorMessage(Exception e, string msg)
        {
            string message = BuildErrorMessageUnlogged(e, msg);
            Trace.Write(message);
            appendErrorToFile(e);
            return message;
        }

        /// <summary>
        /// Unlike BuildErrorMessage, this writes the formatted text, msg included, to the file. The
        /// box appears only after that write succeeds.
        /// </summary>
        public static string ShowErrorMessage(Exception e, string msg)
        {
            string message = BuildErrorMessageUnlogged(e, msg);
            Trace.Write(message);
            appendErrorToFile(message);
            MessageBox.Show(message);
            return message;
        }
        public static string ShowErrorMessage(string msg)
        {
            Trace.Write(msg);
            appendErrorToFile(msg);
            MessageBox.Show(msg);
            return msg;
        }
        public static string ShowMessage(string msg)
        {
            MessageBox.Show(msg);
            return msg;
        }
        public static void LogError(Exception e)
        {
            appendErrorToFile(e);
        }
        public static void LogError(string msg)
        {
            appendErrorToFile(msg);
        }
        public static void LogError(Exception e, string msg)
        {
            appendErrorToFile(BuildErrorMessageUnlogged(e, msg));
        }

        public static void LogMessage(string msg)
        {
            appendMessageToFile(msg);
        }
        public static void LogList(List<string> list)
        {
            appendMessageToFile(string.Join("\n", list));
        }

        public static void DebugMessage(string msg)
        {
            System.Diagnostics.Trace.Write(msg);
        }

        /// <summary>
        /// The string-based entry also records Logger.getCursor, which the exception-based entry
        /// below leaves out.
        /// </summary>
        private static void appendErrorToFile(string msg)
        {
            using (StreamWriter w = new StreamWriter(ErrorFile, true))
            {
                w.WriteLine($"-----------------------------------------------------------------------------");
                w.WriteLine($"Errored at: {DateTime.Now.ToString()}");
                w.WriteLine($"Current Project: {CurrentProjectName}");
                w.WriteLine($"Current Stand: {CurrentStandId}");
                w.WriteLine($"Current Cursor: {Logger.getCursor}");
                w.WriteLine($"Message : {msg}");
                w.WriteLine();
            }
        }

        /// <summary>
        /// Puts the timestamp after the message and writes no blank line between entries.
        /// </summary>
        private static void appendMessageToFile(string msg)
        {
            using (StreamWriter w = new StreamWriter(ErrorFile, true))
            {
                w.WriteLine($"-----------------------------------------------------------------------------");
                w.WriteLine($"Current Project: {CurrentProjectName}");
                w.WriteLine($"Current Stand: {CurrentStandId}");
                w.WriteLine($"Message : {msg} at {DateTime.Now.ToString()}");
            }
        }
        /// <summary>
        /// Walks the InnerException chain from outermost to innermost, writing the type, message
        /// and stack for each level.
        /// </summary>
        private static void appendErrorToFile(Exception e)
        {
            using (StreamWriter w = new StreamWriter(ErrorFile, true))
            {
                w.WriteLine($"-----------------------------------------------------------------------------");
                w.WriteLine($"Errored at: {DateTime.Now.ToString()}");
                w.WriteLine($"Last Project: {CurrentProjectName}");
                w.WriteLine($"Last Stand: {CurrentStandId}");
                w.WriteLine();
                for (; e != null; e = e.InnerException)
                {
                    w.WriteLine(e.GetType().FullName);
                    w.WriteLine("Message : " + e.Message);
                    w.WriteLine("StackTrace : " + e.StackTrace);
                }
            }
        }
    }
}
