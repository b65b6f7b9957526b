/*
 * Lists the departments a template applies to, adding each department's name through a left join.
 */
using System.Data;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 考核模板适用的部门
	/// </summary>
	public class Evaluationaccount_deptBO : DefaultEvaluationaccount_deptBO, Evaluationaccount_deptBI
	{
		/// <summary>
		/// 模板与部门的对应，带部门名称
		/// </summary>
		public DataView ShortQueryByCondition(string strWhere)
		{
			// Rows whose deptid has no department keep a null deptname; results sort by deptid.
			return QueryView("SELECT a.evaluationaccount_deptid,a.evaluationaccountid,a.deptid,d.deptname FROM t_evaluationaccount_dept a LEFT JOIN t_department d ON d.deptid=a.deptid", strWhere, "deptid");
		}
	}
}
