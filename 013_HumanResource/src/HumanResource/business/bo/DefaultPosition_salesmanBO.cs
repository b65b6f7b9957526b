/*
 * Reads and writes rows of t_position_salesman, each of which links a dept position ID to an
 * employee ID under its own key, through SQL built as strings and run by the shared
 * DBAccessFactory connection. The three properties hold one record: Retrieve fills them, while
 * Update, Insert and Delete build their statements from them. QueryByCondition,
 * GetCountByCondition and DeleteByCondition take a WHERE fragment, and UpdateRows and InsertRows
 * write a whole DataView inside one transaction. Failures are caught, reported through
 * ProcessException to the FireBusinessError handlers, and turned into a false, null or -1 result.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.CompilerServices;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;

namespace humanresource.business.bo
{
	/// <summary>
	/// DefaultPosition_salesmanBO 的摘要说明。
	/// 数据访问层动态类 t_position_salesman
	/// </summary>
	public class DefaultPosition_salesmanBO : humanresource.business.bi.DefaultPosition_salesmanBI
	{
		private string	position_salesmanid;
		private string	deptpositionid;
		private string	employeeid;

		/// <summary>
		/// One-shot ID that the next read of NewID hands out before it falls back to asking the
		/// database for a new one.
		/// </summary>
		private string	newid;

		/// <summary>
		/// Handlers behind FireBusinessError, guarded by synchronized add and remove; the
		/// constructor puts the logging handler in first, so by default every reported error is
		/// written to the log.
		/// </summary>
		private BusinessErrorEventHandler al=null; 
		public event BusinessErrorEventHandler FireBusinessError 
		{ 
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{ 
				al+=value; 
			} 
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{ 
				al-=value; 
			} 
		} 

		public DefaultPosition_salesmanBO()
		{
			al += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		/// <summary>
		/// Raises the error event with the message and the operation text, so every catch block in
		/// this class goes through here instead of rethrowing.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			al(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		public string POSITION_SALESMANID
		{
			get
			{
				return position_salesmanid;
			}
			set
			{
				position_salesmanid = value;
			}
		}
		public string DEPTPOSITIONID
		{
			get
			{
				return deptpositionid;
			}
			set
			{
				deptpositionid = value;
			}
		}
		public string EMPLOYEEID
		{
			get
			{
				return employeeid;
			}
			set
			{
				employeeid = value;
			}
		}

		/// <summary>
		/// Defaults to true, so QueryByCondition sets the Chinese captions unless a caller turns
		/// this off.
		/// </summary>
		private bool bChinese = true;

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
		/// Same backing field as POSITION_SALESMANID; UpdateRows sets the key through this before
		/// it calls Delete.
		/// </summary>
		public string IDValue
		{
			get
			{
				return position_salesmanid;
			}
			set
			{
				position_salesmanid = value;
			}
		}

		public virtual string NewID
		{
			get
			{
				// No preset value: a new key comes from the database for t_position_salesman on
				// each read.
				if( null == newid ) 
					return rennenex.db.DBAccessFactory.GetDBAccess().GetNewId("t_position_salesman");
				string strRst = newid;
				// Cleared so that a preset ID is used only once; if NewID is set to "X", the first
				// read returns "X" and the second asks the database again.
				newid = null;
				return strRst;
			}
			set
			{
				newid = value;
			}
		}

		/// <summary>
		/// 根据条件查找数据，如果strWhere为空则无条件返回所有数据
		/// </summary>
		/// <param name="strWhere">查询数据的条件</param>
		/// <returns>返回数据集对象DataView</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string strSql="SELECT position_salesmanid,deptpositionid,employeeid FROM t_position_salesman";
				// A null or empty condition leaves out the WHERE clause, so every row comes back.
				if( strWhere != null && strWhere.Length > 0 )
				{
					strSql += " WHERE " + strWhere;
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_position_salesman");
				// Captions change only the display names; column names stay the English field
				// names that UpdateRows and InsertRows match against.
				if (IsShowChineseColumnName) 
				{
					dv.Table.Columns["position_salesmanid"].Caption = "职务业务员编号";
					dv.Table.Columns["deptpositionid"].Caption = "职务编号";
					dv.Table.Columns["employeeid"].Caption = "业务员编号";
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			// Null if the query or the caption setting threw.
			return dv;
		}
        
		/// <summary>
		/// 根据主键检索单条记录，主键的值POSITION_SALESMANID。
		/// 检索成功将所有读出的值赋给相应的属性。
		/// </summary>
		/// <returns>检索成功为true，否则为false</returns>
		public virtual bool Retrieve()
		{
			bool bRst = false;
			try
			{
				string strSql="SELECT position_salesmanid,deptpositionid,employeeid FROM t_position_salesman WHERE position_salesmanid='" + StringConvert.ToSqlString(POSITION_SALESMANID) + "'";
				object[] _Values=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// On a miss the properties keep their old values and the result stays false.
				if( null != _Values )
				{
					// Column order follows the SELECT list: key, dept position, employee.
					POSITION_SALESMANID=_Values[0].ToString();
					DEPTPOSITIONID=_Values[1].ToString();
					EMPLOYEEID=_Values[2].ToString();
					bRst = true;
				}	
			}
			catch(Exception ex)
			{
				ProcessException("检索单条记录失败",ex.Message);
			}	
			return bRst;
		}

		/// <summary>
		/// 根据条件统计记录数量，如果strWhere为空则统计所有记录数量
		/// </summary>
		/// <param name="strWhere">查询数据的条件</param>
		/// <returns>统计的记录数量,如果查询错误则返回-1</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql="SELECT COUNT(*) FROM t_position_salesman";
				if( strWhere != null && strWhere.Length > 0 )
					strSql += " WHERE " + strWhere;
				object[] _Values=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// -1 covers both a failed query and an empty result, so callers can tell an error
				// from a real count of 0.
				if( null != _Values )
				{
					return Convert.ToInt32(_Values[0].ToString());
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}	
			return -1;
		}

		/// <summary>
		/// 根据主键删除记录，如果用户设置了主键POSITION_SALESMANID的值，则直接删除；
		/// </summary>		
		/// <returns>删除成功为true，否则为false</returns>
		public virtual bool Delete()
		{
			bool bRst = false;
			// Without a key nothing is run and false comes back; UpdateRows relies on this for
			// deleted rows that have no ID.
			if( POSITION_SALESMANID != null && POSITION_SALESMANID.Length > 0 )
			{
				try
				{
					string strDel="DELETE FROM t_position_salesman WHERE position_salesmanid='" + StringConvert.ToSqlString(POSITION_SALESMANID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strDel);
					bRst = true;
				}
				catch(Exception ex)
				{
					ProcessException("删除记录失败",ex.Message);
				}
			}
			return bRst;
		}

		/// <summary>
		/// 根据用户输入的条件删除记录，strWhere条件语句。
		/// </summary>
		/// <param name="strWhere">删除数据的条件</param>
		/// <returns>删除成功为true，否则为false</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRst = false;
			try
			{
				string strDel="DELETE FROM t_position_salesman";
				if( strWhere != null && strWhere.Length > 0 )
					strDel += " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strDel);
				bRst = true;
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bRst;
		}

		/// <summary>
		/// 更新单条记录 。
		/// </summary>
		/// <returns>成功为true，否则为false</returns>
		public virtual bool Update()
		{
			bool bRst = false;
			// Update
			if( null != POSITION_SALESMANID && POSITION_SALESMANID.Trim().Length >0 )
			{ 
				string strUpdate="UPDATE t_position_salesman SET ";
				if( POSITION_SALESMANID != null && POSITION_SALESMANID.Trim().Length>0)
				{
					strUpdate+="position_salesmanid='" + StringConvert.ToSqlString(POSITION_SALESMANID) + "'";
				}
				// A null property is left out of the SET list and keeps its stored value; an empty
				// string is written as ''.
				if( null != DEPTPOSITIONID ) 
				{ 
					strUpdate+=","; 
					strUpdate+=("deptpositionid='" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'");
				}
				if( null != EMPLOYEEID ) 
				{ 
					strUpdate+=","; 
					strUpdate+=("employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'");
				}
				// The key is both set and matched, so the update never changes which row holds the
				// key.
				strUpdate+=" WHERE position_salesmanid='" + StringConvert.ToSqlString(POSITION_SALESMANID) + "'";
				
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strUpdate);
					bRst = true;
				}
				catch(Exception ex)
				{
					ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				//Insert
				bRst=Insert();
			}
			return bRst;
		}

		/// <summary>
		/// 更新多条记录 。
		/// </summary>
		/// <returns>成功为true，否则为false</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRst = false;
			try
			{ 
				// Only column names from Position_salesmanEnColumn.Columns that also exist in the
				// view's table are written, so extra view columns are ignored.
				ArrayList feild_list = new ArrayList();
				for ( int k = 0 ; k < humanresource.business.bi.Position_salesmanEnColumn.Columns.Length ;k++ )
				{
					if (null != dv.Table.Columns[humanresource.business.bi.Position_salesmanEnColumn.Columns[k]] )
					{
						feild_list.Add(humanresource.business.bi.Position_salesmanEnColumn.Columns[k]);
					}
				}
				// Every statement below runs in one transaction; any exception rolls back all of
				// them in the catch block.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strSql;
				//1. 更新数据集中的修改项
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for( int i=0; i<dv.Count; i++ )
				{
					// A modified row with a blank key is skipped, because the WHERE clause would
					// have nothing to match.
					if( dv[i]["position_salesmanid"].ToString().Trim().Length > 0 )
					{
						strSql = "UPDATE t_position_salesman SET ";
						for( int j=0; j<feild_list.Count; j++ ) 
						{
							if( j>0 ) 
							{
								strSql += ",";
							}
							// A blank or whitespace cell is written as SQL null, not as an empty
							// string.
							if( dv[i][feild_list[j].ToString()].ToString().Trim().Length == 0 )
								strSql += (feild_list[j].ToString() + "=null");
							else
							{
								strSql += (feild_list[j].ToString() + "='" + StringConvert.ToSqlString(dv[i][feild_list[j].ToString()].ToString().Trim()) + "'");
							}
						}
						strSql+= " WHERE position_salesmanid='" + StringConvert.ToSqlString(dv[i]["position_salesmanid"].ToString()) + "'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}
				//2. 插入数据集中的新增项
				dv.RowStateFilter = DataViewRowState.Added;
				for( int i=0; i<dv.Count; i++ )
				{
					strSql = "INSERT INTO t_position_salesman (";

					for( int j=0; j<feild_list.Count; j++ ) 
					{
						if( j>0 ) 
						{
							strSql += ",";
						}
						strSql += feild_list[j];
					}
					strSql += ") VALUES (";
					if( dv[i]["position_salesmanid"].ToString().Length == 0 )
						dv[i]["position_salesmanid"] = NewID;
					for( int j=0;j<feild_list.Count;j++ )
					{
						if( j>0 ) 
						{
							strSql += ",";
						}
						if( dv[i][feild_list[j].ToString()].ToString().Trim().Length == 0 ) 
						{
							strSql += "null";
						}
						else 
						{
							strSql += ("'" + StringConvert.ToSqlString(dv[i][feild_list[j].ToString()].ToString()) + "'");
						}
					}
					strSql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				//3. 删除数据集中的已删除项
				dv.RowStateFilter = DataViewRowState.Deleted;
				for( int i=0; i<dv.Count; i++ )
				{
					IDValue = dv[i]["position_salesmanid"].ToString();
					// Delete returns false for an empty key, and that case is skipped quietly; a
					// failure on a real key aborts the whole transaction.
					if( !Delete() && IDValue.Length > 0 )
						throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after the commit, so after a rollback the row states
				// stay as they were and the same view can be sent again.
				dv.Table.AcceptChanges();
				bRst = true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			// The filter is put back on both the success and the failure path, so the view shows
			// all current rows to its caller again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bRst;
		}

		/// <summary>
		/// 插入单条记录 。
		/// </summary>
		/// <returns>成功为true，否则为false</returns>
		public virtual bool Insert()
		{
			bool bRst = false;
			// Any key already set is replaced by NewID, so each call inserts a new row and never
			// overwrites an existing one.
			POSITION_SALESMANID = NewID;
			string strIns="INSERT INTO t_position_salesman(";
			string strValues = ") VALUES (";
			if( null != POSITION_SALESMANID && POSITION_SALESMANID.Trim().Length>0)
			{
				strIns+="position_salesmanid";
				strValues+=("'" + StringConvert.ToSqlString(POSITION_SALESMANID) + "'");
			}
			// Null properties are left out of the column list, so the database applies its own
			// default for them.
			if( null != DEPTPOSITIONID ) 
			{
				strIns+=",";
				strValues+=",";
				strIns+="deptpositionid";
				strValues+=("'" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'");
			}
			if( null != EMPLOYEEID ) 
			{
				strIns+=",";
				strValues+=",";
				strIns+="employeeid";
				strValues+=("'" + StringConvert.ToSqlString(EMPLOYEEID) + "'");
			}
			strIns+=strValues+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strIns);
				bRst = true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败",ex.Message);
			}
			return bRst;
		}

		/// <summary>
		/// 插入多条记录 。
		/// </summary>
		/// <returns>成功为true，否则为false</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRst = false;
			try
			{ 
				ArrayList feild_list = new ArrayList();
				for ( int k = 0 ; k < humanresource.business.bi.Position_salesmanEnColumn.Columns.Length ;k++ )
				{
					if (null != dv.Table.Columns[humanresource.business.bi.Position_salesmanEnColumn.Columns[k]] )
					{
						feild_list.Add(humanresource.business.bi.Position_salesmanEnColumn.Columns[k]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strSql;
				//批量插入数据集
				for( int i=0; i<dv.Count; i++)
				{
					strSql = "INSERT INTO t_position_salesman (";

					for( int j=0; j<feild_list.Count; j++ ) 
					{
						if( j>0 ) 
						{
							strSql += ",";
						}
						strSql += feild_list[j];
					}
					strSql += ") VALUES (";
					// A missing key gets an ID from NewID, written back into the row before the
					// VALUES list reads it.
					if( dv[i]["position_salesmanid"] == null || dv[i]["position_salesmanid"].ToString().Length == 0 )
						dv[i]["position_salesmanid"] = NewID;
					for( int j=0;j<feild_list.Count;j++ )
					{
						if( j>0 ) 
						{
							strSql += ",";
						}
						if( dv[i][feild_list[j].ToString()].ToString().Trim().Length == 0 ) 
						{
							strSql += "null";
						} 
						else 
						{
							strSql += ("'" + StringConvert.ToSqlString(dv[i][feild_list[j].ToString()].ToString()) + "'");
						}
					}
					strSql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bRst = true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return bRst;
		}
	}
}
