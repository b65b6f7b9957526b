/*
 * Adds to the SalaryLevel contract a DataView query keyed by a dept-position ID.
 */
using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// SalaryLevel 业务处理逻辑接口
	/// </summary>
	public interface SalaryLevelBI : DefaultSalaryLevelBI
	{
		DataView QueryByDeptPositionID(string deptpostionid);
	}
}
