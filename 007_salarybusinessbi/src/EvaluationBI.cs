using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_evaluation表的业务接口
	/// </summary>
	public interface EvaluationBI : DefaultEvaluationBI
	{
	}
}
