/*
 * Concrete ChangeBeforeDetailBI type; every member comes from DefaultChangeBeforeDetailBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 调班前排班
	/// </summary>
	public class ChangeBeforeDetailBO : DefaultChangeBeforeDetailBO, ChangeBeforeDetailBI
	{
		public ChangeBeforeDetailBO()
		{
		}
	}
}
