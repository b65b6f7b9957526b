using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_evaluationaccount表的业务接口
	/// </summary>
	public interface EvaluationAccountBI : DefaultEvaluationAccountBI
	{
	}
}
