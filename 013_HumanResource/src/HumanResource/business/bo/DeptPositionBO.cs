/*
 * Adds department position queries and a document link to the department position business object.
 * The lookups by id set IDValue and call Retrieve before reading this object's fields. The
 * multi-department query builds its column list from the organisation levels at run time. Errors
 * raised by the held document and department objects are forwarded to this object's
 * ProcessException, and the methods that catch exceptions report them there and return null or 0
 * instead of throwing.
 */
using System;
using System.Data;


using rennenex.db;

using rennenex.business;


using rennenex.business.bi;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// DeptPositionBO 的摘要说明。
	/// </summary>
	public class DeptPositionBO:DefaultDeptPositionBO , DeptPositionBI
	{
		public DeptPositionBO()
		{
            // Field initializers for _documentbi and _deptbi run before this body, so both exist
            // here; both route to the same handler.
            _documentbi.FireBusinessError += new BusinessErrorEventHandler(documentbi_FireBusinessError);
            _deptbi.FireBusinessError += new BusinessErrorEventHandler(documentbi_FireBusinessError);
		}

        /// <summary>
        /// 根据部门编号检索部门职务信息
        /// </summary>
        /// <param name="deptid">部门编号</param>
        /// <returns>部门职务信息表</returns>
        public DataView QueryByDeptID(string deptid)
        {
            // An empty id returns null silently, unlike QueryWithCountByDeptID, which reports the
            // error first.
            if (deptid == null || deptid.Length == 0) return null;
            // The ORDER BY travels inside the condition string, so nothing may be appended after
            // it.
            string strWhere = "deptid='" + StringConvert.ToSqlString(deptid) + "' order by positionname";
            return QueryByCondition(strWhere);
        }

        /// <summary>
        /// 根据部门编号检索部门职务信息
        /// </summary>
        /// <param name="DeptId">部门编号</param>
        /// <returns>包括部门编号，职务编号，实有人数及编制人数</returns>
        public DataView QueryWithCountByDeptID(string DeptId)
        {
            try
            {
                if (DeptId == null || DeptId.Length == 0)
                {
                    ProcessException("提取部门职务信息出错", "部门编号不能为空！");
                    return null;
                }
                string strSql = "select deptpositionid, positionname,employeecount,establishment,description,";
                strSql += " documentid  from v_deptpositemployeecount where deptid='" + StringConvert.ToSqlString(DeptId) + "'";

                DataView dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql, "v_deptpositemployeecount");

                //设置字段显示中文名
                if (IsShowChineseColumnName)
                {
                    dv.Table.Columns["deptpositionid"].Caption = "部门职务编号";
                    dv.Table.Columns["positionname"].Caption = "职务名称";
                    dv.Table.Columns["description"].Caption = "岗级";
                    dv.Table.Columns["documentid"].Caption = "文档编号";
                    dv.Table.Columns["employeecount"].Caption = "现有人数";
                    dv.Table.Columns["establishment"].Caption = "编制人数";
                }
                return dv;
            }
            catch (Exception e)
            {
                ProcessException("提取部门职务信息出错", e.Message);
                return null;
            }
        }

        /// <summary>
        /// 多部门检索部门职务信息，注意使用了替换符号，不能直接使用
        /// where语句，实际编程时要注意
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataView QueryWithMultiDeptByCondition(string strWhere) 
        {
            try
            {
                // The placeholder {0} is swapped for department name columns before the query
                // runs. 需增补人数 is establishment minus employeecount: for example, 10 budgeted and 7
                // present gives 3. Wrapping everything as subquery a lets strWhere filter on these
                // aliases.
                string strsql = @"select * from (select deptpositionid,u_department.deptid,{0} positionname,employeecount,establishment,(establishment-employeecount) as 需增补人数,v_deptpositemployeecount.description  from v_deptpositemployeecount left join u_parentdepts on v_deptpositemployeecount.deptid=u_parentdepts.deptid  left join u_department on v_deptpositemployeecount.deptid=u_department.deptid) a ";
                OrgLevelBI _orgbi=rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI();
                DataView _orgbidv=_orgbi.QueryByCondition(null);
                // With no organisation levels defined, it falls back to the single department name
                // column.
                if(_orgbidv==null||_orgbidv.Count==0)
                {
                    strsql = strsql.Replace("{0}", "u_department.deptname as 部门名称,");
                }
                else
                {
                    string strtemp="";
                    // One column per level row, aliased by that row's second field. With two
                    // levels this yields parent1name as <level1>,parent2name as <level2>, and the
                    // trailing comma joins positionname after the placeholder.
                    for(int i=0;i<_orgbidv.Count;i++)
                    {
                        strtemp+="parent"+(i+1).ToString()+"name as "+_orgbidv[i][1]+",";
                    }
                    strsql=strsql.Replace("{0}",strtemp);
                }
                if (strWhere != null && strWhere.Length != 0)
                {
                    // strWhere is appended verbatim, so it must be a valid condition over the
                    // columns and aliases of a.
                    strsql += " WHERE " + strWhere;
                }
                DataView dv = DBAccessFactory.GetDBAccess().QueryDataView(strsql, "v_deptpositemployeecount");
                    //设置字段显示中文名
                if (IsShowChineseColumnName)
                {
                    dv.Table.Columns["deptpositionid"].Caption = "部门职务编号";
                    dv.Table.Columns["positionname"].Caption = "职务名称";
                    dv.Table.Columns["description"].Caption = "岗级";
                    // 部门名称 and the level columns already carry Chinese aliases, so only
                    // English-named columns get captions.
                    dv.Table.Columns["deptid"].Caption = "部门编号";
                    dv.Table.Columns["employeecount"].Caption = "现有人数";
                    dv.Table.Columns["establishment"].Caption = "编制人数";
                }
                return dv;
            }
            catch (Exception e)
            {
                ProcessException("提取部门职务信息出错", e.Message);
                return null;
            }
        }

        public decimal GetInitialPositionPay(string deptpositionid)
        {
            // Stays 0 when no record comes back or when the lookup or parse throws; a throw is
            // also reported.
            decimal dResult=0;
			try
			{
				string strSql="SELECT min(salary) FROM t_salarylevel WHERE deptpositionid='" + StringConvert.ToSqlString(deptpositionid ?? "") + "'";
                object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                if(objs != null)
                {
                    // Takes the lowest salary among this position's salary levels.
                    dResult =decimal.Parse(objs[0].ToString()); 
                }
			}
			catch(Exception e)
			{
                ProcessException("检索单条记录失败", e.Message);		
			}
            return dResult;
        }

        /// <summary>
        /// Held for this object's lifetime, so each UpdateAssociatedFile call sets properties on
        /// the same document object.
        /// </summary>
        humanresource.business.bi.DocumentBI _documentbi = ABusinessFactory.BusinessFactory.DocumentBI;
        rennenex.business.bi.DepartmentBI _deptbi= rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();


        /// <summary>
        /// 更新关联文件
        /// </summary>
        /// <param name="strFile">关联文件</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool UpdateAssociatedFile(string strFile)
        {
            //如果文件名有效
            bool result = false;

            // Needs a file path and a current record id; otherwise nothing happens and false is
            // returned.
            if (strFile != null && IDValue != null && IDValue.Length != 0)
            {
                if (DOCUMENTID != null && DOCUMENTID.Length != 0)
                {
                    // Position already linked: its document's content is overwritten from the
                    // file, and that call's result is returned.
                    _documentbi.DOCUMENTID = DOCUMENTID;
                    result = _documentbi.UpdateFromFile(strFile);
                }
                else
                {
                    _documentbi.DOCUMENTNAME="<"+ POSITIONNAME +  ">岗位文档";
                    _documentbi.DOCUMENTTYPE="岗位文档";
                    _documentbi.CHANGEDATE=DateTime.Now.ToString("yyyy-MM-dd");
                    _documentbi.CREATEDATE=_documentbi.CHANGEDATE ;
                    _documentbi.ISCOPIED="1";

                    // Keeps only the part after the last backslash, so C:\docs\post.doc gives
                    // post.doc; a path without one is used whole.
                    int i = strFile.LastIndexOf('\\');
                    if (i == -1) _documentbi.FILENAME = strFile;
                    else _documentbi.FILENAME = strFile.Substring(i + 1);
     

                    // Only after the insert succeeds is the content loaded, the new DOCUMENTID
                    // stored on this position and the position row updated; the result comes from
                    // Update, not from UpdateFromFile.
                    if(_documentbi.Insert())
                    {
                        _documentbi.UpdateFromFile(strFile);
                        DOCUMENTID =_documentbi.DOCUMENTID ;
                        result = Update();

                    }
                }
            }
            return result;
        }


        public string GetDeptNameByID(string deptpositionid)
        {
            // IDValue is overwritten, so this object's current id changes as a side effect, as in
            // the two lookups below; when Retrieve fails, null is returned.
            IDValue=deptpositionid;
            if(Retrieve())
            {
                return _deptbi.GetDeptNameByID(DEPTID);
            }
            else return null;
        }
        public string GetDeptIDByID(string deptpositionid)
        {
            IDValue=deptpositionid;
            if(Retrieve())
            {
                return DEPTID;
            }
            else return null;
        }
        public string GetPositionNameByID(string deptpositionid)
        {
            IDValue=deptpositionid;
            if(Retrieve())
            {
                return POSITIONNAME;
            }
            else return null;
        }

        public string GetIDBy(string deptid,string positionname) 
        {
            // Null arguments become empty strings before escaping.
            string strCondition="deptid='"+StringConvert.ToSqlString(deptid ?? "")+"' and positionname='"+StringConvert.ToSqlString(positionname ?? "")+"'";
            DataView dv=QueryByCondition(strCondition);
            if(dv!=null&&dv.Count>0)
            {
                // With several matches the view's first row wins; with none, null is returned.
                return dv[0]["deptpositionid"].ToString();
            } 
            else
            {
                return null;
            }
        }
        private void documentbi_FireBusinessError (object sender,BusinessErrorEventArgs e)
        {
            ProcessException(e.OperateInfo,e.ErrMsg);
        }


    }
}
