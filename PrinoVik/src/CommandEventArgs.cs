using System.Collections;

namespace PrinoVik
{
    /// <summary>
    /// Command Event Arguments
    /// </summary>
    public class CommandEventArgs
	{
        string _commandName;
        ArrayList _tags;

		/// <summary>
		/// Constructor
		/// </summary>
        /// <param name="commandName">Name of the Command</param>
        /// <param name="tags">Reference to the tag object list</param>
		public CommandEventArgs( string commandName, ArrayList tags )
		{
            _commandName = commandName;
            if (tags != null)
            {
                // Shallow copy: adding or removing items in the caller's list later does not
                // change this one, but the tag objects themselves are shared.
                _tags = (ArrayList)tags.Clone();
            }
            else
            {
                // A null list becomes empty, so Tags is never null.
                _tags = new ArrayList();
            }
		}

        /// <summary>
        /// Command Name
        /// </summary>
        public string CommandName
        {
            get { return _commandName; }
        }

        /// <summary>
        /// Tags (a list of object references)
        /// </summary>
        public ArrayList Tags
        {
            // Returns the internal copy, so handlers that modify it change what other handlers
            // see.
            get { return _tags; }
        }
    }
}
