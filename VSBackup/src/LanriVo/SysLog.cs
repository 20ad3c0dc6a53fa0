/*
 * Writes a text log for the application and prepends a one-time header describing the machine. The
 * static constructor picks a timestamped file under a Logs folder beside the assembly;
 * SetPathToLogs can later point the log at another timestamped file. Every public entry point
 * formats its message with SafeFormat, calls LogSystemInfo, and then appends to the current file
 * under one shared lock. LogSystemInfo writes the header only while the file is missing or empty,
 * so each new log file gets exactly one header. Failures while writing an entry are shown in a
 * message box instead of being thrown.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using Microsoft.Win32;

namespace LanriVo
{
    public sealed class SysLog
    {
        /// <summary>
        /// Full path of the current log file; the static constructor sets it, SetPathToLogs
        /// replaces it, and every write appends to it.
        /// </summary>
        private static string _LogFileName = "";
        /// <summary>
        /// Lock object that serializes all appends from the header writer, LogError and Log, so
        /// entries from different threads are not interleaved within the file.
        /// </summary>
        private static object _WriteTraceSection = new object();


        /// <summary>
        /// Creates a new instance of a <see cref="SysLog"/> class.
        /// </summary>
        private SysLog()
        {
        }

        /// <summary>
        /// Returns LogFileName.
        /// </summary>
        public static string LogFileName
        {
            get { return _LogFileName; }
        }

        /// <summary>
        /// The file name is the product name, then the date as yyyy-MM-dd, an underscore, and the
        /// long time pattern with colons changed to dashes, because colons are not allowed in
        /// Windows file names. The time pattern depends on the culture, so the exact text can vary
        /// between machines.
        /// </summary>
        static SysLog()
        {
            string folder = Services.VALSAFENApplicationPath + "\\";
            string logFile = Application.ProductName;
            string date = DateTime.Now.ToString("yyyy-MM-dd") + "_" + DateTime.Now.ToString("T").Replace(":", "-");

            //create logs dir

            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(folder + "Logs");

                // Creates the Logs folder on first use. If checking or creating it throws, the
                // catch below puts the log directly in the application folder instead.
                if (dirInfo.Exists == false)
                {
                    dirInfo.Create();
                }

                folder = folder + "Logs\\" + logFile + "_";
            }
            catch
            {
                folder = folder + logFile + "_";
            }

            _LogFileName = folder + date + ".log";
        }

        public static void SetPathToLogs(string logFileName)
        {
            SetPathToLogs(Services.VALSAFENApplicationPath + "\\Logs", logFileName);
        }

        /// <summary>
        /// Only builds a new timestamped name; it neither creates logFolder nor checks that it
        /// exists. A missing folder shows up later as a failed write, which the log methods report
        /// in a message box.
        /// </summary>
        public static void SetPathToLogs(string logFolder, string logFileName)
        {
            string folder = logFolder + "\\" + logFileName + "_";
            string date = DateTime.Now.ToString("yyyy-MM-dd") + "_" + DateTime.Now.ToString("T").Replace(":", "-");
            _LogFileName = folder + date + ".log";
        }

        #region log system info

        // log system info (Application + dlls version)

        private static StringCollection GetDllVersions(string dirName)
        {
            // Returns an empty collection when the folder is missing, so callers can list optional
            // folders without checking them first.
            StringCollection dlls = new StringCollection();

            DirectoryInfo di = new DirectoryInfo(dirName);

            if (di.Exists == false)
            {
                return dlls;
            }

            FileInfo[] fileInfos = di.GetFiles();

            foreach (FileInfo fileInfo in fileInfos)
            {
                // ToLower makes the extension check case-insensitive, so ".DLL" and ".dll" both
                // match; each matching file gets one "path v.version" line.
                if (fileInfo.Extension.ToLower() == ".dll" ||
                    fileInfo.Extension.ToLower() == ".ocx" ||
                    fileInfo.Extension.ToLower() == ".exe")
                {
                    FileVersionInfo version = FileVersionInfo.GetVersionInfo(fileInfo.FullName);

                    dlls.Add(String.Format("{0} v.{1}", fileInfo.FullName, version.FileVersion));
                }
            }

            return dlls;
        }

        /// <summary>
        /// Looks up the class's registered in-process server and returns one line with the class
        /// id, its description when present, the server path and its file version. Each lookup that
        /// fails returns the "COM Server ... error." prefix with the step that failed, so the
        /// header still records something.
        /// </summary>
        private static string GetCOMInfo(Guid guid)
        {
            string result = String.Format("COM Server {0} error. ", guid);

            //[HKEY_CLASSES_ROOT\CLSID\{5FAE29A9-2E83-46F0-BB68-E7AB330EDA1B}\InprocServer32]
            RegistryKey cidInfoKey = Registry.ClassesRoot.OpenSubKey(@"CLSID\{" + guid + "}");
            if (cidInfoKey == null)
            {
                return result + "Guid Not find in register.";
            }

            RegistryKey keyInvocServer = cidInfoKey.OpenSubKey("InprocServer32");
            if (keyInvocServer == null)
            {
                return result + "InprocServer32 Not find in register.";
            }

            // An empty value name reads the key's (default) value, which holds the server file
            // path.
            string sInvocServerValue = keyInvocServer.GetValue("") as string;
            if (sInvocServerValue == null)
            {
                return result + "Not (default) find InprocServer32 key.";
            }

            FileInfo fileInfo = new FileInfo(sInvocServerValue);
            if (fileInfo.Exists == false)
            {
                return string.Format("{0}File {1} not exist.", result, fileInfo.FullName);
            }

            FileVersionInfo version = FileVersionInfo.GetVersionInfo(fileInfo.FullName);

            string sKeyValue = cidInfoKey.GetValue("") as string;

            if (sKeyValue != null)
                return String.Format("{0} {1} {2} {3}", guid, sKeyValue, sInvocServerValue, version.FileVersion);

            return String.Format("{0} {1} {2}", guid, sInvocServerValue, version.FileVersion);
        }

        /// <summary>
        /// A missing or empty file is treated as having no header yet; once anything is written,
        /// later calls return at once. Because it opens the file on every log call, writing a
        /// message also costs a file-size check.
        /// </summary>
        private static void LogSystemInfo()
        {
            FileInfo fi = new FileInfo(_LogFileName);
            
            if (fi.Exists && fi.Length > 0) //already logged system info
            {
                return;
            }

            StringBuilder oSBMessages = new StringBuilder();

            try
            {
                // Date
                DateTime oDt = DateTime.Now;

                oSBMessages.Append(oDt.ToString());
                oSBMessages.Append("  Start Log.");
                oSBMessages.Append(Environment.NewLine);

                // OS
                oSBMessages.Append("OSVersion : ");
                oSBMessages.Append(Environment.OSVersion.ToString());
                oSBMessages.Append(Environment.NewLine);

                // FW
                oSBMessages.Append("FWVersion : ");
                oSBMessages.Append(Environment.Version.ToString());
                oSBMessages.Append(Environment.NewLine);

                oSBMessages.Append(Environment.NewLine);

                oSBMessages.Append("-------------- Loaded Assemblies ---------------------");
                oSBMessages.Append(Environment.NewLine);

                // Application
                Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
                foreach (Assembly a in asms)
                {
                    // Assemblies loaded from the global assembly cache are marked with a leading
                    // GAC tag.
                    if (a.GlobalAssemblyCache)
                    {
                        oSBMessages.Append("  GAC");
                    }

                    oSBMessages.Append(" ");
                    oSBMessages.Append(a.Location);
                    oSBMessages.Append(" ");
                    oSBMessages.Append(a.ToString());
                    // The file version is appended only when the assembly has an
                    // AssemblyFileVersionAttribute; otherwise the line ends after the assembly's
                    // display name.
                    bool defied = System.Attribute.IsDefined(a, typeof(AssemblyFileVersionAttribute));
                    if (defied)
                    {
                        AssemblyFileVersionAttribute attrib = (AssemblyFileVersionAttribute)System.Attribute.GetCustomAttribute(a, typeof(AssemblyFileVersionAttribute));
                        if (attrib != null)
                        {
                            oSBMessages.Append(", FileVersion=");
                            oSBMessages.Append(attrib.Version.ToString());
                        }
                    }
                    oSBMessages.Append(Environment.NewLine);
                }

                // Dlls
                oSBMessages.Append("-------------- DLL Version ---------------------");
                oSBMessages.Append(Environment.NewLine);

                // Lists versions from the application folder and then from its dll subfolder; a
                // missing subfolder adds no lines.
                foreach (string dllName in GetDllVersions(Services.VALSAFENApplicationPath))
                {
                    oSBMessages.Append(dllName);
                    oSBMessages.Append(Environment.NewLine);
                }

                foreach (string dllName in GetDllVersions(Services.VALSAFENApplicationPath + "\\dll"))
                {
                    oSBMessages.Append(dllName);
                    oSBMessages.Append(Environment.NewLine);
                }

                // Com
                oSBMessages.Append("-------------- COM Version ---------------------");
                oSBMessages.Append(Environment.NewLine);

                oSBMessages.Append(GetCOMInfo(new Guid("{5fae29a9-2e83-46f0-bb68-e7ab330eda1b}")));
                oSBMessages.Append(Environment.NewLine);


                oSBMessages.Append("------------------------------------------------");
                oSBMessages.Append(Environment.NewLine);
            }
            catch (Exception e)
            {
                // The error goes into the header text itself, since logging from here would recurse
                // into LogSystemInfo while the file is still empty.
                oSBMessages.Append(Environment.NewLine + "Syslog.LogSystemInfo " + e.GetType() + " : " + e.Message + Environment.NewLine);
            }
            finally
            {

                // Runs even after a failure, so whatever header text was collected, including the
                // appended error note, is still written before the first entry.
                lock (_WriteTraceSection)
                {
                    using (StreamWriter sw = new StreamWriter(_LogFileName, true))
                    {
                        sw.WriteLine(oSBMessages.ToString());

                        sw.Close();
                    }
                }
            }
        }

        #endregion

        #region LogError

        /// <summary>
        /// Writes an Error exception to a log file.
        /// </summary>
        /// <param name="ex">The exception to be logged.</param>
        /// <param name="format">The message to be written to log</param>
        /// <param name="args">Optional formatting parameters.</param>
        public static void LogError(System.Exception ex, string msg, params object[] args)
        {
            // Passes TypeLog.Empty, so the entry has no type label.
            LogError(TypeLog.Empty, ex, msg, args);
        }

        /// <summary>
        /// Writes a <see cref="TypeLog.Error"/> message to a log file.
        /// </summary>
        /// <param name="tl">Type of trace.</param>
        /// <param name="ex">The exception to be logged.</param>
        /// <param name="format">The message to be written to log</param>
        /// <param name="args">Optional formatting parameters.</param>
        public static void LogError(TypeLog traceType, System.Exception ex, string msg, params object[] args)
        {
            LogError(traceType, ex, SafeFormat(msg, args));
        }

        /// <summary>
        /// Builds one entry with a millisecond timestamp, the optional type label, the message, the
        /// exception type and message, and then a stack trace.
        /// </summary>
        private static void LogError(TypeLog traceType, System.Exception ex, string msg)
        {
            LogSystemInfo();

            try
            {
                // ThreadAbortException is dropped without writing, but the header has already been
                // written by the call above.
                if (ex is System.Threading.ThreadAbortException)
                    return;

                DateTime dt = DateTime.Now;
                string mess = dt.ToString() + ":" + dt.Millisecond.ToString("D3");
                // Add Message Type
                if (traceType != TypeLog.Empty)
                {
                    mess += ": " + traceType + " >> " + msg;
                }
                else
                {
                    mess += " >> " + msg;
                }

                if (ex != null)
                {
                    mess += ex.GetType().ToString() + " : ";
                }

                mess += msg.Replace("\n", " ").Replace(Environment.NewLine, " ") + Environment.NewLine;

                // With an exception, its own stack trace is logged; without one, the current call
                // stack is logged so the place that reported the error is still recorded.
                if (ex != null)
                    mess = mess + "Message = " + ex.Message + Environment.NewLine + ex.StackTrace;
                else
                    mess = mess + "StackTrace = " + Environment.StackTrace;
                mess += Environment.NewLine;

                lock (_WriteTraceSection)
                {
                    StreamWriter sw = new StreamWriter(_LogFileName, true);
                    sw.Write(mess);
                    sw.Close();
                }
            }
            catch (System.Exception e)
            {
                // Last resort when the log file cannot be written; it shows the write error
                // together with the original exception and message.
                MessageBox.Show(
                    "Error at LogError: " + e.Message + Environment.NewLine +
                    "Exception: " + (ex != null ? ex.Message : "(null)") + Environment.NewLine +
                    "Message: " + msg);
            }
        }

        #endregion

        #region Trace

        /// <summary>
        /// Writes a <see cref="TypeLog.Trace"/> message to a log file.
        /// </summary>
        /// <param name="format">The message to be written to log</param>
        /// <param name="args">Optional formatting parameters.</param>
        public static void Trace(string msg, params object[] args)
        {
            // Trace entries are written only when AppSettings.Debug is set; otherwise the call
            // does nothing.
            if (!AppSettings.Debug)
                return;

            Log(TypeLog.Empty, msg, args);
        }

        /// <summary>
        /// Writes a <see cref="TypeLog.Trace"/> message to a trace file.
        /// </summary>
        /// <param name="type">Type of Trace</param>
        /// <param name="format">The message to be written to log</param>
        /// <param name="args">Optional formatting parameters.</param>
        public static void Trace(TypeLog traceType, string msg, params object[] args)
        {
            if (!AppSettings.Debug)
                return;

            Log(traceType, msg, args);
        }

        #endregion

        #region Log

        /// <summary>
        /// Writes an informational message to a log file.
        /// </summary>
        /// <param name="traceType">Type of Trace</param>
        /// <param name="format">The message to be written to log</param>
        /// <param name="args">Optional formatting parameters.</param>
        public static void Log(TypeLog traceType, string msg, params object[] args)
        {
            Log(traceType, SafeFormat(msg, args));
        }

        /// <summary>
        /// Writes a single line with a timestamp, the optional type label and the message; unlike
        /// LogError it adds no stack trace.
        /// </summary>
        private static void Log(TypeLog traceType, string msg)
        {
            LogSystemInfo();

            try
            {

                DateTime dt = DateTime.Now;
                string mess = dt.ToString() + ":" + dt.Millisecond.ToString("D3");

                // Add Message Type
                if (traceType != TypeLog.Empty)
                {
                    mess += ": " + traceType + " >> " + msg;
                }
                else
                {
                    mess += " >> " + msg;
                }

                lock (_WriteTraceSection)
                {
                    using (StreamWriter sw = new StreamWriter(_LogFileName, true))
                    {
                        sw.WriteLine(mess);

                        sw.Close();
                    }
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        #endregion

        /// <summary>
        /// Returns msg unchanged when no arguments are given, so braces in plain messages never
        /// reach string.Format. For example, "copied {0} of {1}" with 3 and 7 gives "copied 3 of
        /// 7". If the placeholders do not match, as with "size {1}" and the single argument 5, the
        /// FormatException fallback appends each argument instead and gives "size {1}, 5"; null
        /// arguments appear as "(null)".
        /// </summary>
        private static string SafeFormat(string msg, params object[] args)
        {
            if (args.Length == 0)
                return msg;
            try
            {
                return string.Format(msg, args);
            }
            catch (FormatException)
            {
                StringBuilder msgBuilder = new StringBuilder(msg);
                foreach(object arg in args)
                {
                    if(arg == null)
                    {
                        msgBuilder.Append(", (null)");
                        continue;
                    }
                    msgBuilder.Append(", ");
                    msgBuilder.Append(arg);
                }
                return msgBuilder.ToString();
            }
        }
    }
}
