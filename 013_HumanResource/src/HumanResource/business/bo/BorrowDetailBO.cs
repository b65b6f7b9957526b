/*
 * Reads borrowing detail rows as DataViews through the database access factory, either from
 * v_borrowdetail with a caller filter or from the detail table joined to t_borrow for one
 * employee, and can put Chinese captions on the columns. The outstanding-returns query appends
 * fixed return conditions to a filter and reuses the general query, so both share its column list
 * and captions.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

using rennenex.business;
using rennenex.business.bi;
using rennenex.business.common;
using humanresource.business.bi;
using rennenex.db;

namespace humanresource.business.bo
{
	/// <summary>
	/// BorrowDetailBO 
	/// </summary>
	public class BorrowDetailBO : DefaultBorrowDetailBO, BorrowDetailBI
	{

		#region 重写基类函数

		/// <summary>
		/// The filter text is appended after WHERE exactly as given; a null or empty filter returns
		/// every row of v_borrowdetail.
		/// </summary>
		public override DataView QueryByCondition(string strWhere)
		{
			DataView result = null;
			try
			{
				StringBuilder sb = new StringBuilder("SELECT borrowdetailsid,borrowid,deptname,employeeno,employeename,borrowdate,resid,resourcename,units,price,amount,total,needreturn,hasreturn,returndate,description,employeeid,status");
				sb.Append(" FROM v_borrowdetail");
				if (strWhere!=null && strWhere.Length>0)
				{
					sb.Append(" WHERE " + strWhere);
				}

				result = DBAccessFactory.GetDBAccess(null).QueryDataView(sb.ToString(),"v_borrowdetail");

				// Captions are looked up by column name, so each name here has to stay in the
				// SELECT list above, or the lookup yields null and the Caption assignment throws
				// into the catch.
				if (IsShowChineseColumnName)
				{                    
					result.Table.Columns["borrowdetailsid"].Caption="明细编号";
					result.Table.Columns["borrowid"].Caption="领用单编号";
					result.Table.Columns["deptname"].Caption="部门名称";
					result.Table.Columns["employeeno"].Caption="员工工号";
					result.Table.Columns["employeename"].Caption="员工姓名";
					result.Table.Columns["resid"].Caption="物资编号";
					result.Table.Columns["resourcename"].Caption="物资名称";
					result.Table.Columns["amount"].Caption="数量";
					result.Table.Columns["price"].Caption="单价";
					result.Table.Columns["units"].Caption="单位";
					result.Table.Columns["total"].Caption="金额";
					result.Table.Columns["borrowdate"].Caption="领用日期";
					result.Table.Columns["needreturn"].Caption="需要归还";
					result.Table.Columns["hasreturn"].Caption="已经归还";
					result.Table.Columns["returndate"].Caption="归还日期";
					result.Table.Columns["description"].Caption="备注";
					result.Table.Columns["employeeid"].Caption="员工编号";
					result.Table.Columns["status"].Caption="状态";
				}
			}
			catch(Exception ex)
			{
				// If the query throws, null is returned; if a caption line throws, the view
				// already fetched is returned with only some captions set.
				ProcessException("检索数据集失败",ex.Message);
			}
			return result;
		}
		#endregion
        public DataView QueryByEmployeeID(string employeeid)
        {
            // A null or empty id returns null without touching the database.
            if (employeeid==null || employeeid.Length==0)
            {
                return null;
            }
            DataView result = null;
            try
            {
                StringBuilder sb = new StringBuilder("SELECT borrowdetailsid,borrowdate,resid,resourcename,units,price,amount,total,needreturn,hasreturn,returndate,t_borrowdetail.description,t_borrow.status");
                // The left join keeps detail rows that have no matching t_borrow row, and their
                // status is then null.
                sb.Append(" FROM t_borrowdetail left join t_borrow on t_borrow.borrowid=t_borrowdetail.borrowid");
                // Single quotes in the id are doubled so they stay inside the SQL string literal.
                sb.Append(" WHERE employeeid='"+employeeid.Replace("'", "''")+"'");

                result = DBAccessFactory.GetDBAccess(null).QueryDataView(sb.ToString(), "t_borrowdetail");

                if (IsShowChineseColumnName)
                {
                    result.Table.Columns["borrowdetailsid"].Caption = "明细编号";
                    result.Table.Columns["resid"].Caption = "物资编号";
                    result.Table.Columns["resourcename"].Caption = "物资名称";
                    result.Table.Columns["amount"].Caption = "数量";
                    result.Table.Columns["price"].Caption = "单价";
                    result.Table.Columns["units"].Caption = "单位";
                    result.Table.Columns["total"].Caption = "金额";
                    result.Table.Columns["borrowdate"].Caption = "领用日期";
                    result.Table.Columns["needreturn"].Caption = "需要归还";
                    result.Table.Columns["hasreturn"].Caption = "已经归还";
                    result.Table.Columns["returndate"].Caption = "归还日期";
                    result.Table.Columns["description"].Caption = "备注";
                    result.Table.Columns["status"].Caption = "状态";
                }
               
            }
            catch (Exception ex)
            {
                ProcessException("检索数据集失败", ex.Message);
            }
            return result;
        }

        public DataView QueryReturnByCondition(string condition)
        {
            if (condition!=null && condition.Length>0)
            {
                // Example: "deptname='A'" becomes "deptname='A' and needreturn='是' and (hasreturn
                // is null or hasreturn <>'是')", leaving rows marked for return and not yet marked
                // returned. The caller's text is not bracketed, so an OR in it combines with these
                // terms by SQL precedence.
                condition += " and needreturn='是' and (hasreturn is null or hasreturn <>'是')";
            }
            else
            {
                condition = "needreturn='是' and (hasreturn is null or hasreturn <>'是')";
            }
            return this.QueryByCondition(condition);
        }

	}
}
