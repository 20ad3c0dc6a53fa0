/*
 * Describes one stored version of a file, linked back to its parent RecoverFileInfo, and renders
 * itself for display through resource format strings and the application's date and time settings.
 */
using System;

namespace PrinoVik.RecoveryProviders {
	public class VersionInfo {

		private RecoverFileInfo parentFileInfo;
		public long Size;
		public DateTime DateUpload;
		public string VlistPK;

		private int version=1;           

		public VersionInfo() {
		}

		public RecoverFileInfo ParentFileInfo {
			get {
				return parentFileInfo;
			}
			set {
				parentFileInfo = value;
			}
		}

		public int Version {
			get {
				return version;
			}
			set {
				version=value;
			}
		}

		/// <summary>
		/// Joins the parent's FullPath, ?ver= and VlistPK, so path C:\a.txt and key 5 give
		/// C:\a.txt?ver=5; ParentFileInfo must be set first, which VersionInfoCollection's Add and
		/// Insert do.
		/// </summary>
		public string Tag {
			get { 
				return parentFileInfo.FullPath + "?ver=" + VlistPK;
			}
		}

		public override string ToString() {
			// Fills in the version, the upload date and time, and the size as
			// FileInfoService.SizeOfFile formats it.
			return String.Format(PrinoVik.Properties.Resources.RecoveryInfoFormat, Version, DateUpload.ToString(LanriVo.AppSettings.ShortDateFormat + " " + LanriVo.AppSettings.TimeFormat), FileInfoService.SizeOfFile(Size));
		}

		public string ToStringShort() {
			return String.Format(PrinoVik.Properties.Resources.RecoveryInfoShortFormat, Version);
		}
	}
}
