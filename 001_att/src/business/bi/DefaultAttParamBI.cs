/*
 * Declares five string properties of an AttParam record: key, PARAMTYPE, PARAMNAME, PARAMVALUE and
 * DESCRIPTION.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤参数的字段接口
	/// </summary>
	public interface DefaultAttParamBI : BusinessInterface ,BaseBI
	{
		string ATTPARAMID{set;get;}
		string PARAMTYPE{set;get;}
		string PARAMNAME{set;get;}
		string PARAMVALUE{set;get;}
		string DESCRIPTION{set;get;}
	}
}
