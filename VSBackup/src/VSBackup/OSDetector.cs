/*
 * Maps the running Windows version onto the OSVersion values that Snapshot uses to choose its
 * shadow-copy implementation. Only NT-family systems are recognised; anything else is reported as
 * Unsupported.
 */
using System;

namespace VSBackup
{
    public class OSDetector
    {
        public static OSVersion GetWindowsVersion
        {
            get
            {
                OperatingSystem os = System.Environment.OSVersion;

                // Version 5.1 maps to XP and 5.2 to Server 2003. Any 6.x version, whatever its
                // minor number, maps to WindowsVista.
                if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 1)
                {
                    return OSVersion.WindowsXP;
                }
                else if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 2)
                {
                    return OSVersion.Windows2003Server;
                }
                else if (os.Platform == PlatformID.Win32NT && os.Version.Major == 6)
                {
                    return OSVersion.WindowsVista;
                }
                else
                {
                    return OSVersion.Unsupported;
                }
            }
        }

        public static bool IsVista
        {
            get
            {
                OSVersion ver = GetWindowsVersion;
                return ver == OSVersion.WindowsVista; 
            }
        }
    }
}
