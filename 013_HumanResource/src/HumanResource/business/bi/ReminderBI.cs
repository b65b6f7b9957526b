using rennenex.business;
using rennenex.business.common;
using rennenex.business.bi;

namespace humanresource.business.bi
{
	/// <summary>
	/// ReminderEnColumn 的摘要说明。
	/// 通过此类可以得到表中的每个栏位，英文名称
	/// 此类由IFramework产生
	/// </summary>
	public struct ReminderEnColumn
	{
		public static readonly string[] Columns    =	new string[] {"reminderid",
"userid",
"remindername",
"remindertype",
"reminderdate",
"enddate",
"alertdate",
"repeattype",
"associatedid",
"isalert",
"description",
"alerttime",
"islunardate",
"employeeid"};
		public const string REMINDERID  = "reminderid";
		public const string USERID  = "userid";
		public const string REMINDERNAME  = "remindername";
		public const string REMINDERTYPE  = "remindertype";
		public const string REMINDERDATE  = "reminderdate";
		public const string ENDDATE  = "enddate";
		public const string ALERTDATE  = "alertdate";
		public const string REPEATTYPE  = "repeattype";
		public const string ASSOCIATEDID  = "associatedid";
		public const string ISALERT  = "isalert";
		public const string DESCRIPTION = "description";
		public const string ALERTTIME = "alerttime";
		public const string ISLUNARDATE  = "islunardate";
		public const string EMPLOYEEID  = "employeeid";
	}

	/// <summary>
	/// ReminderCnColumn 的摘要说明。
	/// 通过此类可以得到表中的每个栏位，中文名称
	/// 此类由IFramework产生
	/// </summary>
	public struct ReminderCnColumn
	{
		public static readonly string[] Columns    =	new string[] {"提醒编号",
"用户编号",
"事件名称",
"事件类型",
"事件日期",
"结束日期",
"警告日期",
"重复类型",
"相关编号",
"是否提醒",
"描述",
"警告时间",
"是否阴历",
"员工编号"};
		public const string REMINDERID  = "提醒编号";
		public const string USERID  = "用户编号";
		public const string REMINDERNAME  = "事件名称";
		public const string REMINDERTYPE  = "事件类型";
		public const string REMINDERDATE  = "事件日期";
		public const string ENDDATE  = "结束日期";
		public const string ALERTDATE  = "警告日期";
		public const string REPEATTYPE  = "重复类型";
		public const string ASSOCIATEDID  = "相关编号";
		public const string ISALERT  = "是否提醒";
		public const string DESCRIPTION = "描述";
		public const string ALERTTIME = "警告时间";
		public const string ISLUNARDATE  = "是否阴历";
		public const string EMPLOYEEID  = "员工编号";
	}
}
