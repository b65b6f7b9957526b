/*
 * Reads and updates evaluation records, one per object in an evaluation. The two list queries
 * share FROM_RECORD, which reaches the template through the evaluation and keeps only records
 * whose template has the bound object type. Activation and closing both go through
 * SetStatusByCondition, which writes a status constant to every record matching a raw condition.
 */
using System;
using System.Data;
using rennenex.db;
using eval.business.bi;
using eval.business.util;

namespace eval.business.bo
{
	/// <summary>
	/// 考核记录（一次考核中的一个对象）
	/// </summary>
	public class EvaluationrecordBO : DefaultEvaluationrecordBO, EvaluationrecordBI
	{
		const string FROM_RECORD = " FROM t_evaluationrecord r INNER JOIN t_evaluation e ON e.evaluationid=r.evaluationid INNER JOIN t_evaluationaccount a ON a.evaluationaccountid=e.evaluationaccountid AND a.objecttype=@objecttype";

		/// <summary>
		/// 考核对象为部门的记录，带部门名称
		/// </summary>
		public DataView DeptQueryByCondition(string strWhere)
		{
			// Sorted by evaluation then object; the department join is left, so a missing
			// department only nulls deptname.
			return QueryView("SELECT r.evaluationrecordid,r.evaluationid,e.evaluationname,r.objectid,d.deptname,r.status,r.description" + FROM_RECORD
				+ " LEFT JOIN t_department d ON d.deptid=r.objectid", strWhere, "evaluationid,objectid", Param("objecttype", EvalObjectType.DEPARTTMENT));
		}

		/// <summary>
		/// 考核对象为员工的记录，带员工工号、姓名和部门
		/// </summary>
		public DataView EmployeesQueryByCondition(string strWhere)
		{
			return QueryView("SELECT r.evaluationrecordid,r.evaluationid,e.evaluationname,r.objectid,m.employeeno,m.employeename,m.deptid,d.deptname,r.status,r.description" + FROM_RECORD
				+ " LEFT JOIN t_employee m ON m.employeeid=r.objectid LEFT JOIN t_department d ON d.deptid=m.deptid", strWhere, "evaluationid,objectid", Param("objecttype", EvalObjectType.EMPLOYEE));
		}

		bool SetStatusByCondition(string strStatus, string strcondition)
		{
			try
			{
				string strSql = "UPDATE t_evaluationrecord SET status=@status";
				// With a null or empty condition the UPDATE has no WHERE and sets the status on
				// every record in t_evaluationrecord.
				if (strcondition != null && strcondition.Length > 0)
					strSql += " WHERE " + strcondition;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql, new IDataParameter[] { Param("status", strStatus) });
				// Success means the statement ran; the count of changed rows is not checked, so
				// zero matches still return true.
				return true;
			}
			catch (Exception e)
			{
				ProcessException("更新记录状态失败", e.Message);
			}
			// Reached only after an exception, unless ProcessException throws.
			return false;
		}

		/// <summary>
		/// 把符合条件的记录置为活动
		/// </summary>
		public bool ActivateRecordByCondition(string strcondition)
		{
			return SetStatusByCondition(EvaluationStatus.ACTIVE, strcondition);
		}

		/// <summary>
		/// 把符合条件的记录置为终止
		/// </summary>
		public bool CloseRecordByCondition(string strcondition)
		{
			return SetStatusByCondition(EvaluationStatus.CLOSED, strcondition);
		}
	}
}
