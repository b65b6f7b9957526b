/*
 * Extends the default education object with reads that attach the extra columns of
 * t_customercolumn_education to each education row. QueryByCondition reads the view v_education,
 * which also supplies department and employee fields. QueryByEmployeeID reads t_education for a
 * single employee. Both return null on any caught error. Writes are inherited unchanged, and since
 * the batch writers use only EducationEnColumn names, the joined columns are never written back.
 */
using System;
using System.Data;
using rennenex.db;
using rennenex.business;
using rennenex.business.common;
using rennenex.util;
using humanresource.business.bi;
using humanresource.business.bo;

namespace humanresource.business.bo {
    /// <summary>
    /// Summary description for EducationBO, the customized Business Object of the Education
    /// </summary>
    public class EducationBO : DefaultEducationBO,EducationBI,DefaultEducationBI,BusinessInterface,BaseBI
    {
    
        /// <summary>
        /// Being an override, this also replaces the query for any code that calls QueryByCondition
        /// through the base type.
        /// </summary>
        public override System.Data.DataView QueryByCondition(String strWhere)
        {
        	  try {
				// The LEFT OUTER JOIN keeps education rows that have no extra-column row; their
				// b.* values come back as DBNull.
				string sql = "SELECT educationid,deptname,employeeid,employeeno,employeename,startdate,enddate,degree,shoolname,major,description,b.* FROM v_education LEFT OUTER JOIN dbo.t_customercolumn_education b ON  v_education.educationid = b.customercolumn_educationid";
				if (strWhere != null && strWhere.Length!=0) {
				sql += " WHERE " + strWhere;
			}

			DataView retDataView = DBAccessFactory.GetDBAccess().QueryDataView(sql, "v_education");
		if (IsShowChineseColumnName )
		{
				retDataView.Table.Columns["educationid"].Caption=("教育编号");
			retDataView.Table.Columns["deptname"].Caption=("部门名称");
			retDataView.Table.Columns["employeeno"].Caption=("员工工号");
			retDataView.Table.Columns["employeename"].Caption=("员工姓名");
			retDataView.Table.Columns["startdate"].Caption=("开始日期");
			retDataView.Table.Columns["enddate"].Caption=("结束日期");
			retDataView.Table.Columns["degree"].Caption=("学历");
			retDataView.Table.Columns["shoolname"].Caption=("学校名称");
			retDataView.Table.Columns["major"].Caption=("专业");
			retDataView.Table.Columns["description"].Caption=("描述");
			retDataView.Table.Columns["employeeid"].Caption=("员工编号");
			// The join key from b.* is removed only inside the caption branch, so with
			// IsShowChineseColumnName false the view still contains it.
			retDataView.Table.Columns.Remove("customercolumn_educationid");

			}

            return retDataView;
			} 
			catch (Exception e)
            {
                this.ProcessException("检索数据集失败",e.Message);
				// Unlike the base method, a caption failure here returns null instead of a partly
				// captioned view.
				return null;
            }
     }
    /// <summary>
    /// 用员工编号列举员工教育背景
    /// </summary>
    public System.Data.DataView QueryByEmployeeID(string employeeid)
    {
		// Null or empty input returns null without querying.
		if (employeeid == null || employeeid.Length==0 )return null;
	
		try {
			string sql = "SELECT educationid,employeeid,startdate,enddate,degree,shoolname,major,description,b.* FROM t_education LEFT OUTER JOIN dbo.t_customercolumn_education b ON  t_education.educationid = b.customercolumn_educationid";
			// The id is escaped with StringConvert.ToSqlString and quoted, so callers pass a raw
			// value.
			sql += " WHERE employeeid='" + StringConvert.ToSqlString(employeeid) + "'";

			DataView retDataView = DBAccessFactory.GetDBAccess().QueryDataView(sql, "t_education");
			if (IsShowChineseColumnName )
			{
				retDataView.Table.Columns["educationid"].Caption=("教育编号");
				retDataView.Table.Columns["startdate"].Caption=("开始日期");
				retDataView.Table.Columns["enddate"].Caption=("结束日期");
				retDataView.Table.Columns["degree"].Caption=("学历");
				retDataView.Table.Columns["shoolname"].Caption=("学校名称");
				retDataView.Table.Columns["major"].Caption=("专业");
				retDataView.Table.Columns["description"].Caption=("描述");
				retDataView.Table.Columns["employeeid"].Caption=("员工编号");
				retDataView.Table.Columns.Remove("customercolumn_educationid");
			}

			return retDataView;
		} 
		catch (Exception e)
		{
			this.ProcessException("检索数据集失败",e.Message);
			return null;
		}
    }
    }

}
