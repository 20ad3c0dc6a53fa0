/*
 * Produces display strings for files: shell type names fetched through ImageService.GetIconInfo
 * and cached in two static Hashtables, one keyed by file name and one by extension, and
 * human-readable sizes built with 1024-based units and numbers grouped by spaces. Cache entries
 * are never removed, and an empty type name is cached like any other result. The class has a
 * private constructor and only static members.
 */
using System;
using System.Collections;
using System.Text;
using Microsoft.Win32;
using System.Globalization;
using LanriVo;

namespace PrinoVik
{
    public sealed class FileInfoService
    {
        private FileInfoService()
        {
        }
        static Hashtable tbl_filename_Type = new Hashtable();
        static Hashtable tbl_ext_Type = new Hashtable();
        /// <summary>
        /// Define a type of file. If file exists it will be checked.
        /// </summary>
        /// <param name="filename">Name of file (or ext with '.')</param>
        public static string TypeOfFile_ByFileName(string filename)
        {
            if(!tbl_filename_Type.ContainsKey(filename))
            {
                ImageService.SHFILEINFO fileInfo;
                fileInfo = ImageService.GetIconInfo(filename, ImageService.SHGFI.SHGFI_TYPENAME);
                if (fileInfo.szTypeName == string.Empty)
                {
                    fileInfo = ImageService.GetIconInfo(filename, ImageService.SHGFI.SHGFI_TYPENAME | ImageService.SHGFI.SHGFI_USEFILEATTRIBUTES);
                }
                tbl_filename_Type.Add(filename, fileInfo.szTypeName);
                return fileInfo.szTypeName;               
            }
            else { return (string)tbl_filename_Type[filename];}
        }
        /// <summary>
        /// Define a type of file. Returns a type of file with given extension.
        /// </summary>
        /// <param name="ext">Extension without '.' </param>
        public static string TypeOfFile_ByFileExt(string ext)
        {
            if (!tbl_ext_Type.ContainsKey(ext))
            {
                ImageService.SHFILEINFO fileInfo;
                fileInfo = ImageService.GetIconInfo("." + ext, ImageService.SHGFI.SHGFI_TYPENAME | ImageService.SHGFI.SHGFI_USEFILEATTRIBUTES);
                tbl_ext_Type.Add(ext, fileInfo.szTypeName);
                return fileInfo.szTypeName;
            }
            else { return (string)tbl_ext_Type[ext]; }
        }
        public static string SizeOfFile(Int64 size)
        {
            return SizeOfFile(size, DescSize.None);
        }
        /// <summary>
        /// Selects the extra figure that SizeOfFile appends in parentheses; None appends nothing,
        /// Long is an alias of Bytes and GB an alias of GBytes.
        /// </summary>
        public enum DescSize
        {
            None = 0,
            Bytes,
            Kbytes,
            Mbyte,
            GBytes,
            GB = GBytes,
            Long = Bytes,
        }
        /// <summary>
        /// Picks the largest unit whose value stays below 1024, using floating-point division: 1536
        /// gives 1536 / 1024 = 1.5, so "1.5 " followed by the Kb resource. Sizes of 1024 GB or more
        /// are shown in TB, and negative sizes fall into the bytes branch. With Bytes, 1536 then
        /// gets " (1 536 " plus the bytes resource and ")".
        /// </summary>
        public static string SizeOfFile(Int64 size, DescSize desc)
        {
            StringBuilder output = new StringBuilder();
            const double KB = 1024;
            const double MB = KB * 1024;
            const double GB = MB * 1024;
            const double TB = GB * 1024;
            double sizeD;
            if (size < KB)
            {
                output.Append(FormatNum(size) + " " + Properties.Resources.size_bytes);
            }
            else if ((sizeD = (size / KB)) < KB)
            {
                output.Append(FormatNum(sizeD) + " " + Properties.Resources.size_Kb);
            }
            else if ((sizeD = (size / MB)) < KB)
            {
                output.Append(FormatNum(sizeD) + " " + Properties.Resources.size_Mb);
            }
            else if ((sizeD = (size / GB)) < KB)
            {
                output.Append(FormatNum(sizeD) + " " + Properties.Resources.size_Gb);
            }
            else
            {
                sizeD = size / TB;
                output.Append(FormatNum(sizeD) + " " + Properties.Resources.size_Tb);
            }
            switch (desc)
            {
                case DescSize.Bytes:
                    output.AppendFormat(" ({0} {1})", FormatNum(size), Properties.Resources.size_bytes);
                    return output.ToString();
                case DescSize.Kbytes:
                    // The unit is recomputed from size here, so this figure is independent of the
                    // unit chosen above.
                    output.AppendFormat(" ({0} {1})", FormatNum((sizeD = ((double)size / (double)KB))), Properties.Resources.size_Kb);
                    return output.ToString();
                case DescSize.Mbyte:
                    output.AppendFormat(" ({0} {1})", FormatNum((sizeD = ((double)size / (double)MB))), Properties.Resources.size_Mb);
                    return output.ToString();
                case DescSize.GBytes:
                    output.AppendFormat(" ({0} {1})", FormatNum((sizeD = ((double)size / (double)GB))), Properties.Resources.size_Gb);
                    return output.ToString();
                default:
                    break;
            }
            return output.ToString();
        }
        /// <summary>
        /// Number formatter.
        /// </summary>
        /// <param name="num">Number</param>
        /// <returns>String</returns>
        private static string FormatNum(Int64 num)
        {            
            NumberFormatInfo nFormat = new NumberFormatInfo();
            nFormat.NumberGroupSeparator = " ";
            nFormat.NumberDecimalDigits = 0;
            string test2 = num.ToString("N", nFormat);                    
            return test2;
        }
        /// <summary>
        /// Double formatter.
        /// </summary>
        /// <param name="num">Double number</param>
        /// <returns>String</returns>
        private static string FormatNum(double num)
        {
            NumberFormatInfo nFormat = new NumberFormatInfo();
            nFormat.NumberGroupSeparator = " ";
            nFormat.NumberDecimalDigits = 2;
            string test2 = num.ToString("N", nFormat);
            if (test2[test2.Length - 1] == '0')
            {
                test2 = test2.Substring(0, test2.Length - 1);
            }
            else
            {
                return test2;
            }
            if (test2[test2.Length - 1] == '0')
            {
                return test2.Substring(0, test2.Length - 2);
            }
            else
            {
                return test2;
            }
        }
    }
}
