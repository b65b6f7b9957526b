/*
 * Training record business object whose query override joins v_training with the training
 * custom-column table and inserts one department column per organization level. The column list is
 * built at query time from OrgLevelBI, so the shape of the result follows the configured levels.
 * The employee and unserved-training lookups call the base DefaultTrainingBO query instead, so
 * their results skip that join and level expansion.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.bi;
using rennenex.db;
using humanresource.business.bi;
using rennenex.util.system;
using rennenex.util;


namespace humanresource.business.bo
{
    public class TrainingBO:DefaultTrainingBO,TrainingBI
    {
        /// <summary>
        /// strWhere is appended verbatim after WHERE, so callers must escape any values in it; null
        /// or empty returns all rows.
        /// </summary>
        public override DataView QueryByCondition(string strWhere)
        {
            DataView myView = null;
            try
            {
                // {0} sits just before employeeid, so every replacement text must end with a comma
                // to keep the select list valid.
                string strSQL = "SELECT trainingid,{0} employeeid,employeeno, employeename, trainingplanid,startdate,enddate,starttime,endtime,coursename,trainingtype,trainingmode,trainingorg,teacher,trainingplace,purpose,description,isstay, staydate,trainingfees,companypaid,selfpaid,result,ispassed,comment,certification,b.* FROM v_training LEFT OUTER JOIN dbo.t_customercolumn_training b ON  v_training.trainingid = b.customercolumn_trainingid";

                // Uses the rennenex.business factory, not this program's humanresource.business
                // one, to read the organization levels.
                OrgLevelBI orglevelBI = rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI();
                DataView orglevelView = orglevelBI.QueryByCondition(null);
                if (orglevelView == null || orglevelView.Count == 0)
                {
                    strSQL = strSQL.Replace("{0}", "deptname as 部门名称,");
                }
                else
                {
                    // With two level rows whose second column holds Group and Branch, this builds
                    // "parent1name as Group,parent2name as Branch," so row order sets which
                    // parentN column each label names, and the label is inserted unquoted as the
                    // alias.
                    string strInseerCol = "";
                    for (int i = 0; i < orglevelView.Count; i++)
                    {
                        strInseerCol = strInseerCol
                            + "parent" + (i + 1).ToString() + "name as " + orglevelView[i][1] + ",";
                    }
                    strSQL = strSQL.Replace("{0}", strInseerCol);
                }

                if (strWhere != null && strWhere.Length > 0)
                {
                    strSQL = strSQL + " WHERE " + strWhere;
                }

                myView = rennenex.db.DBAccessFactory.GetDBAccess().QueryDataView(strSQL, "v_training");

                // Drops the join key that b.* brings in, since trainingid holds the same value. If
                // this or a caption lookup throws, the catch still returns the already loaded view
                // without full captions; a null view from the query ends as a null return.
                myView.Table.Columns.Remove("customercolumn_trainingid");

                // Only captions change; column names stay as they are, so code reading columns by
                // name is unaffected.
                if (IsShowChineseColumnName)
                {
                    myView.Table.Columns["trainingid"].Caption = "培训记录编号";
                    myView.Table.Columns["employeeid"].Caption = "员工编号";
                    myView.Table.Columns["trainingplanid"].Caption = "培训计划编号";
                    myView.Table.Columns["startdate"].Caption = "开始日期";
                    myView.Table.Columns["enddate"].Caption = "结束日期";
                    myView.Table.Columns["starttime"].Caption = "开始时间";
                    myView.Table.Columns["endtime"].Caption = "结束时间";
                    myView.Table.Columns["coursename"].Caption = "课程名称";
                    myView.Table.Columns["trainingtype"].Caption = "培训类型";
                    myView.Table.Columns["trainingmode"].Caption = "培训形式";
                    myView.Table.Columns["trainingorg"].Caption = "培训机构";
                    myView.Table.Columns["teacher"].Caption = "培训导师";
                    myView.Table.Columns["trainingplace"].Caption = "地址";
                    myView.Table.Columns["purpose"].Caption = "培训目的";
                    myView.Table.Columns["description"].Caption = "培训内容";
                    myView.Table.Columns["trainingfees"].Caption = "培训费用";
                    myView.Table.Columns["companypaid"].Caption = "公司支付";
                    myView.Table.Columns["result"].Caption = "培训成绩";
                    myView.Table.Columns["ispassed"].Caption = "是否通过";
                    myView.Table.Columns["comment"].Caption = "导师评语";
                    myView.Table.Columns["certification"].Caption = "证书";
                    myView.Table.Columns["selfpaid"].Caption = "自己支付";
                    myView.Table.Columns["isstay"].Caption = "需要服务";
                    myView.Table.Columns["staydate"].Caption = "服务期限";
                    myView.Table.Columns["employeeno"].Caption = "员工工号";
                    myView.Table.Columns["employeename"].Caption = "员工姓名";
                }
            }
            catch (Exception e)
            {
                ProcessException("检索数据集失败", e.Message);
            }
            return myView;
        }


        /// <summary>
        /// 按员工编号检索培训记录员工
        /// </summary>
        /// <param name="employeeid"></param>
        /// <returns></returns>
        public DataView QueryByEmployeeID(string employeeid)
        {

            // A missing id returns null without calling ProcessException, unlike MarryBO.
            if ((employeeid == null) || (employeeid.Length == 0))
            {
                return null;
            }
            else
            {
                return base.QueryByCondition("employeeid='" + EscapeSqlValue(employeeid) + "'");
            }
        }


        public DataView QueryUnserveredTraining(string strDate, string employeeid)
        {
            // Matches rows whose isstay equals the literal shown and whose staydate is later than
            // strDate, which is inserted as a quoted literal so the database decides the
            // comparison; a null or empty employeeid searches all employees.
            string strWhere = "isstay='是' and staydate>'" + EscapeSqlValue(strDate) + "'";           

            if ((employeeid != null) && (employeeid.Length > 0))
            {
                strWhere = strWhere + " and employeeid='" + EscapeSqlValue(employeeid) + "'";
            }
            return base.QueryByCondition(strWhere);
        }

        private static string EscapeSqlValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

    }
}
