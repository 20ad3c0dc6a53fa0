/*
 * Answers three questions about a source file before it is backed up: which volume it is on,
 * whether it can be opened for reading right now, and whether that volume is a local disk.
 * GetDeviceName yields a drive name such as "C:", which is the same form IsFileLocal compares
 * against the WMI Win32_LogicalDisk DeviceID values. IsFileLocal logs and returns true whenever it
 * cannot decide.
 */
using System;
using System.IO;
using System.Management;
using LanriVo;

namespace VSBackup
{
    public class FileStateDetector
    {
        /// <summary>
        /// Takes the root directory, such as "C:\", and drops its last character to give "C:". Any
        /// failure is logged and rethrown as an ApplicationException.
        /// </summary>
        public static string GetDeviceName(string fileName)
        {
            try
            {
                FileInfo fi = new FileInfo(fileName);
                string volume = fi.Directory.Root.ToString();
                volume = volume.Substring(0, volume.Length - 1);

                return volume;
            }
            catch(Exception ex)
            {
                SysLog.LogError(ex, "Can't detect device name: " + fileName); 
                throw new ApplicationException("Can't detect device name of source file");
            }
        }

        /// <summary>
        /// Tries a shared read open. Any IOException counts as locked, and since
        /// FileNotFoundException derives from IOException, a missing file also returns true. Other
        /// exception types are not caught.
        /// </summary>
        public static bool IsFileLocked(string fileName)
        {
            FileInfo fi = new FileInfo(fileName);
            FileStream stream = null;
            try
            {
                stream = fi.OpenRead();
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Scans every logical disk for a DeviceID equal to volume. Only a match whose DriveType
        /// equals WmiDriverType.Local returns false. An Unknown type, no matching disk, or any
        /// exception is logged and returns true.
        /// </summary>
        public static bool IsFileLocal(string volume)
        {
            try
            {
                ManagementClass ldc = new ManagementClass("Win32_LogicalDisk");
                ManagementObjectCollection ldcInstances = ldc.GetInstances();

                foreach (ManagementObject mo in ldcInstances)
                {
                    object id = mo["DeviceID"];
                    if (id != null && id.ToString() == volume)
                    {
                        object oDriverType = mo["DriveType"];
                        if (id == null)
                        {
                            SysLog.LogError(null, "Can't detect drive type to detect whether drive is local or not: " + volume);
                            return true;
                        }

                        // The DriveType property is unboxed directly as uint, so any other boxed
                        // type throws, and that exception is logged by the catch below.
                        uint driveType = (uint)oDriverType;
                        if (driveType == (uint)WmiDriverType.Unknown)
                        {
                            SysLog.LogError(null, "Unknown drive type. Can't detect whether drive is local or not: " + volume);
                            return true;
                        }

                        return driveType == (uint)WmiDriverType.Local;
                    }
                }

                SysLog.LogError(null, "Can't find drive to detect whether drive is local or not: " + volume);
                return true;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "Error while detecting whether drive is local or not: " + volume);
                return true;
            }

        }


    }


}
