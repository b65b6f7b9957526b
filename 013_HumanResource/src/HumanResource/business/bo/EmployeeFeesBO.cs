/*
 * Keeps one fee row per employee and month, adding water and electricity charges into it and
 * lowering them without going below zero. Each add or remove first looks up the row through
 * QueryByCondition, which reads the v_employeefees view and computes a totalfees column. When an
 * add finds no row, it creates one and copies the management fee from the employee's latest
 * earlier month through GetManageFee. Writes go through InsertRows and UpdateRows from the base
 * class, each given the whole queried view.
 */
using System;
using rennenex.business.common;
using rennenex.util;
using rennenex.db;
using humanresource.business.bi;
using System.Data;
namespace humanresource.business.bo
{
	public class EmployeeFeesBO:DefaultEmployeeFeesBO,EmployeeFeesBI
	{
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted literal of a filter:
		/// O'Neil becomes O''Neil. Null becomes the empty string, so a null id matches
		/// employeeid=''.
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null ? "" : value.Replace("'","''");
		}

		/// <summary>
		/// Adds fees to the month's water total: an existing 12.50 plus 3 becomes 15.50. A new row
		/// starts with waterfees equal to fees and elecfees at 0.
		/// </summary>
		public bool AddEmployeeWaterFees(string employeeid,string month,decimal fees)
		{
            string sql="employeeid='"+ SqlText(employeeid) + "' and employeefeesmonth='" + SqlText(month) + "'";
            //检查现有
            DataView dv=QueryByCondition(sql);
            // dv is null when the query threw and QueryByCondition reported the error; a count of
            // 0 means the employee has no row for that month.
            if(dv==null || dv.Count==0)
            {
                //无现有数据，创建
                if(dv==null)
                {
                    // The filter 1=2 matches nothing but still returns the column schema, so
                    // AddNew has columns to fill.
                    dv=this.QueryByCondition("1=2");
                }
                DataRowView row=dv.AddNew();
                row["employeeid"]=employeeid;
                row["employeefeesmonth"]=month;
                row["waterfees"]=fees;
                row["elecfees"]=0;
                // The management fee is carried over from the latest earlier month, or 0 if there
                // is none.
                row["managefees"]=GetManageFee(employeeid,month);
                
                // The view holds only the new row here, so InsertRows inserts just that row.
                return InsertRows(dv);
            }
            else 
            {
                //有现有数据，修改
                dv[0]["waterfees"]=decimal.Parse(dv[0]["waterfees"].ToString())+fees;
                // Only the first matching row is changed before the view is written back.
                return UpdateRows(dv);
            }
		}

		/// <summary>
		/// Electricity counterpart of AddEmployeeWaterFees; a new row starts with waterfees at 0.
		/// </summary>
		public bool AddEmployeeElecFees(string employeeid,string month,decimal fees)
		{
            string sql="employeeid='"+ SqlText(employeeid) + "' and employeefeesmonth='" + SqlText(month) + "'";
            //检查现有
            DataView dv=QueryByCondition(sql);
            if(dv==null || dv.Count==0)
            {
                //无现有数据，创建
                if(dv==null)
                {
                    dv=this.QueryByCondition("1=2");
                }
                DataRowView row=dv.AddNew();
                row["employeeid"]=employeeid;
                row["employeefeesmonth"]=month;
                row["waterfees"]=0;
                row["elecfees"]=fees;
                row["managefees"]=GetManageFee(employeeid,month);
                return InsertRows(dv);
            }
            else
            {
                //有现有数据，修改
                dv[0]["elecfees"]=decimal.Parse(dv[0]["elecfees"].ToString())+fees;
                return UpdateRows(dv);
            }
		}

        /// <summary>
        /// Returns false when the month has no row. Otherwise the water total is reduced and
        /// clamped at zero: 5 minus 8 gives -3, so 0 is stored.
        /// </summary>
        public bool RemoveEmployeeWaterFees(string employeeid,string month,decimal fees)
		{
            string sql="employeeid='"+ SqlText(employeeid) + "' and employeefeesmonth='" + SqlText(month) + "'";
            //检查现有
            DataView dv=QueryByCondition(sql);
            if(dv==null || dv.Count==0)
            {
                return false;
            }
            else
            {
                // The unboxing cast needs the stored value to be a decimal.
                decimal usefees=(decimal)dv[0]["waterfees"]-fees;
                if(usefees>0)
                {
                    dv[0]["waterfees"]=usefees;
                }
                else
                {
                    dv[0]["waterfees"]=0;
                }
                return UpdateRows(dv);
            }
		}
		
