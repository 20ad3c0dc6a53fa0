/*
 * Keeps an ordered list of BaseWizardStep objects on CollectionBase, whose untyped List sends each
 * add, insert, set and remove through the hooks below. Those hooks throw ArgumentException for any
 * non-null value of another type, but let null entries in.
 */
using System;
using NordaRix;

namespace CyveTix
{
	public class BaseWizardStepCollection : System.Collections.CollectionBase
	{
        #region Properties
        public BaseWizardStep this[int index]
		{
			get
			{
				// An index outside 0..Count-1 throws from the underlying list before this cast
				// runs.
				return (BaseWizardStep)List[index];
			}
			set
			{
                List[index] = value;
			}
		}
        #endregion

        #region Methods
        public int Add(BaseWizardStep value)
		{
			// Returns the new item's position, e.g. 0 for the first step added to an empty
			// collection.
			return List.Add(value);
		}

		public int IndexOf(BaseWizardStep value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, BaseWizardStep value)
		{
			List.Insert(index, value);
		}

		public void Remove(BaseWizardStep value)
		{
			List.Remove(value);
		}

        public bool Contains(BaseWizardStep value)
        {
            return List.Contains(value);
        }
        #endregion

        #region Protected Methods
        protected override void OnInsert(int index, Object value)
		{
			if (value != null  && !(value is BaseWizardStep))
			{
				throw new ArgumentException("value must be of type BaseWizardStep.", "value");
			}

		}

		protected override void OnRemove(int index, Object value)
		{
			if (value != null  && !(value is BaseWizardStep))
			{
				throw new ArgumentException("value must be of type BaseWizardStep.", "value");
			}
		}

		protected override void OnSet(int index, Object oldValue, Object newValue)
		{
			if (newValue != null && !(newValue is BaseWizardStep))
			{
				throw new ArgumentException("newValue must be of type BaseWizardStep.", "newValue");
			}
		}

		/// <summary>
		/// CollectionBase calls this before the matching OnInsert, OnSet or OnRemove, so those
		/// hooks repeat the same type check.
		/// </summary>
		protected override void OnValidate(Object value)
		{
			if (value != null && !(value is BaseWizardStep))
			{
				throw new ArgumentException("value must be of type BaseWizardStep.");
			}
		}
        #endregion
    }
}
