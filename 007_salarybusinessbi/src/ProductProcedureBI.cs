using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_productprocedure表的业务接口
	/// </summary>
	public interface ProductProcedureBI : DefaultProductProcedureBI
	{
	}
}
