/*
 * Handler signature for the before-activity event, taking BeforeActivityEventArgs.
 */
namespace rennenex.flow
{
	public delegate void BeforeActivityEventHandler(object sender, BeforeActivityEventArgs e);
}
