/*
 * Declares the LeaveApply columns as string get/set properties on BusinessInterface, one per
 * column. The start, end and leave dates are strings too, so any parsing happens outside this
 * contract.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// LeaveApply 表的列属性和基本操作
	/// </summary>
	public interface DefaultLeaveApplyBI : BusinessInterface
	{
		string LEAVEAPPLYID {get; set;}
		string EMPLOYEEID {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string LEAVETYPE {get; set;}
		string LEAVEDATE {get; set;}
		string LEAVECAUSE {get; set;}
		string LEAVEDESC {get; set;}
		string EMPLOYEESAY {get; set;}
		string COMPANYSAY {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
