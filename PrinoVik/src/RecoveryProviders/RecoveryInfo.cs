/*
 * Describes one recoverable item by size, upload time, VlistPK key, version number and path, and
 * works out its file name from the path only when asked.
 */
using System;

namespace PrinoVik.RecoveryProviders {
	public class RecoveryInfo {

		public long Size;
		public DateTime DateUpload;
		public string VlistPK;

		private int version=1;

		private string fullPath;
		private string fileName;
		/// <summary>
		/// Starts true so the first FileName read computes the name, and the FullPath setter sets
		/// it again so a new path never returns an old cached name.
		/// </summary>
		private bool invalidFileName=true;

		public RecoveryInfo() {
		}

		public int Version {
			get {
				return version;
			}
			set {
				version=value;
			}
		}

		public string FullPath {
			get {
				return fullPath;
			}
			set {
				fullPath = value;
				invalidFileName = true;
			}
		}

		public string FileName {
			get {
				if (invalidFileName) {
					// Keeps the text after the last backslash: for C:\docs\a.txt pos is 7 and the
					// result is a.txt, while a path with no backslash is returned whole.
					int pos = fullPath.LastIndexOf("\\");
					if (pos != -1) {
						fileName = fullPath.Substring(pos + 1, fullPath.Length - pos - 1);
					} else fileName = fullPath;
					invalidFileName = false;
				}
				return fileName;
			}
		}
	}
}
