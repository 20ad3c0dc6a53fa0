using SOSLibrary.SosClasses;

namespace SStorageLib
{
	/// <summary>
	/// An entry of the version combo over a file row: one stored version of the file.
	/// </summary>
	public class VersionWrapper
	{
		public FileVersion version;

		public VersionWrapper(FileVersion version)
		{
			this.version = version;
		}

		/// <summary>
		/// The text of the version cell, "v" and the version number (e.g. "v2").
		/// </summary>
		public string SelectedVersion
		{
			get { return "v" + version.VersionNumber.ToString(); }
		}

		public override string ToString()
		{
			return SelectedVersion + "  " + version.VersionDate.ToString();
		}
	}
}
