/*
 * Binds DefaultLostCardBO to the LostCardBI interface and adds no members.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 挂失记录
	/// </summary>
	public class LostCardBO : DefaultLostCardBO, LostCardBI
	{
		public LostCardBO()
		{
		}
	}
}
