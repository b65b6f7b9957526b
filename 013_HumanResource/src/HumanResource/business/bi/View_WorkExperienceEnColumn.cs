/*
 * Holds the v_workexperience view name in tabName and each of its column names as a string
 * constant whose value equals its own identifier.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// 工作经历视图 v_workexperience 的列名
	/// </summary>
	public struct View_WorkExperienceEnColumn
	{
		/// <summary>
		/// tabName names the view itself and is not one of its columns.
		/// </summary>
		public const string tabName="v_workexperience";
		public const string workexperienceid="workexperienceid";
		public const string deptname="deptname";
		public const string employeeid="employeeid";
		public const string employeeno="employeeno";
		public const string employeename="employeename";
		public const string startdate="startdate";
		public const string enddate="enddate";
		public const string position="position";
		public const string company="company";
		public const string reason="reason";
		public const string description="description";
	}
}
