using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_evaluation表的业务对象
	/// </summary>
	public class EvaluationBO : DefaultEvaluationBO, EvaluationBI
	{
	}
}
