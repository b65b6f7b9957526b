/*
 * Maps one t_borrow row onto nine string properties and builds SQL text that it runs through
 * DBAccessFactory.GetDBAccess(). Retrieve, Insert, Update and Delete act on the borrowid held in
 * the object, the condition methods take a WHERE fragment, and the two DataView methods run all
 * their statements in one transaction. New ids come from NewID. Each method catches its own
 * exceptions and passes the message to ProcessException, whose event the constructor routes to
 * Log.AddLog, so callers learn of failure only through false, null or -1.
 */
using System;
using System.Collections;
using System.Data ;

using rennenex.util;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// DefaultBorrow  业务对象类。
	/// 本代码由 Business Object V2.0 代码生成器生成,于2006年06月16日创建。
	/// 任何手动更改都将在下次生成代码时被覆盖!
	/// </summary>
	public class DefaultBorrowBO : DefaultBorrowBI
	{
		/// <summary>
		/// constructor
		/// </summary>
		public DefaultBorrowBO() 
		{
			// Subscribing here gives the event a handler before any method can raise it, so
			// ProcessException can call it directly and every error message reaches the log.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// business error event
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// process an exception
		/// </summary>
		/// <param name="strOperateInfo">operate information</param>
		/// <param name="strErrMsg">exception message</param>
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Raised for every caught failure; handlers that callers add run alongside the logging
			// one.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		/// <summary>
		/// raise business error information
		/// </summary>
		/// <param name="sender">error sender</param>
		/// <param name="e">event information containing error message</param>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the message is logged; the operation description carried in e is dropped.
			Log.AddLog(e.ErrMsg);
		}
		#region 字段声明
		/// <summary>
		/// A null field means "not set": Update leaves that column unchanged and Insert leaves it
		/// out of the statement.
		/// </summary>
		private string borrowid;
		private string employeeid;
		private string employeeno;
		private string employeename;
		private string warehouseman;
		private string assessor;
		private string borrowdate;
		private string description;
		private string status;
		#endregion

		#region 属性
		/// <summary>
		/// 领用单号
		/// </summary>
		public string BORROWID
		{
			get {return this.borrowid;}
			set{this.borrowid = value;}
		}

		/// <summary>
		/// 员工编号
		/// </summary>
		public string EMPLOYEEID
		{
			get {return this.employeeid;}
			set{this.employeeid = value;}
		}

		/// <summary>
		/// 员工工号
		/// </summary>
		public string EMPLOYEENO
		{
			get {return this.employeeno;}
			set{this.employeeno = value;}
		}

		/// <summary>
		/// 员工姓名
		/// </summary>
		public string EMPLOYEENAME
		{
			get {return this.employeename;}
			set{this.employeename = value;}
		}

		/// <summary>
		/// 仓管员
		/// </summary>
		public string WAREHOUSEMAN
		{
			get {return this.warehouseman;}
			set{this.warehouseman = value;}
		}

		/// <summary>
		/// 审核人
		/// </summary>
		public string ASSESSOR
		{
			get {return this.assessor;}
			set{this.assessor = value;}
		}

		/// <summary>
		/// 领用日期
		/// </summary>
		public string BORROWDATE
		{
			get 
			{
				return this.borrowdate;
			}
			set{this.borrowdate = value;}
		}

		/// <summary>
		/// 备注
		/// </summary>
		public string DESCRIPTION
		{
			get {return this.description;}
			set{this.description = value;}
		}

		/// <summary>
		/// 状态
		/// </summary>
		public string STATUS
		{
			get {return this.status;}
			set{this.status = value;}
		}

		/// <summary>
		/// 决定ToString()方法返回字段名的格式
		/// </summary>
		private bool bChinese = true;
		/// <summary>
		/// 决定ToString()方法返回字段名的格式，
		/// 是否显示中文描述的字段名，缺省返回中文名。
		/// </summary>
		public bool IsShowChineseColumnName 
		{
			// Defaults to true; in this class only QueryByCondition reads it, to decide whether to
			// set column captions.
			get {return bChinese;}
			set {bChinese = value;}
		}

		/// <summary>
		/// 获得或者设定当前对象的ID值
		/// </summary>
		public string IDValue 
		{
			get 
			{
				return borrowid;
			}
			set 
			{
				// Writing here changes BORROWID. UpdateRows relies on this before each Delete
				// call, which leaves this object holding the last deleted id.
				borrowid = value;
			}
		}

		/// <summary>
		/// 获得一个新ID
		/// </summary>
		private string newid;
		/// <summary>
		/// A value assigned here is handed out once. The next read returns and clears it, and later
		/// reads ask the database for a new t_borrow id. Example: after NewID = "X", the first read
		/// gives "X" and the second a database id. A value preset before UpdateRows therefore goes
		/// to the first added row with an empty id.
		/// </summary>
		public virtual string NewID 
		{
			get 
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_borrow");
				
				string ret = this.newid;
				// Clearing before returning makes a preset id single-use, so two records cannot
				// receive it.
				newid = null;
				return ret;
			}
			set 
			{
				newid = value;
			}
		}
		#endregion

		#region 公共方法
		/// <summary>
		/// 根据条件检索, 返回DataView
		/// </summary>
		/// <param name="strWhere">查询条件，即Where后面的部分</param>
		/// <returns>DataView</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query throws, so callers must check before using the view.
			DataView dv =null; 
			try
			{
				string sql = "SELECT borrowid,employeeid,employeeno,employeename,warehouseman,assessor,borrowdate,description,status FROM t_borrow";
				// A null or empty strWhere selects every row; otherwise the text is appended after
				// WHERE as given.
				if(strWhere != null && strWhere.Length>0)
				{
					sql = sql + " WHERE "+ strWhere;
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(sql, "t_borrow");
				
				// Captions change only the display text. Column names stay the BorrowEnColumn
				// names that UpdateRows and InsertRows look up.
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["borrowid"].Caption = "领用单号" ;
					dv.Table.Columns["employeeid"].Caption = "员工编号" ;
					dv.Table.Columns["employeeno"].Caption = "员工工号" ;
					dv.Table.Columns["employeename"].Caption = "员工姓名" ;
					dv.Table.Columns["warehouseman"].Caption = "仓管员" ;
					dv.Table.Columns["assessor"].Caption = "审核人" ;
					dv.Table.Columns["borrowdate"].Caption = "领用日期" ;
					dv.Table.Columns["description"].Caption = "备注" ;
					dv.Table.Columns["status"].Caption = "状态" ;
				}
				
			}
			catch(Exception e) 
			{
				ProcessException("检索数据集失败", e.Message);
			}

			return dv;
		}

		/// <summary>
		/// 检索borrowid=@borrowid的记录，返回bool
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Retrieve()
		{
			bool ret = false;
			String sql;
			try
			{
				// A null BORROWID is replaced by an empty string before quoting.
				sql = "SELECT borrowid,employeeid,employeeno,employeename,warehouseman,assessor,borrowdate,description,status FROM t_borrow WHERE borrowid='" + StringConvert.ToSqlString(this.BORROWID ?? "") + "'";
				object[] values=DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
        
				// When values is null, every property keeps its old value and false is returned.
				if (values!=null)
				{
					// Indexes follow the SELECT list order, so changing that list means
					// renumbering these lines. A database NULL becomes an empty string through
					// ToString.
					this.BORROWID =values[0].ToString();
					this.EMPLOYEEID =values[1].ToString();
					this.EMPLOYEENO =values[2].ToString();
					this.EMPLOYEENAME =values[3].ToString();
					this.WAREHOUSEMAN =values[4].ToString();
					this.ASSESSOR =values[5].ToString();
					this.BORROWDATE =values[6].ToString();
					this.DESCRIPTION =values[7].ToString();
					this.STATUS =values[8].ToString();
					ret = true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return ret;
		}

		/// <summary>
		/// 根据条件查询记录数
		/// </summary>
		/// <param name="strWhere">查询条件，即Where后面的部分</param>
		/// <returns>记录数</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string sql;
				sql = "SELECT COUNT(*) FROM t_borrow";
				if(strWhere != null && strWhere.Length>0)
					sql = sql + " WHERE "+strWhere;
				object[] countStrs = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if (countStrs != null)
				{
					// -1 marks both a failed query and a null result, so it can be told apart from
					// a real count of zero.
					return System.Convert.ToInt32(countStrs[0].ToString());
				}
			}
			catch(Exception e) 
			{
				ProcessException("根据条件查询记录数失败", e.Message);
			}
			return-1;
		}

		/// <summary>
		/// 删除borrowid=@borrowid的记录
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Delete()
		{
			bool ret = false;
			// Without an id nothing runs and false is returned. True means only that the statement
			// ran, not that a row matched.
			if(BORROWID != null && BORROWID.Length>0) 
			{
				try 
				{
					string sql = "DELETE FROM t_borrow WHERE borrowid='" + StringConvert.ToSqlString(this.BORROWID) + "'";

					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					ret = true;
                
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败", e.Message);
				}
			}
			return ret;
		}

		/// <summary>
		/// 根据查询条件删除记录
		/// </summary>
		/// <param name="strWhere">查询条件，即Where后面的部分</param>
		/// <returns>bool</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool ret=false;
			try
			{
				string sql;
				sql = "DELETE FROM t_borrow";
				// A null or empty strWhere leaves off the WHERE clause, so every row in t_borrow
				// is deleted.
				if(strWhere != null && strWhere.Length>0)
					sql = sql + " WHERE "+strWhere;

				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				ret=true;
            
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return ret;
		}

		/// <summary>
		/// 更新一条记录
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Update()
		{
			bool ret = false;
			// A null, empty or whitespace-only id sends the record to Insert, which assigns a new
			// id, so Update acts as save-or-create.
			if(this.BORROWID != null && this.BORROWID.Trim().Length>0) 
			{       
				string sql="UPDATE t_borrow SET ";
				// Always true here, so borrowid is always the first SET item and each later item
				// can start with a comma.
				if(this.BORROWID!=null)
				{
					sql += "borrowid='" + StringConvert.ToSqlString(this.BORROWID)+"'";
				}
				// Null properties are left out and keep their stored values, while an empty string
				// is written as '' rather than NULL. Example: with id B1 and only STATUS = "1"
				// set, the statement is UPDATE t_borrow SET borrowid='B1',status='1' WHERE
				// borrowid='B1'.
				if(this.EMPLOYEEID!=null)
				{
					sql +=",";
					sql += "employeeid='" + StringConvert.ToSqlString(this.EMPLOYEEID)+"'";
				}
				if(this.EMPLOYEENO!=null)
				{
					sql +=",";
					sql += "employeeno='" + StringConvert.ToSqlString(this.EMPLOYEENO)+"'";
				}
				if(this.EMPLOYEENAME!=null)
				{
					sql +=",";
					sql += "employeename='" + StringConvert.ToSqlString(this.EMPLOYEENAME)+"'";
				}
				if(this.WAREHOUSEMAN!=null)
				{
					sql +=",";
					sql += "warehouseman='" + StringConvert.ToSqlString(this.WAREHOUSEMAN)+"'";
				}
				if(this.ASSESSOR!=null)
				{
					sql +=",";
					sql += "assessor='" + StringConvert.ToSqlString(this.ASSESSOR)+"'";
				}
				if(this.BORROWDATE!=null)
				{
					sql +=",";
					sql += "borrowdate='" + StringConvert.ToSqlString(this.BORROWDATE)+"'";
				}
				if(this.DESCRIPTION!=null)
				{
					sql +=",";
					sql += "description='" + StringConvert.ToSqlString(this.DESCRIPTION)+"'";
				}
				if(this.STATUS!=null)
				{
					sql +=",";
					sql += "status='" + StringConvert.ToSqlString(this.STATUS)+"'";
				}

				sql+=" WHERE borrowid='"+ StringConvert.ToSqlString(this.BORROWID) + "'";

				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					ret=true;
                
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败", e.Message);
				}
			}
			else
			{
				ret=Insert();
			}
			return ret;
		}

		/// <summary>
		/// 更新数据集中的数据.有可能包含删除、更新、插入(通过判断borrowid是否存在)
		/// </summary>
		/// <param name="dv">含有更新数据的数据集</param>
		/// <returns>bool</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool ret = false;
			try
			{
				ArrayList columnNameList = new ArrayList();
				// borrowid is kept out of this list because it is the WHERE key for updates and is
				// written separately as the first insert value. Columns the view lacks are
				// skipped, so only columns present in the view are written.
				for(int n=0; n<BorrowEnColumn.Columns.Length; n++)
				{
				  if (BorrowEnColumn.Columns[n] != "borrowid" && dv.Table.Columns[BorrowEnColumn.Columns[n]] != null)
				  {
					 columnNameList.Add(BorrowEnColumn.Columns[n]);
				  }
				}
				
				// Begun before any statement so that the updates, inserts and deletes below commit
				// or roll back together.
				DBAccessFactory.GetDBAccess().BeginTransaction();
			
				//1. modified
				string sql;
				// Each phase resets RowStateFilter, which changes what dv.Count and dv[i] see.
				// Each loop therefore covers only rows in that one state.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank id are skipped: they are neither updated nor
					// inserted.
					if(dv[i]["borrowid"].ToString().Trim().Length>0)
					{
						//update
						sql="UPDATE t_borrow SET ";
						for(int j=0;j<columnNameList.Count;j++)
						{
							if(j>0)
							{
								sql +=",";
							}
							// Blank or whitespace-only values are written as NULL and the rest are
							// trimmed. Example: with view columns borrowid, employeeid and status,
							// a modified row B1 with employeeid empty and status "1" gives UPDATE
							// t_borrow SET employeeid=null,status='1' WHERE borrowid='B1'.
							if(dv[i][columnNameList[j].ToString()].ToString().Trim().Length==0)
							{
								sql += columnNameList[j] + "=null";
							}
							else
							{
							   sql += columnNameList[j] + "='" + StringConvert.ToSqlString(dv[i][columnNameList[j].ToString()].ToString().Trim()) + "'";
							}
						}
						sql +=" WHERE borrowid='"+ StringConvert.ToSqlString(dv[i]["borrowid"].ToString()) +"'";

						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);

					}
				}
			
				//2. added => Insert
				dv.RowStateFilter=DataViewRowState.Added;
				for(int k=0;k<dv.Count;k++)
				{
					sql="INSERT INTO t_borrow (borrowid";
					for(int l=0;l<columnNameList.Count;l++)
					{
						sql +=",";
						sql += columnNameList[l];
					}
					// An empty id is filled from NewID in the row itself, so the view shows the
					// new id after saving. Unlike in the update phase, non-blank values are
					// written untrimmed.
					if(dv[k]["borrowid"].ToString().Length==0) dv[k]["borrowid"]=NewID;               
					sql +=") VALUES ('"+ StringConvert.ToSqlString(dv[k]["borrowid"].ToString())+"'";

					for(int l=0;l<columnNameList.Count;l++)
					{
						sql +=",";
						if(dv[k][columnNameList[l].ToString()].ToString().Trim().Length==0)
						{
							sql +="null";
						}
						else
						{
							sql+= "'" + StringConvert.ToSqlString(dv[k][columnNameList[l].ToString()].ToString()) + "'";
						}
						
					}
					sql+=")";

					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
			
				//3. deleted => Delete
				dv.RowStateFilter = DataViewRowState.Deleted;
				for(int m=0;m<dv.Count;m++)
				{
					// Under the Deleted filter the view exposes the rows' original values, so the
					// id is still readable. Delete swallows its own errors and returns false, so
					// this throw is what rolls back the whole transaction when a delete fails.
					IDValue = dv[m]["borrowid"].ToString();
					if(!this.Delete())
					{
						throw new Exception("删除记录失败");
					}
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);

				// AcceptChanges runs only after the commit. On failure the rows keep their Added,
				// Modified and Deleted states, and the same view can be saved again.
				dv.Table.AcceptChanges();
				ret=true;
			}
			catch(Exception e)
			{
				// Rolls back every statement run so far in this call before reporting the error.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}

			// Runs on success and failure alike, putting the view back to showing current rows.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return ret;
		}

		/// <summary>
		/// 插入一条记录
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Insert()
		{
			bool ret =false;
			// Any id already held is replaced by NewID, so to insert under a chosen id, assign it
			// to NewID rather than BORROWID.
			this.BORROWID = NewID;
			String sql="INSERT INTO t_borrow(";
			string sqlValue=") VALUES (";
		
			if(this.BORROWID!=null)
			{
				sql += "borrowid";
				sqlValue +="'" + StringConvert.ToSqlString(this.BORROWID) + "'";
			}
			// Only non-null properties become columns. Example: with id N1 and only EMPLOYEENAME
			// "x" set, the result is INSERT INTO t_borrow(borrowid,employeename) VALUES
			// ('N1','x').
			if(this.EMPLOYEEID!=null)
			{
				sql +=",";
				sqlValue +=",";
				sql += "employeeid";
				sqlValue +="'" + StringConvert.ToSqlString(this.EMPLOYEEID) + "'";
			}
			if(this.EMPLOYEENO!=null)
			{
				sql +=",";
				sqlValue +=",";
				sql += "employeeno";
				sqlValue +="'" + StringConvert.ToSqlString(this.EMPLOYEENO) + "'";
			}
			if(this.EMPLOYEENAME!=null)
			{
				sql +=",";
				sqlValue +=",";
				sql += "employeename";
				sqlValue +="'" + StringConvert.ToSqlString(this.EMPLOYEENAME) + "'";
			}
			if(this.WAREHOUSEMAN!=null)
			{
				sql +=",";
				sqlValue +=",";
				sql += "warehouseman";
				sqlValue +="'" + StringConvert.ToSqlString(this.WAREHOUSEMAN) + "'";
			}
			if(this.ASSESSOR!=null)
			{
				sql +=",";
				sqlValue +=",";
				sql += "assessor";
				sqlValue +="'" + StringConvert.ToSqlString(this.ASSESSOR) + "'";
			}
			if(this.BORROWDATE!=null)
			{
				sql +=",";
				sqlValue +=",";
				sql += "borrowdate";
				sqlValue +="'" + StringConvert.ToSqlString(this.BORROWDATE) + "'";
			}
			if(this.DESCRIPTION!=null)
			{
				sql +=",";
				sqlValue +=",";
				sql += "description";
				sqlValue +="'" + StringConvert.ToSqlString(this.DESCRIPTION) + "'";
			}
			if(this.STATUS!=null)
			{
				sql +=",";
				sqlValue +=",";
				sql += "status";
				sqlValue +="'" + StringConvert.ToSqlString(this.STATUS) + "'";
			}

			sql=sql+sqlValue+")";
		
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				ret=true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}
			return ret;
		}

		/// <summary>
		/// 批量新增记录. (IMPORTANT:数据集中的列应必须与BorrowEn.Columns一致)
		/// </summary>
		/// <param name="dv">新增数据集</param>
		/// <returns>bool</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool ret = false;
			try
			{
				ArrayList columnNameList = new ArrayList();
				for(int n=0; n<BorrowEnColumn.Columns.Length; n++)
				{
					// Unlike UpdateRows, this list includes borrowid when the view has it. Every
					// row visible under the view's current RowStateFilter is inserted, whatever
					// its row state.
					if (dv.Table.Columns[BorrowEnColumn.Columns[n]] != null)
					{
						columnNameList.Add(BorrowEnColumn.Columns[n]);
					}
				}
				
				DBAccessFactory.GetDBAccess().BeginTransaction();
			
				string sql;
				for(int k=0;k<dv.Count;k++)
				{
					sql="INSERT INTO t_borrow (";
					for(int l=0;l<columnNameList.Count;l++)
					{
						if(l>0)
						{
							sql +=",";
						}
						sql += columnNameList[l];
					}
					sql +=") VALUES (";
					// If the view has no borrowid column, this lookup throws and the transaction
					// is rolled back. Otherwise the new id is stored in the row and written with
					// the other values.
					if(dv[k]["borrowid"]==null || dv[k]["borrowid"].ToString().Length==0) dv[k]["borrowid"]=NewID;              
					for(int l=0;l<columnNameList.Count;l++)
					{
						if(l>0)
						{
							sql +=",";
						}
						// Blank values become NULL; others are written untrimmed.
						if(dv[k][columnNameList[l].ToString()].ToString().Trim().Length==0)
						{
							sql +="null";
						}
						else
						{
							sql+= "'" + StringConvert.ToSqlString(dv[k][columnNameList[l].ToString()].ToString()) + "'";
						}
						
					}
					sql+=")";

					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Marking all rows unchanged after the commit keeps a later UpdateRows on the same
				// table from inserting them again.
				dv.Table.AcceptChanges();
				ret=true;
			}
			catch(Exception e)
			{
				// Rolls back every row inserted so far in this call.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return ret;
		}
		#endregion
	}
}
