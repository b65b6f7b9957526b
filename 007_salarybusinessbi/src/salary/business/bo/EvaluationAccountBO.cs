using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_evaluationaccount表的业务对象
	/// </summary>
	public class EvaluationAccountBO : DefaultEvaluationAccountBO, EvaluationAccountBI
	{
	}
}
