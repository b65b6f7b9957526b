/*
 * Declares seven string properties: key, the owning ATTCHANGEBILLID, a STARTDATE to ENDDATE range,
 * ATTCLASSID, COUNTOVERTIME and DESCRIPTION.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 调班后排班的字段接口
	/// </summary>
	public interface DefaultChangeAfterDetailBI : BusinessInterface ,BaseBI
	{
		string CHANGEAFTERDETAILID{set;get;}
		string ATTCHANGEBILLID{set;get;}
		string STARTDATE{set;get;}
		string ENDDATE{set;get;}
		string ATTCLASSID{set;get;}
		string COUNTOVERTIME{set;get;}
		string DESCRIPTION{set;get;}
	}
}
