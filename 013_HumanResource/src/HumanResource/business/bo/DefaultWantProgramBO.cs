/*
 * Reads and writes rows of t_wantprogram keyed by deptpositionid, either one record through the
 * public properties or many through a DataView. Single-row methods build SQL from the property
 * values. Update falls back to Insert when the key is blank, and Insert always takes its key from
 * NewID. UpdateRows and InsertRows wrap their statements in one transaction on the shared DB
 * access object and roll it back on any exception. Caught errors go to ProcessException, which
 * raises FireBusinessError, and the method then returns false, null or -1 instead of throwing.
 */
using System;
using System.Data;
using System.Collections;

using rennenex.db;
using rennenex.business;
using rennenex.business.common;
using rennenex.util;


namespace humanresource.business.bo
{
	using humanresource.business.bi;
	/// <summary>
	/// WantProgramBO 的摘要说明。
	/// </summary>
	public class DefaultWantProgramBO:DefaultWantProgramBI, BusinessInterface, BaseBI
	{
		/// <summary>
		/// This is the row's key: IDValue reads and writes this same field, and Retrieve, Delete
		/// and Update all select by it.
		/// </summary>
		private string deptpositionid;
		private string inreasoncout;
		private string rcount;
		private string degreedesire;
		private string agedesire;
		private string programcount;
		private string description;

		/// <summary>
		/// Holds a one-shot key for the next NewID read; while it is null, NewID asks the database
		/// for a fresh id.
		/// </summary>
		private string newid = null;
		
		
		/// <summary>
		/// Raised by ProcessException for each caught failure, so extra subscribers can see errors
		/// beyond the log.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		
		//是否显示为中文列名，默认为中文列名，请在BO的属性窗口更改
		private bool bChinese = true;

		public DefaultWantProgramBO()
		{
			// Subscribing here gives the event at least one handler, so ProcessException can
			// invoke it without a null check.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}
		
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// This default handler only logs the message text; the operation description carried
			// in e is not written.
			Log.AddLog(e.ErrMsg);
		}
		
		#region 建议的属性
		public string DEPTPOSITIONID
		{
			get{return this.deptpositionid;}
			set{this.deptpositionid=value;}
		}

		public string INREASONCOUT
		{
			get{return this.inreasoncout;}
			set{this.inreasoncout=value;}
		}

		public string RCOUNT
		{
			get{return this.rcount;}
			set{this.rcount=value;}
		}

		public string DEGREEDESIRE
		{
			get{return this.degreedesire;}
			set{this.degreedesire=value;}
		}

		public string AGEDESIRE
		{
			get{return this.agedesire;}
			set{this.agedesire=value;}
		}

		public string PROGRAMCOUNT
		{
			get{return this.programcount;}
			set{this.programcount=value;}
		}

		public string DESCRIPTION
		{
			get{return this.description;}
			set{this.description=value;}
		}

		public bool IsShowChineseColumnName
		{
			get{return this.bChinese;}
			set{this.bChinese = value;}
		}
		#endregion
		#region 系统的属性
		/// <summary>
		/// An alias for deptpositionid; UpdateRows sets it before calling Delete for each removed
		/// row.
		/// </summary>
		public string IDValue
		{
			get{return this.deptpositionid;}
			set{this.deptpositionid=value;}

		}

