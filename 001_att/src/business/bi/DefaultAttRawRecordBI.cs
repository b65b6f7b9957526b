/*
 * Declares seven string properties of an AttRawRecord entry: key, ATTMACHINEID, CARDNO, check date
 * and time, CHECKTYPE and DESCRIPTION.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 原始考勤记录的字段接口
	/// </summary>
	public interface DefaultAttRawRecordBI : BusinessInterface ,BaseBI
	{
		string ATTRAWRECORDID{set;get;}
		string ATTMACHINEID{set;get;}
		string CARDNO{set;get;}
		string CHECKDATE{set;get;}
		string CHECKTIME{set;get;}
		string CHECKTYPE{set;get;}
		string DESCRIPTION{set;get;}
	}
}
