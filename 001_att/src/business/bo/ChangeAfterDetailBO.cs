/*
 * Concrete ChangeAfterDetailBI type; every member comes from DefaultChangeAfterDetailBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 调班后排班
	/// </summary>
	public class ChangeAfterDetailBO : DefaultChangeAfterDetailBO, ChangeAfterDetailBI
	{
		public ChangeAfterDetailBO()
		{
		}
	}
}
