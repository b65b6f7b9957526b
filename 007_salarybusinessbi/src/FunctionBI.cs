using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_function表的业务接口
	/// </summary>
	public interface FunctionBI : DefaultFunctionBI
	{
	}
}
