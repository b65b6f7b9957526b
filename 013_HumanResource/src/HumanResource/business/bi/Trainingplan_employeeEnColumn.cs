/*
 * English names of the three training-plan-employee link columns; Columns follows the order of
 * Trainingplan_employeeCnColumn.Columns, so indexes pair up.
 */
namespace humanresource.business.bi
{
	public struct Trainingplan_employeeEnColumn
	{
		public const string TRAININGPLAN_EMPLOYEEID="trainingplan_employeeid";
		public const string TRAININGPLANID="trainingplanid";
		public const string EMPLOYEEID="employeeid";
		public static readonly string[] Columns=new string[]{"trainingplan_employeeid","trainingplanid","employeeid"};
	}
}