		public string NewID
		{
			get
			{
				// Reading consumes a preset value. After NewID = "A1", the first read returns "A1"
				// and clears it, and the next read asks the database for a new t_wantprogram id.
				if(newid==null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_wantprogram");
				else
				{
					string strResult = newid;
					newid = null;
					return strResult;
				}
			}
			set{this.newid=value;}
			
		}
		#endregion

		/// <summary>
		/// 根据条件查询数据库的记录集
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public virtual System.Data.DataView QueryByCondition(string strWhere)
		{
			System.Data.DataView dv = null;
            
			try
			{
				string strSql = "SELECT deptpositionid,inreasoncout,rcount,degreedesire," +
							"agedesire,programcount,description FROM t_wantprogram";
				
						
				// strWhere is appended verbatim after WHERE; a null or empty condition returns
				// every row.
				if(strWhere!=null && strWhere.Length>0)
				{
					strSql = strSql + " WHERE " + strWhere;
				}
				
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_wantprogram");

				// Only the captions change; the column names stay as the SQL field names, so code
				// that indexes by name is unaffected.
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["deptpositionid"].Caption = "部门职务编号";
	            	dv.Table.Columns["inreasoncout"].Caption = "合理人数";
	            	dv.Table.Columns["rcount"].Caption = "缺口人数";
	            	dv.Table.Columns["degreedesire"].Caption = "文化要求";
	            	dv.Table.Columns["agedesire"].Caption = "年龄要求";
	            	dv.Table.Columns["programcount"].Caption = "计划人数";
	            	dv.Table.Columns["description"].Caption = "描述";
				}
				  
			}
			catch(Exception err)
			{
				// If the query itself failed, dv is still null here; if the failure came later,
				// while setting captions, the loaded view is returned anyway.
				ProcessException("检索数据集失败",err.Message);
			}

			return dv;
		}

		/// <summary>
		/// 根据类的keyid值检索出相应的记录值到属性中
		/// </summary>
		/// <returns></returns>
		public virtual bool Retrieve()
		{
			bool bResult = false;
			try
			{
				string  strSql = "SELECT deptpositionid,inreasoncout,rcount,degreedesire,agedesire,programcount,description " +
								"FROM t_wantprogram WHERE deptpositionid='" + StringConvert.ToSqlString(this.DEPTPOSITIONID) + "'";

				// A null result means no row matched: the properties stay as they were and the
				// method returns false.
				object[] objResult = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(objResult!=null)
				{
					// The indexes follow the SELECT column order, so adding or reordering a column
					// in the query needs the same change here.
					this.DEPTPOSITIONID = objResult[0].ToString();
					this.INREASONCOUT = objResult[1].ToString();
					this.RCOUNT = objResult[2].ToString();
					this.DEGREEDESIRE = objResult[3].ToString();
					this.AGEDESIRE = objResult[4].ToString();
					this.PROGRAMCOUNT = objResult[5].ToString();
					this.DESCRIPTION = objResult[6].ToString();
					bResult = true;
				}
			}
			catch(Exception err)
			{
				ProcessException("检索单条记录失败",err.Message);
			}
			return bResult;

		}        
		
		public virtual int GetCountByCondition(string strWhere)
		{
			
			try
			{
				string strSql = "SELECT COUNT(*) FROM t_wantprogram";
				if(strWhere!=null && strWhere.Length>0)
					strSql = strSql + " WHERE " + strWhere;
				object[] Result = 	DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// Returns -1 both for a null result and for any exception, which lets callers tell
				// failure from a count of zero.
				if(Result!=null)
				{
					return Convert.ToInt32(Result[0].ToString());
				}
			}
			catch(Exception err)
			{
				ProcessException("根据条件删除记录失败",err.Message);
			}

			return -1;

		}

		/// <summary>
		/// 根据类的keyid值删除一条记录
		/// </summary>
		/// <returns></returns>
		public virtual bool Delete()
		{
			bool bResult = false;
			// With a null or empty key, nothing is sent to the database and false is returned.
			if(this.DEPTPOSITIONID != null && this.DEPTPOSITIONID.Length > 0)
			{
				try
				{
					string strSql = "DELETE FROM t_wantprogram WHERE deptpositionid='" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'";			
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					// True means the statement ran, not that a row existed, because the
					// affected-row count isn't checked.
					bResult = true;
				}
				catch(Exception err)
				{
					ProcessException("删除记录失败",err.Message);
				}
			}
			return bResult;
		}
		
