
namespace humanresource.business.bi
{
	/// <summary>
	/// BankAccount 业务处理逻辑接口
	/// </summary>
	public interface BankAccountBI : DefaultBankAccountBI
	{
		bool RetrieveByEmployeeID(string employeeid);
	}
}
