/*
 * Concrete AttFacialFeatureBI type; every member comes from DefaultAttFacialFeatureBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 人脸信息
	/// </summary>
	public class AttFacialFeatureBO : DefaultAttFacialFeatureBO, AttFacialFeatureBI
	{
		public AttFacialFeatureBO()
		{
		}
	}
}
