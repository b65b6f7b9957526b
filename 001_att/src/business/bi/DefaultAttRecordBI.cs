/*
 * Declares eight string properties of an AttRecord entry; unlike the raw record it also carries
 * EMPLOYEEID alongside CARDNO and ATTMACHINEID.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤流水记录的字段接口
	/// </summary>
	public interface DefaultAttRecordBI : BusinessInterface ,BaseBI
	{
		string ATTRECORDID{set;get;}
		string ATTMACHINEID{set;get;}
		string EMPLOYEEID{set;get;}
		string CARDNO{set;get;}
		string CHECKDATE{set;get;}
		string CHECKTIME{set;get;}
		string CHECKTYPE{set;get;}
		string DESCRIPTION{set;get;}
	}
}
