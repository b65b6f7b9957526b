using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_payeditemformat表的业务接口
	/// </summary>
	public interface PayedItemFormatBI : DefaultPayedItemFormatBI
	{
	}
}
