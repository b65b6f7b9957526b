/*
 * Declares the ActivityInfo columns as string get/set properties on BusinessInterface, and both
 * CANACCESS columns are strings as well.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// ActivityInfo 表的列属性和基本操作
	/// </summary>
	public interface DefaultActivityInfoBI : BusinessInterface
	{
		string ACTIVITYINFOID {get; set;}
		string ACTIVITYID {get; set;}
		string CANACCESSBYMANAGER {get; set;}
		string CANACCESSBYPARENTMANAGER {get; set;}
	}
}
