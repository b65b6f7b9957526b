/*
 * Declares the base business interface, whose only member is a business-error event.
 */
namespace rennenex.business.common
{
	public interface BaseBI
	{
		event BusinessErrorEventHandler FireBusinessError;
	}
}
