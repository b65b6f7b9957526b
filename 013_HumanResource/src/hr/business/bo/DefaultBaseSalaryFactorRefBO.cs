/*
 * Reads and writes rows of t_basesalaryfactorref through the DBAccessFactory access object,
 * building SQL text by concatenation and quoting values with StringConvert.ToSqlString. The
 * single-record methods Retrieve, Update, Insert and Delete work on the instance's four string
 * properties and use the id field, also reachable through IDValue, as the key. The batch methods
 * UpdateRows and InsertRows walk a DataView inside one transaction. Each method catches its own
 * exceptions and routes them through ProcessException to the FireBusinessError event, so callers
 * see only a false, null or -1 result. New keys come from NewID.
 */
using System;
using System.Data;
using rennenex.business.common ;
using rennenex.business;
using rennenex.db;
using rennenex.util;

namespace hr.business.bo
{
	public class DefaultBaseSalaryFactorRefBO : hr.business.bi.DefaultBaseSalaryFactorRefBI, BusinessInterface, BaseBI
	{
		//属性变量
		private string basesalaryfactorrefid;
		private string factorname;
		private string basesalary;
		private string description;
		/// <summary>
		/// One-shot key override read by the NewID getter; null means the next key comes from the
		/// database.
		/// </summary>
		private string newid;

		//事件
		public event rennenex.business.BusinessErrorEventHandler FireBusinessError;
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public DefaultBaseSalaryFactorRefBO()
		{
			// Subscribing here means the event always has at least one handler, so
			// ProcessException can raise it without a null check, and every failure reaches the
			// log.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// 错误处理，禁止修改以下函数
		/// </summary>
		/// <param name="strOperateInfo"></param>
		/// <param name="strErrMsg"></param>

		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// The argument order is message first, then operation; the logging handler below
			// records only the message.
			this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 属性定义区，可以根据需要增减内容
		/// </summary>
		
		
		public string BASESALARYFACTORREFID
		{
			get
			{
				return basesalaryfactorrefid;
			}
			set
			{
				basesalaryfactorrefid = value;
			}
		}
		public string FACTORNAME
		{
			get
			{
				return factorname;
			}
			set
			{
				factorname = value;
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
				basesalary = value;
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
				description = value;
			}
		}

		/// <summary>
		/// A single per-instance flag, true by default, so captions are set unless a caller turns
		/// it off.
		/// </summary>
		private bool bChinese = true;

		/// <summary>
		/// 是否按中文输出查询结果
		/// 对于提供远程数据访问的程序，此设计是错误的（没有考虑多用户）
		/// 但对于目前只有单机的应用还是可用的
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get
			{
				return bChinese;
			}
			set
			{
				bChinese = value;
			}
		}

		/// <summary>
		/// 表主键，用于隔离功能
		/// </summary>
		public string IDValue
		{
			// Shares the id field with BASESALARYFACTORREFID, so setting either one changes the
			// key that Retrieve, Update and Delete use.
			set
			{
				this.basesalaryfactorrefid = value;
			}
			get
			{
				return  this.basesalaryfactorrefid;
			}
		}

		public virtual string  NewID
		{
			get
			{
				// A preset value is handed out once and then cleared. For example, after NewID =
				// "X", the first read returns "X" and the second asks GetNewId for a fresh key.
				if (newid != null) {
					string tmp = newid;
					newid = null;
					return tmp;
				} else
					return DBAccessFactory.GetDBAccess().GetNewId("t_basesalaryfactorref");
			}
			set
			{
				newid = value;
			}
		}

		public virtual System.Data.DataView QueryByCondition(string strWhere)
		{
            DataView dv = null;
            try
            {
                string sqlstr = "SELECT basesalaryfactorrefid,factorname,basesalary,description FROM t_basesalaryfactorref";
                // strWhere is appended unchanged after WHERE; a null or empty value selects every
                // row.
                if (strWhere != null && strWhere.Length > 0)
                {
                    sqlstr = sqlstr + " WHERE " + strWhere;
                }
                dv = DBAccessFactory.GetDBAccess().QueryDataView(sqlstr, "t_basesalaryfactorref");

                // Only captions change; column names stay as in the SELECT, so code that indexes
                // by column name works either way.
                if (this.IsShowChineseColumnName)
                {
                    dv.Table.Columns["basesalaryfactorrefid"].Caption = "基本工资系数编号";
                    dv.Table.Columns["factorname"].Caption = "基本工资系数名称";
                    dv.Table.Columns["basesalary"].Caption = "基本工资";
                    dv.Table.Columns["description"].Caption = "备注";
                }
            }
            catch (Exception e)
            {
                ProcessException("检索数据集失败", e.Message);
            }
			// Stays null when the query threw, so callers must check for null before use.
			return dv;
		}
		
