/*
 * Holds one database record in eight string fields and reads, counts, inserts, updates and deletes
 * such records. It builds SQL text from decoded fragments and field values, then runs it through
 * the data access object from DBAccessFactory.GetDBAccess(null). Single-record calls (Retrieve,
 * Insert, Update, Delete) work on the fields, with ATTRECORDID as the key. The batch calls
 * (UpdateRows, InsertRows) walk a DataView's rows inside one transaction and then accept its
 * changes. Each method catches its own exceptions and passes them to ProcessException, whose event
 * the constructor wires to logging, so failures come back as false, null or -1 rather than as
 * exceptions.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.db;
using rennenex.util;

namespace att.business.bo
{
	/// <summary>
	/// DefaultAttRecordBO 的摘要说明。
	/// </summary>
	public class DefaultAttRecordBO : att.business.bi.DefaultAttRecordBI
	{
        #region 基本业务方法
		/// <summary>
		/// Backing fields for the column properties, stored without validation. Null and empty
		/// differ later, because Insert and Update leave out most fields only when they are null.
		/// </summary>
		private string attrecordid;

		private string attmachineid;

		private string employeeid;

		private string cardno;

		private string checkdate;

		private string checktime;

		private string checktype;

		private string description;

		/// <summary>
		/// One-shot key override read by NewID. When set, the next read of NewID returns it and
		/// clears it, so it affects exactly one insert.
		/// </summary>
		private string newid;

		/// <summary>
		/// Backs IsShowChineseColumnName and starts true, so QueryByCondition relabels captions
		/// unless a caller turns it off.
		/// </summary>
		private bool bChinese = true;

		/// <summary>
		/// Raised by ProcessException; it stays non-null for as long as the constructor's handler
		/// remains attached.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		#region 构造函数			
			public DefaultAttRecordBO()
		    {					
				// Subscribes the logging handler, so each error reported through ProcessException
				// reaches Log.AddLog; handlers added by callers run as well.
				FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
			}

		#endregion

		/// <summary>
		/// 处理在中间层发生的异常
		/// </summary>
		/// <param name="strOperateInfo">发生异常时的操作</param>
		/// <param name="strErrMsg">异常信息</param>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// Only the message text goes into the event args; the exception object and its stack
			// trace are dropped here.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}		

		/// <summary>
		/// 处理错误的方法
		/// </summary>
		/// <param name="sender">事件发起者</param>
		/// <param name="e">错误的参数</param>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Logs only the error message; the operation text carried in e is not written.
			Log.AddLog(e.ErrMsg);
		}

		#region 属性区

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTRECORDID
		/// </summary>
		public string ATTRECORDID
		{
			get{ return attrecordid; }

			set{ attrecordid = value; }
		}


		/// <summary>
		/// DB属性映射，FIELDNAME=ATTMACHINEID
		/// </summary>
		public string ATTMACHINEID
		{
			get { return attmachineid; }

			set{ attmachineid = value; }
		}


		/// <summary>
		/// DB属性映射，FIELDNAME=EMPLOYEEID
		/// </summary>
		public string EMPLOYEEID
		{
			get { return employeeid; }

			set{ employeeid = value; }
		}


		/// <summary>
		/// DB属性映射，FIELDNAME=CARDNO
		/// </summary>
		public string CARDNO
		{
			get { return cardno; }

			set{ cardno = value; }
		}


		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKDATE
		/// </summary>
		public string CHECKDATE
		{
			get { return checkdate; }

			set{ checkdate = value; }
		}


		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME
		/// </summary>
		public string CHECKTIME
		{
			get { return checktime; }

			set{ checktime = value; }
		}


		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTYPE
		/// </summary>
		public string CHECKTYPE
		{
			get { return checktype; }

			set{ checktype = value; }
		}


		/// <summary>
		/// DB属性映射，FIELDNAME=DESCRIPTION
		/// </summary>
		public string DESCRIPTION
		{
			get { return description; }

			set{ description = value; }
		}


		#endregion

		
		/// <summary>
		/// 在Query返回的DataView中，是否将英文列名转换为中文
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get{ return bChinese; }
			set{ bChinese=value; }
		}

		/// <summary>
		/// 当前数据记录对象的关键字值
		/// </summary>
		public string IDValue
		{
			// Same field as ATTRECORDID, so setting either changes the key that Retrieve, Update
			// and Delete use; UpdateRows sets it before each Delete call.
			get{ return attrecordid; }
			set{ attrecordid = value; }
		}

		/// <summary>
		/// 生成新的主键id
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// With no override pending, a fresh key is requested from the data access object
				// on every read, so reading NewID twice makes two requests.
				if(newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId(StringDecoder.Decode("dABfAGEAdAB0AHIAZQBjAG8AcgBkAA=="));
				else
				{
					// Copying before clearing lets the override be returned once, after which
					// reads fall back to generated keys.
					string strTemp = newid;
					newid=null;
					return strTemp;
				}
			}
			set{ newid = value; }
		}		
		
		/// <summary>
		/// 通过条件查询数据
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>DataView表</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dvSet = null;

			try
			{
				// Base query text; the caller's condition is appended only when it is non-null and
				// non-empty, so null or "" runs the base text alone.
				string strSQL = StringDecoder.Decode("UwBFAEwARQBDAFQAIABhAHQAdAByAGUAYwBvAHIAZABpAGQALABhAHQAdABtAGEAYwBoAGkAbgBlAGkAZAAsAGUAbQBwAGwAbwB5AGUAZQBpAGQALABjAGEAcgBkAG4AbwAsAGMAaABlAGMAawBkAGEAdABlACwAYwBoAGUAYwBrAHQAaQBtAGUALABjAGgAZQBjAGsAdAB5AHAAZQAsAGQAZQBzAGMAcgBpAHAAdABpAG8AbgAgAEYAUgBPAE0AIAB0AF8AYQB0AHQAcgBlAGMAbwByAGQA");
			
				if(strWhere != null && strWhere.Length != 0)				
					strSQL += StringDecoder.Decode("IABXAEgARQBSAEUAIAA=") + strWhere;			
			
				// dvSet is assigned before the captions are set, so a failing caption lookup below
				// still leaves the loaded view to be returned; null comes back only when the query
				// itself fails.
				dvSet = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL,StringDecoder.Decode("dABfAGEAdAB0AHIAZQBjAG8AcgBkAA=="));
					// Only Caption changes, not ColumnName, so code that indexes columns by name
					// works whichever way the flag is set. A column missing from the result makes
					// the indexer return null and the assignment throw.
					if(this.IsShowChineseColumnName)
					{
						dvSet.Table.Columns[StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")].Caption=StringDecoder.Decode("U2JhUxZ/91M=");
						dvSet.Table.Columns[StringDecoder.Decode("YQB0AHQAbQBhAGMAaABpAG4AZQBpAGQA")].Caption=StringDecoder.Decode("");
						dvSet.Table.Columns[StringDecoder.Decode("ZQBtAHAAbABvAHkAZQBlAGkAZAA=")].Caption=StringDecoder.Decode("WFTlXRZ/91M=");
						dvSet.Table.Columns[StringDecoder.Decode("YwBhAHIAZABuAG8A")].Caption=StringDecoder.Decode("");
						dvSet.Table.Columns[StringDecoder.Decode("YwBoAGUAYwBrAGQAYQB0AGUA")].Caption=StringDecoder.Decode("");
						dvSet.Table.Columns[StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUA")].Caption=StringDecoder.Decode("");
						dvSet.Table.Columns[StringDecoder.Decode("YwBoAGUAYwBrAHQAeQBwAGUA")].Caption=StringDecoder.Decode("");
						dvSet.Table.Columns[StringDecoder.Decode("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA==")].Caption=StringDecoder.Decode("B1nobA==");
					}
			}
			catch(Exception e)
			{
				ProcessException(StringDecoder.Decode(""),e.Message);
			}
			return dvSet;
		}	

		/// <summary>
		/// 通过关键字查询某一条数据
		/// </summary>
		/// <returns>是否查询到数据</returns>
		public virtual bool Retrieve()
		{
			bool bRetrieved=false;
			
			try
			{     
				// The key is appended to the query text as it stands, so ATTRECORDID must be set
				// before calling.
				string strSQL = StringDecoder.Decode("UwBFAEwARQBDAFQAIABhAHQAdAByAGUAYwBvAHIAZABpAGQALABhAHQAdABtAGEAYwBoAGkAbgBlAGkAZAAsAGUAbQBwAGwAbwB5AGUAZQBpAGQALABjAGEAcgBkAG4AbwAsAGMAaABlAGMAawBkAGEAdABlACwAYwBoAGUAYwBrAHQAaQBtAGUALABjAGgAZQBjAGsAdAB5AHAAZQAsAGQAZQBzAGMAcgBpAHAAdABpAG8AbgAgAEYAUgBPAE0AIAB0AF8AYQB0AHQAcgBlAGMAbwByAGQAIABXAEgARQBSAEUAIABhAHQAdAByAGUAYwBvAHIAZABpAGQAPQA=") + ATTRECORDID ;

				Object[] objRecord = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);
										
				// A null result means no matching row; the fields are then left unchanged and
				// false is returned.
				if(objRecord != null)
				{
					// Values are copied by position, so the eight indexes must follow the column
					// order of the query text above; a DBNull value becomes an empty string
					// through ToString.
					ATTRECORDID=objRecord[0].ToString();
					ATTMACHINEID=objRecord[1].ToString();
					EMPLOYEEID=objRecord[2].ToString();
					CARDNO=objRecord[3].ToString();
					CHECKDATE=objRecord[4].ToString();
					CHECKTIME=objRecord[5].ToString();
					CHECKTYPE=objRecord[6].ToString();
					DESCRIPTION=objRecord[7].ToString();

					bRetrieved=true;					
				}
			}
			catch(Exception e)
			{
				ProcessException(StringDecoder.Decode(""),e.Message);
			}
			return bRetrieved;
		}

		/// <summary>
		/// 对符合条件的记录进行计数
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>符合条件的记录数目</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = StringDecoder.Decode("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAdABfAGEAdAB0AHIAZQBjAG8AcgBkAA==");
			
				if(strWhere != null && strWhere.Length != 0)				
					strSQL += StringDecoder.Decode("IABXAEgARQBSAEUAIAA=") + strWhere;			
			
				Object[] objCount = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);
				
				// The first value of the returned row is the count, parsed from its string form. A
				// count of 0 returns 0, which callers must tell apart from -1.
				if (objCount != null)				
					return Convert.ToInt32(objCount[0].ToString());				
			}
			catch(Exception e)
			{
				ProcessException(StringDecoder.Decode(""),e.Message);
			}
			// -1 is returned both when the query fails and when no row comes back.
			return -1;
		}

		/// <summary>
		/// 删除当前属性指定的记录
		/// </summary>
		/// <returns>删除是否成功</returns>
		public virtual bool Delete()
		{
			bool bDeleted=false;

			// A null or empty key skips the database entirely and returns false.
			if(ATTRECORDID!=null&&ATTRECORDID.Length!=0)
			{
				try
				{
					string strSQL = StringDecoder.Decode("RABFAEwARQBUAEUAIABGAFIATwBNACAAdABfAGEAdAB0AHIAZQBjAG8AcgBkACAAVwBIAEUAUgBFACAAYQB0AHQAcgBlAGMAbwByAGQAaQBkAD0A") + ATTRECORDID;					

					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);

					// Success means the command ran without an exception; affected rows are not
					// checked, so a key that matches nothing still returns true.
					bDeleted=true;
				}
				catch(Exception e)
				{
					ProcessException(StringDecoder.Decode(""),e.Message);
				}
			}
			return bDeleted;
		}

		/// <summary>
		/// 删除符合条件的记录
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>删除是否成功</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{			
			bool bDeleted=false;
			
			try
			{
				string strSQL = StringDecoder.Decode("RABFAEwARQBUAEUAIABGAFIATwBNACAAdABfAGEAdAB0AHIAZQBjAG8AcgBkAA==");
			
				// With a null or empty condition the base command runs with nothing appended.
				if(strWhere != null && strWhere.Length != 0)				
					strSQL += StringDecoder.Decode("IABXAEgARQBSAEUAIAA=") + strWhere;			
			
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
				
				// As in Delete, true only means no exception was raised; affected rows are not
				// counted.
				bDeleted=true;
				
			}
			catch(Exception e)
			{
				ProcessException(StringDecoder.Decode(""),e.Message);
			}
			return bDeleted;
		}


		/// <summary>
		/// 修改当前属性所指定的记录，如果没有ID，作增加操作
		/// </summary>
		/// <returns>修改是否成功</returns>
		public virtual bool Update()
		{
            bool isUpdate = false;
			// A null or whitespace-only key sends the call to Insert, which assigns a key from
			// NewID, so Update also serves to save a new record.
			if(ATTRECORDID!=null && ATTRECORDID.Trim().Length!=0)
			{
				string strSQL = StringDecoder.Decode("VQBQAEQAQQBUAEUAIAB0AF8AYQB0AHQAcgBlAGMAbwByAGQAIABTAEUAVAAgAA==");

				// Always true inside this branch, so the key assignment is always the first clause
				// and each later clause starts with the separator fragment.
				if(ATTRECORDID != null && ATTRECORDID.Trim().Length != 0)				
					strSQL += StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAD0A") + ATTRECORDID;
				// The key and ATTMACHINEID go into the text unquoted and are left out when blank.
				// The other fields pass through StringConvert.ToSqlString, are wrapped in quote
				// fragments and are left out only when null, so an empty string is written as an
				// empty value.
				if(ATTMACHINEID != null && ATTMACHINEID.Trim().Length != 0)				
					strSQL += StringDecoder.Decode("LAA=") + StringDecoder.Decode("YQB0AHQAbQBhAGMAaABpAG4AZQBpAGQAPQA=") + ATTMACHINEID;
				if(EMPLOYEEID != null)				
					strSQL += StringDecoder.Decode("LAA=") + StringDecoder.Decode("ZQBtAHAAbABvAHkAZQBlAGkAZAA9ACcA") + StringConvert.ToSqlString(EMPLOYEEID) + StringDecoder.Decode("JwA=");
				if(CARDNO != null)				
					strSQL += StringDecoder.Decode("LAA=") + StringDecoder.Decode("YwBhAHIAZABuAG8APQAnAA==") + StringConvert.ToSqlString(CARDNO) + StringDecoder.Decode("JwA=");
				if(CHECKDATE != null)				
					strSQL += StringDecoder.Decode("LAA=") + StringDecoder.Decode("YwBoAGUAYwBrAGQAYQB0AGUAPQAnAA==") + StringConvert.ToSqlString(CHECKDATE) + StringDecoder.Decode("JwA=");
				if(CHECKTIME != null)				
					strSQL += StringDecoder.Decode("LAA=") + StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUAPQAnAA==") + StringConvert.ToSqlString(CHECKTIME) + StringDecoder.Decode("JwA=");
				if(CHECKTYPE != null)				
					strSQL += StringDecoder.Decode("LAA=") + StringDecoder.Decode("YwBoAGUAYwBrAHQAeQBwAGUAPQAnAA==") + StringConvert.ToSqlString(CHECKTYPE) + StringDecoder.Decode("JwA=");
				if(DESCRIPTION != null)				
					strSQL += StringDecoder.Decode("LAA=") + StringDecoder.Decode("ZABlAHMAYwByAGkAcAB0AGkAbwBuAD0AJwA=") + StringConvert.ToSqlString(DESCRIPTION) + StringDecoder.Decode("JwA=");
										
				// The same key also selects the row to change; since the ExecNonQuery result is
				// ignored, a key matching no row still counts as success.
				strSQL = strSQL + StringDecoder.Decode("IABXAEgARQBSAEUAIABhAHQAdAByAGUAYwBvAHIAZABpAGQAPQA=") + ATTRECORDID;

				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
					isUpdate=true;
				}
				catch(Exception e)
				{
					ProcessException(StringDecoder.Decode("9GawZbCLVV8xWSWN"),e.Message);
				}				
			}
			else
                isUpdate = Insert();
            return isUpdate;
		}		

		/// <summary>
		/// 对所有修改状态的dataview中的记录进行批量修改
		/// </summary>
		/// <param name="dv">对应DataGrid控件绑定的dataview</param>
		/// <returns>成功或者失败</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bUpdated=false;
						
			try
			{
				// Columns to write are the names in AttRecordEnColumn.Columns that exist in the
				// view's table, minus the key column, which only picks rows.
				// DataColumnCollection's string indexer returns null for unknown names, so absent
				// columns are left out rather than failing.
				System.Collections.ArrayList arrColumnName=new System.Collections.ArrayList();
				for(int i=0;i<att.business.bi.AttRecordEnColumn.Columns.Length;i++)
				{
					if(att.business.bi.AttRecordEnColumn.Columns[i] != StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==") && dv.Table.Columns[att.business.bi.AttRecordEnColumn.Columns[i]]!=null)
					{
						arrColumnName.Add(att.business.bi.AttRecordEnColumn.Columns[i]);	
					}
				}
				
				// updated records
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				// The three passes (modified, added, deleted) share one transaction. Each pass
				// switches RowStateFilter, which changes what dv.Count and dv[i] expose.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank key are skipped, not inserted.
					if(dv[i][StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")].ToString().Trim().Length!=0)
					{
						string strSQL=StringDecoder.Decode("VQBQAEQAQQBUAEUAIAB0AF8AYQB0AHQAcgBlAGMAbwByAGQAIABTAEUAVAAgAA==");
						for(int j=0;j<arrColumnName.Count;j++)
						{
							if(j>0)
							{
								strSQL+=StringDecoder.Decode("LAA=");
							}
							// A blank cell (after Trim) is written with a fixed decoded fragment;
							// non-blank cells are trimmed, escaped with ToSqlString and quoted.
							if(dv[i][arrColumnName[j].ToString()].ToString().Trim().Length==0)
								strSQL+=arrColumnName[j] + StringDecoder.Decode("PQBuAHUAbABsAA==");
							else
								strSQL=strSQL+arrColumnName[j]+StringDecoder.Decode("PQAnAA==")+StringConvert.ToSqlString(dv[i][arrColumnName[j].ToString()].ToString().Trim()) + StringDecoder.Decode("JwA=");
						}
						strSQL = strSQL + StringDecoder.Decode("IABXAEgARQBSAEUAIABhAHQAdAByAGUAYwBvAHIAZABpAGQAPQAnAA==") + StringConvert.ToSqlString(dv[i][StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")].ToString()) + StringDecoder.Decode("JwA=");
						DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
					}
				}

				// inserted records
				dv.RowStateFilter = DataViewRowState.Added;
				if(dv.Count>0)
				{
					// Keys come in one call, one per added row, before any insert. A row that
					// already has a key keeps it and its fetched key goes unused: with three added
					// rows and only the second keyed, strIDS[0] and strIDS[2] are used.
					string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds(StringDecoder.Decode("dABfAGEAdAB0AHIAZQBjAG8AcgBkAA=="),dv.Count);
				
					
					for(int i=0;i<dv.Count;i++)
					{
						string strInsertSQL = StringDecoder.Decode("SQBOAFMARQBSAFQAIABJAE4AVABPACAAdABfAGEAdAB0AHIAZQBjAG8AcgBkACAAKABhAHQAdAByAGUAYwBvAHIAZABpAGQA");
						for(int j=0;j<arrColumnName.Count;j++)
						{
							strInsertSQL+=StringDecoder.Decode("LAA=");
							strInsertSQL+=arrColumnName[j];
						}
						// Writing the key into the row keeps it in the Added view, so index i
						// still points at the same row, and after AcceptChanges the caller's table
						// holds the generated key.
						if(dv[i][StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")].ToString().Length==0)
							dv[i][StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")]=strIDS[i];
						strInsertSQL+=StringDecoder.Decode("KQAgAFYAQQBMAFUARQBTACAAKAAnAA==")+StringConvert.ToSqlString(dv[i][StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")].ToString())+StringDecoder.Decode("JwA=");
						
						for(int j=0;j<arrColumnName.Count;j++)
						{
							strInsertSQL+=StringDecoder.Decode("LAA=");
							if(dv[i][arrColumnName[j].ToString()].ToString().Trim().Length==0)
								strInsertSQL+=StringDecoder.Decode("");
							else
								strInsertSQL=strInsertSQL+StringDecoder.Decode("JwA=")+StringConvert.ToSqlString(dv[i][arrColumnName[j].ToString()].ToString()) + StringDecoder.Decode("JwA=");
						}
						strInsertSQL+=StringDecoder.Decode("KQA=");
						
						DBAccessFactory.GetDBAccess(null).ExecNonQuery(strInsertSQL);
					}
				}

				// deleted records
				dv.RowStateFilter = DataViewRowState.Deleted;
				// Under the Deleted filter the row views expose original values, which is how the
				// key of a removed row can still be read.
				for(int i=0;i<dv.Count;i++)
				{
					IDValue=dv[i][StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")].ToString();
					// Delete catches and logs its own exceptions and returns false, so this throw
					// is what turns a failed delete into a rollback of the whole batch.
					if(!Delete()) throw new Exception("删除记录失败");
				}

				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// Runs only after the commit, clearing each row state so the same edits are not
				// sent again; on rollback the row states stay and the call can be repeated.
				dv.Table.AcceptChanges();
				bUpdated=true;
			}
			catch(Exception e)
			{
				// Rolls back all three passes; the caller gets false and the message goes to the
				// log.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException(StringDecoder.Decode(""),e.Message);
			}	
			// Runs on both paths so the view shows current rows again after the filters used
			// above.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdated;
		}

	
		/// <summary>
		///  插入当前属性指定的记录
		/// </summary>
		/// <returns>插入是否成功</returns>
		public virtual bool Insert()
		{
			// Insert replaces ATTRECORDID with NewID before building the command, consuming any
			// pending override; the new key stays in the field even if the command fails.
			bool bInserted=false;

				//获取并设置新ID
				ATTRECORDID=this.NewID;
			
			// The column list and the value list are built in parallel and joined at the end; each
			// included field adds a separator to both, so columns and values stay aligned.
			string strSQL = StringDecoder.Decode("SQBOAFMARQBSAFQAIABJAE4AVABPACAAdABfAGEAdAB0AHIAZQBjAG8AcgBkACgA");
			string strSQlValue = StringDecoder.Decode("KQAgAFYAQQBMAFUARQBTACAAKAA=");

			if(ATTRECORDID != null && ATTRECORDID.Trim().Length != 0)
			{
				strSQL += StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==");				
				strSQlValue += ATTRECORDID;
			}
			if(ATTMACHINEID != null && ATTMACHINEID.Trim().Length != 0)
			{
				strSQL += StringDecoder.Decode("LAA=");
				strSQlValue += StringDecoder.Decode("LAA=");
				strSQL += StringDecoder.Decode("YQB0AHQAbQBhAGMAaABpAG4AZQBpAGQA");				
				strSQlValue += ATTMACHINEID;
			}
			// From here on a field is left out only when null, so an empty string is inserted as
			// an empty quoted value. For example, with only EMPLOYEEID set to "E1", the command
			// lists two columns, the key and EMPLOYEEID's column, with two matching values.
			if(EMPLOYEEID != null)
			{
				strSQL += StringDecoder.Decode("LAA=");
				strSQlValue += StringDecoder.Decode("LAA=");
				strSQL += StringDecoder.Decode("ZQBtAHAAbABvAHkAZQBlAGkAZAA=");
				strSQlValue = strSQlValue + StringDecoder.Decode("JwA=") + StringConvert.ToSqlString(EMPLOYEEID) + StringDecoder.Decode("JwA=");
			}
			if(CARDNO != null)
			{
				strSQL += StringDecoder.Decode("LAA=");
				strSQlValue += StringDecoder.Decode("LAA=");
				strSQL += StringDecoder.Decode("YwBhAHIAZABuAG8A");				
				strSQlValue = strSQlValue + StringDecoder.Decode("JwA=") + StringConvert.ToSqlString(CARDNO) + StringDecoder.Decode("JwA=");
			}
			if(CHECKDATE != null)
			{
				strSQL += StringDecoder.Decode("LAA=");
				strSQlValue += StringDecoder.Decode("LAA=");
				strSQL += StringDecoder.Decode("YwBoAGUAYwBrAGQAYQB0AGUA");				
				strSQlValue = strSQlValue + StringDecoder.Decode("JwA=") + StringConvert.ToSqlString(CHECKDATE) + StringDecoder.Decode("JwA=");
			}
			if(CHECKTIME != null)
			{
				strSQL += StringDecoder.Decode("LAA=");
				strSQlValue += StringDecoder.Decode("LAA=");
				strSQL += StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUA");				
				strSQlValue = strSQlValue + StringDecoder.Decode("JwA=") + StringConvert.ToSqlString(CHECKTIME) + StringDecoder.Decode("JwA=");
			}
			if(CHECKTYPE != null)
			{
				strSQL += StringDecoder.Decode("LAA=");
				strSQlValue += StringDecoder.Decode("LAA=");
				strSQL += StringDecoder.Decode("YwBoAGUAYwBrAHQAeQBwAGUA");				
				strSQlValue = strSQlValue + StringDecoder.Decode("JwA=") + StringConvert.ToSqlString(CHECKTYPE) + StringDecoder.Decode("JwA=");
			}
			if(DESCRIPTION != null)
			{
				strSQL += StringDecoder.Decode("LAA=");
				strSQlValue += StringDecoder.Decode("LAA=");
				strSQL += StringDecoder.Decode("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA==");				
				strSQlValue = strSQlValue + StringDecoder.Decode("JwA=") + StringConvert.ToSqlString(DESCRIPTION) + StringDecoder.Decode("JwA=");
			}
						
			strSQL = strSQL + strSQlValue + StringDecoder.Decode("KQA=");

			try
			{
				// On failure the error is logged with an operation text and false is returned;
				// ATTRECORDID still shows which key was tried.
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);

				bInserted=true;
			}
			catch(Exception e)
			{
				ProcessException(StringDecoder.Decode("0mNlUbCLVV8xWSWN"),e.Message);
			}				
			return bInserted;
		}

		/// <summary>
		///  插入批量数据
		/// </summary>
		/// <param name="dv">带插入数据</param>
		/// <returns>插入是否成功</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bInserted=false;
			// A null or empty view returns false before any key is requested or any transaction
			// begun.
			if(dv==null||dv.Count==0)
				return false;
			try
			{
				System.Collections.ArrayList arrColumnName=new System.Collections.ArrayList();
				// One key per visible row is fetched before the transaction starts, so keys are
				// used up even if the batch rolls back or rows already carry keys.
				string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds(StringDecoder.Decode("dABfAGEAdAB0AHIAZQBjAG8AcgBkAA=="),dv.Count);
				
				for(int i=0;i<att.business.bi.AttRecordEnColumn.Columns.Length;i++)
				{
					// Unlike UpdateRows, the key column stays in the list, so the key set on the
					// row below is written with the other columns in AttRecordEnColumn.Columns
					// order.
					if(dv.Table.Columns[att.business.bi.AttRecordEnColumn.Columns[i]]!=null)
					{
						arrColumnName.Add(att.business.bi.AttRecordEnColumn.Columns[i]);	
					}
				}
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				string strInsertSQL;
				// Iterates the rows the view exposes under its current RowStateFilter, which may
				// be fewer than the table holds.
				for(int i=0;i<dv.Count;i++)
				{
      				strInsertSQL= StringDecoder.Decode("SQBOAFMARQBSAFQAIABJAE4AVABPACAAdABfAGEAdAB0AHIAZQBjAG8AcgBkACAAKAA=");
					for(int j=0;j<arrColumnName.Count;j++)
					{
						if(j>0)
						{
							strInsertSQL+=StringDecoder.Decode("LAA=");
						}
						strInsertSQL+=arrColumnName[j];
					}
					strInsertSQL+=StringDecoder.Decode("KQAgAFYAQQBMAFUARQBTACAAKAA=");
					
					// A null or empty key is replaced with strIDS[i] before the values are
					// written, so the generated key lands both in the command and in the caller's
					// row.
					if(dv[i][StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")]==null||dv[i][StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")].ToString().Length==0)
						dv[i][StringDecoder.Decode("YQB0AHQAcgBlAGMAbwByAGQAaQBkAA==")]=strIDS[i];
					for(int j=0;j<arrColumnName.Count;j++)
					{
						if(j>0)
						{
							strInsertSQL+=StringDecoder.Decode("LAA=");
						}
						// Blank cells get the same fixed fragment as in UpdateRows instead of a
						// quoted value.
						if(dv[i][arrColumnName[j].ToString()].ToString().Trim().Length==0)
							strInsertSQL+=StringDecoder.Decode("");
						else
							strInsertSQL=strInsertSQL+StringDecoder.Decode("JwA=")+StringConvert.ToSqlString(dv[i][arrColumnName[j].ToString()].ToString()) + StringDecoder.Decode("JwA=");
					}
					strInsertSQL+=StringDecoder.Decode("KQA=");
					
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strInsertSQL);
				}
				// Commit comes before AcceptChanges, so rows are marked unchanged only after every
				// insert has gone through; any failure rolls the batch back in the catch below.
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				dv.Table.AcceptChanges();
				bInserted=true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException(StringDecoder.Decode("0mNlUVOLVV8xWSWN"),e.Message);
			}				
			return bInserted;
		}

		#endregion
	}
}
