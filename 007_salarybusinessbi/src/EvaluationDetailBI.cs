using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_evaluationdetail表的业务接口
	/// </summary>
	public interface EvaluationDetailBI : DefaultEvaluationDetailBI
	{
	}
}
