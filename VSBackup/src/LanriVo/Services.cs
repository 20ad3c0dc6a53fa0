/*
 * Holds static helpers used across the program: a random time between two bounds, the folder of
 * the running assembly, a floating-point control call made only on NT-family Windows, and a
 * version string read from the registry. SysLog's static constructor uses the application folder
 * to place its log, and CurrentVersion reports its own registry failures back through SysLog.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Reflection;

namespace LanriVo
{
	public sealed class Services
	{
        /// <summary>
        /// One generator shared by every GetRandomTime call, so calls made in quick succession do
        /// not each build a new Random from the same time-based seed.
        /// </summary>
        private static Random _randObj = new Random();
        [DllImport("msvcrt.dll", EntryPoint = "_controlfp")]
        public static extern uint _controlfp(uint controlword, uint mask);


        private Services()
        {
        }

        /// <summary>
        /// Scales NextDouble, which lies in [0, 1), by the span in seconds. For bounds 10:00 and
        /// 10:10 and a draw of 0.25, that gives 150 seconds, so 10:02:30. If the right bound is
        /// earlier, the span is negative and the result falls before the left bound.
        /// </summary>
        public static DateTime GetRandomTime(DateTime leftBountTime, DateTime rightBountTime)
        {
            TimeSpan ts = rightBountTime - leftBountTime;

            double seconds = _randObj.NextDouble() * ts.TotalSeconds;

            return leftBountTime.AddSeconds(seconds); 
        }

        public static string AssemblyParh
        {
            get { return Assembly.GetAssembly(typeof(Services)).Location; }
        }

        /// <summary>
        /// Directory part of the assembly's Location with no trailing separator, which is why
        /// callers append a backslash before adding names.
        /// </summary>
        public static string VALSAFENApplicationPath
        {
            get
            {
                FileInfo fi = new FileInfo(AssemblyParh);
                return fi.DirectoryName;
            }
        }

        public static void FW11_GDI_BugFix()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                _controlfp(0x8001F, 0x10);                            
        }

        public static string CurrentVersion
        {
            get
            {
                try
                {
                    // A missing key makes OpenSubKey return null, so the GetValue call throws
                    // NullReferenceException and the last catch returns an empty string. A present
                    // key without a Version value returns null instead.
                    RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\VALSAFEN");
                    return (string)key.GetValue("Version");

                }
                catch (System.Security.SecurityException ex)
                {
                    SysLog.LogError(ex, "You don't have permissions to access version registry key");
                    return string.Empty;
                }
                catch (ObjectDisposedException ex)
                {
                    SysLog.LogError(ex, "Registry key containing version number is closed.");
                    return string.Empty;
                }
                catch (ArgumentNullException ex)
                {
                    SysLog.LogError(ex, "Cannot obtain version number. Registry key entry is empty");
                    return string.Empty;
                }
                catch (UnauthorizedAccessException ex)
                {
                    SysLog.LogError(ex, "You don't have permissions to access version registry key");
                    return string.Empty;
                }
                catch (NullReferenceException ex)
                {
                    SysLog.LogError(ex, "Version registry key not found");
                    return string.Empty;
                }

            }
        }

	}
}
