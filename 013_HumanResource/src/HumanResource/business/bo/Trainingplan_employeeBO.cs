/*
 * Adds a duplicate check to the training-plan and employee link insert, and a lookup of the
 * employees linked to one plan. Insert rejects a pair when either id is missing or when
 * GetCountByCondition finds it already present; otherwise it delegates to the base insert.
 * QueryEmployeesByTrainingPlanID gathers the linked employee ids and hands them to
 * EmployeeBI.QuerySimpleByCondition as one IN list.
 */
using System.Data;

using rennenex.db;
using rennenex.util;
using rennenex.business;
using humanresource.business.bo;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// 培训计划员工关联BO类
	/// </summary>

	public class Trainingplan_employeeBO : DefaultTrainingplan_employeeBO,Trainingplan_employeeBI
	{
		public Trainingplan_employeeBO()
			:base()
		{
		}

		/// <summary>
		/// 根据培训计划ID列插入记录
		/// </summary>
		public override bool Insert()
		{
			if(this.TRAININGPLANID==null||this.TRAININGPLANID.Length<=0||this.EMPLOYEEID==null||this.EMPLOYEEID.Length<=0)
			{
				this.ProcessException("插入失败","培训计划和员工信息不能为空！");
				return false;
			}
			string strWhere;
			strWhere="trainingplanid='"+StringConvert.ToSqlString(TRAININGPLANID)+"' and employeeid='"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
			// Only a count of exactly 0 proceeds to insert; any other result is reported as an
			// existing record.
			if(GetCountByCondition(strWhere)==0)
				return base.Insert ();
			else
			{
				ProcessException("插入失败","此记录已经存在！");
				return false;
			}
		}
		/// <summary>
		/// 根据培训计划ID 返回关联一级员工姓名和所在部门
		/// </summary>
		/// <param name="trainingplanid"></param>
		/// <returns></returns>

		public DataView QueryEmployeesByTrainingPlanID(string trainingplanid)
		{
			EmployeeBI emp=ABusinessFactory.BusinessFactory.EmployeeBI;
			// A null plan id is queried as an empty string.
			DataView dv=this.QueryByCondition("trainingplanid='"+StringConvert.ToSqlString(trainingplanid==null?"":trainingplanid)+"'");
			
			if( dv!=null && dv.Count>0)
			{
				string strIDs="";
				for(int i=0;i<dv.Count;i++)
				{
					// For example, linked ids 7 and 9 become '7','9' once the trailing comma is
					// removed below.
					strIDs=strIDs+"'"+StringConvert.ToSqlString(dv[i]["employeeid"].ToString())+"',";
				}
				if(strIDs.Length>0)
				{
					strIDs=strIDs.Remove(strIDs.Length-1,1);
					return emp.QuerySimpleByCondition("employeeid in ("+strIDs+")");
				}
			}
			// This returns null when the plan has no links or the query failed.
			return null;
		}	
	
	}
}
