/*
 * Keeps an ordered list of RecoveryInfo items on top of CollectionBase, with a typed indexer and
 * typed Add, IndexOf, Insert, Remove and Contains that forward to the inner list, while the
 * override hooks reject any other object type.
 */
using System;
using System.Collections;

namespace PrinoVik.RecoveryProviders {
	public class RecoveryInfoCollection : CollectionBase {
		public RecoveryInfo this[int index] {
			get {
				return (RecoveryInfo)List[index];
			}
			set {
				List[index] = value;
			}
		}

		public int Add(RecoveryInfo value) {
			return List.Add(value);
		}

		public int IndexOf(RecoveryInfo value) {
			return List.IndexOf(value);
		}

		public void Insert(int index, RecoveryInfo value) {
			List.Insert(index, value);
		}

		/// <summary>
		/// CollectionBase throws ArgumentException when the value is not found in the list.
		/// </summary>
		public void Remove(RecoveryInfo value) {
			List.Remove(value);
		}

		public bool Contains(RecoveryInfo value) {
			return List.Contains(value);
		}

		/// <summary>
		/// The check compares exact runtime types, so an instance of a class derived from
		/// RecoveryInfo is rejected as well.
		/// </summary>
		protected override void OnInsert(int index, Object value) {
			if (value.GetType() != typeof(RecoveryInfo))
				throw new ArgumentException("value must be of type RecoveryInfo.", "value");
		}

		protected override void OnRemove(int index, Object value) {
			if (value.GetType() != typeof(RecoveryInfo))
				throw new ArgumentException("value must be of type RecoveryInfo.", "value");
		}

		protected override void OnSet(int index, Object oldValue, Object newValue) {
			if (newValue.GetType() != typeof(RecoveryInfo))
				throw new ArgumentException("newValue must be of type RecoveryInfo.", "newValue");
		}

		/// <summary>
		/// CollectionBase calls OnValidate before the other hooks on insert, set and remove, and a
		/// null value makes GetType throw NullReferenceException here instead of ArgumentException.
		/// </summary>
		protected override void OnValidate(Object value) {
			if (value.GetType() != typeof(RecoveryInfo))
				throw new ArgumentException("value must be of type RecoveryInfo.");
		}
	}
}