		/// <summary>
		/// 根据条件删除库中的记录
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bResult = false;
			try
			{
				string strSql = "DELETE FROM t_wantprogram";
				// A null or empty strWhere leaves out the WHERE clause, which removes every row in
				// the table.
				if(strWhere!=null && strWhere.Length>0)
					strSql = strSql + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bResult = true;
			}
			catch(Exception err)
			{
				ProcessException("根据条件删除记录失败",err.Message);
			}
		   return bResult;
		}

		/// <summary>
		/// 根据类的keyid值更新记录集
		/// </summary>
		/// <returns></returns>
		public virtual bool Update()
		{
			bool bResult = false;
			// A blank key means no existing row is targeted, so the method falls through to
			// Insert, which assigns a new key.
			if(this.DEPTPOSITIONID != null && this.DEPTPOSITIONID.Trim().Length > 0)
			{
				string strSql ="UPDATE t_wantprogram SET ";
				
				if(this.DEPTPOSITIONID!=null)
				{
					// The key is written first as its own SET clause, so every following field can
					// start with a comma.
					strSql=strSql+"deptpositionid='"+StringConvert.ToSqlString(this.DEPTPOSITIONID)+"'";
				}

				// inreasoncout and rcount are skipped when blank, keeping their stored values,
				// while the later fields are skipped only when null, so an empty string overwrites
				// them. Example: key "5", RCOUNT "", DESCRIPTION "x" and the others null give
				// UPDATE t_wantprogram SET deptpositionid='5',description='x' WHERE
				// deptpositionid='5'.
				if(this.INREASONCOUT!=null && this.INREASONCOUT.Trim().Length>0)
				{
					strSql +=",";
					strSql=strSql+"inreasoncout='"+ StringConvert.ToSqlString(this.INREASONCOUT)+"'";
				}

				if(this.RCOUNT!=null && this.RCOUNT.Trim().Length>0)
				{
					strSql +=",";
					strSql=strSql+"rcount='"+ StringConvert.ToSqlString(this.RCOUNT)+"'";
				}

				if(this.DEGREEDESIRE!=null)
				{
					strSql +=",";
					strSql=strSql+"degreedesire='"+StringConvert.ToSqlString(this.DEGREEDESIRE)+"'";
				}

				if(this.AGEDESIRE!=null)
				{
					strSql +=",";
					strSql=strSql+"agedesire='"+StringConvert.ToSqlString(this.AGEDESIRE)+"'";
				}

				if(this.PROGRAMCOUNT!=null)
				{
					strSql +=",";
					strSql=strSql+"programcount='"+StringConvert.ToSqlString(this.PROGRAMCOUNT)+"'";
				}

				if(this.DESCRIPTION!=null)
				{
					strSql +=",";
					strSql=strSql+"description='"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
				}

				strSql = strSql+" WHERE deptpositionid='"+StringConvert.ToSqlString(this.DEPTPOSITIONID)+"'";

				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bResult = true;
				}
				catch(Exception err)
				{
					ProcessException("更新记录失败",err.Message);
				}
			}
			else
			{
				bResult = Insert(); 
			}
			
