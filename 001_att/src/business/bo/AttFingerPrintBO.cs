/*
 * Concrete AttFingerPrintBI type; every member comes from DefaultAttFingerPrintBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 指纹
	/// </summary>
	public class AttFingerPrintBO : DefaultAttFingerPrintBO, AttFingerPrintBI
	{
		public AttFingerPrintBO()
		{
		}
	}
}
