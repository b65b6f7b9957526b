/*
 * Reads and writes rows of table t_res (item name, type, spec, units, price, quantity, return flag
 * and description) by building SQL text and running it through the DBAccess object from
 * DBAccessFactory. The single-record methods work on the nine string properties: Retrieve fills
 * them from the row whose resid matches RESID, Update writes them back or falls back to Insert
 * when RESID is blank, and Insert takes its key from NewID. The batch methods take a DataView and
 * replay its row states as UPDATE, INSERT and DELETE statements inside one transaction, then
 * accept the changes. Every caught exception goes through ProcessException, which raises
 * FireBusinessError; the handler attached in the constructor writes the message to the log.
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
	///A Business Object on t_res
	///2009-11-02
	///</summary>
	public class DefaultResBO : DefaultResBI,BusinessInterface,BaseBI
	{
					/// <summary>
					/// Raised by ProcessException for each failure a method catches; the method
					/// then returns null, false or -1 instead of throwing.
					/// </summary>
					public event BusinessErrorEventHandler FireBusinessError;
		
		
		/// <summary>
		/// Backing field for IsShowChineseColumnName; it starts true, so QueryByCondition sets
		/// Chinese captions unless a caller turns it off.
		/// </summary>
		private bool bChinese =true;
	
		
		public DefaultResBO()
		{
			// Subscribing here gives the event a handler from the start, so the Invoke in
			// ProcessException has a delegate to call and each error reaches the log.
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The error message is passed before the operation text; OnFireBusinessError logs only
			// e.ErrMsg.
			FireBusinessError.Invoke(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		
		#region 普通属性
		/// <summary>
		/// Column values are held as strings exactly as read or set; a null field means not set and
		/// is left out by Update and Insert, while an empty string is written as ''.
		/// </summary>
		private string resid;
		private string resname;
		private string restype;
		private string resspec;
		private string units;
		private string price;
		private string quantity;
		private string isreturn;
		private string description;
				///<summary>
		///物品编号
		///</summary>
		public string RESID
		{
			get {return resid;}
			set	{resid=value;}
		}
				///<summary>
		///物品名称
		///</summary>
		public string RESNAME
		{
			get {return resname;}
			set	{resname=value;}
		}
				///<summary>
		///物资类型
		///</summary>
		public string RESTYPE
		{
			get {return restype;}
			set	{restype=value;}
		}
				///<summary>
		///规格型号
		///</summary>
		public string RESSPEC
		{
			get {return resspec;}
			set	{resspec=value;}
		}
				///<summary>
		///单位
		///</summary>
		public string UNITS
		{
			get {return units;}
			set	{units=value;}
		}
				///<summary>
		///单价
		///</summary>
		public string PRICE
		{
			get {return price;}
			set	{price=value;}
		}
				///<summary>
		///数量
		///</summary>
		public string QUANTITY
		{
			get {return quantity;}
			set	{quantity=value;}
		}
				///<summary>
		///需要归还
		///</summary>
		public string ISRETURN
		{
			get {return isreturn;}
			set	{isreturn=value;}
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
			// Alias of RESID; UpdateRows sets it before calling Delete, so a batch delete
			// overwrites this object's RESID.
			get {return resid;}
			set {resid=value;}
		}
				///<summary>
		///暂态属性:新增记录时，是否取得新的ID值	
		///当为NewID是便返回新的ID值
		///</summary>
		private string newid;
		public virtual string NewID
		{
			// A value put in through the setter is handed out once and then cleared; while none is
			// pending, each read asks the database for a fresh id for t_res. Example: after NewID
			// = "A", the first read returns "A" and the second calls GetNewId again.
			get 
			{ 
				if(newid==null)
					return  DBAccessFactory.GetDBAccess().GetNewId("t_res");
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
				string strSql = "SELECT resid,resname,restype,resspec,units,price,quantity,isreturn,description FROM t_res";
				//附加条件
				if(strWhere!=null && strWhere.Length>0)
				{
				    strSql +=" WHERE "+strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_res");
				// Captions change only the display text; column names stay the English ones that
				// UpdateRows and InsertRows look up.
				if(IsShowChineseColumnName)
				{
				    dv.Table.Columns["resid"].Caption="物品编号"; 
				    dv.Table.Columns["resname"].Caption="物品名称"; 
				    dv.Table.Columns["restype"].Caption="物资类型"; 
				    dv.Table.Columns["resspec"].Caption="规格型号"; 
				    dv.Table.Columns["units"].Caption="单位"; 
				    dv.Table.Columns["price"].Caption="单价"; 
				    dv.Table.Columns["quantity"].Caption="数量"; 
				    dv.Table.Columns["isreturn"].Caption="需要归还"; 
				    dv.Table.Columns["description"].Caption="备注"; 
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			// Null when the query itself threw; if only a caption line threw, the loaded view is
			// still returned after the error is raised.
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
				// The row is looked up by the current RESID, so RESID must be set before calling.
				string strSql = "SELECT resid,resname,restype,resspec,units,price,quantity,isreturn,description FROM t_res WHERE resid='" + StringConvert.ToSqlString(RESID) + "'";
				object[] objRead;
				objRead=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// No matching row leaves all properties unchanged and returns false; a database
				// null becomes an empty string through ToString.
				if(objRead!=null)
				{
					RESID=objRead[0].ToString();
					RESNAME=objRead[1].ToString();
					RESTYPE=objRead[2].ToString();
					RESSPEC=objRead[3].ToString();
					UNITS=objRead[4].ToString();
					PRICE=objRead[5].ToString();
					QUANTITY=objRead[6].ToString();
					ISRETURN=objRead[7].ToString();
					DESCRIPTION=objRead[8].ToString();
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
				string sql = "SELECT COUNT(*) FROM t_res";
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
			// -1 marks either a failure or no row returned, so callers can tell it apart from a
			// real count of zero.
			return -1;
		}
		
				///<summary>
		///删除一条记录
		///</summary>
		public virtual bool Delete()
		{
			bool bFlag=false;
			// Only an empty RESID is rejected, not a whitespace one as in Update; the rejection
			// returns false without raising an error.
			if(RESID!=null && RESID.Length>0)
			{
				try
				{
					string sql="DELETE FROM t_res WHERE resid='" + StringConvert.ToSqlString(RESID) + "'";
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
				string sql="DELETE FROM t_res" ;
				// With no condition the statement has no WHERE and removes every row of t_res.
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
			// A null or whitespace-only RESID turns the call into Insert, which takes a new id
			// from NewID.
			if(RESID!=null && RESID.Trim().Length>0)
			{
				string sql="UPDATE t_res SET ";
				if(RESID!=null && RESID.Trim().Length>0)
				{
					// resid always opens the SET list, which lets every later column begin with a
					// comma.
					sql=sql+"resid='"+StringConvert.ToSqlString(RESID)+"'";
				}
				// Null properties are skipped, so their columns keep their stored values; an empty
				// string overwrites the column with ''.
				if(RESNAME!=null)
				{
					sql+=",";
					sql=sql+"resname='"+StringConvert.ToSqlString(RESNAME)+"'";
				}
				if(RESTYPE!=null)
				{
					sql+=",";
					sql=sql+"restype='"+StringConvert.ToSqlString(RESTYPE)+"'";
				}
				if(RESSPEC!=null)
				{
					sql+=",";
					sql=sql+"resspec='"+StringConvert.ToSqlString(RESSPEC)+"'";
				}
				if(UNITS!=null)
				{
					sql+=",";
					sql=sql+"units='"+StringConvert.ToSqlString(UNITS)+"'";
				}
				// PRICE and QUANTITY are skipped when blank as well as when null. Example: PRICE =
				// " " leaves price untouched, while PRICE = "12.5" writes price='12.5'.
				if(PRICE!=null && PRICE.Trim().Length>0)
				{
					sql+=",";
					sql=sql+"price='"+StringConvert.ToSqlString(PRICE)+"'";
				}
				if(QUANTITY!=null && QUANTITY.Trim().Length>0)
				{
					sql+=",";
					sql=sql+"quantity='"+StringConvert.ToSqlString(QUANTITY)+"'";
				}
				if(ISRETURN!=null)
				{
					sql+=",";
					sql=sql+"isreturn='"+StringConvert.ToSqlString(ISRETURN)+"'";
				}
				if(DESCRIPTION!=null)
				{
					sql+=",";
					sql=sql+"description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				
				sql=sql+" WHERE resid='" + StringConvert.ToSqlString(RESID) + "'";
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
                // Columns sent for each row are those listed in ResEnColumn.Columns that the
                // view's table actually has, minus resid, which goes into the WHERE clause or the
                // INSERT head instead.
                ArrayList arrColumnName=new ArrayList();
				for (int i=0; i<ResEnColumn.Columns.Length;i++)
				{
					if(ResEnColumn.Columns[i]!= "resid" && dv.Table.Columns[ResEnColumn.Columns[i]]!=null)
					{
						arrColumnName.Add(ResEnColumn.Columns[i]);
					}
				}

				//开始一个事务
				DBAccessFactory.GetDBAccess().BeginTransaction();
				//修改未确定的行
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSql;
				// The filter set just above limits the view to modified rows, seen with their
				// current values; rows with a blank resid are skipped because they have no key to
				// match.
				for (int j=0; j<dv.Count;j++)
				{
					if(dv[j]["resid"].ToString().Trim().Length>0)
					{
						strSql="UPDATE t_res SET ";
						for(int i=0; i<arrColumnName.Count;i++)
						{
							if(i>0)
							{
								strSql+=",";
							}
							// A blank or whitespace value is written as SQL null; any other value
							// is trimmed before it is quoted.
							if(dv[j][arrColumnName[i].ToString()].ToString().Trim().Length==0)
							{
								strSql=strSql+arrColumnName[i]+"=null";
							}
							else
							{
								strSql=strSql+arrColumnName[i]+"='"+StringConvert.ToSqlString(dv[j][arrColumnName[i].ToString()].ToString().Trim())+"'";
							}
						}
						strSql=strSql+" WHERE resid='"+StringConvert.ToSqlString(dv[j]["resid"].ToString())+"'";
					    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql); 
					}
				}

				//插入未确定的行
				dv.RowStateFilter=DataViewRowState.Added;
				// Added rows are inserted with resid first, then the same column list; a row
				// without resid gets one from NewID, written back into the row so the view shows
				// the stored key.
				for (int j=0; j<dv.Count;j++)
				{
					strSql="INSERT INTO t_res (resid";
					for(int i=0; i<arrColumnName.Count;i++)
					{
						strSql+=",";
						strSql=strSql+arrColumnName[i];
					}
					if(dv[j]["resid"].ToString().Length==0)dv[j]["resid"]=NewID;
					strSql=strSql+") VALUES ('"+StringConvert.ToSqlString(dv[j]["resid"].ToString())+"'";
					for(int i=0; i<arrColumnName.Count;i++)
					{
						strSql+=",";
						if(dv[j][arrColumnName[i].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							// Unlike the update branch, non-blank values are inserted untrimmed.
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[j][arrColumnName[i].ToString()].ToString())+"'";
						}

					}
                    strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);       
				}

				//删除已删除的行
				dv.RowStateFilter=DataViewRowState.Deleted;
				// Under the Deleted filter the rows expose their original values, which is where
				// resid is read from. Delete catches its own exceptions and returns false, so the
				// throw is what sends control to the rollback below.
				for (int j=0; j<dv.Count;j++)
				{
					IDValue=dv[j]["resid"].ToString();
					if(!Delete())
						throw new Exception("删除记录失败");
				}
				// The commit comes before AcceptChanges, so row states are reset only after the
				// database took every statement, and a later call does not resend the same rows.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				//(4)一定要提交状态
				dv.Table.AcceptChanges();
				bReturn=true;	
			}	
			catch(Exception ex)
			{
				// On failure the transaction is rolled back and AcceptChanges is never reached, so
				// the view keeps its row states and the batch can be retried as a whole.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}			
			// Runs on both paths and gives the caller back a view of all current rows rather than
			// the last filter used.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bReturn;
			
        }
		
				///<summary>
		///插入记录
		///</summary>
		public virtual bool Insert()
		{
			bool bFlag=false;
			// Every insert draws its key from NewID, replacing whatever RESID held; to insert
			// under a chosen key, set NewID to it first.
			RESID=NewID;

			string strSql="INSERT INTO t_res(";
			string strValue=") VALUES (";
			if(RESID!=null  && RESID.Trim().Length>0)
			{
				strSql+="resid";
				strValue=strValue+"'"+StringConvert.ToSqlString(RESID)+"'";
			}
			// Each non-null property adds its column and its quoted value together, keeping both
			// lists in the same order; PRICE and QUANTITY also need non-blank text.
			if(RESNAME!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "resname";
				strValue=strValue+"'"+StringConvert.ToSqlString(RESNAME)+"'";
			}
			if(RESTYPE!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "restype";
				strValue=strValue+"'"+StringConvert.ToSqlString(RESTYPE)+"'";
			}
			if(RESSPEC!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "resspec";
				strValue=strValue+"'"+StringConvert.ToSqlString(RESSPEC)+"'";
			}
			if(UNITS!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "units";
				strValue=strValue+"'"+StringConvert.ToSqlString(UNITS)+"'";
			}
			if(PRICE!=null  && PRICE.Trim().Length>0)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "price";
				strValue=strValue+"'"+StringConvert.ToSqlString(PRICE)+"'";
			}
			if(QUANTITY!=null  && QUANTITY.Trim().Length>0)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "quantity";
				strValue=strValue+"'"+StringConvert.ToSqlString(QUANTITY)+"'";
			}
			if(ISRETURN!=null)
			{
				strSql+=",";
				strValue+=",";
				strSql+= "isreturn";
				strValue=strValue+"'"+StringConvert.ToSqlString(ISRETURN)+"'";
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
                // Unlike UpdateRows, resid stays in the column list here, so it is inserted like
                // any other column.
                ArrayList arrColumnName=new ArrayList();
				for (int i=0; i<ResEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[ResEnColumn.Columns[i]]!=null)
					{
						arrColumnName.Add(ResEnColumn.Columns[i]);
					}
				}
				
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strSql;
				// dv.Count follows the view's current filter, so only the rows it shows are
				// inserted, whatever their row state.
				for (int j=0; j<dv.Count;j++)
				{
					strSql="INSERT INTO t_res (";
					for(int i=0; i<arrColumnName.Count;i++)
					{
						if(i>0)
						{
							strSql+=",";
						}
						strSql+=arrColumnName[i];
					}
					strSql+=") VALUES (";
					// A missing key is filled from NewID before the values are built, so the
					// stored row and the view carry the same id.
					if(dv[j]["resid"]==null||dv[j]["resid"].ToString().Length==0)dv[j]["resid"]=NewID;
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
				// Accepting after the commit marks the rows unchanged; the row filter is left as
				// the caller set it.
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
