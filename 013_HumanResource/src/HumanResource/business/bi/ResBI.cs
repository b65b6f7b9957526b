
/*
 * Adds BorrowRes and ReturnRes, each taking a resource ID and a decimal amount.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// Res 业务处理逻辑接口
	/// </summary>
	public interface ResBI : DefaultResBI
	{
		bool BorrowRes(string resid,decimal amount);
		bool ReturnRes(string resid,decimal amount);
	}
}
