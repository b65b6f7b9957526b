/*
 * Keeps rows of t_transfer1detail, each tying a transfer id to an item, a database item, the value
 * before and after, and a description, in step with this object's seven string properties and with
 * DataViews. The single-row path is Retrieve by TRANSFERDETAILID, Update that falls back to Insert
 * when the key is blank, and Insert keyed from NewID. The batch path turns a DataView's modified,
 * added and deleted rows into SQL inside one transaction. SQL is built as text, with values passed
 * through StringConvert.ToSqlString and caller conditions appended as given. Caught errors do not
 * leave the methods: they go to FireBusinessError, which the constructor wires to the log.
 */
using System;
using System.Collections;
using System.Data;
using humanresource.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using rennenex.business.common;
namespace humanresource.business.bo
{
	#region 类定义
	///<summary>
	///A Business Object on t_transfer1detail
	///2009-11-02
	///</summary>
	public class DefaultTransferDetailBO : DefaultTransferDetailBI,BusinessInterface,BaseBI
	{
					/// <summary>
					/// Every error a method catches is reported through this event; the method
					/// itself then returns a failure value.
					/// </summary>
					public event BusinessErrorEventHandler FireBusinessError;
		
		
		/// <summary>
		/// Defaults to true, so QueryByCondition labels the returned columns in Chinese unless this
		/// is switched off.
		/// </summary>
		private bool bChinese =true;
	
		
		public DefaultTransferDetailBO()
		{
			// Attaching the logger at construction gives ProcessException a handler to invoke from
			// the first call.
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError.Invoke(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		
		#region 普通属性
		/// <summary>
		/// Null fields stand for not set: Update and Insert leave them out, while an empty string
		/// is stored as ''.
		/// </summary>
		private string transferdetailid;
		private string transferid;
		private string transferitem;
		private string dbitem;
		private string beforevalue;
		private string aftervalue;
		private string description;
				///<summary>
		///异动明细编号
		///</summary>
		public string TRANSFERDETAILID
		{
			get {return transferdetailid;}
			set	{transferdetailid=value;}
		}
				///<summary>
		///异动编号
		///</summary>
		public string TRANSFERID
		{
			get {return transferid;}
			set	{transferid=value;}
		}
				///<summary>
		///异动项目
		///</summary>
		public string TRANSFERITEM
		{
			get {return transferitem;}
			set	{transferitem=value;}
		}
				///<summary>
		///数据库项目
		///</summary>
		public string DBITEM
		{
			get {return dbitem;}
			set	{dbitem=value;}
		}
				///<summary>
		///异动前值
		///</summary>
		public string BEFOREVALUE
		{
			get {return beforevalue;}
			set	{beforevalue=value;}
		}
				///<summary>
		///异动后值
		///</summary>
		public string AFTERVALUE
		{
			get {return aftervalue;}
			set	{aftervalue=value;}
		}
				///<summary>
		///备注
		///</summary>
		public string DESCRIPTION
		{
			get {return description;}
			set	{description=value;}
		}
				///<summary>
		///暂态属性:是否显示中文字段	
		///</summary>
		public bool IsShowChineseColumnName
		{
			get {return bChinese;}
			set {bChinese=value;}
		}
				///<summary>
		///暂态属性:设置关键属性	
		///</summary>
		public string IDValue
		{
			// Same field as TRANSFERDETAILID; UpdateRows writes each deleted row's key here before
			// calling Delete.
			get {return transferdetailid;}
			set {transferdetailid=value;}
		}
				///<summary>
		///暂态属性:新增记录时，是否取得新的ID值	
		///当为NewID是便返回新的ID值
		///</summary>
		private string newid;
		public virtual string NewID
		{
			// A value from the setter is returned once and then cleared; otherwise every read
			// fetches a new id for t_transfer1detail, so two reads with nothing pending yield two
			// ids.
			get 
			{ 
				if(newid==null)
					return  DBAccessFactory.GetDBAccess().GetNewId("t_transfer1detail");
				else
				{
					string id=newid;
					newid=null;
					return id;
				}
			}
			set 
			{ newid=value; }
		}
		#endregion
		#region 方法
				///<summary>
		///根据条件返回多条记录
		///</summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				string strSql = "SELECT transferdetailid,transferid,transferitem,dbitem,beforevalue,aftervalue,description FROM t_transfer1detail";
				//附加条件
				if(strWhere!=null && strWhere.Length>0)
				{
				    strSql +=" WHERE "+strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_transfer1detail");
				if(IsShowChineseColumnName)
				{
				    dv.Table.Columns["transferdetailid"].Caption="异动明细编号"; 
				    dv.Table.Columns["transferid"].Caption="异动编号"; 
				    dv.Table.Columns["transferitem"].Caption="异动项目"; 
				    dv.Table.Columns["dbitem"].Caption="数据库项目"; 
				    dv.Table.Columns["beforevalue"].Caption="异动前值"; 
				    dv.Table.Columns["aftervalue"].Caption="异动后值"; 
				    dv.Table.Columns["description"].Caption="备注"; 
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			// Null if the query failed; no exception reaches the caller either way.
			return dv;
		}
								
				///<summary>
		///检索单条记录到属性集中 
		///</summary>
		public virtual bool Retrieve()
		{
			bool bFlag=false;
			try
			{
				// TRANSFERDETAILID selects the row and must be set beforehand.
				string strSql = "SELECT transferdetailid,transferid,transferitem,dbitem,beforevalue,aftervalue,description FROM t_transfer1detail WHERE transferdetailid='" + StringConvert.ToSqlString(TRANSFERDETAILID) + "'";
				object[] objRead;
				objRead=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// When no row matches, nothing is copied and false comes back; DBNull values
				// arrive as empty strings.
				if(objRead!=null)
				{
					TRANSFERDETAILID=objRead[0].ToString();
					TRANSFERID=objRead[1].ToString();
					TRANSFERITEM=objRead[2].ToString();
					DBITEM=objRead[3].ToString();
					BEFOREVALUE=objRead[4].ToString();
					AFTERVALUE=objRead[5].ToString();
					DESCRIPTION=objRead[6].ToString();
					bFlag=true;
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索单条记录失败",ex.Message);
			}
			return bFlag;
		}
				///<summary>
		///根据条件查询记录数
		///</summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string sql = "SELECT COUNT(*) FROM t_transfer1detail";
				if(strWhere!=null && strWhere.Length>0)
					sql+=" WHERE "+strWhere;
				Object[] objRead = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if(objRead!=null)
				{
					return Convert.ToInt32(objRead[0].ToString());
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件查询记录数失败",ex.Message);
			}
			// Reached on error or when no row comes back; -1 keeps that apart from a genuine zero
			// count.
			return -1;
		}
		
				///<summary>
		///删除一条记录
		///</summary>
		public virtual bool Delete()
		{
			bool bFlag=false;
			// An empty key skips the delete and returns false without logging; whitespace is not
			// trimmed here.
			if(TRANSFERDETAILID!=null && TRANSFERDETAILID.Length>0)
			{
				try
				{
					string sql="DELETE FROM t_transfer1detail WHERE transferdetailid='" + StringConvert.ToSqlString(TRANSFERDETAILID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					bFlag=true;
				}
				catch(Exception ex)
				{
					ProcessException("删除记录失败",ex.Message);
				}
			}
			return bFlag;
		}
		
				///<summary>
		///根据条件删除多条记录
		///</summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bFlag=false;
			
			try
			{
				string sql="DELETE FROM t_transfer1detail" ;
				// Omitting the condition empties t_transfer1detail.
				if(strWhere!=null && strWhere.Length>0)
					sql+=" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				bFlag=true;
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bFlag;
		}
		
		///<summary>
		///更新一条记录
		///</summary>
        public virtual bool Update()
        {
            bool bFlag=false;
			// Keyless objects go to Insert instead; a key made only of spaces counts as keyless.
			if(TRANSFERDETAILID!=null && TRANSFERDETAILID.Trim().Length>0)
			{
				string sql="UPDATE t_transfer1detail SET ";
				if(TRANSFERDETAILID!=null && TRANSFERDETAILID.Trim().Length>0)
				{
					// The key is always the first SET item, so each following column can start
					// with a comma.
					sql=sql+"transferdetailid='"+StringConvert.ToSqlString(TRANSFERDETAILID)+"'";
				}
				// Null properties keep their database values; unlike DefaultResBO there is no
				// blank-text check for any column, so an empty string overwrites its column.
				if(TRANSFERID!=null)
				{
					sql+=",";
					sql=sql+"transferid='"+StringConvert.ToSqlString(TRANSFERID)+"'";
				}
				if(TRANSFERITEM!=null)
				{
					sql+=",";
					sql=sql+"transferitem='"+StringConvert.ToSqlString(TRANSFERITEM)+"'";
				}
				if(DBITEM!=null)
				{
					sql+=",";
					sql=sql+"dbitem='"+StringConvert.ToSqlString(DBITEM)+"'";
				}
				if(BEFOREVALUE!=null)
				{
					sql+=",";
					sql=sql+"beforevalue='"+StringConvert.ToSqlString(BEFOREVALUE)+"'";
				}
				if(AFTERVALUE!=null)
				{
					sql+=",";
					sql=sql+"aftervalue='"+StringConvert.ToSqlString(AFTERVALUE)+"'";
				}
				if(DESCRIPTION!=null)
				{
					sql+=",";
					sql=sql+"description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				
				sql=sql+" WHERE transferdetailid='" + StringConvert.ToSqlString(TRANSFERDETAILID) + "'";
				try
				{
				    DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				    bFlag=true;
				}
				catch(Exception ex)
				{
					ProcessException("更新记录失败",ex.Message);
				}

			}
			else
				bFlag=Insert();
            return bFlag;
        }
				///<summary>
		///批量更新记录
		///</summary>
        public virtual bool UpdateRows(DataView dv)
        {           
			bool bReturn=false;
			try
			{
                // Built once per call: the names from TransferDetailEnColumn.Columns that exist in
                // the view's table, without the key, which is handled separately.
                ArrayList arrColumnName=new ArrayList();
				for (int i=0; i<TransferDetailEnColumn.Columns.Length;i++)
				{
					if(TransferDetailEnColumn.Columns[i]!= "transferdetailid" && dv.Table.Columns[TransferDetailEnColumn.Columns[i]]!=null)
					{
						arrColumnName.Add(TransferDetailEnColumn.Columns[i]);
					}
				}

				//开始一个事务
				DBAccessFactory.GetDBAccess().BeginTransaction();
				//修改未确定的行
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSql;
				// The view now holds edited rows with their current values; a row whose key is
				// blank produces no UPDATE.
				for (int j=0; j<dv.Count;j++)
				{
					if(dv[j]["transferdetailid"].ToString().Trim().Length>0)
					{
						strSql="UPDATE t_transfer1detail SET ";
						for(int i=0; i<arrColumnName.Count;i++)
						{
							if(i>0)
							{
								strSql+=",";
							}
							// Blank cells become SQL null; others are trimmed and quoted. Example:
							// " " gives aftervalue=null, " 5 " gives aftervalue='5'.
							if(dv[j][arrColumnName[i].ToString()].ToString().Trim().Length==0)
							{
								strSql=strSql+arrColumnName[i]+"=null";
							}
							else
							{
								strSql=strSql+arrColumnName[i]+"='"+StringConvert.ToSqlString(dv[j][arrColumnName[i].ToString()].ToString().Trim())+"'";
							}
						}
						strSql=strSql+" WHERE transferdetailid='"+StringConvert.ToSqlString(dv[j]["transferdetailid"].ToString())+"'";
					    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql); 
					}
				}

				//插入未确定的行
				dv.RowStateFilter=DataViewRowState.Added;
				for (int j=0; j<dv.Count;j++)
				{
					// A new row gets a key from NewID when its own is empty, and the key is stored
					// back into the row before the INSERT is built.
					if(dv[j]["transferdetailid"]==null||dv[j]["transferdetailid"].ToString().Length==0)dv[j]["transferdetailid"]=NewID;
					strSql="INSERT INTO t_transfer1detail (transferdetailid";
					for(int i=0; i<arrColumnName.Count;i++)
					{
						strSql+=",";
						strSql=strSql+arrColumnName[i];
					}
					
					strSql=strSql+") VALUES ('"+StringConvert.ToSqlString(dv[j]["transferdetailid"].ToString())+"'";
					for(int i=0; i<arrColumnName.Count;i++)
					{
						strSql+=",";
						// Inserted values keep their surrounding spaces; only the blank test
						// trims.
						if(dv[j][arrColumnName[i].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[j][arrColumnName[i].ToString()].ToString())+"'";
						}

					}
                    strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);       
				}

				//删除已删除的行
				dv.RowStateFilter=DataViewRowState.Deleted;
				// Deleted rows are read through their original version. Delete reports failure by
				// returning false rather than throwing, so the explicit throw is what abandons the
				// batch.
				for (int j=0; j<dv.Count;j++)
				{
					IDValue=dv[j]["transferdetailid"].ToString();
					if(!Delete()) throw new Exception("删除记录失败");
				}
				// AcceptChanges follows the commit, so a failure at any earlier point leaves the
				// row states in place.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				//(4)一定要提交状态
				dv.Table.AcceptChanges();
				bReturn=true;	
			}	
			catch(Exception ex)
			{
				// Rolls back and raises the error event; the view's pending changes are kept.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}			
			// Restores the normal view of current rows whether or not the batch succeeded.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bReturn;
			
        }
		
				///<summary>
		///插入记录
		///</summary>
		public virtual bool Insert()
		{
			bool bFlag=false;
			// The key always comes from NewID, so a TRANSFERDETAILID set earlier is replaced
			// unless NewID was set to the same value.
			TRANSFERDETAILID=NewID;

			string strSql="INSERT INTO t_transfer1detail(";
			string strValue=") VALUES (";
			if(TRANSFERDETAILID!=null  && TRANSFERDETAILID.Trim().Length>0)
			{
				strSql+="transferdetailid";
				strValue=strValue+"'"+StringConvert.ToSqlString(TRANSFERDETAILID)+"'";
			}
			// The column list and the value list grow together, one pair per non-null property, so
			// both stay in the same order.
			if(TRANSFERID!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "transferid";
				strValue=strValue+"'"+StringConvert.ToSqlString(TRANSFERID)+"'";
			}
			if(TRANSFERITEM!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "transferitem";
				strValue=strValue+"'"+StringConvert.ToSqlString(TRANSFERITEM)+"'";
			}
			if(DBITEM!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "dbitem";
				strValue=strValue+"'"+StringConvert.ToSqlString(DBITEM)+"'";
			}
			if(BEFOREVALUE!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "beforevalue";
				strValue=strValue+"'"+StringConvert.ToSqlString(BEFOREVALUE)+"'";
			}
			if(AFTERVALUE!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "aftervalue";
				strValue=strValue+"'"+StringConvert.ToSqlString(AFTERVALUE)+"'";
			}
			if(DESCRIPTION!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "description";
				strValue=strValue+"'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			strSql=strSql+strValue+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bFlag=true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败",ex.Message);
			}
			return bFlag;
		}

		///<summary>
		///批量插入记录
		///</summary>
		public virtual bool InsertRows(DataView dv)
		{           
			bool bReturn=false;
			try
			{
                // The key column is included here when the table has it, because InsertRows writes
                // it like any other value.
                ArrayList arrColumnName=new ArrayList();
				for (int i=0; i<TransferDetailEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[TransferDetailEnColumn.Columns[i]]!=null)
					{
						arrColumnName.Add(TransferDetailEnColumn.Columns[i]);
					}
				}
				
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strSql;
				// Counts only the rows the view currently shows, so its filter decides which rows
				// are inserted.
				for (int j=0; j<dv.Count;j++)
				{
					strSql="INSERT INTO t_transfer1detail (";
					for(int i=0; i<arrColumnName.Count;i++)
					{
						if(i>0)
						{
							strSql+=",";
						}
						strSql+=arrColumnName[i];
					}
					strSql+=") VALUES (";
					// A row without a key receives one from NewID before its values are read, so
					// the row and the stored record share the id.
					if(dv[j]["transferdetailid"]==null||dv[j]["transferdetailid"].ToString().Length==0)dv[j]["transferdetailid"]=NewID;
					for(int i=0; i<arrColumnName.Count;i++)
					{
						if(i>0)
						{
							strSql+=",";
						}
						if(dv[j][arrColumnName[i].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[j][arrColumnName[i].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Marks the inserted rows unchanged once the commit has gone through; the view's
				// filter is not touched.
				dv.Table.AcceptChanges();
				bReturn=true;	
				
			}	
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}			
			return bReturn;
		}
		#endregion
	}
	#endregion
}
