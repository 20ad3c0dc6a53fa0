/*
 * Keeps errors ordered by their controls' tab index, inserting each new error at its sorted place.
 * The indexer setter writes in place without re-sorting.
 */
#region Using Directives
using System;
using System.Collections;
using System.Windows.Forms;
#endregion Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Collection with Error.
	/// </summary>
	internal class ErrorCollection : CollectionBase
	{
		public Error this[int index]
		{
			get{ return (Error)List[index]; }
			set{ List[index] = value; }
		}
		
		public void Add(Error value)
		{
			int index = 0;
			// Errors with an equal tab index keep insertion order. For example, indexes 1, 3, 3
			// plus a new 3 puts the new error at position 3.
			while (index < List.Count && this[index].Index <= value.Index)
			{
				index++;
			}
			List.Insert(index, value);
		}
		
		public int IndexOf(Error value)
		{
			return List.IndexOf(value);
		}
		
		public void Remove(Error value)
		{
			List.Remove(value);
		}
		
		public bool Contains(Error value)
		{
			return List.Contains(value);
		}
		
		protected override void OnValidate(Object value)
		{
			if (!(value is Error))
			{
				throw new ArgumentException("value must be of type Error.", "value");
			}
		}
	}
}
