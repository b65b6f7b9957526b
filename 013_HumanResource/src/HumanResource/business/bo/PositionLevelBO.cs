/*
 * Gives data access to the t_positionlevel table. DefaultPositionLevelBO holds one record's fields
 * as strings, loads it by id and builds INSERT, UPDATE and DELETE SQL text from them, while
 * QueryByCondition, InsertRows and UpdateRows work on whole DataViews. Failures are caught and
 * passed to ProcessException, which raises FireBusinessError, whose handler logs the message.
 * Callers see a failure only as false, -1 or null. The row-set methods run inside a transaction on
 * the DBAccess object and accept ADO.NET changes only after the commit. PositionLevelBO only adds
 * the PositionLevelBI interface.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.db;
using rennenex.business;
using rennenex.business.common;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
     /// <summary>
     /// The salary fields are held as strings. The SQL builders quote each value, so conversion to
     /// the column types is left to the database.
     /// </summary>
     public class DefaultPositionLevelBO : DefaultPositionLevelBI
	{
		private string positionlevelid; //岗级编号
		private string positionlevelname; //岗级名称
		private string bottomsalarylevel; //薪级下限
		private string topsalarylevel; //薪级上限
		private string basesalary; //基本工资参考
		private string description; //备注

		/// <summary>
		/// A preset id, consumed by the next read of NewID.
		/// </summary>
		private string newid=null;
		
		/// <summary>
		/// The constructor attaches the logging handler. ProcessException invokes the event
		/// directly, so the event relies on always having at least that handler.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		
		/// <summary>
		/// Defaults to true, so query results get Chinese captions unless this is switched off.
		/// </summary>
		private bool bChinese=true;

		public DefaultPositionLevelBO()
		{
			this.FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Wraps the error message and the operation description in event args and raises
		/// FireBusinessError.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
            FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(Object sender,BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		//使用标准的任务语言字段命名
		public string POSITIONLEVELID
		{
			get
			{
				return positionlevelid;
			}
			set
			{
				this.positionlevelid=value;
			}
		}

		public string POSITIONLEVELNAME
		{
			get
			{
				return positionlevelname;
			}
			set
			{
				this.positionlevelname=value;
			}
		}

		public string BOTTOMSALARYLEVEL
		{
			get
			{
				return bottomsalarylevel;
			}
			set
			{
				this.bottomsalarylevel=value;
			}
		}

		public string TOPSALARYLEVEL
		{
			get
			{
				return topsalarylevel;
			}
			set
			{
				this.topsalarylevel=value;
			}
		}

		public string BASESALARY
		{
			get
			{
				return basesalary;
			}
			set
			{
				this.basesalary=value;
			}
		}

		public string DESCRIPTION
		{
			get
			{
				return description;
			}
			set
			{
				this.description=value;
			}
		}

		public bool IsShowChineseColumnName
		{
			get
			{
				return bChinese;
			}
			set
			{
				this.bChinese=value;
			}
		}

		//使用标准的任务语言字段命名
		public string IDValue
		{
			// Alias of POSITIONLEVELID. UpdateRows sets it before each call to Delete.
			get
			{
				return positionlevelid;
			}
			set
			{
				this.positionlevelid=value;
			}
		}

		/// <summary>
		/// Reading NewID has side effects. If an id was set, the first read returns it and clears
		/// it: after setting P1, the first read gives P1 and the second asks GetNewId for a new id
		/// for t_positionlevel.
		/// </summary>
		public virtual string NewID
		{
			get
			{
				if(newid==null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_positionlevel");
				else
				{
					string tmp=newid;
					newid=null;
					return tmp;
				}
			}
			set
			{
				newid=value;
			}
		}


                /// <summary>
                /// 按条件得到数据视图
                /// </summary>
                /// <param name="strWhere">条件</param>
                /// <returns>数据视图</returns>
                public virtual DataView QueryByCondition(string strWhere)
                {
                    // strWhere is appended as-is after WHERE, and an empty filter returns all
                    // rows. Null is returned if the query throws.
                    DataView dvDataView = null;

                    try
                    {
                        string strSQL="SELECT positionlevelid,positionlevelname,bottomsalarylevel,topsalarylevel,basesalary,description FROM t_positionlevel";

                        if(strWhere!=null && strWhere.Length>0)
                        {
                            strSQL+=" WHERE "+strWhere;
                        }

                        dvDataView=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"t_positionlevel");

                        if(this.IsShowChineseColumnName)
                        {
                            dvDataView.Table.Columns["positionlevelid"].Caption="岗级编号";
                            dvDataView.Table.Columns["positionlevelname"].Caption="岗级名称";
                            dvDataView.Table.Columns["bottomsalarylevel"].Caption="薪级下限";
                            dvDataView.Table.Columns["topsalarylevel"].Caption="薪级上限";
                            dvDataView.Table.Columns["basesalary"].Caption="基本工资参考";
                            dvDataView.Table.Columns["description"].Caption="备注";
                        }
                    }
                    catch(Exception ex)
                    {
                        ProcessException("检索数据集失败",ex.Message);
                    }

                    return dvDataView;
                }

		/// <summary>
		/// 获取数据对象
		/// </summary>
		/// <returns>是否执行成功</returns>
		public virtual bool Retrieve()
		{
			// Loads the record whose id is the current POSITIONLEVELID, reading the columns by
			// position in SELECT order. DBNull fields become empty strings. When no record
			// matches, the result is false and the fields are left unchanged.
			bool bResult = false;

            try
            {
                string strSQL="SELECT positionlevelid,positionlevelname,bottomsalarylevel,topsalarylevel,basesalary,description FROM t_positionlevel WHERE positionlevelid='"+StringConvert.ToSqlString(this.POSITIONLEVELID)+"'";

                object[] objOneRecord=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);

                if(objOneRecord!=null)
                {
                    this.POSITIONLEVELID=objOneRecord[0].ToString();
                    this.POSITIONLEVELNAME=objOneRecord[1].ToString();
                    this.BOTTOMSALARYLEVEL=objOneRecord[2].ToString();
                    this.TOPSALARYLEVEL=objOneRecord[3].ToString();
                    this.BASESALARY=objOneRecord[4].ToString();
                    this.DESCRIPTION=objOneRecord[5].ToString();
					
                    bResult=true;
                }
            }
            catch(Exception ex)
            {
                ProcessException("检索单条记录失败",ex.Message);
			}

            return bResult;
		}

		/// <summary>
		/// Returns the row count for the filter, or -1 when the query fails or returns no record,
		/// so -1 can be told apart from a real count of 0.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
            try
            {
                string strSQL="SELECT COUNT(*) FROM t_positionlevel";

                if(strWhere!=null && strWhere.Length>0)
                    strSQL+=" WHERE "+strWhere;

                object[] oResult=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);

                if(oResult!=null)
                {
                    return Convert.ToInt32(oResult[0].ToString());
                }
            }
            catch(Exception ex)
            {
                ProcessException("根据条件删除记录失败",ex.Message);
            }

            return -1;
	}
	
	/// <summary>
	/// 删除数据对象
	/// </summary>
	/// <returns>是否执行成功</returns>
	public virtual bool Delete()
	{
            // Returns false without touching the database when the id is null or empty. Otherwise
            // it returns true whenever the statement runs, even if no row matched.
            bool bResult = false;

            if(this.POSITIONLEVELID!=null && this.POSITIONLEVELID.Length>0)	
            {
                try
                {
                    string strSQL="DELETE FROM t_positionlevel WHERE positionlevelid='"+StringConvert.ToSqlString(this.POSITIONLEVELID)+"'";

                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);

                    bResult=true;
                }
                catch(Exception ex)
                {
                    ProcessException("删除记录失败",ex.Message);
                }
            }

            return bResult;
	}

    /// <summary>
    /// With a null or empty filter, the statement has no WHERE and removes every row in the table.
    /// </summary>
    public virtual bool DeleteByCondition(string strWhere)
    {
        bool bResult = false;
		
        try
        {
            string strSQL="DELETE FROM t_positionlevel";

            if(strWhere!=null && strWhere.Length>0)
                strSQL+=" WHERE "+strWhere;

            DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);

            bResult=true;
        }
        catch(Exception ex)
        {
            ProcessException("根据条件删除记录失败",ex.Message);
        }
        return bResult;
    }
	
	/// <summary>
	/// 更新数据对象
	/// </summary>
	/// <returns>是否执行成功</returns>
	public virtual bool Update()
	{
            // A blank id sends the call to Insert, which assigns a new id. Otherwise, a null name
            // or description is left out, and a blank salary field is left out so its database
            // value stays, while an empty name or description is written as ''.
            bool bResult = false;

            if(this.POSITIONLEVELID!=null && this.POSITIONLEVELID.Trim().Length>0)
            {
                string strSQL="UPDATE t_positionlevel SET ";

                // Setting the id to its own value opens the SET list, so each later field can be
                // prefixed with a comma.
                if( this.POSITIONLEVELID!=null && this.POSITIONLEVELID.Trim().Length > 0 ) 
                {
                    strSQL+="positionlevelid='"+StringConvert.ToSqlString(this.POSITIONLEVELID)+"'";
                }

                if( this.POSITIONLEVELNAME!=null ) 
                {
                    strSQL+=",";
                    strSQL+="positionlevelname='"+StringConvert.ToSqlString(this.POSITIONLEVELNAME)+"'";
                }

                if( this.BOTTOMSALARYLEVEL!=null && this.BOTTOMSALARYLEVEL.Trim().Length > 0 ) 
                {
                    strSQL+=",";
                    strSQL+="bottomsalarylevel='"+StringConvert.ToSqlString(this.BOTTOMSALARYLEVEL)+"'";
                }

                if( this.TOPSALARYLEVEL!=null && this.TOPSALARYLEVEL.Trim().Length > 0 ) 
                {
                    strSQL+=",";
                    strSQL+="topsalarylevel='"+StringConvert.ToSqlString(this.TOPSALARYLEVEL)+"'";
                }

                if( this.BASESALARY!=null && this.BASESALARY.Trim().Length > 0 ) 
                {
                    strSQL+=",";
                    strSQL+="basesalary='"+StringConvert.ToSqlString(this.BASESALARY)+"'";
                }

                if( this.DESCRIPTION!=null ) 
                {
                    strSQL+=",";
                    strSQL+="description='"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
                }

                strSQL+=" WHERE positionlevelid='"+StringConvert.ToSqlString(this.POSITIONLEVELID)+"'";
			
                try
                {
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);

                    bResult=true;
                }
                catch(Exception ex)
                {
                    ProcessException("更新记录失败",ex.Message);
                }
            }
            else
            {
                bResult = Insert();
            }

            return bResult;
	}

    /// <summary>
    /// 更新多条数据对象
    /// </summary>
    /// <param name="dv">需要更新的数据视图</param>
    /// <returns>是否执行成功</returns>
    public virtual bool UpdateRows(DataView dv)
    {
        // Collects the known column names that are present in the view, leaving out the key, then
        // writes rows in three passes in one transaction: modified rows become UPDATEs, added rows
        // become INSERTs, and deleted rows go through Delete. A blank cell is written as SQL null.
        bool bResult = false;

        try
        {
            ArrayList aryColumnList=new ArrayList();

            for(int i=0;i<PositionLevelEnColumn.Columns.Length;i++)
            {
                //在alDataView也存在的字段
                if(PositionLevelEnColumn.Columns[i]!="positionlevelid" && dv.Table.Columns[PositionLevelEnColumn.Columns[i]]!=null)
                {
                    aryColumnList.Add(PositionLevelEnColumn.Columns[i]);
                }
            }

            // All three passes share this transaction, so a failure in any pass rolls back the
            // earlier ones.
            DBAccessFactory.GetDBAccess().BeginTransaction();

            //更新
            dv.RowStateFilter=DataViewRowState.ModifiedCurrent;	//修改的数据行

            // With the ModifiedCurrent filter, the view shows only edited rows, with their current
            // values.
            for(int i=0;i<dv.Count;i++)
            {
                // Modified rows with a blank id are skipped by the update pass.
                if(dv[i]["positionlevelid"].ToString().Trim().Length>0)
                {
                    //修改
                    string strSQL="UPDATE t_positionlevel SET ";

                    for(int j=0;j<aryColumnList.Count;j++)
                    {
                        if(j>0)
                        {
                            strSQL+=",";
                        }

                        // A cell holding only spaces becomes null: a basesalary of two spaces is
                        // written as basesalary=null.
                        if(dv[i][aryColumnList[j].ToString()].ToString().Trim().Length==0)	//空串处理
                        {
                            strSQL+=aryColumnList[j]+"=null";
                        }
                        else
                        {
                            strSQL+=aryColumnList[j]+"='"+StringConvert.ToSqlString(dv[i][aryColumnList[j].ToString()].ToString().Trim())+"'";
                        }
                    }

                    strSQL+=" WHERE positionlevelid='"+StringConvert.ToSqlString(dv[i]["positionlevelid"].ToString())+"'";

                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                }
            }

            //新增
            dv.RowStateFilter=DataViewRowState.Added;	//新增的数据行

            // With the Added filter, only new rows are visible. The id column is written first,
            // and then every listed column.
            for(int i=0;i<dv.Count;i++)
            {
                //新增
                string strSQL="INSERT INTO t_positionlevel (positionlevelid";

                for(int j=0;j<aryColumnList.Count;j++)
                {
                    strSQL+=",";

                    strSQL+=aryColumnList[j];
                }

                // A new row without an id gets one from NewID, and the id is stored back into the
                // row.
                if(dv[i]["positionlevelid"].ToString().Length==0)
                    dv[i]["positionlevelid"]=this.NewID;

                strSQL+=") VALUES ('"+StringConvert.ToSqlString(dv[i]["positionlevelid"].ToString())+"'";

                for(int j=0;j<aryColumnList.Count;j++)
                {
                    strSQL+=",";

                    if(dv[i][aryColumnList[j].ToString()].ToString().Trim().Length==0)	//空串处理
                    {
                        strSQL+="null";
                    }
                    else
                    {
                        strSQL+="'"+StringConvert.ToSqlString(dv[i][aryColumnList[j].ToString()].ToString())+"'";
                    }
                }

                strSQL+=")";
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
            }

            //删除
            dv.RowStateFilter=DataViewRowState.Deleted;	//删除的数据行

            // Deleted rows expose their original values, so the id can still be read. Delete
            // reports its own errors and returns false, so the throw here is what triggers the
            // rollback.
            for(int i=0;i<dv.Count;i++)
            {
                this.IDValue=dv[i]["positionlevelid"].ToString();
                if(!Delete())
                    throw new Exception("删除记录失败");
            }

            // AcceptChanges runs only after the commit. On failure the row states stay as they
            // were, so the same view can be submitted again.
            DBAccessFactory.GetDBAccess().EndTransaction(true);

            dv.Table.AcceptChanges();		//提交ADO.NET修改

            bResult=true;	//修改成功
        }
        catch(Exception ex)
        {
            // Rolls back whatever the earlier passes wrote.
            DBAccessFactory.GetDBAccess().EndTransaction(false);

            ProcessException("更新多条记录失败",ex.Message);
        }

        // Restores the normal row filter whether the write succeeded or failed.
        dv.RowStateFilter=DataViewRowState.CurrentRows;	//当前数据行

        return bResult;
    }
	
	/// <summary>
	/// 插入数据对象
	/// </summary>
	/// <returns>是否执行成功</returns>
	public virtual bool Insert()
	{
            // Always replaces POSITIONLEVELID with NewID, using up any preset id. The id opens the
            // column list, so each later column is prefixed with a comma, and the fields are then
            // skipped by the same rules as in Update.
            bool bResult = false;

            this.POSITIONLEVELID=NewID;

            string strSQL="INSERT INTO t_positionlevel(";
            string  ValueSetStr=") VALUES (";

            if( this.POSITIONLEVELID!=null && this.POSITIONLEVELID.Trim().Length>0 ) 
            {
                strSQL+="positionlevelid";
                ValueSetStr+="'"+StringConvert.ToSqlString(this.POSITIONLEVELID)+"'";
            }

            if( this.POSITIONLEVELNAME!=null ) 
            {
                strSQL+=",";
                ValueSetStr+=",";
                strSQL+="positionlevelname";
                ValueSetStr+="'"+StringConvert.ToSqlString(this.POSITIONLEVELNAME)+"'";
            }

            if( this.BOTTOMSALARYLEVEL!=null && this.BOTTOMSALARYLEVEL.Trim().Length>0 ) 
            {
                strSQL+=",";
                ValueSetStr+=",";
                strSQL+="bottomsalarylevel";
                ValueSetStr+="'"+StringConvert.ToSqlString(this.BOTTOMSALARYLEVEL)+"'";
            }

            if( this.TOPSALARYLEVEL!=null && this.TOPSALARYLEVEL.Trim().Length>0 ) 
            {
                strSQL+=",";
                ValueSetStr+=",";
                strSQL+="topsalarylevel";
                ValueSetStr+="'"+StringConvert.ToSqlString(this.TOPSALARYLEVEL)+"'";
            }

            if( this.BASESALARY!=null && this.BASESALARY.Trim().Length>0 ) 
            {
                strSQL+=",";
                ValueSetStr+=",";
                strSQL+="basesalary";
                ValueSetStr+="'"+StringConvert.ToSqlString(this.BASESALARY)+"'";
            }

            if( this.DESCRIPTION!=null ) 
            {
                strSQL+=",";
                ValueSetStr+=",";
                strSQL+="description";
                ValueSetStr+="'"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
            }

            strSQL+=ValueSetStr+")";
			
            try
            {
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);

                bResult=true;
            }
            catch(Exception ex)
            {
                ProcessException("插入记录失败",ex.Message);
            }

            return bResult;
	}

    /// <summary>
    /// 插入多条数据对象
    /// </summary>
    /// <param name="dv">需要更新的数据视图</param>
    /// <returns>是否执行成功</returns>
    public virtual bool InsertRows(DataView dv)
    {
        // Inserts every row the view currently shows, whatever its row state, including the id
        // column. Blank ids are filled from NewID and blank cells become null, all in one
        // transaction followed by AcceptChanges.
        bool bResult = false;

        try
        {
            ArrayList aryColumnList=new ArrayList();

            for(int i=0;i<PositionLevelEnColumn.Columns.Length;i++)
            {
                //在alDataView也存在的字段
                if(dv.Table.Columns[PositionLevelEnColumn.Columns[i]]!=null)
                {
                    aryColumnList.Add(PositionLevelEnColumn.Columns[i]);
                }
            }

            DBAccessFactory.GetDBAccess().BeginTransaction();

            //新增
            for(int i=0;i<dv.Count;i++)
            {
                //新增
                string strSQL="INSERT INTO t_positionlevel (";

                for(int j=0;j<aryColumnList.Count;j++)
                {
                    if(j>0)
                    {
                        strSQL+=",";
                    }

                    strSQL+=aryColumnList[j];
                }

                strSQL+=") VALUES (";

                // A DBNull cell is not a null reference, but its ToString is empty, so the length
                // test also covers it.
                if(dv[i]["positionlevelid"]==null || dv[i]["positionlevelid"].ToString().Length==0)
                    dv[i]["positionlevelid"]=this.NewID;

                for(int j=0;j<aryColumnList.Count;j++)
                {
                    if(j>0)
                    {
                        strSQL+=",";
                    }	

                    if(dv[i][aryColumnList[j].ToString()].ToString().Trim().Length==0)	//空串处理
                    {
                        strSQL+="null";
                    }
                    else
                    {
                        strSQL+="'"+StringConvert.ToSqlString(dv[i][aryColumnList[j].ToString()].ToString())+"'";
                    }
                }

                strSQL+=")";
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
            }

            DBAccessFactory.GetDBAccess().EndTransaction(true);

            dv.Table.AcceptChanges();		//提交ADO.NET修改

            bResult=true;	//修改成功
        }
        catch(Exception ex)
        {
            DBAccessFactory.GetDBAccess().EndTransaction(false);

            ProcessException("新增多条记录失败",ex.Message);
        }

        return bResult;
    }
	}

	/// <summary>
	/// Combines the default data access with the PositionLevelBI interface.
	/// </summary>
	public class PositionLevelBO:DefaultPositionLevelBO,PositionLevelBI
	{
		
		public PositionLevelBO()
		{
		}
	}
}
