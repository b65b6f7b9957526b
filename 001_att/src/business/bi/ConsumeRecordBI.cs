using System.Data;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 消费记录
	/// </summary>
	public interface ConsumeRecordBI : DefaultConsumeRecordBI, BusinessInterface, BaseBI
	{
		/// <summary>
		/// 按员工和日期汇总消费与充值金额
		/// </summary>
		DataView QueryConsumeReport(string startdate, string enddate);
	}
}
