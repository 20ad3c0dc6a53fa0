/*
 * Holds the versions of one RecoverFileInfo, giving each VersionInfo added through Add or Insert a
 * link back to that parent and clearing the link on Remove. The typed members forward to
 * CollectionBase's list, and the override hooks reject any object whose exact type is not
 * VersionInfo.
 */
using System;
using System.Collections;

namespace PrinoVik.RecoveryProviders {
	public class VersionInfoCollection : CollectionBase {
		/// <summary>
		/// Items get the parent only when they enter through Add or Insert, so changing
		/// ParentFileInfo later leaves items already in the list pointing at the old parent.
		/// </summary>
		private RecoverFileInfo parentFileInfo;
		public RecoverFileInfo ParentFileInfo {
			get {
				return parentFileInfo;
			}
			set {
				parentFileInfo = value;
			}
		}

		public VersionInfoCollection(RecoverFileInfo parentFileInfo) {
			this.parentFileInfo = parentFileInfo;
		}

		public VersionInfo this[int index] {
			get {
				return (VersionInfo)List[index];
			}
			set {
				// Unlike Add and Insert, this setter does not assign ParentFileInfo, so an item
				// placed by index keeps whatever parent it had before.
				List[index] = value;
			}
		}

		public int Add(VersionInfo value) {
			value.ParentFileInfo = parentFileInfo;
			return List.Add(value);
		}

		public int IndexOf(VersionInfo value) {
			return List.IndexOf(value);
		}

		public void Insert(int index, VersionInfo value) {
			value.ParentFileInfo = parentFileInfo;
			List.Insert(index, value);
		}

		public void Remove(VersionInfo value) {
			// The link is cleared before the list removal, so it is null even when the item was
			// not in the list and CollectionBase throws.
			value.ParentFileInfo = null;
			List.Remove(value);
		}

		public bool Contains(VersionInfo value) {
			return List.Contains(value);
		}

		protected override void OnInsert(int index, Object value) {
			if (value.GetType() != typeof(VersionInfo))
				throw new ArgumentException("value must be of type VersionInfo.", "value");
		}

		protected override void OnRemove(int index, Object value) {
			if (value.GetType() != typeof(VersionInfo))
				throw new ArgumentException("value must be of type VersionInfo.", "value");
		}

		protected override void OnSet(int index, Object oldValue, Object newValue) {
			if (newValue.GetType() != typeof(VersionInfo))
				throw new ArgumentException("newValue must be of type VersionInfo.", "newValue");
		}

		protected override void OnValidate(Object value) {
			if (value.GetType() != typeof(VersionInfo))
				throw new ArgumentException("value must be of type VersionInfo.");
		}
	}
}
