/*
 * Holds one record of four string fields and reads, counts, updates, inserts and deletes rows
 * through the IDBAccess from DBAccessFactory. Each statement is built by joining CToE.c2e
 * fragments with field values or a caller-supplied condition. Every database method catches its
 * exceptions and passes the message to ProcessException, which raises FireBusinessError; the
 * constructor attaches a handler that writes it to Log. The method then returns a failure value
 * instead of rethrowing. Retrieve, Delete and Update work on the key in UPDATEFILEID, and Update
 * falls back to Insert when that key is blank. UpdateRows and InsertRows run a whole DataView
 * inside one transaction.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.common;
using rennenex.business.bi;
using rennenex.util;
using rennenex.db;

namespace rennenex.business.bo
{
	public class DefaultUpdateFileBO: DefaultUpdateFileBI
	{
		private string updatefileid;
		private string versionnos;
		private string filename;
		private string description;

		/// <summary>
		/// Pending key handed out once by the NewID getter and then cleared.
		/// </summary>
		private string newid = null;
		/// <summary>
		/// Defaults to true, so QueryByCondition replaces the column captions unless a caller turns
		/// this off.
		/// </summary>
		private bool bChinese = true;

		public DefaultUpdateFileBO()
		{
			// Attaching the logging handler here means every error reaches Log even when no
			// outside handler is subscribed.
			this.FireBusinessError +=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Backing delegate for the explicit event accessors, which ProcessException invokes
		/// directly.
		/// </summary>
		private  BusinessErrorEventHandler m_BusinessErrorEventHandler; 
		public event BusinessErrorEventHandler FireBusinessError 
		{
			add 
			{
				m_BusinessErrorEventHandler += value; 
			}
			remove 
			{
				m_BusinessErrorEventHandler -= value; 
			}
		}

		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The event args take the message first and the operation text second, which is the
			// reverse of this method's parameters.
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		public string UPDATEFILEID
		{
			set
			{
				updatefileid =value;
			}
			get
			{
				return updatefileid;
			}
		}

		public string VERSIONNOS
		{
			set
			{
				versionnos =value;
			}
			get
			{
				return versionnos;
			}
		}

		public string FILENAME
		{
			set
			{
				filename =value;
			}
			get
			{
				return filename;
			}
		}

		public string DESCRIPTION
		{
			set
			{
				description =value;
			}
			get
			{
				return description;
			}
		}
		public bool IsShowChineseColumnName
		{
			set
			{
				bChinese = value;
			}
			get
			{
				return bChinese;
			}
		}
		/// <summary>
		/// Alias of UPDATEFILEID over the same field. UpdateRows sets it before each Delete call.
		/// </summary>
		public string IDValue
		{
			set
			{
				updatefileid =	value;
			}
			get
			{
				return updatefileid;
			}
		}

		public virtual string NewID
		{
			set
			{
				newid = value;
			}
			get
			{
				// Gives a one-shot result. If "A" was set, the first read returns "A" and clears
				// it, and the second read asks GetNewId for a fresh key.
				if (newid == null)
				{
					IDBAccess ida = DBAccessFactory.GetDBAccess();
					return ida.GetNewId(CToE.c2e("51lbNO5P"));
				}
				else
				{
					string strTemp = newid;
					newid = null;
					return strTemp;
				}
			}
		}
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv=null;
			try
			{
				string strSQL=CToE.c2e("UwBFAEwARQBDAFQAIAB1AHAAZABhAHQAZQBmAGkAbABlAGkAZAAsAHYAZQByAHMAaQBvAG4AbgBvAHMALABmAGkAbABlAG4AYQBtAGUALABkAGUAcwBjAHIAaQBwAHQAaQBvAG4AIABGAFIATwBNACAAcwBfAHUAcABkAGEAdABlAGYAaQBsAGUA");

				// A null or empty strWhere adds no fragment, so the query covers the whole table.
				if (strWhere!=null&&strWhere.Length!=0)
				{
					strSQL+=CToE.c2e("IABXAEgARQBSAEUAIAA=")+strWhere;
				}

				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL,CToE.c2e(""));
				// Only the column captions change; the column names used for lookups stay the
				// same.
				if (IsShowChineseColumnName)
				{
					rDv.Table.Columns[CToE.c2e("dXBkYXRlZmlsZWlk")].Caption = CToE.c2e("9GawVQ==");
					rDv.Table.Columns[CToE.c2e("dgBlAHIAcwBpAG8AbgBuAG8AcwA=")].Caption = CToE.c2e("SHIsZ/dT");
					rDv.Table.Columns[CToE.c2e("ZgBpAGwAZQBuAGEAbQBlAA==")].Caption = CToE.c2e("NV/XUENXVQ==");
					rDv.Table.Columns[CToE.c2e("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA==")].Caption = CToE.c2e("B1nobA==");
				}
			}
			catch(Exception ex)
			{
				ProcessException(CToE.c2e("3lNgZwBDAGgdYTBjMl/XUQ=="),ex.Message);
			}
			// Null is returned when the query throws.
			return rDv;
		}

		public virtual  bool Retrieve()
		{
			bool bReturn=false;
			try
			{
				// The key is appended as-is, without quote fragments.
				string strSQL=CToE.c2e("UwBFAEwARQBDAFQAIAB1AHAAZABhAHQAZQBmAGkAbABlAGkAZAAsAHYAZQByAHMAaQBvAG4AbgBvAHMALABmAGkAbABlAG4AYQBtAGUALABkAGUAcwBjAHIAaQBwAHQAaQBvAG4AIABGAFIATwBNACAAcwBfAHUAcABkAGEAdABlAGYAaQBsAGUAIABXAEgARQBSAEUAIAB1AHAAZABhAHQAZQBmAGkAbABlAGkAZAA9AA==")+UPDATEFILEID;
				object[] rObj=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// A null result leaves every property unchanged and returns false.
				if (rObj!=null)
				{
					// The fields are read by position, so this depends on the column order of the
					// query text.
					UPDATEFILEID = rObj[0].ToString();
					VERSIONNOS = rObj[1].ToString();
					FILENAME = rObj[2].ToString();
					DESCRIPTION = rObj[3].ToString();
					bReturn=true;
				}
			}
			catch(Exception ex)
			{
				ProcessException(CToE.c2e("3lNgZwBDAGgdYTBjMl/XUQ=="),ex.Message);
			}
			return bReturn;
		}

		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = CToE.c2e("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAcwBfAHUAcABkAGEAdABlAGYAaQBsAGUA");

				if (strWhere!=null&&strWhere.Length!=0)
				{
					strSQL+=CToE.c2e("IABXAEgARQBSAEUAIAA=")+strWhere;
				}
				object[] rObj=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (rObj!=null)
				{
					// The first column is converted through its string form.
					return Convert.ToInt32(rObj[0].ToString());
				}
			}
			catch(Exception ex)
			{
				ProcessException(CToE.c2e("3lNgZwBDAGgdYTBjMl/XUQ=="),ex.Message);
			}
			// -1 covers both a thrown exception and a null result, so it stays distinct from a
			// real count of 0.
			return -1;
		}

		public virtual  bool Delete()
		{
			bool bReturn=false;
			// With a blank key no statement runs and the method returns false.
			if (UPDATEFILEID!=null&&UPDATEFILEID.Length!=0)
			{
				try
				{
					string strSQL=CToE.c2e("RABFAEwARQBUAEUAIABGAFIATwBNACAAcwBfAHUAcABkAGEAdABlAGYAaQBsAGUAIABXAEgARQBSAEUAIAB1AHAAZABhAHQAZQBmAGkAbABlAGkAZAA9AA==") + UPDATEFILEID;
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bReturn=true;
				}
				catch(Exception ex)
				{
					ProcessException(CToE.c2e("3lNgZwBDAGgdYTBjMl/XUQ=="),ex.Message);
				}
			}
			return bReturn;
		}

		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bReturn=false;
			try
			{
				string strSQL=CToE.c2e("RABFAEwARQBUAEUAIABGAFIATwBNACAAcwBfAHUAcABkAGEAdABlAGYAaQBsAGUA");

				// An empty strWhere adds no fragment, so the statement runs with no condition at
				// all.
				if (strWhere!=null&&strWhere.Length!=0)
				{
					strSQL+=CToE.c2e("IABXAEgARQBSAEUAIAA=")+strWhere;
				}

				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bReturn=true;
			}
			catch(Exception ex)
			{
				ProcessException(CToE.c2e("3lNgZwBDAGgdYTBjMl/XUQ=="),ex.Message);
			}
			return bReturn;
		}

		public virtual bool Update()
		{
			bool bReturn=false;
			// A null, empty or whitespace-only key sends the call to Insert.
			if (UPDATEFILEID!=null&&UPDATEFILEID.Trim().Length!=0)
			{
				string strSQL = CToE.c2e("VQBQAEQAQQBUAEUAIABzAF8AdQBwAGQAYQB0AGUAZgBpAGwAZQAgAFMARQBUACAA");

				if (UPDATEFILEID!=null&&UPDATEFILEID.Trim().Length!=0)
				{
					strSQL+=CToE.c2e("dQBwAGQAYQB0AGUAZgBpAGwAZQBpAGQA")+CToE.c2e("PQAnAA==")+UPDATEFILEID+CToE.c2e("JwA=");
				}

				// Null properties are left out of the list, so their stored columns keep their
				// values; empty strings are still written. Each comma prefix relies on the key
				// term always being first.
				if (VERSIONNOS!=null)
				{
					strSQL+=CToE.c2e("LAA=");
					strSQL+= CToE.c2e("dgBlAHIAcwBpAG8AbgBuAG8AcwA=")+CToE.c2e("PQAnAA==")+StringConvert.ToSqlString(VERSIONNOS)+CToE.c2e("JwA=");
				}

				if (FILENAME!=null)
				{
					strSQL+=CToE.c2e("LAA=");
					strSQL+= CToE.c2e("ZgBpAGwAZQBuAGEAbQBlAA==")+CToE.c2e("PQAnAA==")+StringConvert.ToSqlString(FILENAME)+CToE.c2e("JwA=");
				}

				if (DESCRIPTION!=null)
				{
					strSQL+=CToE.c2e("LAA=");
					strSQL+= CToE.c2e("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA==")+CToE.c2e("PQAnAA==")+StringConvert.ToSqlString(DESCRIPTION)+CToE.c2e("JwA=");
				}

				// The key is quoted in the list above but appended unquoted in this trailing
				// fragment.
				strSQL+=CToE.c2e("IABXAEgARQBSAEUAIAB1AHAAZABhAHQAZQBmAGkAbABlAGkAZAA9AA==")+UPDATEFILEID;
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bReturn=true;
				}
				catch(Exception ex)
				{
					ProcessException(CToE.c2e("9GawZbCLVV8xWSWN"),ex.Message);
				}
			}
			else
			{
				// Insert takes its key from NewID.
				bReturn = Insert();
			}
			return bReturn;
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn=false;
			try
			{
				// Keeps only the names from UpdateFileEnColumn.Columns that exist in dv's table,
				// in that array's order. Every column list and value list below follows this
				// order.
				ArrayList strReColumn= new ArrayList();
				for (int i=0;i<UpdateFileEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[UpdateFileEnColumn.Columns[i]]!=null)
					{
						strReColumn.Add(UpdateFileEnColumn.Columns[i]);
					}
				}
				// The modified, added and deleted passes share this transaction, and any exception
				// rolls all of them back.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				//Update
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				for (int i=0;i<dv.Count;i++)
				{
					// Modified rows whose key cell is blank or whitespace are skipped.
					if (dv[i][CToE.c2e("DTSR")].ToString().Trim().Length!=0)
					{
						string strSQL = CToE.c2e("VQBQAEQAQQBUAEUAIABzAF8AdQBwAGQAYQB0AGUAZgBpAGwAZQAgAFMARQBUACAA");
						for (int j=0;j<strReColumn.Count;j++)
						{
							if (j>0)
							{
								strSQL+=CToE.c2e("LAA=");
							}
							// A blank or whitespace cell takes a fixed fragment instead of a
							// quoted value; other values are trimmed before quoting.
							if (dv[i][strReColumn[j].ToString()].ToString().Trim().Length==0)
							{
								strSQL+= strReColumn[j]+CToE.c2e("PQBuAHUAbABsAA==");
							}
							else
							{
								strSQL+= strReColumn[j]+CToE.c2e("PQAnAA==")+StringConvert.ToSqlString(dv[i][strReColumn[j].ToString()].ToString().Trim())+CToE.c2e("JwA=");
							}
						}
						strSQL+=CToE.c2e("IFdIUkUgdXBkYXRlZmlsZWlkPQ==")+dv[i][CToE.c2e("DTSR")]+CToE.c2e("JwA=");
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					}	
				}
				//Add
				dv.RowStateFilter=DataViewRowState.Added;
				for (int i=0;i<dv.Count;i++)
				{
					string strSQL = CToE.c2e("SQBOAFMARQBSAFQAIABJAE4AVABPACAAcwBfAHUAcABkAGEAdABlAGYAaQBsAGUAIAAoAA==");
					for (int j=0;j<strReColumn.Count;j++)
					{
						if (j>0)
						{
							strSQL+=CToE.c2e("LAA=");
						}
						strSQL+= strReColumn[j];
					}
					strSQL+=CToE.c2e("KQAgAFYAQQBMAFUARQBTACAAKAA=");
					// An added row with an empty key gets NewID written back into the row before
					// its values are read.
					if (dv[i][CToE.c2e("DTSR")].ToString().Length==0)
					{
						dv[i][CToE.c2e("DTSR")]=NewID;
					}
					for (int j=0;j<strReColumn.Count;j++)
					{
						if (j>0)
						{
							strSQL+=CToE.c2e("LAA=");
						}
						// A blank cell adds the CToE.c2e fragment for an empty argument. Other
						// values are quoted without trimming, unlike in the modified pass.
						if (dv[i][strReColumn[j].ToString()].ToString().Trim().Length==0)
						{
							strSQL+= CToE.c2e("");
						}
						else
						{
							strSQL+= CToE.c2e("JwA=")+StringConvert.ToSqlString(dv[i][strReColumn[j].ToString()].ToString())+CToE.c2e("JwA=");
						}
					}
					strSQL+=CToE.c2e("KQA=");
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
				//delete
				dv.RowStateFilter=DataViewRowState.Deleted;
				for (int i=0;i<dv.Count;i++)
				{
					// Reuses Delete by loading each row's key into UPDATEFILEID, which replaces
					// any key held there. A false result is turned into an exception so the whole
					// transaction rolls back.
					IDValue=dv[i][CToE.c2e("DTSR")].ToString();
					if(!Delete()) throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Row states are reset only after commit. On failure the rows keep their pending
				// states.
				dv.Table.AcceptChanges();
				bReturn=true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException(CToE.c2e("3lNgZwBDAGgdYTBjMl/XUQ=="),ex.Message);
			}
			// Runs on both success and failure, so callers always get the view back with its
			// default current-rows filter.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bReturn;
		}
		/*
		 *将数据插入到数据库
		 */
		public virtual bool Insert()
		{
			bool bReturn=false;
			// Always replaces the current key with NewID, so a key set through NewID beforehand is
			// the one inserted.
			UPDATEFILEID=NewID;
			string strSQL = CToE.c2e("SQBOAFMARQBSAFQAIABJAE4AVABPACAAcwBfAHUAcABkAGEAdABlAGYAaQBsAGUAKAA=");
			// The column list builds in strSQL and the value list in strSQLTemp side by side; they
			// are joined before execution.
			string strSQLTemp = CToE.c2e("KQAgAFYAQQBMAFUARQBTACAAKAA=");


			if (UPDATEFILEID!=null&&UPDATEFILEID.Trim().Length!=0)
			{
				strSQL += CToE.c2e("dQBwAGQAYQB0AGUAZgBpAGwAZQBpAGQA");
				// The key value goes in unquoted, while the other values are wrapped in quote
				// fragments.
				strSQLTemp+=UPDATEFILEID;
			}
				
			if (VERSIONNOS!=null)
			{
				strSQL+=CToE.c2e("LAA=");
				strSQLTemp+=CToE.c2e("LAA=");
				strSQL+=CToE.c2e("dgBlAHIAcwBpAG8AbgBuAG8AcwA=");
				strSQLTemp+=CToE.c2e("JwA=")+StringConvert.ToSqlString(VERSIONNOS)+CToE.c2e("JwA=");
			}
				
			if (FILENAME!=null)
			{
				strSQL+=CToE.c2e("LAA=");
				strSQLTemp+=CToE.c2e("LAA=");
				strSQL+=CToE.c2e("ZgBpAGwAZQBuAGEAbQBlAA==");
				strSQLTemp+=CToE.c2e("JwA=")+StringConvert.ToSqlString(FILENAME)+CToE.c2e("JwA=");
			}
				
			if (DESCRIPTION!=null)
			{
				strSQL+=CToE.c2e("LAA=");
				strSQLTemp+=CToE.c2e("LAA=");
				strSQL+=CToE.c2e("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA==");
				strSQLTemp+=CToE.c2e("JwA=")+StringConvert.ToSqlString(DESCRIPTION)+CToE.c2e("JwA=");
			}
				
			strSQL+=strSQLTemp+CToE.c2e("KQA=");
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bReturn=true;
			}
			catch(Exception ex)
			{
				ProcessException(CToE.c2e("0mNlUbCLVV8xWSWN"),ex.Message);
			}
			return bReturn;
			
		}

		/// <summary>
		/// Each row visible under dv's current filter is inserted, whatever its row state.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn=false;
			try
			{
				ArrayList strReColumn= new ArrayList();
				for (int i=0;i<UpdateFileEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[UpdateFileEnColumn.Columns[i]]!=null)
					{
						strReColumn.Add(UpdateFileEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				//Add
				
				for (int i=0;i<dv.Count;i++)
				{
					string strSQL = CToE.c2e("SQBOAFMARQBSAFQAIABJAE4AVABPACAAcwBfAHUAcABkAGEAdABlAGYAaQBsAGUAIAAoAA==");
					for (int j=0;j<strReColumn.Count;j++)
					{
						if (j>0)
						{
							strSQL+=CToE.c2e("LAA=");
						}
						strSQL+= strReColumn[j];
					}
					strSQL+=CToE.c2e("KQAgAFYAQQBMAFUARQBTACAAKAA=");
					// A null or empty key cell is filled from NewID and written back into the row.
					if (dv[i][CToE.c2e("DTSR")]==null || dv[i][CToE.c2e("DTSR")].ToString().Length==0)
					{
						dv[i][CToE.c2e("DTSR")]=NewID;
					}
					for (int j=0;j<strReColumn.Count;j++)
					{
						if (j>0)
						{
							strSQL+=CToE.c2e("LAA=");
						}
						if (dv[i][strReColumn[j].ToString()].ToString().Trim().Length==0)
						{
							strSQL+= CToE.c2e("");
						}
						else
						{
							strSQL+= CToE.c2e("JwA=")+StringConvert.ToSqlString(dv[i][strReColumn[j].ToString()].ToString())+CToE.c2e("JwA=");
						}
					}
					strSQL+=CToE.c2e("KQA=");
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
		
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Row states are reset only after commit; a rollback leaves them pending.
				dv.Table.AcceptChanges();
				bReturn=true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException(CToE.c2e("3lNgZwBDAGgdYTBjMl/XUQ=="),ex.Message);
			}
			return bReturn;
		}
	}
}