		/// <summary>
		/// Electricity counterpart of RemoveEmployeeWaterFees, with the same zero floor.
		/// </summary>
		public bool RemoveEmployeeElecFees(string employeeid,string month,decimal fees)
		{
            string sql="employeeid='"+ SqlText(employeeid) + "' and employeefeesmonth='" + SqlText(month) + "'";
            //检查现有
            DataView dv=QueryByCondition(sql);
            if(dv==null || dv.Count==0)
            {
                return false;
            }
            else
            {
                decimal usefees=(decimal)dv[0]["elecfees"]-fees;
                if(usefees>0)
                {
                    dv[0]["elecfees"]=usefees;
                }
                else
                {
                    dv[0]["elecfees"]=0;
                }
                return UpdateRows(dv);
            }	
		}

        /// <summary>
        /// strWhere is appended as-is after WHERE, which lets GetManageFee add an ORDER BY clause.
        /// totalfees sums electricity, water, compensation and management fees, and counts a null
        /// compensation or management fee as 0.
        /// </summary>
        public override DataView QueryByCondition(string strWhere)
        {
            DataView dvDataView=null;

            try
            {
                string strSQL="  SELECT employeefeesid,employeeid, employeefeesmonth, deptname, employeeno, employeename,dormitoryname,roomno,bedno,waterfees,elecfees,isnull(managefees,0) as managefees,WATERFEESallowance,ELECPRICESallowance,\r\ndeductwaterfee,deductelecprice,compensate ,\r\n  (elecfees+waterfees+isnull(compensate,0)+ isnull(MANAGEFEES,0.00)) as totalfees, \r\n description,status FROM v_employeefees";

                // A null or empty filter returns every row of the view.
                if(strWhere!=null && strWhere.Length>0)
                {
                    strSQL+=" WHERE "+strWhere;
                }
                dvDataView=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"t_employeefees");
                if(this.IsShowChineseColumnName)
                {
                    dvDataView.Table.Columns["employeefeesid"].Caption="员工费用编号";
                    dvDataView.Table.Columns["employeefeesmonth"].Caption="月份";
                    dvDataView.Table.Columns["employeeid"].Caption="员工编号";
                    dvDataView.Table.Columns["waterfees"].Caption="水费";
                    dvDataView.Table.Columns["elecfees"].Caption="电费";
                    dvDataView.Table.Columns["ELECPRICESallowance"].Caption="电费补贴";
                    dvDataView.Table.Columns["WATERFEESallowance"].Caption="水费补贴";
                    dvDataView.Table.Columns["managefees"].Caption="物业费";
                    dvDataView.Table.Columns["totalfees"].Caption="合计费用";
                    dvDataView.Table.Columns["description"].Caption="备注";
                    dvDataView.Table.Columns["deptname"].Caption="部门名称";
                    dvDataView.Table.Columns["employeeno"].Caption="员工工号";
                    dvDataView.Table.Columns["employeename"].Caption="员工姓名";
                    dvDataView.Table.Columns["dormitoryname"].Caption="宿舍名称";
                    dvDataView.Table.Columns["roomno"].Caption="房号";
                    dvDataView.Table.Columns["bedno"].Caption="床号";
                    dvDataView.Table.Columns["deductwaterfee"].Caption="水费扣款";
                    dvDataView.Table.Columns["deductelecprice"].Caption="电费扣款";
                    dvDataView.Table.Columns["compensate"].Caption="赔偿扣款";

                    dvDataView.Table.Columns["status"].Caption="员工状态";
					
                }
            }
            catch(Exception ex)
            {
                // After reporting the error, null is returned, and every caller in this class
                // checks for it.
                ProcessException("检索数据集失败",ex.Message);
            }
            return dvDataView;        
        }

        /// <summary>
        /// Takes the managefees of the newest row whose month string sorts before the given month.
        /// The comparison is on the strings, so month strings must sort in date order for the
        /// result to be the previous month.
        /// </summary>
        public decimal GetManageFee(string employeeid,string month)
        {
            decimal managefee=0;
            try
            {
                string sql="employeefeesmonth<'" + SqlText(month) + "' and employeeid='" + SqlText(employeeid) + "' order by employeefeesmonth desc";
                DataView dv=this.QueryByCondition(sql);
                if(dv!=null && dv.Count>0)
                {
                    // Row 0 is the newest because of the descending order, and managefees is
                    // already null-free from isnull in the query.
                    managefee=decimal.Parse(dv[0]["managefees"].ToString());
                }
            }
            catch(Exception ex)
            {
                // On any failure the error is reported and 0 is returned as the fee.
                this.ProcessException("查询物业费用失败",ex.Message);
            }
            return managefee;
        }

		public EmployeeFeesBO()
		{
		}
	}
}
