/*
 * Reads and writes rows of the t_WorkProcedure table, following the same pattern as the product
 * object: properties hold one record, and Retrieve, Update, Delete and Insert turn them into SQL
 * run through the rennenex database object. UpdateRows and InsertRows send a whole DataView inside
 * one transaction, taking the column names from the view's table. Errors caught in the try blocks
 * are passed to ProcessException, which raises FireBusinessError to the logging handler, and the
 * method returns false, null or -1. Text values are quote-escaped by SqlText, and the id from the
 * properties is normalized by SqlNumber.
 */
using System;
using System.Data;
using System.Globalization;

using humanresource.business.bi;

namespace humanresource.business.bo
{
	public class DefaultWorkProcedureBO : WorkProcedureBI
	{
		private string workprocedureid;  //workprocedureid
		private string workprocedureno;
		private string workprocedurename;
		private string description;
		/// <summary>
		/// Holds an id that was set in advance; the next read of NewID returns it once and then
		/// clears it.
		/// </summary>
		private string newid;
        
		public event rennenex.business.BusinessErrorEventHandler FireBusinessError;
		private bool bChinese = true;
		public DefaultWorkProcedureBO()
		{
			// Attaching the logging handler here guarantees a subscriber exists when
			// ProcessException invokes the event.
			FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.OnFireBusinessError);
		}
		protected void ProcessException(string strOperateInfo , string strErrMsg)
		{
            FireBusinessError(this, new rennenex.business.BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		private static string SqlText(string value)
		{
			// Doubles single quotes for use inside a '...' literal. Null stays null and ends up as
			// the empty literal ''.
			return value == null ? null : value.Replace("'", "''");
		}
		private static string SqlNumber(string value)
		{
			// Invariant-culture parse and reprint, so "1,000" becomes 1000. A null or non-numeric
			// id throws into the caller's catch.
			return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}
        #region Properties Area
        public string WORKPROCEDUREID
		{
			get { return workprocedureid; }
			set { workprocedureid = value; }
		}
		public string WORKPROCEDURENO
		{
			get { return workprocedureno; }
			set { workprocedureno = value; }
		}
		public string WORKPROCEDURENAME
		{
			get { return workprocedurename; }
			set { workprocedurename = value; }
		}
		public string DESCRIPTION
		{
			get { return description; }
			set { description = value; }
		}
		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}
		public string IDValue
		{
			get{return workprocedureid;}
			set{workprocedureid=value;}
		}
		public string NewID
		{
			get
			{
				// Without a preset id, each read fetches a fresh one for t_WorkProcedure from the
				// database layer.
				if (newid == null)
					return rennenex.db.DBAccessFactory.GetDBAccess().GetNewId("t_WorkProcedure");
				string id = newid;
				newid = null;
				return id;
			}
			set{newid = value;}
		}
		public virtual DataView WorkProcedureDataView
		{
			// Each read runs a new unfiltered query.
			get{return QueryByCondition(null);}
		}
		#endregion
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string strSql="SELECT workprocedureid,t_WorkProcedure.workprocedureno,t_WorkProcedure.workprocedurename,t_WorkProcedure.description FROM t_WorkProcedure";
				// The condition is inserted verbatim after WHERE. Null or empty means all rows.
				if (strWhere!=null && strWhere.Length>0)
				{
                    strSql += " WHERE " + strWhere;
				}
				dv=rennenex.db.DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_WorkProcedure");
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["workprocedureid"].Caption="工序编号";
					dv.Table.Columns["workprocedureno"].Caption="工序号";
					dv.Table.Columns["workprocedurename"].Caption="工序名称";
					dv.Table.Columns["description"].Caption="描述";
				}
			}
			catch(Exception e)
			{ 
                ProcessException("检索数据集失败",e.Message );
			}
			// This is null when the query or the caption setup threw.
			return dv;
		}
		public virtual bool Retrieve()
		{
			bool bRet=false;
			try
			{
				string strSql="SELECT workprocedureid,workprocedureno,workprocedurename,description FROM t_WorkProcedure WHERE workprocedureid=" + SqlNumber(WORKPROCEDUREID);
				object [] oRet=rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// With no matching row, the properties keep their old values and false is
				// returned.
				if (oRet!=null)
				{									
					// Database nulls become "" through ToString.
					WORKPROCEDUREID = oRet[0].ToString();
					WORKPROCEDURENO = oRet[1].ToString();
					WORKPROCEDURENAME = oRet[2].ToString();
					DESCRIPTION = oRet[3].ToString();  
					bRet=true;
				}				
			}
			catch(Exception e)
			{
                ProcessException("检索单条记录失败",e.Message );
			}
			return bRet;
		}
        public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql="SELECT COUNT(*) FROM t_WorkProcedure";
				if (strWhere!=null && strWhere.Length>0)
					strSql = strSql  + " WHERE " + strWhere;					
				object [] o=rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(o!=null)
				{
					return Convert.ToInt32(o[0].ToString());
				}
			}
			catch(Exception e)
			{ 
                ProcessException("根据条件删除记录失败",e.Message );
			}
			// -1 means an error or no result row; 0 is a valid count.
			return -1;
		}
		public virtual bool Delete()
		{
			bool bRet=false;
			// Without an id, nothing is sent and the result is false.
			if (WORKPROCEDUREID!=null && WORKPROCEDUREID.Length>0)
			{
				try
				{
					string strSql="DELETE FROM t_WorkProcedure WHERE workprocedureid=" + SqlNumber(WORKPROCEDUREID);
					rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bRet=true;
				}
				catch(Exception e)
				{ 					
                    ProcessException("删除记录失败",e.Message );
				}            
			}
			return bRet;
		}
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet=false;
			try
			{
				string strSql="DELETE FROM t_WorkProcedure";
				// An empty condition leaves out WHERE and removes every row of the table.
				if (strWhere!=null && strWhere.Length>0)
					strSql = strSql  + " WHERE " + strWhere;					
				rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bRet=true;
			}
			catch(Exception e)
			{ 
                ProcessException("根据条件删除记录失败",e.Message );
			}
			return bRet;
		}
		public virtual bool Update()
		{
			bool bRet=false;
			// An empty id makes Update insert a new record instead.
			if (WORKPROCEDUREID!=null && WORKPROCEDUREID.Length>0)
			{
				try
				{
					string strSql="UPDATE t_WorkProcedure SET ";
					// The id assignment always comes first here, so each later field can prepend a
					// comma. Null fields are skipped and keep their stored values.
					if (WORKPROCEDUREID!=null)
					{
						strSql = strSql + "workprocedureid=" + SqlNumber(WORKPROCEDUREID);
					}
					if (WORKPROCEDURENO!=null)
					{
						strSql += ",";
						strSql = strSql + "workprocedureno='" + SqlText(WORKPROCEDURENO) + "'";
					}
					if (WORKPROCEDURENAME!=null)
					{
						strSql += ",";
						strSql = strSql + "workprocedurename='" + SqlText(WORKPROCEDURENAME) + "'";
					}
					if (DESCRIPTION!=null)
					{
						strSql += ",";
						strSql = strSql + "description='" + SqlText(DESCRIPTION) + "'";
					}
					strSql = strSql + " WHERE workprocedureid=" + SqlNumber(WORKPROCEDUREID);
					rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bRet=true;
				}
				catch(Exception e)
				{ 
					ProcessException("更新记录失败",e.Message );
				}
			}
			else
			{
				bRet = Insert();
			}
			return bRet;
		}
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet = false;
			try
			{
				// Every column of the view is used as an update target.
				string [] oColumns = new string[dv.Table.Columns.Count];
				for (int j=0;j<dv.Table.Columns.Count;j++)
				{
					oColumns[j] = dv.Table.Columns[j].ColumnName;
				}
				rennenex.db.DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i=0;i<dv.Count;i++)
				{
					string strSql = "UPDATE t_WorkProcedure SET ";
					for(int y=0;y<oColumns.Length;y++)
					{
						if(y>0)
						{
							strSql += ",";
						}
						// Unlike the product version, there is no separate NULL case: a database
						// null in any column, string columns included, takes the else branch and
						// is set to 0 in the caller's row.
						if(dv[i][oColumns[y]].GetType().Equals(typeof(System.String)))
						{
							strSql += oColumns[y] + "='" + SqlText(dv[i][oColumns[y]].ToString()) + "'";
						}
						else
						{
							if(dv[i][oColumns[y]].ToString().Length==0)
								dv[i][oColumns[y]] = 0;
							strSql += oColumns[y] + "=" + dv[i][oColumns[y]].ToString();
						}
					}
					// The row is located by its current workprocedureid value in the view.
					strSql +=" WHERE workprocedureid=" + SqlNumber(dv[i]["workprocedureid"].ToString());
					rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(true);
				bRet=true;
			}
			catch(Exception e)
			{ 
				// Any failing row ends the shared transaction with false.
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message );
			}
			return bRet;
		}
		public virtual bool Insert()
		{
			bool bRet=false;
			// The property id is always replaced from NewID. This call is outside the try, so an
			// id-lookup failure is not caught here.
			WORKPROCEDUREID = NewID;
			try
			{
				string strSql="INSERT INTO t_WorkProcedure(";
				string strSql2=") VALUES (";

				// Columns and values grow in parallel. With id 3 and only a name set, the result
				// is INSERT INTO t_WorkProcedure(workprocedureid,workprocedurename) VALUES
				// (3,'Cut').
				if (WORKPROCEDUREID!=null)
				{
					strSql += "workprocedureid";
					strSql2+=SqlNumber(WORKPROCEDUREID);
				}
				if (WORKPROCEDURENO!=null)
				{
					strSql += ",";
					strSql2+=",";
					strSql += "workprocedureno";
					strSql2 += "'" + SqlText(WORKPROCEDURENO) + "'";
				}
				if (WORKPROCEDURENAME!=null)
				{
					strSql += ",";
					strSql2+=",";
					strSql += "workprocedurename";
					strSql2 += "'" + SqlText(WORKPROCEDURENAME) + "'";
				}
				if (DESCRIPTION!=null)
				{
					strSql += ",";
					strSql2+=",";
					strSql += "description";
					strSql2 += "'" + SqlText(DESCRIPTION) + "'";
				}
				strSql = strSql + strSql2 + ")";
				rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bRet=true;
			}
			catch(Exception e)
			{ 
                ProcessException("插入记录失败",e.Message );
			}
			return bRet;
		}

        public virtual bool InsertRows(DataView dv)
		{
			bool bRet = false;
			try
			{
				string [] oColumns = new string[dv.Table.Columns.Count];
				for (int j=0;j<dv.Table.Columns.Count;j++)
				{
					oColumns[j] = dv.Table.Columns[j].ColumnName;
				}
				rennenex.db.DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i=0;i<dv.Count;i++)
				{
					string strSql = "INSERT INTO t_WorkProcedure (";
					int y;
					for(y=0;y<oColumns.Length;y++)
					{
						if(y>0)
						{
							strSql += ",";
						}
						strSql += oColumns[y];
					}
					strSql += ") VALUES (";
					// A blank or null id gets a new id from NewID, and that id is written back
					// into the caller's row.
					if(dv[i]["workprocedureid"] == null || dv[i]["workprocedureid"].ToString().Length==0)
						dv[i]["workprocedureid"] = NewID;
					for(y=0;y<oColumns.Length;y++)
					{
						if(y>0)
						{
							strSql += ",";
						}
						// Strings are quoted. Every other value, including a database null that
						// has been set to 0, is appended unquoted.
						if(dv[i][oColumns[y]].GetType().Equals(typeof(System.String)))
						{
							strSql += "'" + SqlText(dv[i][oColumns[y]].ToString()) + "'";
						}
						else
						{
							if(dv[i][oColumns[y]].ToString().Length==0)
								dv[i][oColumns[y]] = 0;
							strSql += dv[i][oColumns[y]].ToString();
						}
					}
					strSql += ")";
					rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				// The transaction ends with true only after all rows succeed.
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(true);
				bRet=true;
			}
			catch(Exception e)
			{ 
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message );
			}
			return bRet;
		}
	}
}
