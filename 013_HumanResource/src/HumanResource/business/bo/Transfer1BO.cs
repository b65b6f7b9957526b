/*
 * Offers DefaultTransfer1BO's inherited behaviour under the Transfer1BI interface and adds nothing
 * of its own.
 */
using humanresource.business.bi;

namespace humanresource.business.bo
{
	public class transfer1BO : DefaultTransfer1BO, Transfer1BI
	{
		public transfer1BO()
		{
		}
	}
}
