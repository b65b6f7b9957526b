/*
 * Declares eleven string properties of an AttOvertimeBill record: employee, overtime type, start
 * and end times, minute count, status, auditor, bill number and ratio.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 加班单的字段接口
	/// </summary>
	public interface DefaultAttOvertimeBillBI : BusinessInterface ,BaseBI
	{
		string ATTOVERTIMEBILLID{set;get;}
		string EMPLOYEEID{set;get;}
		string OVERTIMETYPE{set;get;}
		string STARTTIME{set;get;}
		string ENDTIME{set;get;}
		string COUNTMINUTE{set;get;}
		string STATUS{set;get;}
		string AUDITOR{set;get;}
		string DESCRIPTION{set;get;}
		string OVERTIMEBILLNO{set;get;}
		string TIMERATIO{set;get;}
	}
}
