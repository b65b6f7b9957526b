/*
 * Builds a detail query over the v_transfer1 view, with department name columns that follow the
 * organisation levels. The level list from OrgLevelBI decides what replaces the {0} placeholder,
 * and then the caller's condition is appended. The result gets Chinese captions when the inherited
 * IsShowChineseColumnName flag is set. Errors go through the inherited ProcessException and leave
 * the result null.
 */
namespace humanresource.business.bo
{
    using static humanresource.business.ABusinessFactory;
    using humanresource.business;
    using humanresource.business.bi;
    using System;
    using System.Data;
    using rennenex.business;
    using rennenex.business.bi;
    using rennenex.business.common;
    using rennenex.business.util;
    using rennenex.db;
    using rennenex.util;

    public class transfer1detailBO : DefaultTransfer1DetailBO, Transfer1DetailBI
    {
        public DataView QueryDetailByCondition(string strWhere)
        {
            DataView view = null;
            try
            {
                // {0} marks where the department name columns go. Whatever replaces it must end in
                // a comma, because employeeid follows directly.
                string selectStatement = "SELECT transferdetailid,deptid,{0}employeeid,employeename,employeeno,positionname, 员工状态,transferid,transferno,transfername,submitdate,effectdate,itemtype,olddisplay,newdisplay,status,auditor,description FROM  v_transfer1";
                OrgLevelBI tmp = rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI();
                DataView dv = tmp.QueryByCondition(null);
                if ((dv == null) || (dv.Count == 0))
                {
                    // With no org levels, or a null level list, a single deptname column aliased
                    // 部门名称 is used.
                    selectStatement = selectStatement.Replace("{0}", "deptname as 部门名称,");
                }
                else
                {
                    string insertStatement = "";
                    for (int i = 0; i < dv.Count; i++)
                    {
                        // Adds one alias per level, taken from the level row's second column; for
                        // example, two levels named 公司 and 部门 give "parent1name as 公司,parent2name
                        // as 部门,".
                        insertStatement = insertStatement + "parent" + ((i + 1)).ToString() + "name as " + dv[i][1] + ",";
                    }
                    selectStatement = selectStatement.Replace("{0}", insertStatement);
                }
                if ((strWhere != null) && (strWhere.Length > 0))
                {
                    selectStatement = selectStatement + " WHERE " + strWhere;
                }
                view = DBAccessFactory.GetDBAccess().QueryDataView(selectStatement, "v_transfer1");
                if (base.IsShowChineseColumnName)
                {
                    view.Table.Columns["deptid"].Caption = "部门编号";
                    view.Table.Columns["employeeid"].Caption = "员工编号";
                    view.Table.Columns["employeename"].Caption = "员工姓名";
                    view.Table.Columns["employeeno"].Caption = "员工工号";
                    view.Table.Columns["positionname"].Caption = "职务";
                    view.Table.Columns["status"].Caption = "员工状态";
                    view.Table.Columns["transferid"].Caption = "异动编号";
                    view.Table.Columns["transferno"].Caption = "异动单号";
                    view.Table.Columns["transfername"].Caption = "异动名称";
                    view.Table.Columns["submitdate"].Caption = "提交日期";
                    view.Table.Columns["effectdate"].Caption = "生效日期";
                    // This second assignment replaces the 员工状态 caption set above, so the status
                    // column ends up captioned 审核状态.
                    view.Table.Columns["status"].Caption = "审核状态";
                    view.Table.Columns["auditor"].Caption = "审核人";
                    view.Table.Columns["description"].Caption = "附加意见";
                    view.Table.Columns["itemtype"].Caption = "异动项目";
                    view.Table.Columns["olddisplay"].Caption = "异动前值";
                    view.Table.Columns["newdisplay"].Caption = "异动后值";
                    view.Table.Columns["transferdetailid"].Caption = "异动明细编号";
                }
            }
            catch (Exception ex)
            {
                base.ProcessException("检索数据集失败", ex.Message);
            }
            return view;
        }
    }
}
