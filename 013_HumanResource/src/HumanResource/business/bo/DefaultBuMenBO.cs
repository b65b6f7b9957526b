/*
 * Reads and writes rows of the bumen table, keeping one row in public string fields and building
 * SQL text with values escaped by StringConvert.ToSqlString. Every statement goes through the
 * shared EastRiverDBAccess object on ABusinessParams.BusinessParams. Each method catches its
 * exceptions and passes the message to ProcessException, which raises FireBusinessError; the
 * constructor wires that event to Log.AddLog, so callers get false, null or -1 instead of an
 * exception. Single-row methods work on the fields keyed by ID. UpdateRows and InsertRows walk a
 * DataView inside one transaction.
 */
using System;
using System.Data;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// 业务逻辑实现类:BuMen
	/// 功能描述:业务逻辑实现类类
	/// </summary>
	public class DefaultBuMenBO:humanresource.business.bi.DefaultBuMenBI
	{
		/// <summary>
		/// These fields hold the current record: Retrieve fills them, while Insert and Update read
		/// them to build their SQL.
		/// </summary>
		public string id;
		public string 上级;
		public string 部门编号;
		public string 部门名称;
		public string 部门级别;
		public string 序号;
		/// <summary>
		/// One-shot override for NewID; the next read returns it and resets it to null.
		/// </summary>
		private string newid=null;
		public event rennenex.business.BusinessErrorEventHandler FireBusinessError;
		private bool bChinese=true;
		public DefaultBuMenBO()
		{
			// The event has this handler from construction on, so ProcessException can invoke
			// FireBusinessError without further setup; only the error message reaches the log, not
			// the operation text.
			FireBusinessError += new rennenex.business.BusinessErrorEventHandler(OnFireBusinessError);
		}
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// The arguments are passed as message first and operation text second.
			FireBusinessError(this,new rennenex.business.BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);			
		}

		/// <summary>
		/// 设置或获取是否以中文列名显示
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get
			{
				// Only QueryByCondition reads this flag.
				return bChinese;
			}
			set
			{
				bChinese=value;
			}
		}
		/// <summary>
		/// 设置或获取自增型ID
		/// </summary>
		public string ID
		{
			get
			{
				return id;
			}
			set
			{
				id=value;
			}
		}
		/// <summary>
		/// 设置或获取自增型ID
		/// </summary>
		public string IDValue
		{
			get
			{
				// Alias of ID; UpdateRows sets it before calling Delete for each removed row.
				return ID;
			}
			set
			{
				ID=value;
			}
		}
		/// <summary>
		/// 获取一个新的ID,改写时可自行支持分布式生成.
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// Example: after NewID="X", the first read returns "X" and the second asks
				// GetNewId("bumen") for a fresh id.
				if(newid==null)
					return ABusinessParams.BusinessParams.EastRiverDBAccess.GetNewId("bumen");
				else
				{
					string s=newid;
					newid=null;
					return s;
				}
			}
			set
			{
				newid=value;
			}
		}

		/// <summary>
		/// 获取指定条件下的记录集；条件格式同SQL WHERE 谓词部分.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				// strWhere is only the predicate text. For example, "部门级别='1'" yields "... FROM
				// bumen WHERE 部门级别='1'", and null or empty returns every row.
				string strSQL="SELECT ID,上级,部门编号,部门名称,部门级别,序号 FROM bumen";
				if(strWhere!=null && strWhere.Length>0)
				{
					strSQL+=" WHERE "+strWhere;
				}
				dv=ABusinessParams.BusinessParams.EastRiverDBAccess.QueryDataView(strSQL,"bumen");
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["ID"].Caption="ID";
					dv.Table.Columns["上级"].Caption="上级";
					dv.Table.Columns["部门编号"].Caption="部门编号";
					dv.Table.Columns["部门名称"].Caption="部门名称";
					dv.Table.Columns["部门级别"].Caption="部门级别";
					dv.Table.Columns["序号"].Caption="序号";
				}
			}
			catch(Exception ex)
			{
				// On failure dv is still null, so callers must check the result before use.
				this.ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}
		/// <summary>
		/// 检索单一记录.
		/// 约束:通过Primary Key进行.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bRet=false;
			try
			{
				// If no row matches, the fields keep their old values and false is returned.
				string strSQL="SELECT ID,上级,部门编号,部门名称,部门级别,序号 FROM bumen WHERE ID='"+rennenex.util.StringConvert.ToSqlString(this.ID)+"'";
				object[] record=ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSQL);
				if(record!=null)
				{
					// Indexes follow the SELECT list order, so 0 to 5 map to ID through 序号; a
					// DBNull value becomes an empty string.
					ID=record[0].ToString();
					上级=record[1].ToString();
					部门编号=record[2].ToString();
					部门名称=record[3].ToString();
					部门级别=record[4].ToString();
					序号=record[5].ToString();
					bRet=true;
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("检索单条记录失败",ex.Message);
			}
			return bRet;	
		}		
		/// <summary>
		/// 返回指定条件记录数;strWhere为空时返回全表记录数
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL="SELECT COUNT(*) FROM bumen";
				if(strWhere!=null && strWhere.Length>0)
					strSQL+=" WHERE "+strWhere;
				object[] objs=ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSQL);
				if(objs!=null)
				{
					// Returns -1 when no record comes back or the query throws, which keeps errors
					// distinct from a real count of 0.
					return Convert.ToInt32(objs[0].ToString());
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("根据条件删除记录失败",ex.Message);
			}
			return -1;
		}
		
		/// <summary>
		/// 删除对应记录.
		/// 约束:通过Primary Key进行.
		/// </summary>
		public virtual bool Delete()
		{
			bool bRet=false;
			// A null or empty ID returns false without touching the database; true means the
			// statement ran, not that a row existed.
			if(ID!=null && ID.Length>0)
			{
				try
				{
					string strSQL="DELETE FROM bumen WHERE ID='"+rennenex.util.StringConvert.ToSqlString(this.ID)+"'";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
					bRet=true;
				}
				catch(Exception ex)
				{
					this.ProcessException("删除记录失败",ex.Message);
				}
			}
			return bRet;
		}
		/// <summary>
		/// 删除指定条件下的记录集,条件格式同SQL WHERE 谓词部分.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet=false;
			try
			{
				string strSQL="DELETE FROM bumen";
				// A null or empty strWhere removes every row of bumen.
				if(strWhere!=null && strWhere.Length>0)
					strSQL+=" WHERE "+strWhere;
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
				bRet=true;
			}
			catch(Exception ex)
			{
				this.ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bRet;
		}
		/// <summary>
		/// 记录存在则执行update操作，反之执行insert.在Insert之前会对main_key进行赋值.
		/// 约束:通过Primary Key进行.
		/// </summary>
		public virtual bool Update()
		{
			bool bRet=false;
			// A non-blank ID produces an UPDATE of that row; a blank ID falls through to Insert,
			// which assigns a key from NewID.
			if(ID!=null && ID.Trim().Length>0)
			{
				string strSQL="UPDATE bumen SET ";
				if(ID!=null && ID.Trim().Length>0)
				{
					// ID is always the first SET item, so each later column is prefixed with a
					// comma. Only null skips 部门编号 and 部门名称, so an empty string is written. Blank
					// 上级, 部门级别 and 序号 are skipped, so blanks leave those columns unchanged.
					// Example: ID="5", 部门名称="HR" gives UPDATE bumen SET ID='5',部门名称='HR' WHERE
					// ID='5'.
					strSQL+="ID='"+rennenex.util.StringConvert.ToSqlString(ID)+"'";
				}
				if(上级!=null && 上级.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="上级='"+rennenex.util.StringConvert.ToSqlString(上级)+"'";
				}
				if(部门编号!=null)
				{
					strSQL+=",";
					strSQL+="部门编号='"+rennenex.util.StringConvert.ToSqlString(部门编号)+"'";
				}
				if(部门名称!=null)
				{
					strSQL+=",";
					strSQL+="部门名称='"+rennenex.util.StringConvert.ToSqlString(部门名称)+"'";
				}
				if(部门级别!=null && 部门级别.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="部门级别='"+rennenex.util.StringConvert.ToSqlString(部门级别)+"'";
				}
				if(序号!=null && 序号.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="序号='"+rennenex.util.StringConvert.ToSqlString(序号)+"'";
				}
				strSQL+=" WHERE ID='"+rennenex.util.StringConvert.ToSqlString(ID)+"'";
				try
				{
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
					// Success means the statement executed; the affected row count is not checked.
					bRet=true;
				}
				catch(Exception ex)
				{
					this.ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				bRet=Insert();
			}
			return bRet;
		}
		/// <summary>
		/// 依据DataView本身带的操作特性来对数据库批量操作(除非大量数据处理[>=1000条]否则不推荐使用本方法):<br>
		/// 1. RowStateFilter标记为Modified进行update<br>
		/// 2. RowStateFilter标记为Added进行insert<br>
		/// 3. RowStateFilter标记为Deleted进行delete<br>
		/// (!每批次请最多操作几千条左右!)
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet=false;
			try
			{
				System.Collections.ArrayList colList=new System.Collections.ArrayList();
				// Only BuMenEnColumn names present in the view's table are used, in that array's
				// order; the same list drives both UPDATE and INSERT.
				for(int i=0;i<BuMenEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[BuMenEnColumn.Columns[i]]!=null)
					{
						colList.Add(BuMenEnColumn.Columns[i]);
					}
				}
				// Modified, added and deleted rows are applied in that order in one transaction;
				// any exception ends it with EndTransaction(false).
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank ID are skipped without error.
					if(dv[i]["ID"].ToString().Trim().Length>0)
					{
						string strSQL="UPDATE bumen SET ";
						for(int j=0;j<colList.Count;j++)
						{
							if(j>0)
							{
								strSQL+=",";
							}
							// A value that is blank after trimming becomes SQL null; any other
							// value is trimmed, then escaped.
							if(dv[i][colList[j].ToString()].ToString().Trim().Length==0)
							{
								strSQL+=(colList[j]+"=null");
							}
							else
							{
								strSQL+=(colList[j]+"='"+rennenex.util.StringConvert.ToSqlString(dv[i][colList[j].ToString()].ToString().Trim())+"'");
							}
						}
						strSQL+=" WHERE ID='"+rennenex.util.StringConvert.ToSqlString(dv[i]["ID"].ToString())+"'";
						ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
					}
				}
				dv.RowStateFilter=DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					string strSQL="INSERT INTO bumen (";
					for(int j=0;j<colList.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";
						}
						strSQL+=colList[j];
					}
					strSQL+=") VALUES (";
					// Added rows without an ID get NewID written back into the row, so the table
					// shows the key after AcceptChanges.
					if(dv[i]["ID"].ToString().Length==0)
						dv[i]["ID"]=NewID;
					for(int j=0;j<colList.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";
						}
						if(dv[i][colList[j].ToString()].ToString().Trim().Length==0)
						{
							strSQL+=("null");
						}
						else
						{
							strSQL+=("'"+rennenex.util.StringConvert.ToSqlString(dv[i][colList[j].ToString()].ToString())+"'");
						}
					}
					strSQL+=")";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
				}
				// Delete overwrites this object's ID and swallows its own exception, returning
				// false; the throw here turns that into a rollback.
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					this.IDValue=dv[i]["ID"].ToString();
					if(!this.Delete())
						throw new Exception("删除记录失败");
				}				
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				// Row states are accepted only after the commit, so a failed batch keeps its
				// pending changes for another attempt.
				dv.Table.AcceptChanges();
				bRet=true;
			}
			catch(Exception ex)
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				this.ProcessException("更新多条记录失败",ex.Message);
			}
			// The filter is restored on both the success and failure paths.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bRet;
		}

		/// <summary>
		/// 插入一条新记录(不对数据完整性做检测,请不要插入大量的数据,请用InsertRows完成).在Insert之前会对main_key进行赋值.
		/// </summary>
		public virtual bool Insert()
		{
			bool bRet=false;
			// Any ID set by the caller is replaced here; a chosen key must be supplied through the
			// NewID setter instead.
			this.ID=NewID;
			string strSQL1="INSERT INTO bumen(";
			string strSQL2=") VALUES (";
			// ID opens both lists, so later columns are comma-prefixed. Example: NewID gives "7"
			// and 部门名称="HR", which yields INSERT INTO bumen(ID,部门名称) VALUES ('7','HR').
			if(ID!=null && ID.Trim().Length>0)
			{
				strSQL1+="ID";
				strSQL2+="'"+rennenex.util.StringConvert.ToSqlString(ID)+"'";
			}
			if(上级!=null && 上级.Trim().Length>0)
			{
				strSQL1+=",";
				strSQL2+=",";
				strSQL1+="上级";
				strSQL2+="'"+rennenex.util.StringConvert.ToSqlString(上级)+"'";
			}
			if(部门编号!=null)
			{
				strSQL1+=",";
				strSQL2+=",";
				strSQL1+="部门编号";
				strSQL2+="'"+rennenex.util.StringConvert.ToSqlString(部门编号)+"'";
			}
			if(部门名称!=null)
			{
				strSQL1+=",";
				strSQL2+=",";
				strSQL1+="部门名称";
				strSQL2+="'"+rennenex.util.StringConvert.ToSqlString(部门名称)+"'";
			}
			if(部门级别!=null && 部门级别.Trim().Length>0)
			{
				strSQL1+=",";
				strSQL2+=",";
				strSQL1+="部门级别";
				strSQL2+="'"+rennenex.util.StringConvert.ToSqlString(部门级别)+"'";
			}
			if(序号!=null && 序号.Trim().Length>0)
			{
				strSQL1+=",";
				strSQL2+=",";
				strSQL1+="序号";
				strSQL2+="'"+rennenex.util.StringConvert.ToSqlString(序号)+"'";
			}
			string strSQL=strSQL1+strSQL2+")";
			try
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
				bRet=true;
			}
			catch(Exception ex)
			{
				this.ProcessException("插入记录失败",ex.Message);
			}
			return bRet;	
		}
		/// <summary>
		/// 依据DataView操作特性来对数据库进行批量的数据插入<br>(除非大量数据处理[>=1000条]否则不推荐使用本方法).
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet=false;
			try
			{
				System.Collections.ArrayList colList=new System.Collections.ArrayList();
				for(int i=0;i<BuMenEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[BuMenEnColumn.Columns[i]]!=null)
					{
						colList.Add(BuMenEnColumn.Columns[i]);
					}
				}
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				// Every row visible through the view's current RowStateFilter is inserted,
				// whatever its row state.
				for(int i=0;i<dv.Count;i++)
				{
					string strSQL="INSERT INTO bumen (";
					for(int j=0;j<colList.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";
						}
						strSQL+=colList[j];
					}
					strSQL+=") VALUES (";
					// Rows with a null or empty ID receive NewID, and the value is stored back in
					// the row.
					if(dv[i]["ID"]==null || dv[i]["ID"].ToString().Length==0)
						dv[i]["ID"]=NewID;
					for(int j=0;j<colList.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";
						}
						// Unlike UpdateRows, non-blank values are escaped without trimming.
						if(dv[i][colList[j].ToString()].ToString().Trim().Length==0)
						{
							strSQL+=("null");
						}
						else
						{
							strSQL+=("'"+rennenex.util.StringConvert.ToSqlString(dv[i][colList[j].ToString()].ToString())+"'");
						}
					}
					strSQL+=")";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
				}
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				// Changes are accepted only after the commit succeeds.
				dv.Table.AcceptChanges();
				bRet=true;
			}
			catch(Exception ex)
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				this.ProcessException("新增多条记录失败",ex.Message);
			}
			return bRet;
		}
	}
}