		public virtual bool Retrieve()
		{
			bool bResult = false;
			
			try
			{
				// The key comes from the id field, which must be set before the call; the result
				// indexes below follow this SELECT's column order.
				string sqlstr = "SELECT basesalaryfactorrefid,factorname,basesalary,description FROM t_basesalaryfactorref WHERE basesalaryfactorrefid='" + StringConvert.ToSqlString(this.basesalaryfactorrefid) + "'";
				
				object[] result = DBAccessFactory.GetDBAccess().QueryOneRecord(sqlstr);
				if(result != null)
				{
					// A database null converts to an empty string here, so after a successful read
					// no property is null.
					BASESALARYFACTORREFID = result[0].ToString();
					FACTORNAME = result[1].ToString();
					BASESALARY = result[2].ToString();
					DESCRIPTION = result[3].ToString();
					bResult = true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			
			return bResult;
		}

		public virtual int GetCountByCondition(string strWhere)
		{		
			try
			{
				string sqlstr = "SELECT COUNT(*) FROM t_basesalaryfactorref";
				if(strWhere != null && strWhere.Length > 0)

					sqlstr = sqlstr + " WHERE " + strWhere;
				object[] result = DBAccessFactory.GetDBAccess().QueryOneRecord(sqlstr);
				if(result != null)
				{
					return Convert.ToInt32(result[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException( "根据条件删除记录失败", e.Message);				
			}			
			// Returned both on failure and when no row comes back, which keeps it distinct from a
			// real count of 0.
			return -1;
		}
		
		public virtual bool Delete()
		{
			bool bResult = false;
			
			// With no key, nothing is sent to the database and the result is false; UpdateRows
			// relies on this to skip rows that have no id.
			if(basesalaryfactorrefid  != null && basesalaryfactorrefid.Length > 0)
			{
				try
				{
					string sqlstr = "DELETE FROM t_basesalaryfactorref WHERE basesalaryfactorrefid='" + StringConvert.ToSqlString(basesalaryfactorrefid) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
					bResult = true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			
			return bResult;
		}
		
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bResult = false;		
			
			try
			{
				string sqlstr = "DELETE FROM t_basesalaryfactorref";
				// An empty or null condition removes every row in the table.
				if(strWhere != null && strWhere.Length > 0)					
					sqlstr = sqlstr + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
				bResult = true;
			}
			catch(Exception e)
			{
				ProcessException( "根据条件删除记录失败", e.Message);				
			}
			
			return bResult;
		}
		
		public virtual bool Update()
		{
			bool bResult = false; 
			
			// A blank key turns the call into an Insert, which assigns a new key.
			if(basesalaryfactorrefid != null && basesalaryfactorrefid.Trim().Length > 0)
			{
				string sqlstr = "UPDATE t_basesalaryfactorref SET ";
				
                // This always holds after the outer check, so the SET list starts with the key and
                // each later field can begin with a comma. For example, FACTORNAME = "A",
                // BASESALARY = "" and DESCRIPTION = null give SET
                // basesalaryfactorrefid='k',factorname='A'.
                if (basesalaryfactorrefid != null && basesalaryfactorrefid.Trim().Length > 0)
                {
                    sqlstr = sqlstr + "basesalaryfactorrefid='" + StringConvert.ToSqlString(basesalaryfactorrefid) + "'";
                }
                if (FACTORNAME != null)
                {
                    sqlstr = sqlstr + ",";
                    sqlstr = sqlstr + "factorname='" + StringConvert.ToSqlString(FACTORNAME) + "'";
                }
                // A blank salary is left out, so the stored salary keeps its old value; the name
                // and description are left out only when null, and an empty one is written as ''.
                if (BASESALARY != null && BASESALARY.Trim().Length > 0)
                {
                    sqlstr = sqlstr + ",";
                    sqlstr = sqlstr + "basesalary='" + StringConvert.ToSqlString(BASESALARY) + "'";
                }
                if (DESCRIPTION != null)
                {
                    sqlstr = sqlstr + ",";
                    sqlstr = sqlstr + "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
                }

                sqlstr = sqlstr + " WHERE basesalaryfactorrefid='" + StringConvert.ToSqlString(basesalaryfactorrefid) + "'";
				
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
					bResult = true;
				}
				catch(Exception e)
				{
					ProcessException( "更新记录失败", e.Message);
				}
			}
			else
			{
				bResult = Insert();
			}
			return bResult;
		}
		
		/// <summary>
		/// 批量更新资料表
		/// 资料表必须包含basesalaryfactorrefid字段
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public virtual bool UpdateRows(System.Data.DataView dv)
		{
			bool bResult = false;
			
			try
			{
				// Only columns listed in BaseSalaryFactorRefEnColumn.Columns that also exist in
				// the view's table take part; the DataColumnCollection indexer returns null for a
				// missing name.
				System.Collections.ArrayList alFieldNames = new System.Collections.ArrayList();
				
				for(int i = 0; i < hr.business.bi.BaseSalaryFactorRefEnColumn.Columns.Length; i ++)
				{
					if(dv.Table.Columns[hr.business.bi.BaseSalaryFactorRefEnColumn.Columns[i]] != null)
					{
						alFieldNames.Add(hr.business.bi.BaseSalaryFactorRefEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				// Changing the filter re-scopes dv to one row state at a time, so updates, inserts
				// and deletes are each handled in their own pass.
				dv.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;
				
				//修改
				for (int i = 0; i < dv.Count; i ++)
				{
					// Modified rows with a blank key cannot be matched in the WHERE clause and are
					// skipped.
					if(dv[i]["basesalaryfactorrefid"].ToString().Trim().Length==0)
						continue;
					string sqlstr = "UPDATE t_basesalaryfactorref SET ";
					
					for (int j = 0; j< alFieldNames.Count; j ++)
					{
						if (j > 0) {
							sqlstr += ",";
						}
						// Blank or whitespace cells become SQL null; other values are trimmed
						// before quoting in this pass, but they are not trimmed in the insert pass
						// below.
						if(dv[i][alFieldNames[j].ToString()].ToString().Trim().Length==0)
						{
							sqlstr+=alFieldNames[j]+"=null";
						}
						else
						{
							sqlstr+=alFieldNames[j]+"='"+StringConvert.ToSqlString(dv[i][alFieldNames[j].ToString()].ToString().Trim())+"'";
						}
					}
									
					sqlstr +=" WHERE basesalaryfactorrefid='"+StringConvert.ToSqlString(dv[i]["basesalaryfactorrefid"].ToString())+"'";
					
					DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
				}
				
				dv.RowStateFilter = System.Data.DataViewRowState.Added;
				//插入
				for (int i = 0; i < dv.Count; i ++)
				{
					string sqlstr = "INSERT INTO t_basesalaryfactorref (";

					for (int j = 0; j < alFieldNames.Count; j ++)
					{
						if (j > 0)
							sqlstr += ",";	
						sqlstr += alFieldNames[j] ;
					}
					sqlstr += ") VALUES (";
					
					// The key is filled in before the VALUES list is built, so a generated id is
					// written to the new row and also stored back into the DataRow.
					if(dv[i]["basesalaryfactorrefid"].ToString().Length==0)
						dv[i]["basesalaryfactorrefid"]=NewID;
					for (int j = 0; j < alFieldNames.Count; j ++)
					{
						if (j > 0)
							sqlstr += ",";
						if(dv[i][alFieldNames[j].ToString()].ToString().Trim().Length==0)
						{
							sqlstr+="null";
						}
						else
						{
							sqlstr+="'"+StringConvert.ToSqlString(dv[i][alFieldNames[j].ToString()].ToString())+"'";
						}
					}
					sqlstr +=")";
					
					DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
				}
				
				// Under the Deleted filter, the DataRowView reads the row's original values, so
				// the key is still available.
				dv.RowStateFilter = System.Data.DataViewRowState.Deleted;

				for (int i = 0; i < dv.Count; i ++)
				{
					// Reuses the instance's id field, so after the loop it holds the last deleted
					// key rather than its earlier value.
					IDValue = dv[i]["basesalaryfactorrefid"].ToString();
					// Delete swallows its own exceptions and returns false, so this throw is what
					// forces the rollback. A blank key also returns false but is skipped without
					// error.
					if (!Delete() && IDValue.Length > 0)
						throw new Exception("删除记录失败");
				}
				
				DBAccessFactory.GetDBAccess().EndTransaction(true);

				// Clears the row states only after the commit, so a second call does not resend
				// the same changes; on rollback the states stay as they were, and the same changes
				// can be sent again.
				dv.Table.AcceptChanges();
				
				bResult = true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException( "更新多条记录失败", e.Message);
			}
			
			// Runs on both success and failure, so the caller's view shows current rows again.
			dv.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
			return bResult;
		}

		public virtual bool Insert()
		{
			bool bResult = false;

			// Every insert overwrites any existing key with NewID; a value preset through NewID is
			// the only way to choose the key.
			BASESALARYFACTORREFID=NewID;
			
			string strSql = "INSERT INTO t_basesalaryfactorref(";
			string strValue = ") VALUES (";
			
			// The key column comes first without a comma, so each later column can be prefixed
			// with one; the same null and blank rules as in Update decide which columns are sent.
			if(BASESALARYFACTORREFID != null && BASESALARYFACTORREFID.Trim().Length > 0)
			{
				strSql = strSql + "basesalaryfactorrefid";
				strValue = strValue + "'" + StringConvert.ToSqlString(BASESALARYFACTORREFID) + "'";
			}
			if(FACTORNAME != null)
			{
				strSql = strSql + ",";
				strValue = strValue + ",";
				strSql = strSql + "factorname";
				strValue = strValue + "'" + StringConvert.ToSqlString(FACTORNAME) + "'";
			}
			if(BASESALARY != null && BASESALARY.Trim().Length > 0)
			{
				strSql = strSql + ",";
				strValue = strValue + ",";
				strSql = strSql + "basesalary";
				strValue = strValue + "'" + StringConvert.ToSqlString(BASESALARY) + "'";
			}
			if(DESCRIPTION != null)
			{
				strSql = strSql + ",";
				strValue = strValue + ",";
				strSql = strSql + "description";
				strValue = strValue + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}


			strSql = strSql + strValue + ")";
			
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bResult = true;
			}
			catch(Exception e)
			{
				ProcessException( "插入记录失败", e.Message);
			}
			return bResult;
		}

		/// <summary>
		/// 批量新增
		/// 资料表必须包含basesalaryfactorrefid字段
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public virtual bool InsertRows(System.Data.DataView dv)
		{
			bool bResult = false;
			
			try
			{
				System.Collections.ArrayList alFieldNames = new System.Collections.ArrayList();
				
				for(int i = 0; i < hr.business.bi.BaseSalaryFactorRefEnColumn.Columns.Length; i ++)
				{
					if(dv.Table.Columns[hr.business.bi.BaseSalaryFactorRefEnColumn.Columns[i]] != null)
					{
						alFieldNames.Add(hr.business.bi.BaseSalaryFactorRefEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				//插入
				for (int i = 0; i < dv.Count; i ++)
				{
					string sqlstr = "INSERT INTO t_basesalaryfactorref (";

					for (int j = 0; j < alFieldNames.Count; j ++)
					{
						if (j > 0)
							sqlstr += ",";	
						sqlstr += alFieldNames[j] ;
					}
					sqlstr += ") VALUES (";

					// A null or empty key is replaced by NewID before the values are built. Cell
					// values are quoted untrimmed, and only whitespace-only cells become null.
					if(dv[i]["basesalaryfactorrefid"]==null||(dv[i]["basesalaryfactorrefid"].ToString().Length==0))
						dv[i]["basesalaryfactorrefid"]=NewID;
					for (int j = 0; j < alFieldNames.Count; j ++)
					{
						if (j > 0)
							sqlstr += ",";
						if(dv[i][alFieldNames[j].ToString()].ToString().Trim().Length==0)
						{
							sqlstr+="null";
						}
						else
						{
							sqlstr+="'"+StringConvert.ToSqlString(dv[i][alFieldNames[j].ToString()].ToString())+"'";
						}
					}
										
					sqlstr +=")";
					
					DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Marks all rows unchanged after the commit, so a following UpdateRows does not
				// insert them a second time.
				dv.Table.AcceptChanges();
				bResult = true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException( "新增多条记录失败", e.Message);
			}
			
			return bResult;
		}
	}
}
