/*
 * Stores one reminder for a USERID, tied to an EMPLOYEEID and an ASSOCIATEDID; dates, times, the
 * repeat type and flags such as ISALERT and ISLUNARDATE are all plain strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Reminder 表的列属性和基本操作
	/// </summary>
	public interface DefaultReminderBI : BusinessInterface
	{
		string REMINDERID {get; set;}
		string USERID {get; set;}
		string REMINDERNAME {get; set;}
		string REMINDERTYPE {get; set;}
		string REMINDERDATE {get; set;}
		string ENDDATE {get; set;}
		string ALERTDATE {get; set;}
		string REPEATTYPE {get; set;}
		string ASSOCIATEDID {get; set;}
		string ISALERT {get; set;}
		string DESCRIPTION {get; set;}
		string ALERTTIME {get; set;}
		string ISLUNARDATE {get; set;}
		string EMPLOYEEID {get; set;}
	}
}
