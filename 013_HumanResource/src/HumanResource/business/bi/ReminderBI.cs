/*
 * Names the fourteen reminder columns in English and Chinese and declares the reminder business
 * interface. On top of DefaultReminderBI it adds alert handling (cancel, set, and change by
 * associated business record), listing of all alerts for everyone or for one user, condition
 * searches, and a poll for the reminders due for a user within a given interval of minutes.
 */
using System;
using System.Data;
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
		/// <summary>
		/// The English and Chinese Columns arrays both hold fourteen names in the same order, so
		/// the same index gives a column and its caption, e.g. index 12 pairs islunardate with
		/// 是否阴历.
		/// </summary>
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
		/// <summary>
		/// ASSOCIATEDID names the column that ties a reminder to a record in another business
		/// table, the value ChangIsAlert receives as its associateid parameter.
		/// </summary>
		public const string ASSOCIATEDID  = "associatedid";
		public const string ISALERT  = "isalert";
		public const string DESCRIPTION = "description";
		public const string ALERTTIME = "alerttime";
		public const string ISLUNARDATE  = "islunardate";
		/// <summary>
		/// EMPLOYEEID sits last in both Columns arrays, after ISLUNARDATE, so code that reads the
		/// arrays by position finds it at index 13.
		/// </summary>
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
		/// <summary>
		/// Chinese captions, one for each English constant of the same name in ReminderEnColumn.
		/// </summary>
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

	/// <summary>
	/// Reminder 业务处理逻辑接口
	/// </summary>
	public interface ReminderBI : DefaultReminderBI
	{
		/// <summary>
		/// 1.对重复提醒，则开启下一次提醒，更新当前记录，将是否提醒置否，保存该记录，据此提醒类型，重新设定下次故定日期，均不在改变其提醒状态
		/// 2.对不重复项，则直接取消提醒
		/// </summary>
		/// <returns></returns>
		bool CancelAlert();

		/// <summary>
		/// 获取所有的提醒记录,包括自动产生的部份,以及已提醒的部份
		/// </summary>
		/// <returns>返回匹配结果数据集</returns>
		DataView GetAllAlerts();

		/// <summary>
		/// 获取所有的提醒记录,包括自动产生的部份,以及已提醒的部份
		/// </summary>
		/// <returns>返回匹配结果数据集</returns>
		DataView GetAllAlerts(string userid);
		string CurrentOper {get; set;}
		bool SetAlert(DateTime reminderdate);

		/// <summary>
		/// 改变是否提醒以及提醒日期和说明
		/// 对于员工生日、离职日期等可以改变的日期
		/// 从序列工龄调取序列日期改变部分项目集变
		/// </summary>
		/// <param name="associateid">业务表关联编号</param>
		/// <param name="isalert">是否提醒</param>
		/// <param name="detpion">说明</param>
		/// <param name="reminderdate">提醒日期</param>
		/// <returns></returns>
		bool ChangIsAlert(string associateid,bool isalert,string detpion,DateTime reminderdate);

		/// <summary>
		/// 对日期类型进行优化处理
		/// </summary>
		/// <param name="strWhere">查询条件串</param>
		/// <returns>返回匹配结果数据集</returns>
		DataSet GetDataSet(string strWhere);

		/// <summary>
		/// 按条件查询提醒记录
		/// </summary>
		/// <param name="strWhere">查询条件串</param>
		/// <returns>返回匹配结果数据集</returns>
		DataView ScheduleSearch(string strWhere);

		/// <summary>
		/// 查询当前提醒项目
		/// </summary>
		/// <param name="userid">用户名编号</param>
		/// <param name="intervalMinute">接着执行查询的时间间隔</param>
		/// <returns></returns>
		DataView GetCurrentReminder(string userid, int intervalMinute);
	}
}
