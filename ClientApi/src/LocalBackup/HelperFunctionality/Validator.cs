using System.Text.RegularExpressions;
using System.IO;

namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Contains helper function for different validate tasks
	/// </summary>
	internal sealed class Validator
	{
		/// <summary>
		/// All members are static; the private constructor stops instances from being created.
		/// </summary>
		private Validator(){}

		public static ResultCode ValidateFileFolderName(string fileName)
		{
			ResultCode result			= ResultCode.LBAPI_InvalidFileOrFolderName;

			// A match needs a backslash before the name, so a bare
			// name such as "a.txt" fails.
			System.Text.RegularExpressions.Regex rx = 
				new System.Text.RegularExpressions.Regex(@"(?<=(?:\\))[a-zA-Z0-9\-\s_.]*$");
			// matches all alpha/numeric, space, dash, underscore and dot characters
			// that occur between the final backslash and the end 
			// of the path
			if(rx.Match(fileName).Success)
			{
				result				= ResultCode.Success;
			}

			return result;
		}
		/// <summary>
		/// Checks if file exists on the computer
		/// </summary>
		/// <param name="fileName">The string that contains the file name</param>
		/// <returns>ResultCode</returns>
		public static ResultCode IsFileExistsOnDrive(string fileName)
		{
			// A directory path gives LBAPI_FileIsDirectory instead of the generic not-found code,
			// so callers can tell the two cases apart.
			ResultCode result			= ResultCode.LBAPI_FileOrFolderNotExistOnDrive;

			if(File.Exists(fileName))
			{
				result				= ResultCode.Success;
			}
			else if (Directory.Exists(fileName))
			{
				result				= ResultCode.LBAPI_FileIsDirectory;
			}

			return result;
		}
		/// <summary>
		/// Checks if folder exists on the computer
		/// </summary>
		/// <param name="fileName">The string that contains the folder name</param>
		/// <returns>ResultCode</returns>
		public static ResultCode IsFolderExistsOnDrive(string fileName)
		{
			// This mirrors IsFileExistsOnDrive with the roles swapped: an existing file gives
			// LBAPI_DirectoryIsFile.
			ResultCode result			= ResultCode.LBAPI_FileOrFolderNotExistOnDrive;

			if(Directory.Exists(fileName))
			{
				result				= ResultCode.Success;
			}
			else if(File.Exists(fileName))
			{
				result				=  ResultCode.LBAPI_DirectoryIsFile;
			}
		
			return result;
		}
	}
}
