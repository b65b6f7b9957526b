/*
 * Handler signature for status-changed events, taking a StatusChangedEventArgs.
 */
namespace rennenex.flow
{
	public delegate void StatusChangedEventHandler(object sender, StatusChangedEventArgs e);
}
