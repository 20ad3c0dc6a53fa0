#region Using Directives
using System;
using System.Collections;
using System.Drawing.Design;
#endregion // Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Condition collection.
	/// </summary>
	public class ConditionCollection : CollectionBase
	{
		/// <summary>
		/// Conditions enumeration.
		/// </summary>
		/// <param name="index">Condition index.</param>
		/// <returns>Condition at <b>index</b>.</returns>
		public BaseCondition this[int index]
		{
			// The cast throws if a non-condition got in, though OnValidate blocks that on insert
			// and set.
			get{ return (BaseCondition)List[index]; }
			set{ List[index] = value; }
		}
		
		/// <summary>
		/// Adds <see cref="NordaRix.ValidatorControls.BaseCondition"/>.
		/// </summary>
		/// <param name="value">Condition.</param>
		/// <returns>The index at which the value has is been added.</returns>
		public int Add(BaseCondition value)
		{
			return List.Add(value);
		}
		
		/// <summary>
		/// Returns the index of the first occurrence of a value in the collection.
		/// </summary>
		/// <param name="value">Condition.</param>
		/// <returns>
		/// The zero-based index of the first occurrence of value in the System.Collections.IList,
		/// if found; otherwise, -1.
		/// </returns>
		public int IndexOf(BaseCondition value)
		{
			return List.IndexOf(value);
		}
		
		/// <summary>
		/// Inserts an item to the collection at the specified index.
		/// </summary>
		/// <param name="index">Index.</param>
		/// <param name="value">Condition.</param>
		public void Insert(int index, BaseCondition value)
		{
			List.Insert(index, value);
		}
		
		/// <summary>
		/// Removes the first occurrence of a specific object from the System.Collections.IList.
		/// </summary>
		/// <param name="value">Condition.</param>
		public void Remove(BaseCondition value)
		{
			List.Remove(value);
		}
		
		/// <summary>
		/// Determines whether the collection contains a specific condition.
		/// </summary>
		/// <param name="value">Condition.</param>
		/// <returns>
		/// true if the <see cref="NordaRix.ValidatorControls.ConditionCollection"/> contains the specific value;
		/// otherwise, false.
		/// </returns>
		public bool Contains(BaseCondition value)
		{
			return List.Contains(value);
		}
		
		/// <summary>
		/// Empty overrides add no behaviour over CollectionBase.
		/// </summary>
		protected override void OnInsert(int index, Object value)
		{
		}
		
		protected override void OnRemove(int index, Object value)
		{
		}
		
		protected override void OnSet(int index, Object oldValue, Object newValue)
		{
		}
		
		/// <summary>
		/// CollectionBase calls this before insert and set, so null is rejected too.
		/// </summary>
		protected override void OnValidate(Object value)
		{
			if (!(value is BaseCondition))
			{
				throw new ArgumentException("value must be of type BaseCondition.", "value");
			}
		}

	}
}
