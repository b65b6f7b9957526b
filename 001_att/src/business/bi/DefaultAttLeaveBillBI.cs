/*
 * Declares thirteen string properties of an AttLeaveBill record: employee, leave type, start and
 * end times, day and minute counts, status, auditor and bill number.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 请假单的字段接口
	/// </summary>
	public interface DefaultAttLeaveBillBI : BusinessInterface ,BaseBI
	{
		string ATTLEAVEBILLID{set;get;}
		string EMPLOYEEID{set;get;}
		string LEAVETYPE{set;get;}
		string STARTTIME{set;get;}
		string ENDTIME{set;get;}
		string COUNTDAYS{set;get;}
		string REASON{set;get;}
		string STATUS{set;get;}
		string AUDITOR{set;get;}
		string DESCRIPTION{set;get;}
		string LEAVEBILLNO{set;get;}
		string TIMERADIO{set;get;}
		string COUNTMINUTES{set;get;}
	}
}
