using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_payeditemformat表的业务对象
	/// </summary>
	public class PayedItemFormatBO : DefaultPayedItemFormatBO, PayedItemFormatBI
	{
	}
}
