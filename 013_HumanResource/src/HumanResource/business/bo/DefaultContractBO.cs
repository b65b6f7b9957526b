/*
 * Maps one row of the t_contract table onto string fields and builds SQL text by string
 * concatenation to read, count, delete, insert and update contract records, plus batch insert and
 * batch sync from a DataView. The single-record methods work through the instance fields: Retrieve
 * fills them from the row whose contractid equals CONTRACTID, Update writes them back or hands off
 * to Insert when CONTRACTID is blank, and Delete removes the row by CONTRACTID. The batch methods
 * take their column list from the view's table and run every statement inside one transaction from
 * DBAccessFactory. Caught exceptions go to ProcessException, which raises FireBusinessError, so
 * callers see only false, null or -1.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	///提供人员合同数据操作功能接口。
	public class DefaultContractBO : DefaultContractBI
	{
		
		/// <summary>
		/// Each field holds a column value as text. Null means "not set", and Update and Insert
		/// leave such columns out of the statement, while an empty string is written as ''.
		/// </summary>
		private string contractid;
		private string contracttype;
		private string employeeid;
		private string signdate;
		private string contractname;
		private string startdate;
		private string enddate;
		private string description;
		private string status;
		private string documentid;
		private string hasenddate;
		private string diffnumber;
		private string fileno;
		/// <summary>
		/// One-shot override for NewID, cleared on the next read of NewID.
		/// </summary>
		private string newid;

		/// 业务错误事件
		public event BusinessErrorEventHandler FireBusinessError;

		public DefaultContractBO()
		{
			// Subscribing the logging handler here gives the event at least one subscriber when
			// ProcessException raises it. Handlers that callers add run as well.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// 触发业务错误事件
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Subscribers run synchronously. The logging handler records only the error message,
			// while the operation text travels in the event args.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		/// 记录错误日志
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		/// 合同编号
		public string CONTRACTID
		{
			get{ return contractid; }
			set{ this.contractid = value; }
		}
		
		/// 合同类型
		public string CONTRACTTYPE
		{
			get{ return contracttype; }
			set{ this.contracttype = value; }
		}
		
		/// 员工编号
		public string EMPLOYEEID
		{
			get{ return employeeid; }
			set{ this.employeeid = value; }
		}
		
		/// 签订日期
		public string SIGNDATE
		{
			get{ return signdate; }
			set{ this.signdate = value; }
		}
		
		/// 合同名称
		public string CONTRACTNAME
		{
			get{ return contractname; }
			set{ this.contractname = value; }
		}
		
		/// 开始日期
		public string STARTDATE
		{
			get{ return startdate; }
			set{ this.startdate = value; }
		}
		
		/// 结束日期
		public string ENDDATE
		{
			get{ return enddate; }
			set{ this.enddate = value; }
		}
		
		/// 描述
		public string DESCRIPTION
		{
			get{ return description; }
			set{ this.description = value; }
		}
		
		/// 状态
		public string STATUS
		{
			get{ return status; }
			set{ this.status = value; }
		}
		
		/// 文档编号
		public string DOCUMENTID
		{
			get{ return documentid; }
			set{ this.documentid = value; }
		}
		
		/// 是否无限期
		public string HASENDDATE
		{
			get{ return hasenddate; }
			set{ this.hasenddate = value; }
		}
		
		/// 试用结束日期
		public string DIFFNUMBER
		{
			get{ return diffnumber; }
			set{ this.diffnumber = value; }
		}
		
		/// 档案号
		public string FILENO
		{
			get{ return fileno; }
			set{ this.fileno = value; }
		}
		
		/// 是否显示中文列名
		private bool bChinese = true;
		/// <summary>
		/// QueryByCondition reads this to decide whether to set Chinese captions. It defaults to
		/// true.
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get{ return bChinese; } 
			set{ bChinese = value; }
		}
		
        /// 返回合同编号
		public string IDValue
		{
			// Alias of CONTRACTID. UpdateRows sets it before each call to Delete.
			get { return contractid;} 
			set { contractid = value;}
		}
		
		public virtual string NewID
		{
			get
			{
				// With no preset value, every read asks the database layer for a fresh t_contract
				// id, so two reads can give two ids. A preset value is returned once and then
				// cleared. For example, after NewID = "X" the first read gives "X" and the second
				// read fetches from the database.
				if(newid == null) 
					return DBAccessFactory.GetDBAccess().GetNewId("t_contract");
				else
				{
					string id = newid;
					newid = null;
					return id;
				}
			}
			set
			{
				newid = value;
			}
		}
		
        /// 根据查询条件检索人员合同信息
		public virtual System.Data.DataView QueryByCondition(String strWhere)
		{
			DataView tempView = null;
			try
			{
				string strSql = "SELECT contractid,contracttype,employeeid,signdate,contractname,startdate,enddate,description,status,documentid,hasenddate,diffnumber,fileno FROM t_contract";
				// strWhere is appended verbatim after WHERE, and null or empty returns every row.
				// For example, "employeeid='E1'" yields "... FROM t_contract WHERE
				// employeeid='E1'".
				if( strWhere != null && strWhere.Length > 0 )
				{
					strSql = strSql + " WHERE " + strWhere;
				}
				tempView = DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_contract");
				// Only the display captions change. Column names stay in English, so code that
				// indexes the view by name, like UpdateRows, still works.
				if( this.IsShowChineseColumnName)
				{
					tempView.Table.Columns["contractid"].Caption = "合同编号";
					tempView.Table.Columns["contracttype"].Caption = "合同类型";
					tempView.Table.Columns["employeeid"].Caption = "员工编号";
					tempView.Table.Columns["signdate"].Caption = "签订日期";
					tempView.Table.Columns["contractname"].Caption = "合同名称";
					tempView.Table.Columns["startdate"].Caption = "开始日期";
					tempView.Table.Columns["enddate"].Caption = "结束日期";
					tempView.Table.Columns["description"].Caption = "描述";
					tempView.Table.Columns["status"].Caption = "状态";
					tempView.Table.Columns["documentid"].Caption = "文档编号";
					tempView.Table.Columns["hasenddate"].Caption = "是否无限期";
					tempView.Table.Columns["diffnumber"].Caption = "试用结束日期";
					tempView.Table.Columns["fileno"].Caption = "档案号";
				}
			}				
			catch(Exception exc)
			{
				// On failure the result is null if the query itself failed, so callers must check
				// for null.
				ProcessException("检索数据集失败",exc.Message);
			}
			return tempView;
		}

		/// 根据合同编号检索人员合同信息
		public virtual bool Retrieve()
		{
			bool bSuccess = false;
			try
			{
				// The select list order must match the indexes 0 to 12 read below. A null
				// CONTRACTID is sent as an empty string.
				string strSql = "SELECT contractid,contracttype,employeeid,signdate,contractname,startdate,enddate,description,status,documentid,hasenddate,diffnumber,fileno FROM t_contract WHERE contractid='"+rennenex.util.StringConvert.ToSqlString(CONTRACTID == null ? "" : CONTRACTID)+"'";
				object[] tempObjArray = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// A null result means no matching row. The fields keep their earlier values and
				// false is returned, and only the first record is used.
				if(tempObjArray != null)
				{
					CONTRACTID = tempObjArray[0].ToString();
					CONTRACTTYPE = tempObjArray[1].ToString();
					EMPLOYEEID = tempObjArray[2].ToString();
					SIGNDATE = tempObjArray[3].ToString();
					CONTRACTNAME = tempObjArray[4].ToString();
					STARTDATE = tempObjArray[5].ToString();
					ENDDATE = tempObjArray[6].ToString();
					DESCRIPTION = tempObjArray[7].ToString();
					STATUS = tempObjArray[8].ToString();
					DOCUMENTID = tempObjArray[9].ToString();
					HASENDDATE = tempObjArray[10].ToString();
					DIFFNUMBER = tempObjArray[11].ToString();
					FILENO = tempObjArray[12].ToString();
					bSuccess = true;
				}
			}
			catch(Exception exc)
			{
				ProcessException("检索单条记录失败",exc.Message);					
			}
			return bSuccess;
		}
		
		/// 依据条件检索人员合同个数。
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql = "SELECT COUNT(*) FROM t_contract";
				if( strWhere != null && strWhere.Length > 0 )
					strSql = strSql + " WHERE " + strWhere;
				// Only the first value of the single returned record is read as the count.
				object[] tempObjArray = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(tempObjArray != null)
				{
					return Convert.ToInt32(tempObjArray[0].ToString());
				}
			}				
			catch(Exception exc)
			{
				ProcessException("根据条件删除记录失败",exc.Message);
			}
			// -1 means failure or no result, which sets it apart from a real count of zero.
			return -1;
		}

		/// 根据合同编号删除人员合同信息
		public virtual bool Delete()
		{
			bool bSuccess = false;
			// An empty or null CONTRACTID returns false without touching the database or raising
			// an error event. Success is reported even when no row matched, because the
			// affected-row count is not checked.
			if( CONTRACTID != null && CONTRACTID.Length > 0)
			{
				try
				{
					string strSql = "DELETE FROM t_contract WHERE contractid='"+rennenex.util.StringConvert.ToSqlString(CONTRACTID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bSuccess = true;
				}
				catch(Exception exc)
				{
					ProcessException("删除记录失败",exc.Message);
				}
			}
			return bSuccess;
		}

		/// 根据条件删除人员合同信息
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bSuccess = false;
			try
			{
				string strSql = "DELETE FROM t_contract";
				// With null or empty strWhere the statement has no WHERE clause and removes every
				// row in t_contract.
				if( strWhere != null && strWhere.Length > 0)
					strSql = strSql + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bSuccess = true;
			}
			catch(Exception exc)
			{
				ProcessException("根据条件删除记录失败",exc.Message);
			}
			return bSuccess;
		}
        /// 当合同编号为空时，执行插入操作，否则执行更新操作。
		public virtual bool Update()
		{
			bool bSuccess = false;
			// A null, empty or whitespace-only CONTRACTID routes to Insert, which assigns a new
			// id.
			if( CONTRACTID != null && CONTRACTID.Trim().Length > 0 )
			{

				// CONTRACTID is non-null in this branch, so the contractid assignment always comes
				// first and each later column can safely start with a comma. For example, with
				// only CONTRACTTYPE = "A" set and id "C1", the result is "UPDATE t_contract SET
				// contractid='C1',contracttype='A' WHERE contractid='C1'". Null fields leave their
				// columns unchanged.
				string strSql = "UPDATE t_contract SET ";
				if(CONTRACTID != null)
				{
					strSql = strSql + "contractid='"+ rennenex.util.StringConvert.ToSqlString(CONTRACTID)+ "'";
					
				}
				if(CONTRACTTYPE != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "contracttype='"+ rennenex.util.StringConvert.ToSqlString(CONTRACTTYPE)+ "'";
					
				}
				if(EMPLOYEEID != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "employeeid='"+ rennenex.util.StringConvert.ToSqlString(EMPLOYEEID)+ "'";
					
				}
				if(SIGNDATE != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "signdate='"+ rennenex.util.StringConvert.ToSqlString(SIGNDATE)+ "'";
					
				}
				if(CONTRACTNAME != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "contractname='"+ rennenex.util.StringConvert.ToSqlString(CONTRACTNAME)+ "'";
					
				}
				if(STARTDATE != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "startdate='"+ rennenex.util.StringConvert.ToSqlString(STARTDATE)+ "'";
					
				}
				if(ENDDATE != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "enddate='"+ rennenex.util.StringConvert.ToSqlString(ENDDATE)+ "'";
					
				}
				if(DESCRIPTION != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "description='"+ rennenex.util.StringConvert.ToSqlString(DESCRIPTION)+ "'";
					
				}
				if(STATUS != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "status='"+ rennenex.util.StringConvert.ToSqlString(STATUS)+ "'";
					
				}
				if(DOCUMENTID != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "documentid='"+ rennenex.util.StringConvert.ToSqlString(DOCUMENTID)+ "'";
					
				}
				if(HASENDDATE != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "hasenddate='"+ rennenex.util.StringConvert.ToSqlString(HASENDDATE)+ "'";
					
				}
				if(DIFFNUMBER != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "diffnumber='"+ rennenex.util.StringConvert.ToSqlString(DIFFNUMBER)+ "'";
					
				}
				if(FILENO != null)
				{
					strSql = strSql + ",";
					strSql = strSql + "fileno='"+ rennenex.util.StringConvert.ToSqlString(FILENO)+ "'";
					
				}

				strSql = strSql + " WHERE contractid='"+rennenex.util.StringConvert.ToSqlString(CONTRACTID)+"'";
				// The SQL is built outside the try, so only execution errors are reported through
				// ProcessException.
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bSuccess = true;
				}
				catch(Exception exc)
				{
					ProcessException("更新记录失败",exc.Message);
				}
			}
			else
			{
				bSuccess = Insert();
			}
			return bSuccess;
		}

        /// 批量更新
		public virtual bool UpdateRows(DataView dv)
		{
			bool bSuccess = false;
			try
			{
				// Holds the names from ContractEnColumn.Columns that exist in the view's table, in
				// that array's order. The DataColumnCollection name indexer returns null for a
				// missing column, and the same list drives both the UPDATE and INSERT text.
				ArrayList columns = new ArrayList();
				
				for(int i=0; i<ContractEnColumn.Columns.Length; i++)
				{
					if(dv.Table.Columns[ContractEnColumn.Columns[i]] != null)
					{
						columns.Add(ContractEnColumn.Columns[i]);
					}
				}	
				// The modify, add and delete passes share this transaction. It is committed only
				// if every statement succeeds, and any exception rolls all of them back.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Only rows edited since the last AcceptChanges are shown, with their current
				// values. Rows whose contractid is blank are skipped.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string strSql;
				for(int i=0; i < dv.Count; i++)
				{
					if (dv[i]["contractid"].ToString().Trim().Length > 0)
					{			
						strSql = "UPDATE t_contract SET ";
						for(int j=0; j<columns.Count; j++)
						{
							if(j > 0)
							{	
								strSql += ",";
							}
							// Blank or whitespace-only values become SQL null. Other values are
							// trimmed and quoted.
							if(dv[i][columns[j].ToString()].ToString().Trim().Length == 0)
							{
								strSql = strSql + columns[j] + "=null";
							}
							else
							{
								strSql = strSql +columns[j]+ "='"+ rennenex.util.StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim()) + "'";
							}
						}
						// The WHERE clause uses the row's current contractid, untrimmed.
						strSql = strSql + " WHERE contractid='"+rennenex.util.StringConvert.ToSqlString(dv[i]["contractid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}
				// Newly added rows are shown next. The column list is built the same way for each
				// row.
				dv.RowStateFilter = DataViewRowState.Added;
				for(int i=0; i < dv.Count; i++)
				{
					strSql = "INSERT INTO t_contract (";
					for(int j=0; j<columns.Count; j++)
					{
						if(j > 0)
						{	
							strSql += ",";
						}
						strSql = strSql + columns[j];
					}		
					strSql +=  ") VALUES (";			
					
					// A blank id is filled from NewID and written into the row before the values
					// are built, so the generated id lands in the statement. Unlike the update
					// pass, non-blank values are not trimmed here.
					if(dv[i]["contractid"].ToString().Length == 0)
						dv[i]["contractid"] = NewID;
					
					for(int j=0; j<columns.Count; j++)
					{
						if(j > 0)
						{	
							strSql += ",";
						}
						if(dv[i][columns[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql = strSql + "null";
						}
						else
						{
							strSql = strSql + "'"+ rennenex.util.StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString()) + "'";
						}
					}				
					strSql = strSql + ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				// With the Deleted filter, each DataRowView reads the row's original values. Each
				// id is routed through Delete by setting IDValue, which also overwrites CONTRACTID
				// on this instance.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for(int i=0; i<dv.Count; i++)
				{ 
					IDValue = dv[i]["contractid"].ToString();
					// Delete returns false on a blank id or an error. Throwing here sends control
					// to the catch, which rolls back the whole batch.
					if(!this.Delete())
						throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Accepting changes only after the commit clears the row states, so a repeated
				// call does not resend the same edits.
				dv.Table.AcceptChanges();
				bSuccess = true;
			}
			catch(Exception exc)
			{
				// On rollback the view's row states are left as they were, so the same view can be
				// submitted again.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",exc.Message);
			}		
			// The view is reset to show all current rows on both the success and the failure path.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bSuccess;
		}
 
        /// 插入人员合同信息
		public virtual bool Insert()
		{
			bool bSuccess = false;	

			// Any id already in CONTRACTID is replaced, and a specific id can be chosen by setting
			// NewID first. A non-null id puts contractid first, so each later column can safely
			// start with a comma.
			this.CONTRACTID = NewID;
			string strSql = "INSERT INTO t_contract(";
			string strValues=") VALUES (";
			
			if(CONTRACTID != null)
			{
				strSql += "contractid";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(CONTRACTID) + "'";
			}
			if(CONTRACTTYPE != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "contracttype";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(CONTRACTTYPE) + "'";
			}
			if(EMPLOYEEID != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "employeeid";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(EMPLOYEEID) + "'";
			}
			if(SIGNDATE != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "signdate";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(SIGNDATE) + "'";
			}
			if(CONTRACTNAME != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "contractname";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(CONTRACTNAME) + "'";
			}
			if(STARTDATE != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "startdate";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(STARTDATE) + "'";
			}
			if(ENDDATE != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "enddate";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(ENDDATE) + "'";
			}
			if(DESCRIPTION != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "description";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
			if(STATUS != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "status";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(STATUS) + "'";
			}
			if(DOCUMENTID != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "documentid";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(DOCUMENTID) + "'";
			}
			if(HASENDDATE != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "hasenddate";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(HASENDDATE) + "'";
			}
			if(DIFFNUMBER != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "diffnumber";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(DIFFNUMBER) + "'";
			}
			if(FILENO != null)
			{
				strSql += ",";
				strValues += ",";
				strSql += "fileno";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(FILENO) + "'";
			}

			// For example, with only CONTRACTTYPE = "A" and new id "N", the result is "INSERT INTO
			// t_contract(contractid,contracttype) VALUES ('N','A')".
			strSql = strSql + strValues + ")";
					
			try
			{
				// CONTRACTID keeps the new id even if execution fails.
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bSuccess = true;
			}
			catch(Exception exc)	
			{
				this.ProcessException("插入记录失败",exc.Message);
			}
			return bSuccess;
		}
		
        /// 批量插入人员合同信息
		public virtual bool InsertRows(DataView dv)
		{
			bool bSuccess = false;
			try
			{
				ArrayList columns = new ArrayList();
				// Uses the same column selection as UpdateRows, so values follow
				// ContractEnColumn.Columns order.
				for(int i=0; i<ContractEnColumn.Columns.Length; i++)
				{
					if(dv.Table.Columns[ContractEnColumn.Columns[i]] != null)
					{
						columns.Add(ContractEnColumn.Columns[i]);
					}
				}	
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strSql;
				// Every row visible under the view's current RowStateFilter is inserted, whatever
				// its row state.
				for(int i=0; i < dv.Count; i++)
				{
					strSql = "INSERT INTO t_contract (";
					for(int j=0; j<columns.Count; j++)
					{
						if(j > 0)
						{	
							strSql += ",";
						}
						strSql = strSql + columns[j];
					}		
					strSql +=  ") VALUES (";			
					// Each row without an id gets its own NewID value, and the id is written back
					// into the row.
					if(dv[i]["contractid"] == null || dv[i]["contractid"].ToString().Length == 0)
					    dv[i]["contractid"] = NewID;
					for(int j=0; j<columns.Count; j++)
					{
						if(j > 0)
						{	
							strSql += ",";
						}
						if(dv[i][columns[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql = strSql + "null";
						}
						else
						{
							strSql = strSql + "'"+ rennenex.util.StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString()) + "'";
						}
					}		
					strSql = strSql + ")";				
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Runs only after the commit, and clears the row states of the whole table.
				dv.Table.AcceptChanges();
				bSuccess = true;
			}
			catch(Exception exc)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",exc.Message);
			}
			return bSuccess;
		}
	}
}
