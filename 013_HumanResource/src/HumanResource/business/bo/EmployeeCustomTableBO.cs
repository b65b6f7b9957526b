/*
 * Manages an employee-linked custom table whose name is set at runtime. It changes the table's
 * schema (adds, renames, retypes and drops columns), reads rows joined to employee and department
 * data, and writes single or multiple rows back with SQL text built on each call. TableName must
 * be set first, because it derives the KeyName and ModuleName that the queries rely on. Single-row
 * saves chain into recalculation: UpdateValue writes the row and then RecalculateByCondition
 * re-evaluates the columns whose stored default is an expression. Most methods catch their own
 * failures, send them through the FireBusinessError event to the log, and return false or null.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.db;
using rennenex.business;
using rennenex.util;
using rennenex.business.bi;
using humanresource.business.bi;
namespace humanresource.business.bo
{
    /// <summary>
    /// EmployeeCustomTableBO 的摘要说明：
    /// </summary>
    public class EmployeeCustomTableBO:EmployeeCustomTableBI
    {
        public EmployeeCustomTableBO()
        {
            // Subscribes the logging handler so the event always has a subscriber.
            // ProcessException raises the event without a null check, so without this line every
            // error path would throw a NullReferenceException instead of logging.
            FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
        }
        #region 错误处理
        /// <summary>
        /// Raised by ProcessException and by UpdateSalaryView; the constructor attaches the logging
        /// handler.
        /// </summary>
        public event rennenex.business.BusinessErrorEventHandler FireBusinessError;
        /// <summary>
        /// Central error path used by the catch blocks. It raises FireBusinessError with the error
        /// message first and the operation text second. Callers still return their own failure
        /// value afterwards.
        /// </summary>
        public void ProcessException(string strOperateInfo,string strErrMsg)
        {
            FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
        }
        /// <summary>
        /// Default handler added in the constructor. Only the error message is written to the log;
        /// the operation text is dropped.
        /// </summary>
        protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
        {
            rennenex.business.Log.AddLog(e.ErrMsg);
        }
        #endregion 错误处理
        #region 属性
        //属性TableName
        private string _tablename="";
        /// <summary>
        /// Reads and writes the system parameter that maps a table name to its module display name;
        /// the TableName and ModuleName setters use it.
        /// </summary>
        private rennenex.business.bi.SystemParamBI _parambi=rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();
        /// <summary>
        /// Supplies the column definitions that GatTableStructure returns and
        /// RecalculateByCondition evaluates.
        /// </summary>
        private humanresource.business.bi.ColumnDefinitionBI _dbcolumnbi=ABusinessFactory.BusinessFactory.CreateColumnDefinitionBI();
        public string TableName
        {
            get
            {
                return _tablename;
            }
            // Setting the table name also resets KeyName and reloads ModuleName. The key is the
            // name minus its first two characters plus "id": for example, "u_skill" gives
            // "skillid". A name shorter than two characters makes Substring throw.
            set
            {
                _tablename=value;
                _keyname=_tablename.Substring(2)+"id";
                _modulename=_parambi.QueryValueByName(_tablename);
            }
        }
        //属性KeyName
        private string _keyname="";
        /// <summary>
        /// Overrides the derived key column name. Assign it only after TableName, because that
        /// setter overwrites it.
        /// </summary>
        public string KeyName
        {
            get
            {
                return _keyname;
            }
            set
            {
                _keyname=value;
            }
        }

        //属性ModuleName
        private string _modulename="";
        public string ModuleName
        {
            get
            {
                return _modulename;
            }
            set
            {
                _modulename=value;
                // Persists the new display name under the current table name, so TableName has to
                // be set first.
                _parambi.UpdateValue(_tablename,value);
            }
        }
        /// <summary>
        /// One-shot override for the next generated key. A value assigned here is returned by
        /// exactly one read of NewID and then cleared; later reads fall back to the database
        /// generator.
        /// </summary>
        private string newid=null;
        public virtual string NewID
        {
            get
            {
                // With no override, each read calls GetNewId for TableName again.
                if(newid==null)
                    return DBAccessFactory.GetDBAccess().GetNewId(TableName);
                else
                {
                    string r=newid;
                    newid=null;
                    return r;
                }

            }
            set
            {
                newid=value;
            }
        }
       #endregion 属性
        /// <summary>
        /// 对表进行检索
        /// </summary>
        /// <param name="strWhere">检索条件</param>
        /// <returns></returns>
        public DataView QueryByCondition(string strWhere)
        {
            DataView _dv=null;
            try
            {
                // The {0} placeholder receives the department name columns. Wrapping the join in
                // derived table d lets strWhere refer to those aliases and to the employee columns
                // as plain names.
                string _strSql = "select * from (SELECT b.deptid,{0} b.employeeno, b.employeename,a.* FROM " + TableName + " a LEFT OUTER JOIN t_employee b ON  a.employeeid = b.employeeid left join u_parentdepts c on b.deptid=c.deptid) d";
                OrgLevelBI _orgbi=rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI();
                DataView _orgBidv=_orgbi.QueryByCondition(null);
                // With no org levels, a single department name column is used. Otherwise there is
                // one parent name column per level row, aliased by that row's second column. For
                // example, two level rows named X and Y give "parent1name as X,parent2name as Y,",
                // and the b.employeeno that follows absorbs the trailing comma.
                if(_orgBidv==null||_orgBidv.Count==0)
                {
                    _strSql = _strSql.Replace("{0}", "deptname as 部门名称,");
                }
                else
                {
                    string _strtemp="";
                    for(int i=0;i<_orgBidv.Count;i++)
                    {
                        _strtemp+="parent"+(i+1).ToString()+"name as "+_orgBidv[i][1]+",";
                    }
                    _strSql = _strSql.Replace("{0}", _strtemp);
                }
                if(strWhere != null && strWhere.Length > 0)
                {
                    _strSql+=" WHERE "+strWhere;
                }
                // _dv is assigned before the captions are set. If a later caption or column lookup
                // fails, the exception is logged but the view is still returned; only a failed
                // query returns null.
                _dv = DBAccessFactory.GetDBAccess().QueryDataView(_strSql,TableName);
                _dv.Table.Columns["employeeid"].Caption = "员工编号";
                _dv.Table.Columns["deptid"].Caption = "部门编号";
                // Department columns come from the join rather than from TableName, so they are
                // marked read-only.
                _dv.Table.Columns["deptid"].ReadOnly=true;
                if(_orgBidv==null||_orgBidv.Count==0)
                {
                    _dv.Table.Columns["部门名称"].ReadOnly=true;
                }
                else
                {
                    for(int i=0;i<_orgBidv.Count;i++)
                    {
                        _dv.Table.Columns[_orgBidv[i][1].ToString()].ReadOnly=true;
                    }
                }
                _dv.Table.Columns["employeeno"].Caption = "员工工号";
                _dv.Table.Columns["employeename"].Caption = "员工姓名";

                // The key caption combines the module display name with a suffix. It requires
                // KeyName to match a column of TableName.
                _dv.Table.Columns[KeyName].Caption =_modulename+ "编号";
            }
            catch(Exception e)
            {
                ProcessException("检索数据集失败", e.Message);
            }
            return _dv;
        }
        /// <summary>
        /// Overload with no type label, so the column falls back to varchar(1000).
        /// </summary>
        public bool ADDColumn(string colnames,string defaultvalue)
        {
            return ADDColumn(colnames,null,defaultvalue);
        }
        /// <summary>
        /// 增加自定义属性
        /// </summary>
        /// <param name="colnames">属性名称</param>
        /// <returns></returns>
        public bool ADDColumn(string colnames,string rennenexdatatype,string defaultvalue)
        {
            bool result=false;
            try
            {
                // Maps the three recognized type labels to SQL types; any other label, including
                // null, yields varchar(1000). ChangeColumnType repeats this mapping, so both must
                // be edited together.
                string _datatype="varchar(1000)";
                if(rennenexdatatype=="数字类型")
                {
                    _datatype="decimal(18,2)";
                }
                else if(rennenexdatatype=="整数类型")
                {
                    _datatype="int";
                }
                else if(rennenexdatatype=="长文本")
                {
                    _datatype="varchar(5000)";
                }
                string _strSql=string.Empty;
                // With a default value, the column gets a default constraint named after the
                // column plus "Dflt", and WITH VALUES writes that default into existing rows.
                // DeleteColumn relies on this naming to drop the constraint.
                if(defaultvalue!=null&&defaultvalue.Length>0)
                {
                    _strSql=" alter table "+TableName+" add "+QuoteName(colnames)+" "+_datatype+" null CONSTRAINT "+QuoteName(colnames+"Dflt")+" DEFAULT '"+StringConvert.ToSqlString(defaultvalue)+"' WITH VALUES";
                }
                else
                {
                    // Without a default, the column is simply nullable and existing rows hold
                    // null.
                    _strSql="  alter table "+TableName+" add "+QuoteName(colnames)+" "+_datatype+" null ";
                }
                DBAccessFactory.GetDBAccess().ExecNonQuery(_strSql);
                result=true;
            }
            catch(Exception e)
            {
                ProcessException("添加自定义属性失败", e.Message);
            }
            return result;
        }

        /// <summary>
        /// 修改自定义属性名称
        /// </summary>
        /// <param name="oldName">原属性名称</param>
        /// <param name="newName">新属性名称</param>
        /// <returns></returns>
        public bool RenameColumn(string oldName,string newName)
        {
            bool result=false;
            try
            {
                // Works only when the configured access object is SqlServerAccess. Any other type
                // throws InvalidCastException, which is caught and reported, and the method
                // returns false.
                result=((SqlServerAccess)DBAccessFactory.GetDBAccess()).RenameColumn(TableName,oldName,newName);
            }
            catch(Exception e)
            {
                ProcessException("修改自定义属性名称", e.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除自定义属性
        /// </summary>
        /// <param name="colnames">属性名称</param>
        /// <returns></returns>
        public bool DeleteColumn(string colnames)
        {
            bool result=false;
            try
            {
                // SQL Server refuses to drop a column that is still bound to a default constraint,
                // so the "Dflt" constraint created by ADDColumn is dropped first. IF EXISTS keeps
                // this from failing for columns added without a default. The two statements run
                // separately, so if the second fails the constraint is already gone.
                DBAccessFactory.GetDBAccess().ExecNonQuery(" alter table " + TableName + " drop constraint if exists " + QuoteName(colnames + "Dflt"));
                string _strSql = " alter table " + TableName + " drop column " + QuoteName(colnames);
                DBAccessFactory.GetDBAccess().ExecNonQuery(_strSql);
                result=true;
            }
            catch(Exception e)
            {
                ProcessException("删除自定义属性失败 ", e.Message);
            }
            return result;
        }
        /// <summary>
        /// 根据名称更改动态行类型
        /// </summary>
        /// <param name="columnname">名称</param>
        /// <param name="rennenexdatatype">类型</param>
        /// <returns></returns>
        public bool ChangeColumnType(string columnname,string rennenexdatatype)
        {
            bool result=false;
            try
            {
                string _datatype="varchar(1000)";
                if(rennenexdatatype=="数字类型")
                {
                    _datatype="decimal(18,2)";
                }
                else if(rennenexdatatype=="整数类型")
                {
                    _datatype="int";
                }
                else if(rennenexdatatype=="长文本")
                {
                    _datatype="varchar(5000)";
                }
                string _strSql=string.Empty;
                // Only the column's type is sent; the database rejects the change if stored values
                // cannot be converted.
                _strSql="  alter table "+TableName+" alter column "+QuoteName(columnname)+" "+_datatype;
                DBAccessFactory.GetDBAccess().ExecNonQuery(_strSql);
                result=true;
            }
            catch(Exception e)
            {
                ProcessException("修改字段类型失败 ", e.Message);
            }
            return result;

        }

        /// <summary>
        /// 按照ID列表，删除员工自定义属性资料，一个一个的删，突破数据库一次只能更新100条的限制
        /// </summary>
        /// <param name="ids">待删除的ID数组</param>
        /// <returns>成功或者失败</returns>
        public bool DeleteByIDs(string[] ids) 
        {
            bool result=true;
            try
            {
                // Ids are deleted in batches of at most 100 per IN list. For example, 250 ids give
                // loop 2 plus 1 for the remainder, so batches of 100, 100 and 50. An empty array
                // gives zero batches and returns true; a null array throws inside the try and
                // returns false.
                int loop=ids.Length/100;
                if(ids.Length%100!=0)
                loop++;
                int isord=0;
                for(int i=1;i<=loop;i++)
                {
                    string instrid="";
                    for(int j=0;j<100;j++)
                    {
                        if(isord<ids.Length)
                        {
                            // A null id becomes an empty quoted string instead of failing.
                            instrid=instrid+"'"+StringConvert.ToSqlString(ids[isord] ?? "")+"',";
                            isord++;
                        }
                    }
                    // Removes the trailing comma. Each batch holds at least one id, because loop
                    // is rounded up from the real count.
                    instrid=instrid.Remove(instrid.Length-1,1).ToString();
                    string strSql="";
                    strSql="delete from "+TableName+" where "+KeyName+" in ("+instrid+")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                }
            }
            catch(Exception e)
            {
                // No transaction is opened in this method, so earlier batches stay deleted unless
                // the caller has a transaction open.
                ProcessException("删除自定义属性失败", e.Message);
                result=false;
            }

            return result;
        }

        /// <summary>
        /// 更新员工自定义属性表中的值
        /// </summary>
        /// <param name="dv">DataView值表中的</param>
        /// <returns>bool</returns>
        public bool UpdateValue(DataView dv)
        {
            bool _bresult=false;
            try
            {
                // Only the first row of the view is saved, which fits the single-row view that
                // GetTableValue returns.
                if(dv == null || dv.Count==0)
                {
                    ProcessException("更新值失败 ", "更新的记录为空!");
                    return false;
                }

                if(dv[0]["employeeid"].ToString().Length == 0)
                {
                    ProcessException("更新值失败 ", "员工编号不能为空!");
                    return false;
                }
                string strSql;
                // The row's state picks the statement: Modified builds an UPDATE of every column
                // and Added builds an INSERT. Any other state writes nothing but still accepts
                // changes and recalculates.
                if(dv.Table.Rows[0].RowState == DataRowState.Modified)
                {
                    //update方式
                    strSql = "update " + TableName + " set  ";
                    for(int i=0;i < dv.Table.Columns.Count;i++)
                    {
                        string dataType="";
                        // Blank or whitespace values are written as SQL null, so an empty string
                        // cannot be stored through this path. Other values are quoted as text and
                        // left to the database to convert.
                        if(dv[0][i].ToString().Trim().Length==0)
                        {
                            dataType="null";
                        }
                        else
                        {
                            dataType = "'" + StringConvert.ToSqlString(dv[0][i].ToString()) + "'";
                        }

                        strSql = strSql + dv.Table.Columns[i] + "=" + dataType + ",";
                    }
                    strSql = strSql.Remove(strSql.Length-1,1);
                    // The row is located by the current value of its KeyName column.
                    strSql=strSql+" where "+KeyName+"='"+StringConvert.ToSqlString(dv[0][KeyName].ToString())+"'" ;
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                }
                else if(dv.Table.Rows[0].RowState == DataRowState.Added)
                {
                    // A row added without a key gets one from NewID before the column list is
                    // built, so the key is part of the INSERT.
                    if(dv[0][KeyName]==null||dv[0][KeyName].ToString().Length==0)
                        dv[0][KeyName] = NewID;
                    //insert方式
                    strSql = "insert into " + TableName + " (";
                    for(int i=0;i < dv.Table.Columns.Count;i++)
                    {
                        if(i>0)
                        {
                            strSql=strSql+",";
                        }
                        strSql=strSql + dv.Table.Columns[i];
                    }
                    strSql=strSql + ") VALUES (";
                    for(int i=0;i < dv.Table.Columns.Count;i++)
                    {
                        if(i>0)
                        {
                            strSql=strSql+",";
                        }
                        if(dv[0][i].ToString().Trim().Length==0)
                        {
                            strSql = strSql+"null";
                        }
                        else
                        {
                            strSql=strSql+"'"+StringConvert.ToSqlString(dv[0][i].ToString())+"'";
                        }
                    }
                    strSql=strSql+")";    
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                }
                 
                // Changes are accepted before recalculating, so the row reads as Unchanged
                // afterwards, and recalculation is limited to this row by its key. If
                // recalculation fails it reports its own error, and this method still returns
                // true.
                dv.Table.AcceptChanges();
                RecalculateByCondition(KeyName+"='"+StringConvert.ToSqlString(dv[0][KeyName].ToString())+"'");
                 _bresult = true;
            }
            catch(Exception e)
            {
                ProcessException("更新值失败 ", e.Message);
            }
            return _bresult;
            
        }
        /// <summary>
        /// 得到表的结构
        /// </summary>
        /// <returns></returns>
        public DataView GatTableStructure()
        {
            // Returns the column definitions for TableName without catching errors.
            // RecalculateByCondition reads the defaultvalue and dbcolumnname columns from this
            // view.
            DataView _dv=_dbcolumnbi.QueryByDBObjectname(TableName);
            return  _dv;
        }
        /// <summary>
        /// 根据ID得到表的记录
        /// </summary>
        /// <param name="idvalue">id编号</param>
        /// <returns></returns>
        public DataView GetTableValue(string idvalue)
        {
            DataView dv=null;
            try
            {
                string sqlstr="select * from "+TableName;
                // An empty id uses the always-false "1=2" condition, which fetches the table's
                // columns but no rows.
                if(idvalue!=null&&idvalue.Length>0)
                {
                    sqlstr=sqlstr+" where "+KeyName+"='"+StringConvert.ToSqlString(idvalue)+"'";
                }
                else
                {
                    sqlstr=sqlstr+" where 1=2";
                }
                dv=DBAccessFactory.GetDBAccess().QueryDataView(sqlstr,TableName);
                // When no row matched, a blank row is added and committed with EndEdit, so a
                // non-null result has at least one row. That blank row has state Added, which
                // UpdateValue turns into an INSERT.
                if(dv!=null&&dv.Count==0)
                {
                    DataRowView drv=dv.AddNew();
                    drv.EndEdit();
                }

            }
            catch(Exception e)
            {
                ProcessException("得到表记录失败 ", e.Message);
            }
            return dv;
        }

        /// <summary>
        /// 插入多行
        /// </summary>
        /// <param name="dv">数据集</param>
        /// <returns>bool</returns>
        public bool InsertRows(DataView dv)
        {
            int _i=0;
            bool _bResult=false;
            try
            {
                // Only columns present in both the database table and the view are written, in the
                // table's column order. Extra view columns, such as joined names, are ignored.
                DataView _columndesc=DBAccessFactory.GetDBAccess().QueryFieldDataView(TableName);
                ArrayList _columnlist=new ArrayList();
                for(int i=0;i<_columndesc.Count;i++)
                {
                    if(dv.Table.Columns[_columndesc[i]["ColumnName"].ToString()]!=null)
                    {
                        _columnlist.Add(_columndesc[i]["ColumnName"].ToString());
                    }
                }

                // All rows go into one transaction. On any failure, EndTransaction(false) rolls
                // them all back, and the message reports the index _i of the failing row.
                DBAccessFactory.GetDBAccess().BeginTransaction();
                for(_i=0;_i<dv.Count;_i++)
                {
                    string _strSql="INSERT INTO "+TableName+" (";
                    for(int j=0;j<_columnlist.Count;j++)
                    {
                        if(j>0)
                        {
                            _strSql=_strSql+",";
                        }
                        _strSql=_strSql+_columnlist[j];
                    }
                    _strSql=_strSql+") VALUES (";
                    // Missing keys come from NewID, so a preset NewID override applies only to the
                    // first row that needs a key.
                    if(dv[_i][KeyName]==null||dv[_i][KeyName].ToString().Length==0)
                        dv[_i][KeyName] = NewID;

                    for(int j=0;j<_columnlist.Count;j++)
                    {
                        if(j>0)
                        {
                            _strSql=_strSql+",";
                        }
                        // Whitespace-only values become null; other values are quoted as text
                        // without trimming.
                        if(dv[_i][_columnlist[j].ToString()].ToString().Trim().Length==0)
                        {
                            _strSql+="null";
                        }
                        else
                        {
                            _strSql=_strSql+"'"+StringConvert.ToSqlString(dv[_i][_columnlist[j].ToString()].ToString())+"'";
                        }
                    }
                    _strSql=_strSql+")";

                    DBAccessFactory.GetDBAccess().ExecNonQuery(_strSql);
                }
                // Unlike UpdateValue, the view's rows are not accepted here and no recalculation
                // runs.
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                _bResult=true;
            }
            catch(Exception e)
            {
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                _bResult=false;
                ProcessException("插入多行失败", e.Message+":第"+_i+"条记录");
            }
            return _bResult;
        }
        /// <summary>
        /// 更新多行
        /// </summary>
        /// <param name="dv">数据集</param>
        /// <returns>bool</returns>
        public bool UpdateRows(DataView dv)
        {
            bool _bResult=false;
            int _i=0;
            try
            {
                // Uses the same column intersection as InsertRows.
                DataView _columndesc=DBAccessFactory.GetDBAccess().QueryFieldDataView(TableName);
                ArrayList _columnlist=new ArrayList();
                for(int i=0;i<_columndesc.Count;i++)
                {
                    if(dv.Table.Columns[_columndesc[i]["ColumnName"].ToString()]!=null)
                    {
                        _columnlist.Add(_columndesc[i]["ColumnName"].ToString());
                    }
                }
                DBAccessFactory.GetDBAccess().BeginTransaction();
                // Three passes run by row state inside one transaction: modified rows are updated,
                // added rows are inserted and deleted rows are removed. Switching RowStateFilter
                // changes which rows dv indexes, so _i is a position within the current pass.
                dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
                for(_i=0;_i<dv.Count;_i++)
                {
                    // Modified rows with a blank key are skipped silently. Values in this pass are
                    // trimmed before being written, unlike in the insert pass.
                    if(dv[_i][KeyName].ToString().Trim().Length!=0)
                    {
                        string _strSql="UPDATE "+TableName+" SET ";
                        for(int j=0;j<_columnlist.Count;j++)
                        {
                            if(j>0)
                            {
                                _strSql=_strSql+",";
                            }
                            if(dv[_i][_columnlist[j].ToString()].ToString().Trim().Length==0)
                            {
                                _strSql+=_columnlist[j]+"=null";
                            }
                            else
                            {
                                _strSql=_strSql+_columnlist[j]+"='"+StringConvert.ToSqlString(dv[_i][_columnlist[j].ToString()].ToString().Trim())+"'";
                            }
                        }
                        _strSql=_strSql+" WHERE "+KeyName+"='"+StringConvert.ToSqlString(dv[_i][KeyName].ToString())+"'";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(_strSql);
                    }
                }

                dv.RowStateFilter=DataViewRowState.Added;
                for(_i=0;_i<dv.Count;_i++)
                {
                    string _strSql="INSERT INTO "+TableName+" (";
                    for(int j=0;j<_columnlist.Count;j++)
                    {
                        if(j>0)
                        {
                            _strSql=_strSql+",";
                        }
                        _strSql=_strSql+_columnlist[j];
                    }
                    _strSql=_strSql+") VALUES (";
                    // Added rows without a key get one from NewID before their values are written.
                    if(dv[_i][KeyName].ToString().Length==0)
                        dv[_i][KeyName] = NewID;

                    for(int j=0;j<_columnlist.Count;j++)
                    {
                        if(j>0)
                        {
                            _strSql=_strSql+",";
                        }
                        if(dv[_i][_columnlist[j].ToString()].ToString().Trim().Length==0)
                        {
                            _strSql+="null";
                        }
                        else
                        {
                            _strSql=_strSql+"'"+StringConvert.ToSqlString(dv[_i][_columnlist[j].ToString()].ToString())+"'";
                        }
                    }
                    _strSql=_strSql+")";

                    DBAccessFactory.GetDBAccess().ExecNonQuery(_strSql);
                }

                // With the Deleted filter, the view exposes the original values of deleted rows,
                // so the key can still be read. Each row is removed by a separate DeleteByIDs
                // call, and a false result becomes an exception so the whole transaction rolls
                // back. DeleteByIDs logs its own error first, so one failure produces two log
                // entries.
                dv.RowStateFilter=DataViewRowState.Deleted;
                for(int i=0;i<dv.Count;i++)
                {
                    string[] ids=new string[1];
                    ids[0]=dv[i][KeyName].ToString();
                    if(!DeleteByIDs(ids))
                        throw new Exception("删除自定义属性失败");
                }

                DBAccessFactory.GetDBAccess().EndTransaction(true);
                // Changes are accepted only after the commit, so on failure the row states stay as
                // they were.
                dv.Table.AcceptChanges();
                _bResult=true;
            }
            catch(Exception e)
            {
                // _i is advanced only by the update and insert passes; the deletion pass uses its
                // own counter.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                _bResult=false;
                ProcessException("插入多行失败", e.Message+":第"+_i+"条记录");
            }
            // Resets the filter on both success and failure, because it sits outside the try.
            dv.RowStateFilter=DataViewRowState.CurrentRows;
            return _bResult;
        }
        /// <summary>
        /// 重编试图
        /// </summary>
        /// <returns></returns>
        public bool UpdateSalaryView()
        {
            try
            {
                // sp_recompile on a table marks the procedures and triggers that reference it for
                // recompilation at their next run. Errors go straight to the event instead of
                // through ProcessException, with the same argument order.
                DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_recompile '" + TableName + "'");
                return true;
            }
            catch(Exception exception)
            {
                FireBusinessError(this,new rennenex.business.BusinessErrorEventArgs(exception.Message,"更新视图失败"));
                return false;
            }
        }
        /// <summary>
        /// 由默认值计算正取的，暂时没有办用于其他情况，只能根据条件直接计算
        /// </summary>
        /// <param name="condition">where条件</param>
        public bool RecalculateByCondition(string condition)
        {
           
            bool _bresult=false;
            try
            {
                // Each column definition with a non-empty defaultvalue is treated as an SQL
                // expression and written into that column. For example, a column "total" with
                // default "a+b" gives "update T set [total]=(a+b) where cond". An empty condition
                // updates every row. Statements run one by one without a transaction, so a failure
                // leaves the earlier columns already recalculated.
                DataView _table=GatTableStructure();
                for(int i=0;i<_table.Count;i++)
                {
                    string _value=_table[i]["defaultvalue"].ToString();
                    if(_value.Length>0)
                    {
                        _value="update "+TableName+" set "+QuoteName(_table[i]["dbcolumnname"].ToString())+"=("+_value+")";
                        if(condition!=null&&condition.Length>0)
                        {
                            _value=_value+" where "+condition;
                        }
                        DBAccessFactory.GetDBAccess().ExecNonQuery(_value);
                    }
                }
                _bresult=true;
            }
            catch(Exception e)
            {
                ProcessException("重新计算失败 ", e.Message);
            }
            return _bresult;
        }

        /// <summary>
        /// Bracket-quotes an identifier and doubles any closing bracket inside it: for example,
        /// "a]b" becomes "[a]]b]". A null name is treated as empty.
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
    }
}
