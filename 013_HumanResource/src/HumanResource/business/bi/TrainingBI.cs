using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Training 业务处理逻辑接口
	/// </summary>
	public interface TrainingBI : DefaultTrainingBI
	{
		/// <summary>
		/// 按员工编号检索培训记录员工
		/// </summary>
		/// <param name="employeeid"></param>
		/// <returns></returns>
		DataView QueryByEmployeeID(string employeeid);
		DataView QueryUnserveredTraining(string strDate, string employeeid);
	}
}
