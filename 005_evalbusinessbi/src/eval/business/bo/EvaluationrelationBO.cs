/*
 * Lists evaluation relations, each pairing an assessor with an object for one indicator property.
 * SELECT_RELATION and FROM_RELATION give every query the same core columns, including the
 * assessor's name; the department and employee variants add object columns and filter by the
 * template's object type.
 */
using System.Data;
using eval.business.bi;
using eval.business.util;

namespace eval.business.bo
{
	/// <summary>
	/// 考核关系：考核人对考核对象的某指标属性打分
	/// </summary>
	public class EvaluationrelationBO : DefaultEvaluationrelationBO, EvaluationrelationBI
	{
		const string SELECT_RELATION = "SELECT r.evaluationrelationid,i.evaluationaccountid,r.indicatorid,i.indicatorname,r.indicatorpropertyid,p.propertyname,r.objectid,r.assessor,s.employeename AS assessorname";
		/// <summary>
		/// The INNER JOIN on t_indicator drops relations without an indicator; the property and
		/// assessor joins are left, so their names may be null.
		/// </summary>
		const string FROM_RELATION = " FROM t_evaluationrelation r INNER JOIN t_indicator i ON i.indicatorid=r.indicatorid LEFT JOIN t_indicatorproperty p ON p.indicatorpropertyid=r.indicatorpropertyid LEFT JOIN t_employee s ON s.employeeid=r.assessor";

		public DataView DeptQueryByCondition(string strWhere)
		{
			return QueryView(SELECT_RELATION + ",d.deptname" + FROM_RELATION
				+ " INNER JOIN t_evaluationaccount a ON a.evaluationaccountid=i.evaluationaccountid AND a.objecttype=@objecttype LEFT JOIN t_department d ON d.deptid=r.objectid", strWhere, "objectid,indicatorid", Param("objecttype", EvalObjectType.DEPARTTMENT));
		}

		public DataView EmployeesQueryByCondition(string strWhere)
		{
			// t_employee is joined twice: alias s names the assessor and alias m the assessed
			// object, so employeename and assessorname can differ.
			return QueryView(SELECT_RELATION + ",m.employeeno,m.employeename" + FROM_RELATION
				+ " INNER JOIN t_evaluationaccount a ON a.evaluationaccountid=i.evaluationaccountid AND a.objecttype=@objecttype LEFT JOIN t_employee m ON m.employeeid=r.objectid", strWhere, "objectid,indicatorid", Param("objecttype", EvalObjectType.EMPLOYEE));
		}

		/// <summary>
		/// 一个模板中某考核人对某对象的考核关系
		/// </summary>
		public DataView QueryEvaluationRelation(string objectid, string assessee, string evaluationaccountid)
		{
			// The assessee argument is matched against r.assessor; no object-type filter is
			// applied, and the template is matched through the indicator's evaluationaccountid.
			return QueryView(SELECT_RELATION + FROM_RELATION + " WHERE r.objectid=@objectid AND r.assessor=@assessor AND i.evaluationaccountid=@accountid", null, "indicatorid",
				Param("objectid", objectid), Param("assessor", assessee), Param("accountid", evaluationaccountid));
		}

		public DataView ShortQueryByCondition(string strWhere)
		{
			return QueryView("SELECT evaluationrelationid,indicatorid,indicatorpropertyid,objectid,assessor FROM t_evaluationrelation", strWhere, null);
		}
	}
}
