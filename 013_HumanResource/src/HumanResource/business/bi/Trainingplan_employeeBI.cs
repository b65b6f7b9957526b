/*
 * Adds to the Trainingplan_employee contract a DataView of employees queried by training plan ID.
 */
using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Trainingplan_employee 业务处理逻辑接口
	/// </summary>
	public interface Trainingplan_employeeBI : DefaultTrainingplan_employeeBI
	{
		DataView QueryEmployeesByTrainingPlanID(string trainingplanid);
	}
}
