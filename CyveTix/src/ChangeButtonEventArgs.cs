/*
 * Immutable event data that carries a button's name together with its enabled and visible flags;
 * the constructor sets all three, and they are exposed only through read-only properties.
 */
using System;

namespace CyveTix
{
	public class ChangeButtonEventArgs : EventArgs
	{
		#region Properties and Variables

		private string _name;
		public string Name
		{
			get { return _name; }
		}

		private bool _enabled;
		public bool Enabled
		{
			get { return _enabled; }
		}

		private bool _visible;
		public bool Visible
		{
			get { return _visible; }
		}

		#endregion

		public ChangeButtonEventArgs(string name, bool enabled, bool visible)
		{
			_name = name;
			_enabled = enabled;
			_visible = visible;
		}
	}
}
