using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_productprocedure表的业务对象
	/// </summary>
	public class ProductProcedureBO : DefaultProductProcedureBO, ProductProcedureBI
	{
	}
}
