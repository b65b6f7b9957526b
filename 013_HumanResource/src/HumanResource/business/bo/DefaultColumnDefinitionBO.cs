/*
 * Reads and writes rows of the t_columndefinition table, one record at a time through the string
 * properties or in batches through a DataView. Single-record methods (Retrieve, Update, Insert,
 * Delete) build SQL from the current property values, so callers set COLUMNDEFINITIONID and the
 * other fields before calling them. The batch methods (UpdateRows, InsertRows) run all their
 * statements inside one transaction and commit or roll back as a whole. Every failure is caught
 * and sent to ProcessException, which raises FireBusinessError; the constructor subscribes the
 * object's own logger to that event, so each error is also written through Log.AddLog. Methods
 * report failure through their return value rather than by throwing.
 */
using System;
using rennenex.util;
using rennenex.db;
using System.Data;
using rennenex.business;
using humanresource.business.bi;
using System.Collections;
namespace humanresource.business.bo
{
    public class DefaultColumnDefinitionBO:DefaultColumnDefinitionBI
    {
		#region 构造函数
		public DefaultColumnDefinitionBO()
			{
				// Because of this subscription, bg is never null after construction, so
				// ProcessException can invoke it without a null check, and each error message
				// reaches Log.AddLog before any external handler runs.
				this.FireBusinessError +=new BusinessErrorEventHandler(this.OnFireBusinessError);
			}
		#endregion
		#region 处理业务异常
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// Callers learn of the failure only through the event and the method's false, -1 or
			// null result.
			bg(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		#endregion

		#region 属性
		public string COLUMNDEFINITIONID
			{
				get{return columndefinitionid;}
				set{columndefinitionid = value;}
			}
		public string DBOBJECTNAME
			{
				get{return dbobjectname;}
				set{dbobjectname = value;}
			}
		public string DBCOLUMNNAME
			{
				get{return dbcolumnname;}
				set{dbcolumnname = value;}
			}
		public string DATATYPE
			{
				get{return datatype;}
				set{datatype = value;}
			}
		public string DATALENGTH
			{
				get{return datalength;}
				set{datalength = value;}
			}
		public string KINDNAME
			{
				get{return kindname;}
				set{kindname = value;}
			}
		public string DEFAULTVALUE
			{
				get{return defaultvalue;}
				set{defaultvalue = value;}
			}
		public string ISKEY
			{
				get{return iskey;}
				set{iskey = value;}
			}
		public string DESCRIPTION
			{
				get{return description;}
				set{description = value;}
			}
		public string CHINESENAME
			{
				get{return chinesename;}
				set{chinesename = value;}
			}
		public bool IsShowChineseColumnName
			{
				set{bChinese = value;}
				get{return bChinese;}
			}
		/// <summary>
		/// Another name for COLUMNDEFINITIONID; both read and write the same field, and UpdateRows
		/// sets it before each call to Delete.
		/// </summary>
		public string IDValue
			{
				get{return columndefinitionid;}
				set{columndefinitionid = value;}
			}

		virtual public string NewID
			{
				get
				{
					// With no preset value, a fresh id is requested from the database access layer
					// for t_columndefinition on every read.
					if(newid == null)
						return DBAccessFactory.GetDBAccess().GetNewId("t_columndefinition");
					else
					{
						string id = newid;
						// A preset id is handed out once and then cleared, so the next read falls
						// back to the database again.
						newid= null;
						return id;
					}
				}
				set
				{
					newid = value;
				}
			}
		#endregion

		#region 数据库访问
		/// <summary>
		/// 获取满足条件的数据DataView集合
		/// </summary>
		/// <param name="strWhere">strWhere，查询条件，包括order by,如果没有则为空</param>
		/// <returns>满足查询条件的数据DataView对象</returns>
		virtual public DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
            try
			{
				string strSql = "SELECT columndefinitionid,dbobjectname,dbcolumnname,datatype,datalength,kindname,defaultvalue,iskey,description,chinesename FROM t_columndefinition";
				// strWhere is appended as raw SQL after WHERE; null or empty returns the whole
				// table.
				if(strWhere != null && strWhere.Length>0)
				{
					strSql = strSql+" WHERE "+strWhere;
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_columndefinition");
				// bChinese starts as true, so captions are replaced unless the caller sets
				// IsShowChineseColumnName to false; only Caption changes, and rows are still read
				// by the column names.
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["columndefinitionid"].Caption = "列定义编号";
					dv.Table.Columns["dbobjectname"].Caption = "所属对象名";
					dv.Table.Columns["dbcolumnname"].Caption = "列名";
					dv.Table.Columns["datatype"].Caption = "数据类型";
					dv.Table.Columns["datalength"].Caption = "数据长度";
					dv.Table.Columns["kindname"].Caption = "大类名称";
					dv.Table.Columns["defaultvalue"].Caption = "默认值或者公式";
					dv.Table.Columns["iskey"].Caption = "是否主键";
					dv.Table.Columns["description"].Caption = "备注";
					dv.Table.Columns["chinesename"].Caption = "中文名称";
				}
			}
			catch(Exception exc)
			{
				ProcessException("检索数据集失败",exc.Message);
			}
			// Null if the query itself threw; if only a caption assignment threw, the
			// already-loaded view is still returned.
			return dv;
		}
		/// <summary>
		/// 检索单条方案记录,如果未检索到，则各类属性值为null
		/// </summary>
		/// <returns>如果检索到，则为真，否则为假</returns>
		virtual public bool Retrieve()
		{
			bool bResult = false;
			try
			{
				// The lookup key is the current COLUMNDEFINITIONID, so it must be set first.
				string strRetrieve = "SELECT columndefinitionid,dbobjectname,dbcolumnname,datatype,datalength,kindname,defaultvalue,iskey,description,chinesename FROM t_columndefinition WHERE columndefinitionid='"+StringConvert.ToSqlString(COLUMNDEFINITIONID)+"'";
				object[] obj = DBAccessFactory.GetDBAccess().QueryOneRecord(strRetrieve);
				// When no row matches, the method returns false and leaves every property as it
				// was.
				if(obj != null)
				{
					// The array follows the SELECT column order; a database NULL turns into an
					// empty string through ToString, not into a null property.
					COLUMNDEFINITIONID=obj[0].ToString();
					DBOBJECTNAME=obj[1].ToString();
					DBCOLUMNNAME=obj[2].ToString();
					DATATYPE=obj[3].ToString();
					DATALENGTH=obj[4].ToString();
					KINDNAME=obj[5].ToString();
					DEFAULTVALUE=obj[6].ToString();
					ISKEY=obj[7].ToString();
					DESCRIPTION=obj[8].ToString();
					CHINESENAME=obj[9].ToString();
					bResult = true;
				}
			}
			catch(Exception exc)
			{
				ProcessException("检索单条记录失败",exc.Message);
			}
			return bResult;
		}

