using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_evaluationdetail表的业务对象
	/// </summary>
	public class EvaluationDetailBO : DefaultEvaluationDetailBO, EvaluationDetailBI
	{
	}
}
