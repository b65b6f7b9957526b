/*
 * Extends the reward business object so that each saved t_reward row also has its custom-column
 * row in t_customercolumn_reward kept in step. Queries return reward rows joined with those custom
 * columns and with department columns built from the organisation levels. UpdateRows writes reward
 * rows and then hands the same view, filtered to one reward, to a RewardCustomerColumnBO, all
 * inside one transaction from DBAccessFactory. The two tables are linked by the
 * customercolumn_rewardid column, which is filled from rewardid before each hand-off.
 */
namespace humanresource.business.bo
{
    using System;
    using System.Collections;
    using System.Data;
    using rennenex.business;
    using rennenex.util;
    using humanresource.business.bi;
    using rennenex.business.bo;
    using rennenex.db;
	using System.Collections.Generic;
 
    public class RewardBO:DefaultRewardBO,RewardBI
	{
		/// <summary>
		/// Writes and deletes the custom-column rows; UpdateRows passes it the shared view filtered
		/// to one reward at a time.
		/// </summary>
		private humanresource.business.bi.CustomerColumnBI _customercolumnBI=new humanresource.business.bo.RewardCustomerColumnBO();
		public RewardBO()
		{
		}

		

		/// <summary>
		/// 更新当前记录，与当前的对象必须匹配， 如果当前记录的主键的值没有被找到，则会新增一条记录。
		/// (更新多条记录)
		/// </summary>
		public override bool UpdateRows(DataView dv)
		{   
			bool flag=true;
			// The customercolumn_rewardid column is added when absent, so rewardid can be copied
			// into it before the custom-column save.
			for(int m=0;m<dv.Table.Columns.Count;m++)
			{
			   if(dv.Table.Columns[m].ColumnName=="customercolumn_rewardid")
				{
					flag=false;
				}
			}
			
			if(flag)
			{
				 dv.Table.Columns.Add("customercolumn_rewardid");
			}
			bool bRet = false;
			try
			{
				System.Collections.ArrayList columns=new System.Collections.ArrayList();
				for (int i=0; i<RewardEnColumn.Columns.Length;i++)
				{
					// rewardid is kept out of the list because UPDATE uses it only in WHERE and
					// INSERT always writes it as the first column.
					if (RewardEnColumn.Columns[i]!="rewardid" && dv.Table.Columns[RewardEnColumn.Columns[i]]!=null)
					{
						columns.Add(RewardEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess((string)null).BeginTransaction();
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string strSQL;
				
				for (int i = 0; i< dv.Count; i++) {
					if (dv[i]["rewardid"].ToString().Trim().Length > 0) {
						strSQL = "UPDATE t_reward SET ";
						for (int j=0;j<columns.Count;j++)
						{
							if (j>0) {
								strSQL+=",";
							}
							if (dv[i][columns[j].ToString()].ToString().Trim().Length==0)
								strSQL+=columns[j]+"=null";
							else
								strSQL+=columns[j]+"='"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim())+"'";
						}
					
						strSQL +=" WHERE rewardid='"+StringConvert.ToSqlString(dv[i]["rewardid"].ToString())+"'";
						DBAccessFactory.GetDBAccess((string)null).ExecNonQuery(strSQL);

						// Copies the key into the link column that _customercolumnBI matches on.
						dv[i]["customercolumn_rewardid"] =dv[i]["rewardid"] ; 
						
						//**1以上代码修改原数据

						dv[i].EndEdit(); //**2此方法不可少，否则dv.Count=0

						dv.RowFilter = "customercolumn_rewardid='" + dv[i]["customercolumn_rewardid"].ToString().Replace("'", "''") + "'";
						
						//**3必须先过滤在同步，因为合并插在同步时是根据customercolumn_rewardid来进行的，
						// 已经构建同步还是无customercolumn_rewardid=id字段没有购件出该字段 ，导致run time err.
						_customercolumnBI.UpdateRows(dv);

						dv.RowFilter = "";
					}
				}
				
				dv.RowStateFilter = DataViewRowState.Added;
				if (dv.Count > 0)
				{
					// Ids are requested in one batch, one per added row; newIds[i] is used only
					// for rows whose rewardid is empty.
					string[] newIds = DBAccessFactory.GetDBAccess((string)null).GetNewIds("t_reward",dv.Count);
					for (int i = 0; i< dv.Count; i++) {
						strSQL="INSERT INTO t_reward (rewardid";
						for (int j=0;j<columns.Count;j++)
						{
							strSQL+=",";
							strSQL+=columns[j];
						}
						if (dv[i]["rewardid"].ToString()=="") 
							dv[i]["rewardid"]=newIds[i]; 
						
						strSQL+=") VALUES ('"+StringConvert.ToSqlString(dv[i]["rewardid"].ToString())+"'";
						for (int j=0;j<columns.Count;j++)
						{
							strSQL+=",";
							if (dv[i][columns[j].ToString()].ToString().Trim().Length==0)
								strSQL+="null";
							else					
								strSQL+="'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
							
						}
						strSQL+=")";
						DBAccessFactory.GetDBAccess((string)null).ExecNonQuery(strSQL);
						
						dv[i]["customercolumn_rewardid"] =dv[i]["rewardid"] ; 
						
						//**1以上代码修改原数据

						dv[i].EndEdit(); //**2此方法不可少，否则dv.Count=0

						dv.RowFilter = "customercolumn_rewardid='" + dv[i]["customercolumn_rewardid"].ToString().Replace("'", "''") + "'";
						
						//**3必须先过滤在同步，因为合并插在同步时是根据customercolumn_rewardid来进行的，
						// 已经构建同步还是无customercolumn_rewardid=id字段没有购件出该字段 ，导致run time err.
						_customercolumnBI.UpdateRows(dv);

						dv.RowFilter = "";

					}
				}
				// Each deleted reward is removed through the inherited Delete, and then its
				// custom-column row is removed by id. A false from Delete aborts the whole
				// transaction.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i< dv.Count; i++) {
					IDValue = dv[i]["rewardid"].ToString();
					if(!Delete()) throw new Exception("删除记录失败");
					_customercolumnBI.DeleteByIDs(new string[]{dv[i]["rewardid"].ToString()});
				}
	
				DBAccessFactory.GetDBAccess((string)null).EndTransaction(true);
				dv.Table.AcceptChanges();
				bRet = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess((string)null).EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Restores the normal view of current rows on both success and failure.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bRet;
		}
	   	/// <summary>
		/// 根据条件检索数据库，不带参数。检索表中所有与该业务对象对应的Columns的记录。
		/// (检索该表所有记录)
		/// </summary>
		public override DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
	
			try
			{
				
				// {0} is replaced below by the department columns, each ending with a comma so
				// that employeeid follows.
				string sql = "SELECT rewardid,{0} employeeid, employeeno,employeename,员工状态,positionname,rewardno,rewardtype,rewarditems,amount,rewarddate,ispayed,status,auditor,description,t_customercolumn_reward.* FROM v_reward left join t_customercolumn_reward on v_reward.rewardid=t_customercolumn_reward.customercolumn_rewardid";
				#region 添加部门名称
				rennenex.business.bi.OrgLevelBI _OrgLevelBI=rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI();
				DataView dvOrgLevel = _OrgLevelBI.QueryByCondition(null);
				
				if (dvOrgLevel==null || dvOrgLevel.Count==0)
				{
					sql=sql.Replace("{0}","deptname as 部门名称,");
				}
				else
				{
					string join="";
					for (int i=0;i<dvOrgLevel.Count;i++)
					{
						// Adds one column per organisation level, named by column 1 of that
						// level's row; with two levels named A and B this yields parent1name as
						// A,parent2name as B,.
						join +="parent"+ (i+1).ToString() +"name as "+ dvOrgLevel[i][1] +",";
					}

					sql=sql.Replace("{0}",join);
				}
				
				#endregion

				if (strWhere != null && strWhere.Length>0) {
					sql += " WHERE "+strWhere;
				}
				dv = DBAccessFactory.GetDBAccess((string)null).QueryDataView(sql, "v_reward");
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["rewardid"].Caption="奖罚编号";
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["rewardtype"].Caption="奖罚类型";
					dv.Table.Columns["amount"].Caption="金额";
					dv.Table.Columns["rewarddate"].Caption="日期";
					dv.Table.Columns["ispayed"].Caption="是否已付";
					dv.Table.Columns["description"].Caption="备注";
					dv.Table.Columns["rewardno" ].Caption="奖罚单号";
					dv.Table.Columns["rewarditems"].Caption="奖罚项目";
					dv.Table.Columns["status"].Caption="状态";					
					dv.Table.Columns["auditor"].Caption="审核人";

					dv.Table.Columns["positionname"].Caption="职务";
					dv.Table.Columns["员工状态"].Caption="员工状态";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
				

					
					// The link column is dropped only when captions are being set; otherwise it
					// stays in the returned view.
					dv.Table.Columns.Remove("customercolumn_rewardid");
				}
				
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return dv;
		}

		
		/// <summary>
		/// 取得自定义信息
		/// </summary>
		/// <returns></returns>
		public  DataView GetRewardCustomerColumns()
		{
			try
			{
				
				// 1=2 matches no row, so the result carries only the table's column layout; any
				// error returns null.
				string sql="SELECT  * from  t_customercolumn_reward where 1=2 ";				
				return DBAccessFactory.GetDBAccess((string)null).QueryDataView(sql, "t_customercolumn_reward");
			}
			catch (Exception)
			{
				return null;
			}
		}
		

		/// <summary>
		/// 检索当前业务实体类自身对象，与当前的对象必须匹配， 可能返回多条记录
		/// (返回多条记录)
		/// </summary>
		public DataView QueryByEmployeeID(string employeeid)
		{
			if (employeeid == null || employeeid.Length == 0) {
				return null;
			}
			// Calls the base QueryByCondition, not the override above, so the result lacks the
			// custom-column join and the department columns.
			return base.QueryByCondition("employeeid='"+StringConvert.ToSqlString(employeeid)+"'");
		}
	}
}
