/*
 * DefaultDormitoryBO maps one row of t_dormitory onto five string properties and builds SQL text
 * for listing, counting, fetching, inserting, updating and deleting, which it runs through the
 * data access object returned by DBAccessFactory. The single-record methods work on the property
 * values and use DORMITORYID (also exposed as IDValue) as the key. UpdateRows and InsertRows
 * instead take a DataView and run all of their statements inside one transaction. Exceptions
 * caught in the try blocks go through ProcessException to the FireBusinessError event, which the
 * constructor wires to a logging handler. Callers therefore see failure as a null, false or -1
 * result. DormitoryBO is the concrete class and adds only the DormitoryBI interface.
 */
using System;
using System.Collections;
using System.Data;
using rennenex.db;
using rennenex.util;
using rennenex.business;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	#region DefaultDormitoryBO

	/// <summary>
	/// 宿舍默认业务类.
	/// </summary>
	public class DefaultDormitoryBO : DefaultDormitoryBI
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public DefaultDormitoryBO() 
		{
			// ProcessException invokes the event directly, so this subscription must exist first.
			// With no subscriber the event is null, and every error path would throw a
			// NullReferenceException instead of logging.
			this.FireBusinessError +=new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// 异常处理
		/// </summary>
		/// <param name="strOperateInfo"></param>
		/// <param name="strErrMsg"></param>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// The event arguments take the error message first and the operation description
			// second. OnFireBusinessError logs only ErrMsg, so the operation text does not reach
			// the log through that handler.
			this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));			
		}
			
		/// <summary>
		/// 异常处理 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnFireBusinessError(Object sender, BusinessErrorEventArgs e) 
		{
			rennenex.business.Log.AddLog(e.ErrMsg);	
		}

		/// <summary>
		/// 宿舍编号
		/// </summary>
		private string dormitoryid;

		/// <summary>
		/// 宿舍名称
		/// </summary>
		private string dormitoryname;

		/// <summary>
		/// 宿舍地址
		/// </summary>
		private string dormitoryaddress;

		/// <summary>
		/// 联系电话
		/// </summary>
		private string telephone;

		/// <summary>
		/// 描述
		/// </summary>
		private string description;
		
		
		/// <summary>
		/// 宿舍编号
		/// </summary>
		public string DORMITORYID 
		{
			get 
			{
				return dormitoryid;
			}
			set 
			{
				dormitoryid = value;
			}
		}

		/// <summary>
		/// 宿舍名称
		/// </summary>
		public string DORMITORYNAME 
		{
			get 
			{
				return dormitoryname;
			}
			set 
			{
				dormitoryname = value;
			}
		}

		/// <summary>
		/// 宿舍地址
		/// </summary>
		public string DORMITORYADDRESS 
		{
			get 
			{
				return dormitoryaddress;
			}
			set 
			{
				dormitoryaddress = value;
			}
		}

		/// <summary>
		/// 联系电话
		/// </summary>
		public string TELEPHONE 
		{
			get 
			{
				return telephone;
			}
			set 
			{
				telephone = value;
			}
		}

		/// <summary>
		/// 描述
		/// </summary>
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

		#region BaseBI
		
		/// <summary>
		/// Defaults to true, so every query sets Chinese captions unless the caller turns this off.
		/// </summary>
		private bool bChinese = true;


		/// <summary>
		/// 是否显示为中文列名
		/// </summary>
		public bool IsShowChineseColumnName 
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// 主键值
		/// </summary>
		public string IDValue 
		{
			// IDValue is a second name for the dormitoryid field, so setting it also changes
			// DORMITORYID. UpdateRows relies on this when it sets IDValue before calling Delete.
			get { return dormitoryid; }
			set { dormitoryid = value;}
		}

		/// <summary>
		/// A value assigned through the NewID setter is handed out once and then cleared. For
		/// example, after NewID = "D01" the first read returns "D01" and the next read asks the
		/// database for a fresh id for t_dormitory.
		/// </summary>
		private string newid = null;
		public string NewID 
		{
			get 
			{
				if (newid == null) return DBAccessFactory.GetDBAccess().GetNewId("t_dormitory");
				string tmp = newid;
				newid = null;
				return tmp;
			}
			set 
			{
				newid = value;
			}
		}

		#endregion

		/// <summary>
		/// 按条件检索
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public  virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try 
			{
				string strSql = "SELECT dormitoryid,dormitoryname,dormitoryaddress,telephone,description FROM t_dormitory";
				// A null or empty condition leaves out the WHERE clause and returns every row.
				if(strWhere != null && strWhere.Length > 0) 
				{
					strSql += " WHERE " + strWhere;
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_dormitory");
				// Only the captions change. Column names stay in English, so code that indexes
				// columns by name keeps working.
				if(IsShowChineseColumnName) 
				{
					dv.Table.Columns["dormitoryid"].Caption = "宿舍编号";
					dv.Table.Columns["dormitoryname"].Caption = "宿舍名称";
					dv.Table.Columns["dormitoryaddress"].Caption = "宿舍地址";
					dv.Table.Columns["telephone"].Caption = "联系电话";
					dv.Table.Columns["description"].Caption = "描述";
				}

			}
			catch(Exception err) 
			{
				ProcessException("检索数据集失败",err.Message);
			}
			// Stays null if the query or the caption setup threw.
			return dv;
		}

		/// <summary>
		/// 检索单条记录
		/// </summary>
		/// <returns></returns>
		public  virtual bool Retrieve()
		{
			bool br = false;
			try 
			{
				// The lookup key is whatever DORMITORYID holds at the time of the call.
				string strSql = "SELECT dormitoryid,dormitoryname,dormitoryaddress,telephone,description FROM t_dormitory WHERE dormitoryid='" + StringConvert.ToSqlString(DORMITORYID) + "'";
				object[] arrRecord = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// A null record means no match: the method returns false and leaves the properties
				// unchanged.
				if(arrRecord != null) 
				{
					// Columns are read in SELECT order. A database null turns into an empty string
					// through ToString.
					DORMITORYID = arrRecord[0].ToString();
					DORMITORYNAME = arrRecord[1].ToString();
					DORMITORYADDRESS = arrRecord[2].ToString();
					TELEPHONE = arrRecord[3].ToString();
					DESCRIPTION = arrRecord[4].ToString();
					br = true;
				}
			}
			catch(Exception err) 
			{
				ProcessException("检索单条记录失败",err.Message);
			}
			return br;
		}

		/// <summary>
		/// 按条件检索记录数
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public  virtual int GetCountByCondition(string strWhere)
		{
			try 
			{
				string strSql = "SELECT COUNT(*) FROM t_dormitory";
				if(strWhere != null && strWhere.Length > 0) strSql += " WHERE " + strWhere;
			
				object[] arrRecord = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(arrRecord != null) 
				{
					// The count comes back as the first column of the single result row.
					return System.Convert.ToInt32(arrRecord[0].ToString());
				}
			}
			catch(Exception err) 
			{
				ProcessException("根据条件删除记录失败",err.Message);
			}
			// -1 covers both a failed query and a missing result row, which keeps it apart from a
			// real count of 0.
			return -1;
		}
		
		/// <summary>
		/// 删除记录
		/// </summary>
		/// <returns></returns>
		public  virtual bool Delete()
		{
			bool br = false;
			// A null or empty id returns false without touching the database.
			if(DORMITORYID != null && DORMITORYID.Length > 0) 
			{
				try 
				{
					string strSql = "DELETE FROM t_dormitory WHERE dormitoryid='" + StringConvert.ToSqlString(DORMITORYID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					br = true;
				}
				catch(Exception err) 
				{
					ProcessException("删除记录失败",err.Message);
				}				
			}
			return br;
		}
		
		/// <summary>
		/// 按条件删除记录
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public  virtual bool DeleteByCondition(string strWhere)
		{
			bool br = false;
			try 
			{
				string strSql = "DELETE FROM t_dormitory";
				// With a null or empty condition the statement has no WHERE clause and removes
				// every row in the table.
				if(strWhere != null && strWhere.Length > 0) strSql += " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				br = true;
			}
			catch(Exception err) 
			{
				ProcessException("根据条件删除记录失败",err.Message);
			}				
			return br;
		}

		/// <summary>
		/// 更新记录
		/// </summary>
		/// <returns></returns>
		public  virtual bool Update()
		{
			bool br = false;
			// A blank or whitespace-only id is treated as a new record and handed to Insert, which
			// assigns its own id.
			if(DORMITORYID != null && DORMITORYID.Trim().Length>0)
			{
				string strSql = @"UPDATE t_dormitory SET ";
				// This is always true after the check above. It puts the dormitoryid assignment
				// first, so each later field can start with a comma. Null properties are left out
				// and keep their stored values, while empty strings are written. For example, with
				// only the name set the result is "UPDATE t_dormitory SET
				// dormitoryid='X',dormitoryname='Y' WHERE dormitoryid='X'".
				if(DORMITORYID != null) 
				{
					strSql += @"dormitoryid='" + StringConvert.ToSqlString(DORMITORYID) + @"'";
				}
				if(DORMITORYNAME != null) 
				{
					strSql += ",";
					strSql += @"dormitoryname='" + StringConvert.ToSqlString(DORMITORYNAME) + @"'";
				}
				if(DORMITORYADDRESS != null) 
				{
					strSql += ",";
					strSql += @"dormitoryaddress='" + StringConvert.ToSqlString(DORMITORYADDRESS) + @"'";
				}
				if(TELEPHONE != null) 
				{
					strSql += ",";
					strSql += @"telephone='" + StringConvert.ToSqlString(TELEPHONE) + @"'";
				}
				if(DESCRIPTION != null) 
				{
					strSql += ",";
					strSql += @"description='" + StringConvert.ToSqlString(DESCRIPTION) + @"'";
				}

				strSql += " WHERE dormitoryid='" + StringConvert.ToSqlString(DORMITORYID) + "'";

				try 
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					br = true;
				}
				catch(Exception err) 
				{
					ProcessException("更新记录失败",err.Message);
				}
			}
			else
			{
				br = this.Insert();
			}

			return br;
		}

		/// <summary>
		/// 更新多条记录，一次事务
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public  virtual bool UpdateRows(DataView dv)
		{
			bool br = false;
			try
			{
				ArrayList list = new ArrayList();
				// The list holds only those names from DormitoryEnColumn.Columns that exist in the
				// view's table. The DataColumnCollection indexer returns null for absent names, so
				// extra or missing columns never reach the SQL.
				for(int i = 0; i < DormitoryEnColumn.Columns.Length; i++)
				{
					if (dv.Table.Columns[DormitoryEnColumn.Columns[i]] != null) 
					{
						list.Add(DormitoryEnColumn.Columns[i]);
					}
				}

				// Every statement from here to EndTransaction, including the ones run by Delete,
				// shares this transaction.
				DBAccessFactory.GetDBAccess().BeginTransaction();
                
				//deal with modified
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string strSql;
				for(int i = 0; i < dv.Count; i++) 
				{
					//update
					if(dv[i]["dormitoryid"].ToString().Trim().Length>0)
					{
						strSql = @"UPDATE t_dormitory SET ";
						for(int j = 0; j < list.Count; j++) 
						{
							if(j > 0) 
							{
								strSql +=@",";
							}
							// Blank values are written as SQL null. Non-blank values are trimmed.
							if(dv[i][list[j].ToString()].ToString().Trim().Length == 0) 
							{
								strSql +=list[j] + @"=null";
							}
							else 
							{
								strSql +=list[j] + @"='" + StringConvert.ToSqlString(dv[i][list[j].ToString()].ToString().Trim())+ @"'";
							}
						}

						strSql +=@" WHERE dormitoryid='" + StringConvert.ToSqlString(dv[i]["dormitoryid"].ToString()) +@"'";					 
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}	
					
				//deal with added
				dv.RowStateFilter = DataViewRowState.Added;
				for(int i = 0; i < dv.Count; i++) 
				{
					strSql = @"INSERT INTO t_dormitory (";
					for(int j = 0; j < list.Count; j++) 
					{
						if(j > 0) 
						{
							strSql +=@",";
						}
						strSql +=list[j];
					}
					strSql +=@") VALUES (";
					// A blank id gets a value from NewID, and that value is written back into the
					// row so the caller can see it.
					if (dv[i]["dormitoryid"].ToString().Length == 0) dv[i]["dormitoryid"] = this.NewID;
					for(int j = 0; j < list.Count; j++) 
					{
						if(j > 0) 
						{
							strSql +=@",";
						}
						if(dv[i][list[j].ToString()].ToString().Trim().Length == 0) 
						{
							strSql +=@"null";						
						}
						else 
						{
							// Unlike the update pass, non-blank values are written here without
							// trimming.
							strSql +=@"'" + StringConvert.ToSqlString(dv[i][list[j].ToString()].ToString()) + @"'";						
						}
					}
					strSql +=@")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				//deal with deleted
				dv.RowStateFilter = DataViewRowState.Deleted;
				for(int i = 0; i < dv.Count; i++) 
				{
					IDValue = dv[i]["dormitoryid"].ToString();
					// Delete catches its own exceptions and returns false. Throwing here routes
					// that failure to the catch below so the whole batch is rolled back. Setting
					// IDValue also overwrites this object's DORMITORYID.
					if(!Delete()) throw new Exception("删除记录失败");
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				br = true;
			}
			catch(Exception err) 
			{
				// Any failure in the three passes rolls back every statement run so far.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",err.Message);
			}
			//set the rows is current.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return br;
		}

		/// <summary>
		/// 新增一条记录
		/// </summary>
		/// <returns></returns>
		public  virtual bool Insert()
		{
			bool br = false;
			// Any id already in DORMITORYID is replaced. A caller who wants a specific id must
			// assign it through the NewID setter beforehand.
			DORMITORYID = this.NewID;
			string strSql = "INSERT INTO t_dormitory(";
			string strValue = ") VALUES (";
			// The id is the first column, so each later column and value starts with a comma. As
			// in Update, null properties are left out.
			if(DORMITORYID != null) 
			{
				strSql+="dormitoryid";
				strValue+="'" + StringConvert.ToSqlString(DORMITORYID) + "'";
			}
			if(DORMITORYNAME != null) 
			{
				strSql+=",";
				strValue+=",";
				strSql+="dormitoryname";
				strValue+="'" + StringConvert.ToSqlString(DORMITORYNAME) + "'";
			}
			if(DORMITORYADDRESS != null) 
			{
				strSql+=",";
				strValue+=",";
				strSql+="dormitoryaddress";
				strValue+="'" + StringConvert.ToSqlString(DORMITORYADDRESS) + "'";
			}
			if(TELEPHONE != null) 
			{
				strSql+=",";
				strValue+=",";
				strSql+="telephone";
				strValue+="'" + StringConvert.ToSqlString(TELEPHONE) + "'";
			}
			if(DESCRIPTION != null) 
			{
				strSql+=",";
				strValue+=",";
				strSql+="description";
				strValue+="'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
			strSql = strSql + strValue + ")";
			try 
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				br = true;
			}
			catch(Exception err) 
			{
				ProcessException("插入记录失败",err.Message);
			}
			return br;
		}

		/// <summary>
		/// 新增多条记录，一次事务
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public  virtual bool InsertRows(DataView dv)
		{
			bool br = false;
			try
			{
				ArrayList list = new ArrayList();
				for(int i = 0; i < DormitoryEnColumn.Columns.Length; i++)
				{
					if (dv.Table.Columns[DormitoryEnColumn.Columns[i]] != null) 
					{
						list.Add(DormitoryEnColumn.Columns[i]);
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();	
					
				//deal with added
				string strSql;
				// There is no row-state filter here: every row visible in the view as it is
				// currently filtered is inserted.
				for(int i = 0; i < dv.Count; i++) 
				{
					strSql = @"INSERT INTO t_dormitory (";
					for(int j = 0; j < list.Count; j++) 
					{
						if(j > 0) 
						{
							strSql +=@",";
						}
						strSql +=list[j];
					}
					strSql +=@") VALUES (";
                    // A missing id is generated and stored back into the row before the values are
                    // read.
                    if (dv[i]["dormitoryid"] == null || dv[i]["dormitoryid"].ToString().Length == 0) dv[i]["dormitoryid"] = this.NewID;
					for(int j = 0; j < list.Count; j++) 
					{
						if(j > 0) 
						{
							strSql +=@",";
						}
						if(dv[i][list[j].ToString()].ToString().Trim().Length == 0) 
						{
							strSql +=@"null";						
						}
						else 
						{
							strSql +=@"'" + StringConvert.ToSqlString(dv[i][list[j].ToString()].ToString()) + @"'";						
						}
					}
					strSql +=@")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}				

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				br = true;
			}
			catch(Exception err) 
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",err.Message);
			}
			return br;
		}

        /// <summary>
        /// 事件
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;
    }
	#endregion DefaultDormitoryBO

	#region DormitoryBO

	/// <summary>
	/// 宿舍业务类.
	/// </summary>
	public class DormitoryBO : DefaultDormitoryBO , DormitoryBI
	{
		public DormitoryBO() 
		{
		}
	}
	#endregion DormitoryBO
}
