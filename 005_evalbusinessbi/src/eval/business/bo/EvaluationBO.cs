/*
 * Queries evaluations, each a run of a template identified by evaluationaccountid, and the
 * property values recorded in them. Lookups by id use bound parameters, while QueryAccountid takes
 * a raw condition. The two active-evaluation queries find what an employee takes part in: as an
 * assessor through t_evaluationrelation and t_indicator, or as the assessed object through
 * t_evaluationrecord, both restricted to EvaluationStatus.ACTIVE.
 */
using System.Data;
using eval.business.bi;
using eval.business.util;

namespace eval.business.bo
{
	/// <summary>
	/// 考核表（模板的一次考核）
	/// </summary>
	public class EvaluationBO : DefaultEvaluationBO, EvaluationBI
	{
		/// <summary>
		/// Column list shared by both active-evaluation queries so they return rows of the same
		/// shape.
		/// </summary>
		const string SELECT_EVALUATION = "SELECT evaluationid,evaluationaccountid,evaluationname,effectivedate,expirationdate,startdate,enddate,status,description FROM t_evaluation";

		public string QueryAccountid(string strWhere)
		{
			string strSql = "SELECT evaluationaccountid FROM t_evaluation";
			if (strWhere != null && strWhere.Length > 0)
				strSql += " WHERE " + strWhere;
			return QueryValue(strSql);
		}

		/// <summary>
		/// 考核结果：一次考核中属于某属性组的指标属性值，strCondition 进一步过滤
		/// </summary>
		public DataView QueryEvaluationResultBy(string evaluationid, string propertygroupid, string strCondition)
		{
			// The INNER JOIN on t_indicatorproperty drops values whose property is missing, while
			// the LEFT JOIN on t_indicator keeps values without an indicator; rows sort by object,
			// indicator order, indicator and property order.
			return QueryView("SELECT a.evaluationid,a.objectid,a.indicatorid,i.indicatorname,i.orderid,a.indicatorpropertyid,p.propertyname,p.ordered,a.propertyvalue,a.textvalue,a.assessor,a.evaluationdate,a.status"
				+ " FROM t_indicatorpropertyvalue a INNER JOIN t_indicatorproperty p ON p.indicatorpropertyid=a.indicatorpropertyid LEFT JOIN t_indicator i ON i.indicatorid=a.indicatorid"
				+ " WHERE a.evaluationid=@evaluationid AND p.propertygroupid=@propertygroupid", strCondition, "objectid,orderid,indicatorid,ordered", Param("evaluationid", evaluationid), Param("propertygroupid", propertygroupid));
		}

		public string GetAccountID(string evaluationid)
		{
			return QueryValue("SELECT evaluationaccountid FROM t_evaluation WHERE evaluationid=@evaluationid", Param("evaluationid", evaluationid));
		}

		/// <summary>
		/// 员工作为考核人参加的活动考核
		/// </summary>
		public DataView QueryActiveAssessEvaluation(string employeeid)
		{
			// An evaluation qualifies when its template owns any indicator for which the employee
			// is assessor in some relation; the employee does not need a record in that
			// evaluation.
			return QueryView(SELECT_EVALUATION + " WHERE status=@status AND evaluationaccountid IN (SELECT i.evaluationaccountid FROM t_evaluationrelation r, t_indicator i WHERE r.indicatorid=i.indicatorid AND r.assessor=@employeeid)", null, "evaluationid", Param("status", EvaluationStatus.ACTIVE), Param("employeeid", employeeid));
		}

		/// <summary>
		/// 员工作为考核对象、记录处于活动状态的活动考核，用于自评
		/// </summary>
		public DataView QueryActiveSelfEvaluation(string employeeid)
		{
			// @status is used twice, so both the evaluation and the employee's own record must be
			// active, and the template's object type must be EvalObjectType.EMPLOYEE.
			return QueryView(SELECT_EVALUATION + " WHERE status=@status AND evaluationaccountid IN (SELECT evaluationaccountid FROM t_evaluationaccount WHERE objecttype=@objecttype)"
				+ " AND evaluationid IN (SELECT evaluationid FROM t_evaluationrecord WHERE objectid=@employeeid AND status=@status)", null, "evaluationid", Param("status", EvaluationStatus.ACTIVE), Param("objecttype", EvalObjectType.EMPLOYEE), Param("employeeid", employeeid));
		}
	}
}
