namespace SOSLibrary
{
	/// <summary>
	/// Told when the protect lists change, so that the explorer overlay icons can be refreshed.
	/// </summary>
	public interface IOverlayObserver
	{
		void Notify(OverlayMessage message);
	}

	public enum OverlayMessage : ushort
	{
		UPDATE_CACHE = 1
	}

	/// <summary>
	/// One command to the explorer extension: a path ("" for all) and an OverlayMessage.
	/// </summary>
	public struct OverlayCommand
	{
		public string path;
		public ushort command;
	}
}
