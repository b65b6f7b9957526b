/*
 * Maps rows of the t_marry table to a business object. Nine string fields mirror the table's
 * columns, and SQL text is built by concatenation and run through DBAccessFactory.GetDBAccess().
 * Retrieve, Update, Insert and Delete work on the fields, keyed by marryid. QueryByCondition,
 * UpdateRows and InsertRows work on many rows at once, and the two row-batch writers run inside
 * one BeginTransaction/EndTransaction pair. Caught failures go to ProcessException, whose
 * constructor-attached handler logs them, so callers see only a false, -1 or null result.
 */
using System;
using System.Data;
using rennenex.db;
using rennenex.business ;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// DefaultMarryBO bo
	/// </summary>
	public class DefaultMarryBO:humanresource.business.bi.DefaultMarryBI
	{
		/// <summary>
		/// Backing fields hold column values as strings. A null field is left out of the SQL built
		/// by Update and Insert, while an empty string is written as ''.
		/// </summary>
		private string marryid ;
		private string employeeid ;
		private string ismarry ;
		private string marrynumber ;
		private string goodlength ;
		private string checkupdate ;
		private string beardetails ;
		private string birthstep ;
		private string description ;
		/// <summary>
		/// One-shot key override read by NewID. While it is null, the next key is requested from
		/// the database.
		/// </summary>
		private string newid;
	
		public event BusinessErrorEventHandler FireBusinessError;
		private bool bChinese=true;
		public DefaultMarryBO()
		{
			// Subscribing here means FireBusinessError always has at least the logging handler, so
			// ProcessException can raise it without a null check.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Reports a caught failure. strOperateInfo describes the operation and strErrMsg carries
		/// the exception message, and both reach every subscriber through the event args.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg )
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		//	交易对象对应表t_marry的列名(marryid)
		public string MARRYID
		{
			get
			{
				return marryid ;
			}
			set
			{
				marryid = value ;
			}
		}
		//	交易对象对应表t_marry的列名(employeeid)
		public string EMPLOYEEID
		{
			get
			{
				return employeeid ;
			}
			set
			{
				employeeid = value ;
			}
		}
		//	交易对象对应表t_marry的列名(ismarry)
		public string ISMARRY
		{
			get
			{
				return ismarry ;
			}
			set
			{
				ismarry = value ;
			}
		}
		//	交易对象对应表t_marry的列名(marrynumber)
		public string MARRYNUMBER
		{
			get
			{
				return marrynumber ;
			}
			set
			{
				marrynumber = value ;
			}
		}
		//	交易对象对应表t_marry的列名(goodlength)
		public string GOODLENGTH
		{
			get
			{
				return goodlength ;
			}
			set
			{
				goodlength = value ;
			}
		}
		//	交易对象对应表t_marry的列名(checkupdate)
		public string CHECKUPDATE
		{
			get
			{
				return checkupdate ;
			}
			set
			{
				checkupdate = value ;
			}
		}
		//	交易对象对应表t_marry的列名(beardetails)
		public string BEARDETAILS
		{
			get
			{
				return beardetails ;
			}
			set
			{
				beardetails = value ;
			}
		}
		//	交易对象对应表t_marry的列名(birthstep)
		public string BIRTHSTEP
		{
			get
			{
				return birthstep ;
			}
			set
			{
				birthstep = value ;
			}
		}
		//	交易对象对应表t_marry的列名(description)
		public string DESCRIPTION
		{
			get
			{
				return description ;
			}
			set
			{
				description = value ;
			}
		}

		public bool IsShowChineseColumnName
		{
			get
			{
				return bChinese;
			}
			set
			{
				bChinese=value;
			}
		}
		/// <summary>
		/// Alias of MARRYID, which UpdateRows uses to point Delete at a row's key.
		/// </summary>
		public string IDValue
		{
			get
			{
				return marryid;
			}
			set
			{
				marryid=value;
			}
		}
		/// <summary>
		/// A preset value is returned only once. After NewID = "A", the first read gives "A" and
		/// clears it, and the next read asks GetNewId("t_marry") for a fresh key.
		/// </summary>
		public string NewID
		{
			get
			{
				if (newid==null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_marry");
				else
				{
					string tempid=newid;
					newid=null;
					return tempid;
				}
			}
			set
			{
				newid=value;
			}
		}

		/// <summary>
		/// Appends strWhere verbatim after WHERE, and a null or empty strWhere selects every row.
		/// When IsShowChineseColumnName is true (the default), each column gets a Chinese display
		/// caption. Returns null if the query or the captioning throws.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			
			DataView dvMarry=null;
			try
			{
				string strSql="SELECT marryid,employeeid,ismarry,marrynumber,goodlength,checkupdate,beardetails,birthstep,description FROM t_marry";
				if (strWhere!=null && strWhere.Length!=0)
				{
					strSql+=" WHERE "+strWhere;
				}
				
				dvMarry=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_marry");
				if  (IsShowChineseColumnName)
				{
					dvMarry.Table.Columns["marryid"].Caption="婚育信息编号";
					dvMarry.Table.Columns["employeeid"].Caption="员工编号";
					dvMarry.Table.Columns["ismarry"].Caption="婚否";
					dvMarry.Table.Columns["marrynumber"].Caption="婚育证编号";
					dvMarry.Table.Columns["goodlength"].Caption="有效期";
					dvMarry.Table.Columns["checkupdate"].Caption="鉴定日期";
					dvMarry.Table.Columns["beardetails"].Caption="生育情况";
					dvMarry.Table.Columns["birthstep"].Caption="节育措施";
					dvMarry.Table.Columns["description"].Caption="备注";
				}
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
			}
			return dvMarry;
			
		}
		public virtual bool Retrieve()
		{
			
			bool bReturn=false;
			
			try
			{
				// Looks up the row whose marryid equals the current MARRYID. When QueryOneRecord
				// gives null, the fields keep their values and false is returned.
				string strSql="SELECT marryid,employeeid,ismarry,marrynumber,goodlength,checkupdate,beardetails,birthstep,description FROM t_marry WHERE marryid='"+StringConvert.ToSqlString(MARRYID) +"'";
				Object [] values=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(values!=null)
				{
					// Indexes follow the SELECT column order, so any change to that column list
					// must be mirrored here.
					MARRYID=values[0].ToString();
					EMPLOYEEID=values[1].ToString();
					ISMARRY=values[2].ToString();
					MARRYNUMBER=values[3].ToString();
					GOODLENGTH=values[4].ToString();
					CHECKUPDATE=values[5].ToString();
					BEARDETAILS=values[6].ToString();
					BIRTHSTEP=values[7].ToString();
					DESCRIPTION=values[8].ToString();
					bReturn=true;
				}
			}
			catch (Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return bReturn;
			
		}
		/// <summary>
		/// Returns the number of matching rows, so an empty match gives 0. A result of -1 means the
		/// query threw or returned no record, and a null or empty strWhere counts all rows.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql="SELECT COUNT(*) FROM t_marry";
				if (strWhere!=null && strWhere.Length!=0)
					strSql+=" WHERE "+strWhere;
				Object [] values=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if (values!=null)
				{
					return Convert.ToInt32(values[0].ToString());
				}
			}
			catch (Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return -1;
		}
		public virtual bool Delete()
		{
			
			bool bReturn=false;
			// Without a key, no SQL is sent and false is returned, so a blank MARRYID cannot
			// become a table-wide delete.
			if (MARRYID!=null && MARRYID.Length!=0)
			{
				try
				{
					string strSql="DELETE FROM t_marry WHERE marryid='"+StringConvert.ToSqlString(MARRYID) +"'";	
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bReturn=true;
				}
				catch (Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bReturn;
			
		}
		/// <summary>
		/// A null or empty strWhere deletes every row of t_marry.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			
			bool bReturn=false;
			try
			{
				string strSql="DELETE FROM t_marry";	
				if (strWhere!=null && strWhere.Length!=0)
					strSql+=" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bReturn=true;
			}
			catch (Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return bReturn;
			
		}
		public virtual bool Update()
		{
			
			bool bReturn=false;
			// A key that is not blank after trimming updates the existing row. A null or
			// whitespace-only key falls through to Insert, which assigns a new key.
			if (MARRYID !=null && MARRYID.Trim().Length!=0)
			{
				string strSql="UPDATE t_marry SET ";
				//更新sql语言的值
				if (MARRYID !=null )
					strSql+="marryid='"+StringConvert.ToSqlString(MARRYID)+"'";
				if (EMPLOYEEID !=null )
				{
					strSql+=",";
					strSql+="employeeid='"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
				}
				if (ISMARRY !=null )
				{
					strSql+=",";
					strSql+="ismarry='"+StringConvert.ToSqlString(ISMARRY)+"'";
				}
				if (MARRYNUMBER !=null )
				{
					strSql+=",";
					strSql+="marrynumber='"+StringConvert.ToSqlString(MARRYNUMBER)+"'";
				}
				if (GOODLENGTH !=null )
				{
					strSql+=",";
					strSql+="goodlength='"+StringConvert.ToSqlString(GOODLENGTH)+"'";
				}
				if (CHECKUPDATE !=null )
				{
					strSql+=",";
					strSql+="checkupdate='"+StringConvert.ToSqlString(CHECKUPDATE)+"'";
				}
				if (BEARDETAILS !=null )
				{
					strSql+=",";
					strSql+="beardetails='"+StringConvert.ToSqlString(BEARDETAILS)+"'";
				}
				if (BIRTHSTEP !=null )
				{
					strSql+=",";
					strSql+="birthstep='"+StringConvert.ToSqlString(BIRTHSTEP)+"'";
				}
				if (DESCRIPTION !=null )
				{
					strSql+=",";
					strSql+="description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				strSql+=" WHERE marryid='"+StringConvert.ToSqlString(MARRYID) +"'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bReturn=true;
				}
				catch (Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				bReturn=Insert();
			}
			return bReturn;
			
		}
		/// <summary>
		/// Writes back the changes held in dv under one transaction, in three passes selected by
		/// RowStateFilter. Modified rows become UPDATEs, added rows become INSERTs, and deleted
		/// rows go through Delete. Any exception rolls the whole batch back and returns false.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn=false;
			try
			{
				// Only names from MarryEnColumn.Columns that also exist in dv's table are written,
				// in that list's order, so extra view columns are ignored.
				System.Collections.ArrayList columns=new System.Collections.ArrayList();
				for(int k=0;k<MarryEnColumn.Columns.Length;k++)
				{
					if(dv.Table.Columns[MarryEnColumn.Columns[k]]!=null)
					{
						columns.Add(MarryEnColumn.Columns[k]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Changing the filter changes which rows dv.Count and dv[i] cover, so each pass
				// sees only rows in its own state.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)   //处理被修改的行
				{
					// Modified rows with a blank marryid are skipped, because there would be no
					// key for the WHERE clause.
					if(dv[i]["marryid"].ToString().Trim().Length!=0)
					{
						string strSql="UPDATE t_marry SET ";
						
						for(int j=0;j<columns.Count;j++)
						{
							if(j>0)
							{
								strSql+=",";
							}
							// A value that is empty after trimming, DBNull included since its text
							// is empty, is stored as SQL null. Any other value is trimmed before
							// quoting.
							if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
							{
								strSql=strSql+columns[j]+"=null";
							}
							else
							{
								strSql=strSql+columns[j]+"='"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim())+"'";
							}
						}
						strSql=strSql+" WHERE marryid='"+StringConvert.ToSqlString(dv[i]["marryid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}

				dv.RowStateFilter=DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)   //处理增加的行
				{
					string strSql="INSERT INTO t_marry (";
					
					for(int j=0;j<columns.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql=strSql+columns[j];
					}
					strSql+=") VALUES (";
					
					//如果是自动更新ID号，则根据业务逻辑取编号
					if (dv[i]["marryid"].ToString().Length==0) dv[i]["marryid"]=this.NewID;

					for(int j=0;j<columns.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						// The blank test trims, but a non-blank value is written untrimmed here,
						// unlike in the modified-row pass.
						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)   //处理删除的行
				{
					// Deleted rows are read through their original values. Setting IDValue
					// overwrites this object's MARRYID, so afterwards it holds the last deleted
					// key. Delete catches its own errors and returns false, hence the throw to
					// force the rollback.
					this.IDValue=dv[i]["marryid"].ToString();
					if (!this.Delete()) throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bReturn=true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			// Restores the view to current rows whether or not the batch succeeded.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bReturn;
		}
		public virtual bool Insert()
		{
			
			bool bReturn=false;
			// Any key already in MARRYID is replaced by NewID, so the insert uses either the
			// preset key or a fresh one.
			MARRYID=this.NewID;

			string strSql="INSERT INTO t_marry(";
			string strTemp=") VALUES (";
			// marryid opens both the column list and the VALUES list, which lets each later
			// non-null field prepend a comma to both lists in step.
			if (MARRYID !=null )
			{
				strSql+="marryid";
				strTemp+="'"+StringConvert.ToSqlString(MARRYID)+"'";
			}
			if (EMPLOYEEID !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="employeeid";
				strTemp+="'"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
			}
			if (ISMARRY !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="ismarry";
				strTemp+="'"+StringConvert.ToSqlString(ISMARRY)+"'";
			}
			if (MARRYNUMBER !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="marrynumber";
				strTemp+="'"+StringConvert.ToSqlString(MARRYNUMBER)+"'";
			}
			if (GOODLENGTH !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="goodlength";
				strTemp+="'"+StringConvert.ToSqlString(GOODLENGTH)+"'";
			}
			if (CHECKUPDATE !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="checkupdate";
				strTemp+="'"+StringConvert.ToSqlString(CHECKUPDATE)+"'";
			}
			if (BEARDETAILS !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="beardetails";
				strTemp+="'"+StringConvert.ToSqlString(BEARDETAILS)+"'";
			}
			if (BIRTHSTEP !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="birthstep";
				strTemp+="'"+StringConvert.ToSqlString(BIRTHSTEP)+"'";
			}
			if (DESCRIPTION !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="description";
				strTemp+="'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			strSql=strSql+strTemp+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bReturn=true;
			}
			catch (Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bReturn;
			
		}
		/// <summary>
		/// Inserts every row visible through dv under the caller's current RowStateFilter, whatever
		/// the row state, inside one transaction. Columns are chosen from MarryEnColumn.Columns as
		/// in UpdateRows, and any failure rolls back all rows.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn=false;
			try
			{
				System.Collections.ArrayList columns=new System.Collections.ArrayList();
				for(int k=0;k<MarryEnColumn.Columns.Length;k++)
				{
					if(dv.Table.Columns[MarryEnColumn.Columns[k]]!=null)
					{
						columns.Add(MarryEnColumn.Columns[k]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				for(int i=0;i<dv.Count;i++)
				{
					string strSql="INSERT INTO t_marry (";
					for(int j=0;j<columns.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql=strSql+columns[j];
					}
					strSql+=") VALUES (";
					
					//如果是自动更新ID号，则根据业务逻辑取编号
					if (dv[i]["marryid"]==null || dv[i]["marryid"].ToString().Length==0) dv[i]["marryid"]=this.NewID;

					// Before the values are written, a row whose marryid is empty or DBNull has
					// already received a key from NewID, stored back into the row.
					for(int j=0;j<columns.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bReturn=true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return bReturn;
			
		}
	}
}
