/*
 * Declares three string properties: the record's own key, the ATTCHANGEBILLID it belongs to, and
 * EMPLOYEEID.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 调班人员的字段接口
	/// </summary>
	public interface DefaultAttChangeEmployeeBI : BusinessInterface ,BaseBI
	{
		string ATTCHANGEEMPLOYEEID{set;get;}
		string ATTCHANGEBILLID{set;get;}
		string EMPLOYEEID{set;get;}
	}
}
