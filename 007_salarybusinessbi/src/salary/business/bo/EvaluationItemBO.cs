using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_evaluationitem表的业务对象
	/// </summary>
	public class EvaluationItemBO : DefaultEvaluationItemBO, EvaluationItemBI
	{
	}
}
