using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_function表的业务对象
	/// </summary>
	public class FunctionBO : DefaultFunctionBO, FunctionBI
	{
	}
}
