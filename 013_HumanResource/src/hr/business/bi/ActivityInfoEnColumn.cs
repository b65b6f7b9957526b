/*
 * Lists the lowercase database column names for activity info records and their Chinese display
 * labels. Each struct's Columns array gives the same four fields in the same order.
 */
namespace  hr.business.bi
{
	public struct ActivityInfoEnColumn
	{
        public const string ACTIVITYINFOID = "activityinfoid";
        public const string ACTIVITYID = "activityid";
        public const string CANACCESSBYMANAGER = "canaccessbymanager";
        public const string CANACCESSBYPARENTMANAGER = "canaccessbyparentmanager";
        /// <summary>
        /// Index i here pairs with index i of ActivityInfoCnColumn.Columns.
        /// </summary>
        public static readonly string[] Columns = new string[] { ACTIVITYINFOID, ACTIVITYID, CANACCESSBYMANAGER, CANACCESSBYPARENTMANAGER };
	}

	public struct ActivityInfoCnColumn
	{
        public const string ACTIVITYINFOID = "动作信息编号";
        public const string ACTIVITYID = "动作编号";
        public const string CANACCESSBYMANAGER = "主管权限";
        public const string CANACCESSBYPARENTMANAGER = "上级主管权限";
        public static readonly string[] Columns = new string[] { ACTIVITYINFOID, ACTIVITYID, CANACCESSBYMANAGER, CANACCESSBYPARENTMANAGER };
	}
}
