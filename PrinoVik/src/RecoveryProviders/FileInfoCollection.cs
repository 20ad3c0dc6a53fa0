/*
 * A typed list of RecoverFileInfo built on CollectionBase. The indexer and methods cast to and
 * from the inner list, and the overridden hooks reject any value whose runtime type is not exactly
 * RecoverFileInfo, so subclasses are rejected as well.
 */
using System;

namespace PrinoVik.RecoveryProviders
{
	internal class FileInfoCollection : System.Collections.CollectionBase
	{
		public RecoverFileInfo this[int index]
		{
			get
			{
				return (RecoverFileInfo) List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		public int Add(RecoverFileInfo value)
		{
			return List.Add(value);
		}
		public int IndexOf(RecoverFileInfo value)
		{
			return List.IndexOf(value);
		}
		public void Insert(int index, RecoverFileInfo value)
		{
			List.Insert(index, value);
		}
		public void Remove(RecoverFileInfo value)
		{
			List.Remove(value);
		}
		public bool Contains(RecoverFileInfo value)
		{
			return List.Contains(value);
		}
		protected override void OnInsert(int index, Object value)
		{
			if (value.GetType() != typeof(RecoverFileInfo))
			{
				throw new ArgumentException("value must be of type FileInfo.", "value");
			}
		}
		protected override void OnRemove(int index, Object value)
		{
			if (value.GetType() != typeof(RecoverFileInfo))
			{
				throw new ArgumentException("value must be of type FileInfo.", "value");
			}
		}
		protected override void OnSet(int index, Object oldValue, Object newValue)
		{
			if (newValue.GetType() != typeof(RecoverFileInfo))
			{
				throw new ArgumentException("newValue must be of type FileInfo.", "newValue");
			}
		}
		/// <summary>
		/// CollectionBase calls OnValidate before each add, insert, remove and set, so this check
		/// runs ahead of the matching OnInsert, OnRemove or OnSet check, which repeats it.
		/// </summary>
		protected override void OnValidate(Object value)
		{
			if (value.GetType() != typeof(RecoverFileInfo))
			{
				throw new ArgumentException("value must be of type FileInfo.");
			}
		}
	}
}
