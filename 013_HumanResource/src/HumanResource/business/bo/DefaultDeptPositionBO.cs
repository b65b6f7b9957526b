/*
 * Reads and writes rows of the t_deptposition table for one department position, whose columns are
 * mirrored by the fields and properties. Single-row methods (Retrieve, Update, Delete, Insert)
 * build SQL from the current property values. The condition methods take a raw WHERE fragment, and
 * the Rows methods turn a DataView's rows into statements inside one transaction. Failures are not
 * thrown to callers: the exception message goes through ProcessException to FireBusinessError,
 * which the constructor wires to the log, and the method returns false, null or -1. New keys come
 * from NewID, either a value set beforehand or one fetched from the database layer.
 */
using System;
using System.Collections;
using System.Data;
using rennenex.util;
using rennenex.db;
using rennenex.business;
using rennenex.business.common;
using humanresource.business.bi;

namespace humanresource.business.bo
{
    /// <summary>
    /// DefaultDeptPositionBO 的摘要说明。
    /// </summary>
    public class DefaultDeptPositionBO:DefaultDeptPositionBI
    {
        private string deptpositionid;	// 部门职务编号
        private string deptid;	// 部门编号
        private string positionname;	// 职务名称
        private string description;	// 岗级
        private string documentid;	// 文档编号
        private string establishment;	// 编制人数
        /// <summary>
        /// Holds a one-shot key for the next NewID read; it is cleared once read.
        /// </summary>
        private string newid;	// 新编号

        #region 事件
        /// <summary>
        /// 业务错误事件
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;
        #endregion

        /// <summary>
        /// 是否是中文显示
        /// </summary>
        private bool bChinese = true;


        /// <summary>
        /// 构造函数
        /// </summary>
        public DefaultDeptPositionBO()
        {
            // Subscribing here gives ProcessException a handler from construction on, so error
            // messages reach Log.AddLog even when no outside code listens.
            this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
        }

        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            // Raises FireBusinessError with the message and a description of the failed operation;
            // callers themselves see only the boolean, null or -1 result.
            this.FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
        }

        protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
        {
            Log.AddLog(e.ErrMsg);
        }
		#region 属性

