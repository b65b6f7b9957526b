using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// TransferDetailBO 异动明细业务对象
	/// </summary>
	public class TransferDetailBO : DefaultTransferDetailBO, TransferDetailBI
	{
	}
}
