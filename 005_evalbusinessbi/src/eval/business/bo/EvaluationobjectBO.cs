/*
 * Lists a template's assessed objects, either departments or employees, with display columns. Both
 * queries share FROM_OBJECT, whose INNER JOIN keeps only objects whose template has the object
 * type bound to @objecttype, so each query sees only its own kind of object.
 */
using System.Data;
using eval.business.bi;
using eval.business.util;

namespace eval.business.bo
{
	/// <summary>
	/// 考核模板的考核对象（部门或员工）
	/// </summary>
	public class EvaluationobjectBO : DefaultEvaluationobjectBO, EvaluationobjectBI
	{
		const string FROM_OBJECT = " FROM t_evaluationobject o INNER JOIN t_evaluationaccount a ON a.evaluationaccountid=o.evaluationaccountid AND a.objecttype=@objecttype";

		public DataView DeptQueryByCondition(string strWhere)
		{
			// objectid is read as a department id here.
			return QueryView("SELECT o.evaluationobjectid,o.evaluationaccountid,o.objectid,d.deptname,d.parentdeptid" + FROM_OBJECT
				+ " LEFT JOIN t_department d ON d.deptid=o.objectid", strWhere, "objectid", Param("objecttype", EvalObjectType.DEPARTTMENT));
		}

		public DataView EmployeesQueryByCondition(string strWhere)
		{
			// objectid is read as an employee id, and the department name is reached through the
			// employee's deptid.
			return QueryView("SELECT o.evaluationobjectid,o.evaluationaccountid,o.objectid,m.employeeno,m.employeename,m.deptid,d.deptname" + FROM_OBJECT
				+ " LEFT JOIN t_employee m ON m.employeeid=o.objectid LEFT JOIN t_department d ON d.deptid=m.deptid", strWhere, "objectid", Param("objecttype", EvalObjectType.EMPLOYEE));
		}
	}
}