		/// <summary>
		/// 部门职务编号
		/// </summary>
		public string DEPTPOSITIONID
		{
			get{return this.deptpositionid;}
			set{this.deptpositionid = value;}
		}
		/// <summary>
		/// 部门编号
		/// </summary>
		public string DEPTID
		{
			get{return this.deptid;}
			set{this.deptid = value;}
		}
		/// <summary>
		/// 职务名称
		/// </summary>
		public string POSITIONNAME
		{
			get{return this.positionname;}
			set{this.positionname = value;}
		}
		/// <summary>
		/// 岗级
		/// </summary>
		public string DESCRIPTION
		{
			get{return this.description;}
			set{this.description = value;}
		}
		/// <summary>
		/// 文档编号
		/// </summary>
		public string DOCUMENTID
		{
			get{return this.documentid;}
			set{this.documentid = value;}
		}
		/// <summary>
		/// 编制人数
		/// </summary>
		public string ESTABLISHMENT
		{
			get{return this.establishment;}
			set{this.establishment = value;}
		}
		/// <summary>
		/// 是否中文显示
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get{return this.bChinese;}
			set{this.bChinese = value;}
		}
        /// <summary>
		/// IDValue
		/// </summary>
		public string IDValue
		{
			// IDValue is another name for DEPTPOSITIONID; setting either changes the same field.
			get{return this.deptpositionid;}
			set{this.deptpositionid = value;}
		}
		/// <summary>
		/// 新编号
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// With no preset value, each read requests a fresh key for t_deptposition from the
				// database layer.
				if ( newid == null ) return DBAccessFactory.GetDBAccess(null).GetNewId("t_deptposition");
				else
				{
					// A preset value is handed out once: a copy is returned and the field cleared,
					// so after NewID = "A" the next read gives "A" and the read after that a
					// database-generated key.
					string backStr = (string)newid.Clone();
					newid = null;
					return backStr;
				}
			}
			set{this.newid = value;}
		}
        #endregion
		#region 方法


		/// <summary>
		/// 根据条件检索
		/// </summary>
		/// <param name="strWhere">只写查询条件，不包括“where”</param>
		/// <returns></returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string strSQL = "SELECT deptpositionid,deptid,positionname,description,documentid,establishment FROM t_deptposition";

				// A null or empty condition leaves out WHERE and returns the whole table;
				// otherwise the condition text is appended as given.
				if (strWhere != null && strWhere.Length > 0)
				{
					strSQL = strSQL + " WHERE " + strWhere;
				}

				dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL, "t_deptposition");

				// Captions change only display text; the column names used by UpdateRows and
				// InsertRows stay in English.
				if (this.IsShowChineseColumnName)
				{
					dv.Table.Columns["deptpositionid"].Caption = "部门职务编号";
					dv.Table.Columns["deptid"].Caption = "部门编号";
					dv.Table.Columns["positionname"].Caption = "职务名称";
					dv.Table.Columns["description"].Caption = "岗级";
					dv.Table.Columns["documentid"].Caption = "文档编号";
					dv.Table.Columns["establishment"].Caption = "编制人数";
				}
			}
			catch (Exception ex)
			{
				this.ProcessException("检索数据集失败", ex.Message);
			}
			// Null when the query or the caption setup failed.
			return dv;
		}


		/// <summary>
		/// 根据值对象中的值检索一条记录
		/// </summary>
		/// <returns>成功返回true,否则返回false</returns>
		public virtual bool Retrieve()
		{
			bool bRet = false;
			try
			{
				// Looks up by the current DEPTPOSITIONID, so that must be set first.
				string strSQL = "SELECT deptpositionid,deptid,positionname,description,documentid,establishment FROM t_deptposition WHERE deptpositionid='" + StringConvert.ToSqlString(this.DEPTPOSITIONID) + "'";

				object[] objs = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);

				// No matching row leaves every property unchanged and returns false.
				if (objs != null)
				{
					// Indices follow the SELECT column order; a database NULL becomes an empty
					// string through ToString.
					this.DEPTPOSITIONID = objs[0].ToString();
					this.DEPTID = objs[1].ToString();
					this.POSITIONNAME = objs[2].ToString();
					this.DESCRIPTION = objs[3].ToString();
					this.DOCUMENTID = objs[4].ToString();
					this.ESTABLISHMENT = objs[5].ToString();
					bRet = true;
				}
			}
			catch (Exception ex)
			{
				this.ProcessException("检索单条记录失败", ex.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 根据where子句返回记录的条数
		/// </summary>
		/// <param name="strWhere">不包括"where"</param>
		/// <returns>记录的条数，如果操作出错，则返回-1</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM t_deptposition";

				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;

				object[] objs = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);

				if (objs != null)
				{
					return Convert.ToInt32(objs[0].ToString());
				}
			}
			catch (Exception de)
			{
				this.ProcessException("根据条件删除记录失败", de.Message);
			}
			// -1 covers both a failed query and a missing result row, so it is distinct from a
			// real count of zero.
			return -1;
		}



		/// <summary>
		/// 删除一条记录（根据部门职务编号来删）
		/// </summary>
		/// <returns>成功返回true,否则返回false</returns>
		public virtual bool Delete()
		{
			bool bRet = false;
			// A null or empty key returns false without touching the database; UpdateRows relies
			// on this for deleted rows that never had a key.
			if (this.DEPTPOSITIONID != null && this.DEPTPOSITIONID.Length > 0)
			{
				try
				{
					string strSQL = "DELETE FROM t_deptposition WHERE deptpositionid='" + StringConvert.ToSqlString(this.DEPTPOSITIONID) + "'";

					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);

					// True once the statement runs, whether or not any row matched.
					bRet = true;
				}
				catch (Exception de)
				{
					this.ProcessException("删除记录失败", de.Message);
				}
			}
			return bRet;
		}

		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		/// <param name="strWhere">只写条件，不包括"where"</param>
		/// <returns>成功返回true,否则返回false</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet = false;
			try
			{
				string strSQL = "DELETE FROM t_deptposition";

				// With no condition the statement deletes every row of the table.
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;

				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);

				bRet = true;
			}
			catch (Exception de)
			{
				this.ProcessException("根据条件删除记录失败", de.Message);
			}
			return bRet;
		}






		/// <summary>
		/// 更新一条记录（根据部门职务编号来更新）
		/// </summary>
		/// <returns>成功返回true,否则返回false</returns>
		public virtual bool Update()
		{
			bool bRet = false;

			// A blank or whitespace key turns the call into Insert, which assigns a new key.
			if (this.DEPTPOSITIONID != null && this.DEPTPOSITIONID.Trim().Length > 0)
			{
				string strSQL = "UPDATE t_deptposition SET ";

				if (this.DEPTPOSITIONID != null)	//部门职务编号
				{
					// Inside this branch the key is always the first SET item, so each later
					// column can be prefixed with a comma.
					strSQL += "deptpositionid='" + StringConvert.ToSqlString(this.DEPTPOSITIONID) + "'";
				}			
				// Null properties are left out and keep their stored values; an empty string is
				// written as ''.
				if (this.DEPTID != null)	//部门编号
				{
					strSQL += "," ;
					strSQL += "deptid='" + StringConvert.ToSqlString(this.DEPTID) + "'";
				}			
				if (this.POSITIONNAME != null)	//职务名称
				{
					strSQL += "," ;
					strSQL += "positionname='" + StringConvert.ToSqlString(this.POSITIONNAME) + "'";
				}			
				if (this.DESCRIPTION != null)	//岗级
				{
					strSQL += "," ;
					strSQL += "description='" + StringConvert.ToSqlString(this.DESCRIPTION) + "'";
				}			
				if (this.DOCUMENTID != null)	//文档编号
				{
					strSQL += "," ;
					strSQL += "documentid='" + StringConvert.ToSqlString(this.DOCUMENTID) + "'";
				}			
				// A blank ESTABLISHMENT is skipped rather than written, unlike the other columns.
				if (this.ESTABLISHMENT != null && this.ESTABLISHMENT.Trim().Length > 0)	//编制人数
				{
					strSQL += "," ;
					strSQL += "establishment='" + StringConvert.ToSqlString(this.ESTABLISHMENT) + "'";
				}			
		
				strSQL += " WHERE deptpositionid='" + StringConvert.ToSqlString(this.DEPTPOSITIONID) + "'";

				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);

					bRet = true;
				}
				catch (Exception ex)
				{
					this.ProcessException("更新记录失败", ex.Message );
				}
			}
			else
			{
				bRet = Insert();
			}
			return bRet;
		}


		/// <summary>
		/// 更新多条记录
		/// </summary>
		/// <param name="dv">必须是继承了IDBDealableDataView接口</param>
		/// <returns></returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet = false;
			try
			{
				ArrayList cs = new ArrayList();
				// Only columns present both in DeptPositionEnColumn.Columns and in the view's
				// table take part, so a view with fewer columns writes only those.
				for ( int i = 0; i < DeptPositionEnColumn.Columns.Length; i ++ )
				{
					if ( dv.Table.Columns[DeptPositionEnColumn.Columns[i]] != null )
					{
						cs.Add( DeptPositionEnColumn.Columns[i] );
					}
				}

				DBAccessFactory.GetDBAccess(null).BeginTransaction();

				// tmpDV is the caller's own view, so the RowStateFilter changes below are visible
				// to the caller until the reset at the end.
				DataView tmpDV = dv;


				//对修改过的记录进行处理
				tmpDV.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for ( int i = 0; i < tmpDV.Count; i ++ )
				{
					// Modified rows with a blank key are skipped rather than updated.
					if ( tmpDV[i]["deptpositionid"].ToString().Trim().Length == 0 ) continue;
					string strSQL = "UPDATE t_deptposition SET ";
					for ( int j = 0; j < cs.Count ; j ++ )
					{
						if ( j > 0 )
						{
							strSQL += ",";
						}
						// Blank or whitespace values become SQL null; other values are trimmed
						// before quoting.
						if ( tmpDV[i][cs[j].ToString()].ToString().Trim().Length == 0 )
						{
							strSQL += cs[j] + "=null";
						}
						else
						{
							strSQL += cs[j] + "='" + StringConvert.ToSqlString(tmpDV[i][cs[j].ToString()].ToString().Trim()) + "'";
						}
					}
					strSQL += " WHERE deptpositionid='" + StringConvert.ToSqlString(tmpDV[i]["deptpositionid"].ToString()) + "'";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
				}


				//对增加的记录进行处理
				tmpDV.RowStateFilter = DataViewRowState.Added;
				for ( int i = 0; i < tmpDV.Count; i ++ )
				{
					string strSQL = "INSERT INTO t_deptposition (";
					for ( int j = 0; j < cs.Count ; j ++ )
					{
						if ( j > 0 )
						{
							strSQL += ",";
						}
						strSQL += cs[j] ;
					}
					strSQL += ") VALUES (";
					// A missing key is filled from NewID and written back into the row, so the
					// caller sees the generated key.
					if ( tmpDV[i]["deptpositionid"].ToString().Length == 0 ) tmpDV[i]["deptpositionid"] = NewID;
					for ( int j = 0; j < cs.Count ; j ++ )
					{
						if ( j > 0 )
						{
							strSQL += ",";
						}
						if ( tmpDV[i][cs[j].ToString()].ToString().Trim().Length == 0 )
						{
							strSQL +=  "null";
						}
						else
						{
							// Unlike the UPDATE path, non-blank values are inserted untrimmed.
							strSQL += "'" + StringConvert.ToSqlString(tmpDV[i][cs[j].ToString()].ToString()) + "'" ;
						}
					}
					strSQL += ")" ; 
					DBAccessFactory.GetDBAccess(null).ExecNonQuery( strSQL);
				}


				//对删除的记录进行处理
				tmpDV.RowStateFilter = DataViewRowState.Deleted;
				// Deleted rows are handled last, after modified and added rows.
				for ( int i = 0; i < tmpDV.Count; i ++ )
				{
					// Sets this object's own key as a side effect, so DEPTPOSITIONID holds the
					// last deleted key afterwards.
					this.IDValue = tmpDV[i]["deptpositionid"].ToString();
					// A failed Delete with an empty key is tolerated; with a real key it aborts
					// and rolls back the whole batch.
					if ( !Delete() && this.IDValue.Length > 0 ) throw new Exception("删除记录失败");
				}


				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// AcceptChanges runs only after commit, clearing row states so the same changes
				// are not sent twice; after a rollback they stay pending.
				tmpDV.Table.AcceptChanges();
				bRet = true;
			}
			catch (Exception ex)
			{
				// Any failed statement rolls back everything done in this call.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				this.ProcessException("更新多条记录失败", ex.Message);
			}
			// Runs after success and failure alike, restoring the caller's view to all current
			// rows.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bRet;
		}


		/// <summary>
		/// 插入一条记录
		/// </summary>
		/// <returns>成功返回true,否则返回false</returns>
		public virtual bool Insert()
		{
			bool bRet = false;
			// Any key already set is replaced by NewID, so a specific key must be supplied through
			// NewID before calling.
			this.DEPTPOSITIONID = NewID;
			string strSQL1 = "INSERT INTO t_deptposition("; 
			string strSQL2 = ") VALUES (";
			
			if ( this.DEPTPOSITIONID != null )	//部门职务编号
			{
				strSQL1 += "deptpositionid";
				strSQL2 += "'" + StringConvert.ToSqlString(this.DEPTPOSITIONID) + "'";
			}			
			if ( this.DEPTID != null )	//部门编号
			{
				strSQL1 += "," ;
				strSQL2 += "," ;
				strSQL1 += "deptid";
				strSQL2 += "'" + StringConvert.ToSqlString(this.DEPTID) + "'";
			}			
			if ( this.POSITIONNAME != null )	//职务名称
			{
				strSQL1 += "," ;
				strSQL2 += "," ;
				strSQL1 += "positionname";
				strSQL2 += "'" + StringConvert.ToSqlString(this.POSITIONNAME) + "'";
			}			
			if ( this.DESCRIPTION != null )	//岗级
			{
				strSQL1 += "," ;
				strSQL2 += "," ;
				strSQL1 += "description";
				strSQL2 += "'" + StringConvert.ToSqlString(this.DESCRIPTION) + "'";
			}			
			if ( this.DOCUMENTID != null )	//文档编号
			{
				strSQL1 += "," ;
				strSQL2 += "," ;
				strSQL1 += "documentid";
				strSQL2 += "'" + StringConvert.ToSqlString(this.DOCUMENTID) + "'";
			}			
			// As in Update, a blank ESTABLISHMENT is left out of the INSERT.
			if ( this.ESTABLISHMENT != null && this.ESTABLISHMENT.Trim().Length > 0 )	//编制人数
			{
				strSQL1 += "," ;
				strSQL2 += "," ;
				strSQL1 += "establishment";
				strSQL2 += "'" + StringConvert.ToSqlString(this.ESTABLISHMENT) + "'";
			}			
			// Joins the column list and value list; each set property added its name and its
			// quoted value at the same position.
			strSQL1 = strSQL1 + strSQL2 + ")";

			try
			{
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL1);
				bRet = true;
			}
			catch (Exception ex)
			{
				this.ProcessException("插入记录失败", ex.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 插入多条记录
		/// </summary>
		/// <param name="dv">必须是继承了IDBDealableDataView接口</param>
		/// <returns></returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet = false;

			try
			{
				ArrayList cs = new ArrayList();
				for ( int i = 0; i < DeptPositionEnColumn.Columns.Length; i ++ )
				{
					if ( dv.Table.Columns[DeptPositionEnColumn.Columns[i]] != null )
					{
						cs.Add( DeptPositionEnColumn.Columns[i] );
					}
				}

				DBAccessFactory.GetDBAccess(null).BeginTransaction();

				DataView tmpDV = dv;


				//对增加的记录进行处理
				for ( int i = 0; i < tmpDV.Count; i ++ )
				{
					// Every row visible through the view's current filter is inserted whatever its
					// row state, so the caller picks the rows by filtering.
					string strSQL = "INSERT INTO t_deptposition (";
					for ( int j = 0; j < cs.Count ; j ++ )
					{
						if ( j > 0 )
						{
							strSQL += ",";
						}
						strSQL += cs[j] ;
					}
					strSQL += ") VALUES (";
					// A null or empty key is filled from NewID and stored back into the row.
					if ( tmpDV[i]["deptpositionid"] == null || tmpDV[i]["deptpositionid"].ToString().Length == 0 ) tmpDV[i]["deptpositionid"] = NewID;
					for ( int j = 0; j < cs.Count ; j ++ )
					{
						if ( j > 0 )
						{
							strSQL += ",";
						}
						if ( tmpDV[i][cs[j].ToString()].ToString().Trim().Length == 0 )
						{
							strSQL +=  "null";
						}
						else
						{
							strSQL += "'" + StringConvert.ToSqlString(tmpDV[i][cs[j].ToString()].ToString()) + "'" ;
						}
					}
					strSQL += ")" ; 
					DBAccessFactory.GetDBAccess(null).ExecNonQuery( strSQL);
				}


				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// Commit comes before AcceptChanges, so inserted rows stop being marked Added;
				// unlike UpdateRows, the view's filter is left as it was.
				tmpDV.Table.AcceptChanges();
				bRet = true;
			}
			catch (Exception ex)
			{
				// Rollback undoes every insert made in this call.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				this.ProcessException("新增多条记录失败", ex.Message);
			}
			return bRet;
		}
		#endregion

	}
}
