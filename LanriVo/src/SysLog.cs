/*
 * Appends timestamped lines to one log file per run, named after the product and start time and
 * placed in a Logs folder under the application path. Every write through Log or LogError first
 * calls LogSystemInfo, which writes a header of OS, runtime, assembly, DLL and COM server versions
 * only while the file is missing or empty. The Trace variants forward to Log only when
 * AppSettings.Debug is set. The static constructor picks the file name before any call,
 * SetPathToLogs can change it later, and all appends share one lock object.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Specialized;
using Microsoft.Win32;

namespace LanriVo
{
	/// <summary>
	/// Log error of application.
	/// </summary>
	public enum TypeLog
	{
		/// <summary>
		/// Empty is the untagged type: Log and LogError omit the type name for it and write only
		/// the timestamp and " &gt;&gt; ".
		/// </summary>
		Empty = 1,
		LoadRecoverData = 2,
		RecoveryMax = 3,
		FillRecoverdataFromDB = 4,
		fmMessage = 5,
		RecoverFilesFromServer = 6,
		RecoveryProviders = 7,
		LiveProtect = 8,
		LocalBackup = 9,
		UnInstallCleaner = 10,
		XFile = 11,
		XFileClient = 12,
		VSBackup = 13,
		VSBackupClient = 14,
		FileWatcher = 15,
		NtiApi = 16,
		PresentationApi = 17,
        OnlineBackupApi = 18,
        LocalBackupApi= 19,
        LocalRecoveryApi =20,
        Overlays=21,
        SysLog = 22,
        DEBUG = 23,
        /// <summary>
        /// Debug and Info share the values of DEBUG and Information, so ToString may write either
        /// name for those values.
        /// </summary>
        Debug = DEBUG,
        Client = 24,
        VALSAFENUploadAgent = 25,
        ClientAPI = 26,
        GENERAL = 27,
        APPCHECK = 28,
        EvriTro = 29,
        Information = 30,
        Info = Information,
        APPPROBLEM = 31,
        LOCAL_BACKUP_ERROR = 32
	}

	/// <summary>
	/// This class is static.
	/// Access to the state log file in the Logs folder of the application path,
	/// named ProductName_TimeStart.log
	/// Example of name for MainProduct BackgroundMonitor_2005-04-21_18-33-30.log
	/// 
	/// LogError - write message about error, and if you have exception log Stack info
	/// Log - write simple message
	/// Trace - write message only for debugging
	/// </summary>
	public sealed class SysLog
	{
		private SysLog(){}

		/// <summary>
		/// Trace levels of the callers that write SysLog.Type; each is logged under its name.
		/// </summary>
		public enum Type
		{
			Debug,
			INFO,
			LIGHT
		}

		/// <summary>
		/// Write message only if debug is on.
		/// </summary>
		public static void Trace (Type traceLevel, string msg, params object[] args)
		{
			if (!AppSettings.Debug)
				return;
			// Goes through Log with TypeLog.Empty, so a line reads like "<time>:045 >> LIGHT >>
			// text".
			Log (TypeLog.Empty, traceLevel.ToString() + " >> " + SafeFormat(msg, args));
		}

		/// <summary>
		/// Filled by the static constructor before any member is used; SetPathToLogs may replace
		/// it.
		/// </summary>
		private static string _LogFileName = "";
		public static string LogFileName
		{
			get
			{
				return _LogFileName;
			}
		}
		
		/// <summary>
		/// Shared lock that serializes every append to the log file, so lines from different
		/// threads don't interleave.
		/// </summary>
		private static object _WriteTraceSection = new Object();
		static SysLog()
		{
			string pathToLogs = Services.VALSAFENApplicationPath + @"\";
			string productName = Application.ProductName;
			string time;
			// Uses the culture's long time pattern with colons turned into hyphens, e.g. 18:33:30
			// on 2005-04-21 gives 2005-04-21_18-33-30.
			time = DateTime.Now.ToString("yyyy-MM-dd") + "_" + DateTime.Now.ToString ("T").Replace(":","-");
			try
			{
				DirectoryInfo dir = new DirectoryInfo (pathToLogs + "Logs");
				if (!dir.Exists)
				{
					dir.Create();
				}
				pathToLogs += "Logs\\" + productName + "_";
			}
			catch
			{
				// If the Logs folder can't be checked or created, the file goes straight into the
				// application folder instead.
				pathToLogs += productName +  "_";
			}
			_LogFileName = pathToLogs + time + ".log";
		}

		/// <summary>
		/// Points later writes at a new file in the Logs folder under the application path, named
		/// logFileName_date_time.log; the folder isn't created here.
		/// </summary>
		public static void SetPathToLogs(string logFileName)
		{
			SetPathToLogs (Services.VALSAFENApplicationPath + @"\Logs", logFileName);
		}
		public static void SetPathToLogs(string logFolder, string logFileName)
		{
			// Uses the same date and time suffix as the static constructor, taken at the moment of
			// this call.
			string pathToLogs = logFolder + "\\" + logFileName + "_";
			string time;
			time = DateTime.Now.ToString("yyyy-MM-dd") + "_" + DateTime.Now.ToString ("T").Replace(":","-");
			_LogFileName = pathToLogs + time + ".log";
		}

		private static StringCollection GetDllVersions(string dirName)
		{
			// Lists only .dll, .ocx and .exe files, compared after lower-casing; subfolders aren't
			// searched, and a missing folder yields an empty collection.
			StringCollection arr = new StringCollection();
			DirectoryInfo dir = new DirectoryInfo(dirName);
			if (!dir.Exists)
				return arr;
			foreach (FileInfo file in dir.GetFiles())
			{
				if ((file.Extension.ToLower() != ".dll") &&
					(file.Extension.ToLower() != ".ocx") &&
					(file.Extension.ToLower() != ".exe"))
					continue;
				FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo (file.FullName);
				arr.Add(string.Format("{0} v.{1}", file.FullName, versionInfo.FileVersion));
			}
			return arr;
		}

		private static string GetCOMInfo(Guid guid)
		{
			string strError = string.Format("COM Server {0} error. ", guid);
			// Follows HKCR\CLSID\{guid}\InprocServer32 to the server file; at each missing step it
			// returns a one-line error text naming that step.
			RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"CLSID\{" + guid.ToString() + "}");
			if (key == null)
				return strError + "Guid Not find in register.";

			RegistryKey innerKey = key.OpenSubKey("InprocServer32");
			if (innerKey == null)
				return strError + "InprocServer32 Not find in register.";
			else
			{
				string avalue = innerKey.GetValue("") as string; 
				if (avalue == null)
					return strError + "Not (default) find InprocServer32 key.";
				FileInfo serverFile = new FileInfo(avalue);
				if (!serverFile.Exists)
					return String.Format("{0}File {1} not exist.", strError, serverFile.FullName);

				FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(serverFile.FullName);

				// The CLSID key's default value is the component name; when present it goes
				// between the guid and the path.
				string comName = key.GetValue("") as string;
				if (comName != null)
					return String.Format("{0} {1} {2} {3}", guid, comName, avalue, fileVersionInfo.FileVersion);
				else
					return String.Format("{0} {1} {2}", guid, avalue, fileVersionInfo.FileVersion);
			}
		}
		public static void LogSystemInfo()
		{
			// Any earlier content, header or not, skips the header, so it is written once per file
			// and calling this before every write costs one file check.
			FileInfo fileLog = new FileInfo (_LogFileName);
			if (fileLog.Exists && fileLog.Length > 0 )
				return;
			StringBuilder sb = new StringBuilder();
			try
			{
				DateTime now = DateTime.Now;
				sb.Append(now.ToString());
				sb.Append("  Start Log.");
				sb.Append(Environment.NewLine);

				sb.Append("OSVersion : ");
				sb.Append(Environment.OSVersion.ToString());
				sb.Append(Environment.NewLine);
				sb.Append("FWVersion : ");
				sb.Append(Environment.Version.ToString());
				sb.Append(Environment.NewLine);
				sb.Append(Environment.NewLine);

				sb.Append("-------------- Loaded Assemblies ---------------------");
				sb.Append(Environment.NewLine);
				foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					if (assembly.GlobalAssemblyCache)
						sb.Append("  GAC");
					sb.Append(" ");
					// A dynamic assembly (Mono's XmlSerializer makes one) has no Location: it throws.
					sb.Append(assembly.IsDynamic ? "(dynamic)" : assembly.Location);
					sb.Append(" ");
					sb.Append(assembly.ToString());
					bool isDefined = Attribute.IsDefined(assembly, typeof(AssemblyFileVersionAttribute));
					if (isDefined)
					{
						AssemblyFileVersionAttribute customAttribute = (AssemblyFileVersionAttribute) Attribute.GetCustomAttribute(assembly, typeof(AssemblyFileVersionAttribute));
						if (customAttribute != null)
						{
							sb.Append(", FileVersion=");
							sb.Append(customAttribute.Version.ToString());
						}
					}
					sb.Append(Environment.NewLine);
				}

				sb.Append("-------------- DLL Version ---------------------");
				sb.Append(Environment.NewLine);
				// Reports versions from the application folder first, then from its dll subfolder.
				foreach( string fileVersion in GetDllVersions(Services.VALSAFENApplicationPath))
				{
					sb.Append(fileVersion);
					sb.Append(Environment.NewLine);
				}
				foreach( string fileVersion in GetDllVersions(Services.VALSAFENApplicationPath + @"\dll"))
				{
					sb.Append(fileVersion);
					sb.Append(Environment.NewLine);
				}
				
				sb.Append("-------------- COM Version ---------------------");
				sb.Append(Environment.NewLine);
				sb.Append(GetCOMInfo(new Guid("{5fae29a9-2e83-46f0-bb68-e7ab330eda1b}")));
				sb.Append(Environment.NewLine);
				sb.Append("------------------------------------------------");
				sb.Append(Environment.NewLine);
			}
			catch (Exception ex)
			{
				// The failure is noted in the header itself, since LogError calls back into
				// LogSystemInfo while the file is still empty.
				sb.Append("Syslog.LogSystemInfo: " + ex.GetType().ToString() + " : " + ex.Message);
				sb.Append(Environment.NewLine);
			}

			lock(_WriteTraceSection)
			{
				// Appends, creating the file if needed; the builder already ends in a newline, so
				// WriteLine leaves a blank line after the header.
				using (StreamWriter sw = new StreamWriter(_LogFileName, true))
				{
					sw.WriteLine(sb.ToString());
					sw.Close();
				}
			}
		}

		/// <summary>
		/// Write message about error into log file
		/// </summary>
		public static void LogError(Exception ex, string msg, params object[] args)
		{
			LogError (TypeLog.Empty, ex, msg, args);
		}

		/// <summary>
		/// Write message about error into log file
		/// </summary>
		public static void LogError(TypeLog traceType, Exception ex, string msg, params object[] args)
		{
			// Formats the arguments before the private overload builds the entry.
			LogError (traceType, ex, SafeFormat(msg, args));
		}

		/// <summary>
		/// Write message about error into log file
		/// </summary>
		private static void LogError(TypeLog traceType, Exception ex, string msg)
		{
			try
			{
				LogSystemInfo();
				// A ThreadAbortException is dropped, though the header has already been written.
				if (ex is System.Threading.ThreadAbortException)
					return;
				// The timestamp is the default DateTime text plus milliseconds padded to three
				// digits, e.g. ":007".
				string tmp = DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString("D3");
				if (traceType != TypeLog.Empty)
					tmp = tmp + ": " + traceType.ToString() + " >> " + msg;
				else 
					tmp = tmp + " >> " + msg;
				// With an exception, its type name follows, then the message with \n turned into
				// spaces, then ex.Message and the exception's stack trace.
				if (ex != null)
					tmp = tmp + ex.GetType().ToString ()+ " : ";
				tmp = tmp + msg.Replace("\n"," ").Replace (Environment.NewLine, " ") +  Environment.NewLine;
				if (ex != null)
					tmp =  tmp + "Message = " + ex.Message + Environment.NewLine + ex.StackTrace;
				else
					tmp = tmp + "StackTrace = " + Environment.StackTrace;
				tmp += Environment.NewLine;
				lock(_WriteTraceSection)
				{
					StreamWriter sw = new StreamWriter(_LogFileName,true);
					sw.Write(tmp);
					sw.Close();
				}
			}
			catch (Exception exc)
			{
				// If the log can't be written, the failure, exception and message go to a modal
				// message box, which blocks the calling thread until dismissed.
				MessageBox.Show ("Error at LogError: " + exc.Message + Environment.NewLine 
					+ "Exception: " + (ex != null ? ex.Message : "") + Environment.NewLine
					+ "Message: " + msg);
			}
		}

		/// <summary>
		/// Write message only if debug is on.
		/// </summary>
		public static void Trace (string msg, params object[] args)
		{
			// Uses the same Debug gate as the other Trace overloads; nothing is formatted when
			// it's off.
			if (!AppSettings.Debug)
				return;
			Log (TypeLog.Empty, msg, args);
		}

		/// <summary>
		/// Write message only if debug is on.
		/// </summary>
		public static void Trace (TypeLog traceType, string msg, params object[] args)
		{
			if (!AppSettings.Debug)
				return;
			Log (traceType, msg, args);
		}

		/// <summary>
		/// Simple Log.
		/// </summary>
		public static void Log (TypeLog traceType, string msg, params object[] args)
		{
			Log (traceType, SafeFormat(msg, args));
		}

		/// <summary>
		/// Simple Log.
		/// </summary>
		private static void Log (TypeLog traceType, string msg)
		{
			try
			{
				LogSystemInfo();
				// Writes one line per call with the same timestamp as LogError, but adds no stack
				// trace.
				string tmp = DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString("D3");;
				if (traceType != TypeLog.Empty)
					tmp = tmp + ": " + traceType.ToString() + " >> " + msg;
				else
					tmp = tmp + " >> " + msg;
				lock(_WriteTraceSection)
				{
					using (StreamWriter sw = new StreamWriter(_LogFileName, true))
					{
						sw.WriteLine(tmp);
						sw.Close();
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure, including an unwritable file, is shown in a message box rather than
				// rethrown.
				MessageBox.Show (ex.Message);
			}

		}

		private static string SafeFormat (string msg, params object[] args)
		{
			// With no arguments the message is kept as is, so literal braces in it never reach
			// String.Format.
			if (args.Length == 0)
				return msg;
			try
			{
				return String.Format (msg, args);
			}
			catch (FormatException)
			{
				// A bad format string falls back to the raw message with each argument appended
				// after a comma, e.g. SafeFormat("a {1}", "x") gives "a {1}, x"; a null argument
				// shows as (null).
				StringBuilder sb = new StringBuilder(msg);
				foreach (object arg in args)
				{
					if (arg == null)
					{
						sb.Append(", (null)");
						continue;
					}
					sb.Append(", ");
					sb.Append(arg);
				}
				return sb.ToString ();
			}

		}
	}
}