			return bResult;
		}

		/// <summary>
		/// 更新数据集
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public virtual bool UpdateRows(System.Data.DataView dv)
		{
			bool bResult = false;
			 
			  try 
			  {
				  // Only names from WantProgramEnColumn.Columns that also exist in the view's
				  // table are written, in that array's order.
				  ArrayList arrCols = new ArrayList();
				  for(int i=0;i<WantProgramEnColumn.Columns.Length;i++) 
				  {
					  if(dv.Table.Columns[WantProgramEnColumn.Columns[i]] != null) 
					  {
						  arrCols.Add(WantProgramEnColumn.Columns[i]);
					  }
				  }
				  // Every statement from here to EndTransaction shares one transaction, so a
				  // failure in any pass undoes the earlier passes.
				  DBAccessFactory.GetDBAccess().BeginTransaction();
            
				  //Update the modified records
				  dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				  string strSql;

            
            
				  for(int i=0;i<dv.Count;i++) 
				  {
					  // Modified rows with a blank key are skipped, since there is no row to
					  // target.
					  if(dv[i]["deptpositionid"].ToString().Trim().Length>0)
					  {
						  strSql = "UPDATE t_wantprogram SET ";
						  for(int j=0;j<arrCols.Count;j++) 
						  {
							  if(j>0) 
							  {
								  strSql += ",";
							  }
							  // Blank or whitespace-only values are stored as SQL null, and all
							  // other values are trimmed before quoting.
							  if(dv[i][arrCols[j].ToString()].ToString().Trim().Length == 0) 
							  {
								  strSql = strSql + arrCols[j] + "=null";
							  } 
							  else 
							  {
								  strSql = strSql + arrCols[j] + "='" + StringConvert.ToSqlString(dv[i][arrCols[j].ToString()].ToString().Trim()) + "'";
							  }
							
						  }
						  strSql += " WHERE deptpositionid='" + StringConvert.ToSqlString(dv[i]["deptpositionid"].ToString()) + "'";
						  DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					  }

				  }
            
				  //Insert the added records
				  dv.RowStateFilter = DataViewRowState.Added;
				  for(int i=0;i<dv.Count;i++) 
				  {
					  strSql = "INSERT INTO t_wantprogram (";
					  for(int j=0;j<arrCols.Count;j++) 
					  {
						  if(j>0) 
						  {
							  strSql += ",";
						  }
						  strSql = strSql + arrCols[j];
					  }
					  strSql += ") VALUES (";
					  // A blank key is filled from NewID and written back into the view row. If
					  // several rows are blank, only the first can receive a preset NewID, and the
					  // rest get generated ids.
					  if(dv[i]["deptpositionid"].ToString().Length==0)
						  dv[i]["deptpositionid"] = NewID;
					  for(int j=0;j<arrCols.Count;j++) 
					  {
						  if(j>0) 
						  {
							  strSql += ",";
						  }
						  if(dv[i][arrCols[j].ToString()].ToString().Trim().Length==0) 
						  {
							  strSql += "null";
						  } 
						  else 
						  {
							  // Unlike the update pass, inserted values aren't trimmed; only the
							  // blank check trims.
							  strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][arrCols[j].ToString()].ToString()) + "'";
						  }
					  }
					  strSql += ")";
					  DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				  }

				  //Delete the deleted records
				  dv.RowStateFilter = DataViewRowState.Deleted;
				  for(int i=0;i<dv.Count;i++) 
				  {
					  // Delete reports its own failures through ProcessException and returns false
					  // rather than throwing. The throw here is what sends control to the catch
					  // that rolls back the transaction.
					  this.IDValue = dv[i]["deptpositionid"].ToString();
					  if(!this.Delete())
						  throw new Exception("删除记录失败");
				  }

				  DBAccessFactory.GetDBAccess().EndTransaction(true);
				  bResult = true;
			  } 
			  catch(Exception err){
				  // Rolls back every update, insert and delete made since BeginTransaction.
				  DBAccessFactory.GetDBAccess().EndTransaction(false);
				  ProcessException("更新多条记录失败",err.Message);
			  }
			  // The filter is reset on both success and failure, so the caller sees all current
			  // rows again instead of the last pass's filter.
			  dv.RowStateFilter=DataViewRowState.CurrentRows;
			  return bResult;
		}

		/// <summary>
		/// 插入一条记录
		/// </summary>
		/// <returns></returns>
		public virtual bool Insert()
		{
			bool bResult = false;
            // Any key the caller set is replaced: NewID returns the preset value if one was
            // assigned, or a generated id otherwise. To insert under a chosen key, set NewID
            // rather than DEPTPOSITIONID.
            this.DEPTPOSITIONID = this.NewID;
			string strSql = "INSERT INTO t_wantprogram(";
			// The column list and the value list are built side by side and joined at the end, so
			// each field adds its name and its quoted value together.
			string strTemp = ") VALUES (";
			
			if(this.DEPTPOSITIONID!=null)
			{
				strSql += "deptpositionid";
				strTemp += "'" + StringConvert.ToSqlString(this.DEPTPOSITIONID) + "'";
			}

			// The same skip rules as in Update apply: inreasoncout and rcount are left out when
			// blank, the rest only when null.
			if(this.INREASONCOUT!=null && this.INREASONCOUT.Trim().Length>0)
			{
				strSql += "," ;
				strTemp += "," ;
				strSql += "inreasoncout";
				strTemp += "'" + StringConvert.ToSqlString(this.INREASONCOUT) + "'";
			}

			if(this.RCOUNT!=null && this.RCOUNT.Trim().Length>0)
			{
				strSql += "," ;
				strTemp += "," ;
				strSql += "rcount";
				strTemp += "'" + StringConvert.ToSqlString(this.RCOUNT) + "'";
			}

			if(this.DEGREEDESIRE!=null)
			{
				strSql += "," ;
				strTemp += "," ;
				strSql += "degreedesire";
				strTemp += "'" + StringConvert.ToSqlString(this.DEGREEDESIRE) + "'";
			}

			if(this.AGEDESIRE!=null)
			{
				strSql += "," ;
				strTemp += "," ;
				strSql += "agedesire";
				strTemp += "'" + StringConvert.ToSqlString(this.AGEDESIRE) + "'";
			}

			if(this.PROGRAMCOUNT!=null)
			{
				strSql += "," ;
				strTemp += "," ;
				strSql += "programcount";
				strTemp += "'" + StringConvert.ToSqlString(this.PROGRAMCOUNT) + "'";
			}

			if(this.DESCRIPTION!=null)
			{
				strSql += "," ;
				strTemp += "," ;
				strSql += "description";
				strTemp += "'" + StringConvert.ToSqlString(this.DESCRIPTION) + "'";
			}

			strSql = strSql + strTemp + ")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bResult = true;
			} 
			catch(Exception err)
			{
				ProcessException("插入记录失败",err.Message);
			}
			return bResult;
		}

		/// <summary>
		/// 插入多条记录
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public virtual bool InsertRows(System.Data.DataView dv)
		{
			bool bResult = false;
			try 
			{
				ArrayList arrCols = new ArrayList();
				for(int i=0;i<WantProgramEnColumn.Columns.Length;i++) 
				{
					if(dv.Table.Columns[WantProgramEnColumn.Columns[i]] != null) 
					{
						arrCols.Add(WantProgramEnColumn.Columns[i]);
					}
				}
				// RowStateFilter isn't changed here, so every row the view currently shows is
				// inserted, whatever its state.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strSql;

				//Insert the added records
				
				for(int i=0;i<dv.Count;i++) 
				{
					strSql = "INSERT INTO t_wantprogram (";
					for(int j=0;j<arrCols.Count;j++) 
					{
						if(j>0) 
						{
							strSql += ",";
						}
						strSql = strSql + arrCols[j];
					}
					strSql += ") VALUES (";
					// Blank keys are filled from NewID, and the new key is written back into the
					// view row.
					if(dv[i]["deptpositionid"] == null || dv[i]["deptpositionid"].ToString().Length==0)
						dv[i]["deptpositionid"] = NewID;
					
					for(int j=0;j<arrCols.Count;j++) 
					{
						if(j>0) 
						{
							strSql += ",";
						}
						if(dv[i][arrCols[j].ToString()].ToString().Trim().Length==0) 
						{
							strSql += "null";
						} 
						else 
						{
							strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][arrCols[j].ToString()].ToString()) + "'";
						}
					}
					strSql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bResult = true;
			} 
			catch(Exception err)
			{
				// Any failed INSERT rolls back the rows already inserted in this call.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",err.Message);
			}
			return bResult;
		}
	}
}
