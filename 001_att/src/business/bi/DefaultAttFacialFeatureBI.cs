/*
 * Declares five string properties: key, EMPLOYEEID, FACIALFEATURE, PHOTO and DESCRIPTION, all as
 * strings, including the feature and photo.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 人脸信息的字段接口
	/// </summary>
	public interface DefaultAttFacialFeatureBI : BusinessInterface ,BaseBI
	{
		string ATTFACIALFEATUREID{set;get;}
		string EMPLOYEEID{set;get;}
		string FACIALFEATURE{set;get;}
		string PHOTO{set;get;}
		string DESCRIPTION{set;get;}
	}
}
