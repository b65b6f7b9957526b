/*
 * Names the work-experience custom-column table and its key column as constants for code that
 * addresses that table.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// 工作经历自定义列表 t_customercolumn_workexperience 的列名
	/// </summary>
	public struct CustomerColumnWorkExperienceEnColumn
	{
		public const string tabName="t_customercolumn_workexperience";
		public const string customercolumn_workexperienceid="customercolumn_workexperienceid";
	}
}
