/*
 * Chinese labels for the three training-plan-employee link columns, ordered as in
 * Trainingplan_employeeEnColumn.Columns.
 */
namespace humanresource.business.bi
{
	public struct Trainingplan_employeeCnColumn
	{
		public const string TRAININGPLAN_EMPLOYEEID="培训计划员工编号";
		public const string TRAININGPLANID="培训计划编号";
		public const string EMPLOYEEID="员工编号";
		public static readonly string[] Columns=new string[]{"培训计划员工编号","培训计划编号","员工编号"};
	}
}