		/// <summary>
		/// 返回满足条件的记录数
		/// </summary>
		/// <param name="strWhere">查询条件，包括order by,如果没有则为空</param>
		/// <returns>满足条件的记录数</returns>
		virtual public int GetCountByCondition(string strWhere)
		{
			
			try
			{
				string sqlstr = "SELECT COUNT(*) FROM t_columndefinition";
                if (strWhere != null && strWhere.Length > 0)
					sqlstr = sqlstr + " WHERE "+strWhere;
				object[] obj =  DBAccessFactory.GetDBAccess().QueryOneRecord(sqlstr);
				if(obj != null)
				{
					// The first column of the single result row holds COUNT(*).
					return Convert.ToInt32(obj[0].ToString());
				}
			}
			catch(Exception exc)
			{
				ProcessException("根据条件删除记录失败",exc.Message);
			}
			// -1 means either an exception or no result row, so it is distinct from a real count
			// of zero.
			return -1;
		}
		/// <summary>
		/// 删除单条记录
		/// </summary>
		/// <returns>删除成功与否</returns>
		virtual public bool Delete()
		{
			bool bIsSuccessful = false;
			// A null or empty id makes the method return false without touching the database or
			// raising the error event.
			if(COLUMNDEFINITIONID != null && COLUMNDEFINITIONID.Length >0)
			{
				try
				{
					string sqlstr = "DELETE FROM t_columndefinition WHERE columndefinitionid='"+StringConvert.ToSqlString(COLUMNDEFINITIONID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
					bIsSuccessful = true;
				}
				catch(Exception exc)
				{
					ProcessException("删除记录失败",exc.Message);
				}
			}
			return bIsSuccessful;
		}
		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <returns>删除成功与否</returns>
		virtual public bool DeleteByCondition(string strWhere)
		{
			bool bIsSuccessful = false;
			try
			{
				string sqlstr = "DELETE FROM t_columndefinition";
				// With a null or empty strWhere the statement has no WHERE clause and removes
				// every row of the table.
				if(strWhere != null && strWhere.Length>0)
					sqlstr = sqlstr + " WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
				bIsSuccessful = true;
			}
			catch(Exception exc)
			{
				ProcessException("根据条件删除记录失败",exc.Message);
			}
			return bIsSuccessful;
		}
		/// <summary>
		/// 更新单条记录，新增数据如果COLUMNDEFINITIONID为空或者默认值则插入，否则更新当前属性值
		/// </summary>
		/// <returns>更新是否成功</returns>
		virtual public bool Update()
		{
			bool bIsSuccessful = false;
			// A non-blank id (after trimming) selects UPDATE; otherwise the record is inserted
			// with a newly drawn id.
			if(COLUMNDEFINITIONID != null && COLUMNDEFINITIONID.Trim().Length>0)
			{
				string sqlstr = "UPDATE t_columndefinition SET ";
				if(COLUMNDEFINITIONID != null && COLUMNDEFINITIONID.Trim().Length>0)
				{
					// The id is written first with no leading comma, so each later column can
					// safely prepend one.
					sqlstr = sqlstr + "columndefinitionid='"+StringConvert.ToSqlString(COLUMNDEFINITIONID)+"'";
				}
				// Null properties are left out of SET and keep their stored value, while empty
				// strings are written as ''. For example, id "12" with only DBOBJECTNAME set to
				// "t_emp" yields UPDATE t_columndefinition SET
				// columndefinitionid='12',dbobjectname='t_emp' WHERE columndefinitionid='12', with
				// ToSqlString applied to each value.
				if(DBOBJECTNAME != null)
				{
					sqlstr +=",";
					sqlstr = sqlstr + "dbobjectname='"+StringConvert.ToSqlString(DBOBJECTNAME)+"'";
				}
				if(DBCOLUMNNAME != null)
				{
					sqlstr +=",";
					sqlstr = sqlstr + "dbcolumnname='"+StringConvert.ToSqlString(DBCOLUMNNAME)+"'";
				}
				if(DATATYPE != null)
				{
					sqlstr +=",";
					sqlstr = sqlstr + "datatype='"+StringConvert.ToSqlString(DATATYPE)+"'";
				}
				if(DATALENGTH != null)
				{
					sqlstr +=",";
					sqlstr = sqlstr + "datalength='"+StringConvert.ToSqlString(DATALENGTH)+"'";
				}
				if(KINDNAME != null)
				{
					sqlstr +=",";
					sqlstr = sqlstr + "kindname='"+StringConvert.ToSqlString(KINDNAME)+"'";
				}
				if(DEFAULTVALUE != null)
				{
					sqlstr +=",";
					sqlstr = sqlstr + "defaultvalue='"+StringConvert.ToSqlString(DEFAULTVALUE)+"'";
				}
				if(ISKEY != null)
				{
					sqlstr +=",";
					sqlstr = sqlstr + "iskey='"+StringConvert.ToSqlString(ISKEY)+"'";
				}
				if(DESCRIPTION != null)
				{
					sqlstr +=",";
					sqlstr = sqlstr + "description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				if(CHINESENAME != null)
				{
					sqlstr +=",";
					sqlstr = sqlstr + "chinesename='"+StringConvert.ToSqlString(CHINESENAME)+"'";
				}
				sqlstr = sqlstr +" WHERE columndefinitionid='"+StringConvert.ToSqlString(COLUMNDEFINITIONID)+"'";
				try
                {
                      DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
					  bIsSuccessful = true;
				 }
				catch(Exception exc)
				{
					ProcessException("更新记录失败",exc.Message);
				}
			}
			else
			{
				// Insert replaces COLUMNDEFINITIONID with NewID, so after this call the property
				// holds the id that was inserted.
				bIsSuccessful = Insert();
			}
			return bIsSuccessful;
		}
		/// <summary>
		/// 更新多条记录
		/// </summary>
		/// <param name="dv">界面输入的数据集，每列对应设置为同业务层对象中数据成员变量名称，包含多条记录</param>
		/// <returns>更新是否成功</returns>
		virtual public bool UpdateRows(DataView dv)
		{
			bool bResult = false;
			try
			{
				ArrayList arrTemp = new ArrayList();
				// Only names in ColumnDefinitionEnColumn.Columns that the view also contains are
				// used, in the order of that array, so view columns not in it are ignored.
				for(int i=0;i<ColumnDefinitionEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[ColumnDefinitionEnColumn.Columns[i]] != null)
					{
						arrTemp.Add(ColumnDefinitionEnColumn.Columns[i]);
					}
				}
				// Every statement below shares this transaction; any exception jumps to the catch,
				// which rolls all of them back.
				DBAccessFactory.GetDBAccess().BeginTransaction();
                //修改的记录
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string sql;
				for(int i=0;i<dv.Count;i++)
				{ 
					// Modified rows whose id is blank are skipped silently.
					if(dv[i]["columndefinitionid"].ToString().Trim().Length > 0)
					{
					sql = "UPDATE t_columndefinition SET ";
					for(int j=0;j<arrTemp.Count;j++)
					{
						if(j>0)
						{
							sql = sql+ ",";
						}
                        // Blank values become SQL null; non-blank values are trimmed before being
                        // written. For example, a view with only columndefinitionid and
                        // dbcolumnname, a row id of "5" and a blank dbcolumnname gives SET
                        // columndefinitionid='5',dbcolumnname=null WHERE columndefinitionid='5'.
                        if(dv[i][arrTemp[j].ToString()].ToString().Trim().Length == 0)
                        {
                            sql = sql + arrTemp[j] + "=null";
                        }
                        else
                        {
                            sql = sql + arrTemp[j] + "='" + StringConvert.ToSqlString(dv[i][arrTemp[j].ToString()].ToString().Trim()) + "'";
                        }	
					}
					sql = sql + " WHERE columndefinitionid='" + StringConvert.ToSqlString(dv[i]["columndefinitionid"].ToString()) +"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				}
                //新增的记录
                dv.RowStateFilter = DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					sql = "INSERT INTO t_columndefinition (";
					for(int j=0;j<arrTemp.Count;j++)
					{
						if(j>0)
						{
							sql = sql+ ",";
						}
						sql = sql + arrTemp[j];
					}
					sql = sql +") VALUES (";
					// The id is filled in after the column list is built but before the values are
					// read, so a new row gets the generated id both in the SQL and in the view.
					if(dv[i]["columndefinitionid"].ToString().Length == 0)
						dv[i]["columndefinitionid"] = NewID;
                    for(int j=0;j<arrTemp.Count;j++)
					{
						if(j>0)
						{
							sql = sql+ ",";
						}
                        // Blank values insert null; others are inserted untrimmed.
                        if(dv[i][arrTemp[j].ToString()].ToString().Trim().Length == 0)
                        {

                            sql = sql + "null";
                        }
						else
						{

							sql = sql + "'"+StringConvert.ToSqlString(dv[i][arrTemp[j].ToString()].ToString()) + "'";
						}
					}
					sql = sql + ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
                }
				//删除记录
				dv.RowStateFilter = DataViewRowState.Deleted;
				// With the Deleted filter, each row view exposes the row's original values, which
				// is how the id of a removed row is still readable.
				for(int i=0;i<dv.Count;i++)
				{
					// Delete works on this object's own id, so after the loop COLUMNDEFINITIONID
					// holds the last deleted id; since Delete swallows its exceptions, its false
					// result is turned into a throw here to force the rollback.
					IDValue = dv[i]["columndefinitionid"].ToString();
					if(!Delete())
						throw new Exception("删除记录失败");
				}
				// The commit must come before AcceptChanges; otherwise row states would be cleared
				// even when the database changes were not saved.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Clears the Modified, Added and Deleted states, so calling the method again on
				// the same view sends nothing.
				dv.Table.AcceptChanges();
				bResult = true;
			}
			catch(Exception exc)
			{
				// On failure the row states stay as they were, so the caller can correct the data
				// and retry with the same view.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",exc.Message);
			}
			// Runs on success and on failure alike, putting the view back to showing current rows.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bResult;
		}

		/// <summary>
		/// 根据COLUMNDEFINITIONID是否有效，插入单条记录
		/// </summary>
		/// <returns>插入是否成功</returns>
		virtual public bool Insert()
		{
			bool bIsSuccessful = false;
			// Any id already in COLUMNDEFINITIONID is replaced; to insert with a chosen id, assign
			// it to NewID beforehand, since that value is consumed once.
			COLUMNDEFINITIONID = NewID;
			string sqlstr = "INSERT INTO t_columndefinition(";
			string strValues = ") VALUES (";
			if(COLUMNDEFINITIONID != null && COLUMNDEFINITIONID.Trim().Length>0)
			{
				sqlstr = sqlstr + "columndefinitionid";
				strValues = strValues + "'"+StringConvert.ToSqlString(COLUMNDEFINITIONID)+"'";
			}
			// Null properties are left out of both the column list and the value list, so the two
			// lists stay aligned by index.
			if(DBOBJECTNAME != null)
			{
				sqlstr +=",";
				strValues += ",";
				sqlstr = sqlstr + "dbobjectname";
				strValues = strValues + "'"+StringConvert.ToSqlString(DBOBJECTNAME)+"'";
			}
			if(DBCOLUMNNAME != null)
			{
				sqlstr +=",";
				strValues += ",";
				sqlstr = sqlstr + "dbcolumnname";
				strValues = strValues + "'"+StringConvert.ToSqlString(DBCOLUMNNAME)+"'";
			}
			if(DATATYPE != null)
			{
				sqlstr +=",";
				strValues += ",";
				sqlstr = sqlstr + "datatype";
				strValues = strValues + "'"+StringConvert.ToSqlString(DATATYPE)+"'";
			}
			if(DATALENGTH != null)
			{
				sqlstr +=",";
				strValues += ",";
				sqlstr = sqlstr + "datalength";
				strValues = strValues + "'"+StringConvert.ToSqlString(DATALENGTH)+"'";
			}
			if(KINDNAME != null)
			{
				sqlstr +=",";
				strValues += ",";
				sqlstr = sqlstr + "kindname";
				strValues = strValues + "'"+StringConvert.ToSqlString(KINDNAME)+"'";
			}
			if(DEFAULTVALUE != null)
			{
				sqlstr +=",";
				strValues += ",";
				sqlstr = sqlstr + "defaultvalue";
				strValues = strValues + "'"+StringConvert.ToSqlString(DEFAULTVALUE)+"'";
			}
			if(ISKEY != null)
			{
				sqlstr +=",";
				strValues += ",";
				sqlstr = sqlstr + "iskey";
				strValues = strValues + "'"+StringConvert.ToSqlString(ISKEY)+"'";
			}
			if(DESCRIPTION != null)
			{
				sqlstr +=",";
				strValues += ",";
				sqlstr = sqlstr + "description";
				strValues = strValues + "'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			if(CHINESENAME != null)
			{
				sqlstr +=",";
				strValues += ",";
				sqlstr = sqlstr + "chinesename";
				strValues = strValues + "'"+StringConvert.ToSqlString(CHINESENAME)+"'";
			}
			sqlstr = sqlstr + strValues+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
				bIsSuccessful = true;
			}
			catch(Exception exc)
			{
				ProcessException("插入记录失败",exc.Message);
			}
			return bIsSuccessful;
		}
		/// <summary>
		/// 插入多条记录
		/// </summary>
		/// <param name="dv">界面输入的数据集，每列对应设置为同业务层对象中数据成员变量名称，包含多条记录</param>
		/// <returns>插入是否成功</returns>
		virtual public bool InsertRows(DataView dv)
		{
			bool bResult = false;
			try
			{
				ArrayList arrTemp = new ArrayList();
				// The column set is chosen the same way as in UpdateRows.
				for(int i=0;i<ColumnDefinitionEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[ColumnDefinitionEnColumn.Columns[i]] != null)
					{
						arrTemp.Add(ColumnDefinitionEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string sql;
				// Every row visible under the view's current RowStateFilter is inserted whatever
				// its row state, and the filter is not changed afterwards.
				for(int i=0;i<dv.Count;i++)
				{
					sql = "INSERT INTO t_columndefinition (";
					for(int j=0;j<arrTemp.Count;j++)
					{
						if(j>0)
						{
							sql = sql+ ",";
						}
						sql = sql + arrTemp[j];
					}
					sql = sql +") VALUES (";
					// A DBNull id also gives an empty string here, so both null forms receive a
					// generated id.
					if(dv[i]["columndefinitionid"]== null || dv[i]["columndefinitionid"].ToString().Length == 0)
						dv[i]["columndefinitionid"] = NewID;
                    for(int j=0;j<arrTemp.Count;j++)
					{
						if(j>0)
						{
							sql = sql+ ",";
						}
                        // As in UpdateRows, a blank value inserts null, and the stored value is
                        // not trimmed.
                        if(dv[i][arrTemp[j].ToString()].ToString().Trim().Length == 0)
                        {

                            sql = sql + "null";
                        }
						else
						{

							sql = sql + "'"+StringConvert.ToSqlString(dv[i][arrTemp[j].ToString()].ToString())+ "'";
						}
					}
					sql = sql + ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Runs only after the commit, marking the inserted rows as unchanged.
				dv.Table.AcceptChanges();
				bResult = true;
			}
			catch(Exception exc)
			{
				// Rolls back every row inserted so far; ids already written into the view by NewID
				// are kept.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",exc.Message);
			}
			return bResult;
		}
		#endregion




		#region 实现成员变量
    private string columndefinitionid=null;
    private string dbobjectname=null;
    private string dbcolumnname=null;
    private string datatype=null;
    private string datalength=null;
    private string kindname=null;
    private string defaultvalue=null;
    private string iskey=null;
    private string description=null;
    private string chinesename=null;
    /// <summary>
    /// A one-shot id read and cleared by the NewID getter; it is null when no id is waiting.
    /// </summary>
    private string newid=null;
		/// <summary>
		/// Backing delegate for the FireBusinessError event, which ProcessException invokes
		/// directly.
		/// </summary>
		private BusinessErrorEventHandler bg;
		public event BusinessErrorEventHandler FireBusinessError
			{
				add	{bg +=value;}
				remove{bg -= value;}
			}
		/// <summary>
		/// Defaults to true, so QueryByCondition sets the Chinese column captions unless the caller
		/// turns this off.
		/// </summary>
		private bool bChinese=true;
		#endregion
	}
}
