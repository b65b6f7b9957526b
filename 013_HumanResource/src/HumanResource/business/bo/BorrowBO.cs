/*
 * Handles requisition slips: deleting a slip along with its detail rows, listing slips from the
 * v_borrow view, listing warehousemen, and auditing or un-auditing a slip. Audit and UnAudit load
 * the slip's detail rows through BorrowDetailBO and pass each unreturned row's resid and amount to
 * ResBO. They then set ASSESSOR and STATUS and save with Update. Failures are reported through
 * ProcessException, and the method returns false or null.
 */
using System;
using System.Data; 
using System.Data.SqlClient;
using static humanresource.business.ABusinessFactory;
using humanresource.business.bi ;
using rennenex.db;
using rennenex.business;
using rennenex.business.common ;
using rennenex.util ;

namespace humanresource.business.bo
{
	/// <summary>
	/// BorrowBO 物品领用单业务对象。
	/// </summary>
	public class BorrowBO :DefaultBorrowBO,BorrowBI
	{

        public override bool Delete()
        {
            // An empty or null slip number is rejected before any rows are touched.
            if (BORROWID == null || BORROWID.Length==0)
            {
                ProcessException("删除领用单失败","物品领用单编号不能为空！");
                return false;
            }

             // Detail rows are deleted first. The header is deleted only if that succeeds;
             // otherwise the header stays and false is returned.
             BorrowDetailBO paybo=new BorrowDetailBO() ;
            
            // Single quotes are doubled, so an ID like O'B becomes borrowid='O''B'.
            if(paybo.DeleteByCondition("borrowid='"+BORROWID.Replace("'", "''")+"'"))
            {
                return base.Delete();
            }
            else
            {
                ProcessException("删除领用单失败","删除领细则失败！");
                return false;
            }
        }

		public override DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			// isnull turns a null status into an empty string, the same value UnAudit writes back.
			try
			{
				//select *  => 改为需要输出列
				string sql="SELECT borrowid,deptname,employeeid,"+
					"employeeno,employeename,borrowdate,warehouseman,"+
					"assessor,description,isnull(status,'') status FROM v_borrow" ;
                // strWhere is appended as given after WHERE. A null or empty filter returns every
                // row.
                if (strWhere != null && strWhere.Length != 0)
				{
					sql=sql+" WHERE "+ strWhere;
				}

                dv = DBAccessFactory.GetDBAccess(null).QueryDataView(sql, "v_borrow");
				//如果需要显示中文列名
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["borrowid"].Caption="领用单号";
					dv.Table.Columns["deptname"].Caption="部门名称";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["warehouseman"].Caption="仓管员";
					dv.Table.Columns["assessor"].Caption="审核人";
					dv.Table.Columns["borrowdate"].Caption="领用日期";
					dv.Table.Columns["description"].Caption="备注";
					dv.Table.Columns["employeeid"].Caption="员工编号";
                    dv.Table.Columns["status"].Caption = "状态";
				}
			}
			catch(Exception e)
			{
				// dv stays null if the query itself failed.
				this.ProcessException("检索数据集失败",e.Message);
			}
			return dv;
		}


        public System.Data.DataView GetAllWareHouseMen()
        {
            DataView dv = null;

            // DISTINCT returns one row per warehouseman name, read from t_borrow rather than the
            // view.
            string strQuery = "SELECT DISTINCT warehouseman FROM t_borrow";
            try
            {
                dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strQuery, "warehouseman");
                dv.Table.Columns["warehouseman"].Caption = "仓管员";
            }
            catch (Exception e)
            {
                this.ProcessException("获取所有仓管失败", e.Message);
                dv = null;
            }


            return dv;
        }





        #region IHRTransaction 成员

        public bool Audit(string auditor)
        {
            if (BORROWID != null && BORROWID.Length > 0)
            {
                DataView dvDetail;
                BorrowDetailBO bodetail = new BorrowDetailBO();
                // The same quote doubling applies here, so the filter matches only this slip's
                // detail rows.
                dvDetail = bodetail.QueryByCondition("borrowid='" + BORROWID.Replace("'", "''") + "'");
                if (dvDetail != null && dvDetail.Count > 0)
                {
                   ResBI res=new ResBO();
                    for (int i = 0; i < dvDetail.Count; i++)
                    {
                        // Rows marked "是" in hasreturn are skipped. The cast expects amount to be
                        // a non-null decimal.
                        if (dvDetail[i]["hasreturn"].ToString() != "是")
                        {
                            res.BorrowRes(dvDetail[i]["resid"].ToString(),(decimal)dvDetail[i]["amount"]);
                        }
                    }
                }


                // The assessor and status are set even when the slip has no detail rows. The
                // result is whatever Update returns.
                ASSESSOR = auditor;
                this.STATUS = "已审核";
                return this.Update();
            }
            return false;
        }

        public bool UnAudit()
        {
            if (BORROWID != null && BORROWID.Length > 0)
            {
                DataView dvDetail;
                BorrowDetailBO bodetail = new BorrowDetailBO();
                dvDetail = bodetail.QueryByCondition("borrowid='" + BORROWID.Replace("'", "''") + "'");
                if (dvDetail != null && dvDetail.Count > 0)
                {
                    ResBI res = new ResBO();
                    for (int i = 0; i < dvDetail.Count; i++)
                    {
                        if (dvDetail[i]["hasreturn"].ToString() != "是")
                        {
                            // This undoes Audit with ReturnRes for the same unreturned rows.
                            res.ReturnRes(dvDetail[i]["resid"].ToString(), (decimal)dvDetail[i]["amount"]);
                        }
                    }
                }
                // Clearing both fields puts the slip back to the empty status that
                // QueryByCondition shows for an unaudited slip.
                ASSESSOR = "";
                this.STATUS = "";
                return this.Update();
            }
            return false;
        }

        #endregion
    }
}
