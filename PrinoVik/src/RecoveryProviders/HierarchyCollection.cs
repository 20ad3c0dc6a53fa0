/*
 * A typed list of Hierarchy nodes built on CollectionBase. The accessors cast to and from the
 * inner list, and each hook accepts only values whose runtime type is exactly Hierarchy.
 */
using System;

namespace PrinoVik.RecoveryProviders
{
	internal class HierarchyCollection : System.Collections.CollectionBase
	{
		public Hierarchy this[int index]
		{
			get
			{
				return (Hierarchy) List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		public int Add(Hierarchy value)
		{
			return List.Add(value);
		}
		public int IndexOf(Hierarchy value)
		{
			return List.IndexOf(value);
		}
		public void Insert(int index, Hierarchy value)
		{
			List.Insert(index, value);
		}
		public void Remove(Hierarchy value)
		{
			List.Remove(value);
		}
		public bool Contains(Hierarchy value)
		{
			return List.Contains(value);
		}
		protected override void OnInsert(int index, Object value)
		{
			if (value.GetType() != typeof(Hierarchy))
			{
				throw new ArgumentException("value must be of type Hierarchy.", "value");
			}
		}
		protected override void OnRemove(int index, Object value)
		{
			if (value.GetType() != typeof(Hierarchy))
			{
				throw new ArgumentException("value must be of type Hierarchy.", "value");
			}
		}
		protected override void OnSet(int index, Object oldValue, Object newValue)
		{
			if (newValue.GetType() != typeof(Hierarchy))
			{
				throw new ArgumentException("newValue must be of type Hierarchy.", "newValue");
			}
		}
		/// <summary>
		/// CollectionBase runs this before every add, insert, remove and set, so a value of the
		/// wrong type is rejected before the inner list changes.
		/// </summary>
		protected override void OnValidate(Object value)
		{
			if (value.GetType() != typeof(Hierarchy))
			{
				throw new ArgumentException("value must be of type Hierarchy.");
			}
		}
	}
}
