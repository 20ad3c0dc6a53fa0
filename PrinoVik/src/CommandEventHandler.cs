/*
 * Declares the delegate type for handlers of events that pass a sender and CommandEventArgs.
 */
namespace PrinoVik
{
	public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}
