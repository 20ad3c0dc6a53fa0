namespace ObreTia
{
	/// <summary>
	/// A control that can show a balloon tip: the tray icon and the text box.
	/// </summary>
	public interface IShowBalloon
	{
		void ShowBalloon(string message);
		void ShowBalloon(string message, string title);
		void ShowBalloon(string message, string title, BalloonIcon balloonIcon);
	}
}
