using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Waterelecfees 业务处理逻辑接口
	/// </summary>
	public interface WaterelecfeesBI : DefaultWaterelecfeesBI
	{
		/// <summary>
		/// 检索月份的所有信息
		/// </summary>
		/// <param name="month"></param>
		/// <returns></returns>
		DataView GetSumWaterElecfees(string month);

		/// <summary>
		/// 检索出月份添加所需要的列
		/// </summary>
		/// <param name="month"></param>
		/// <returns></returns>
		DataView GetAddWaterElecfees(string month);
	}
}
