/*
 * Maps one row of t_salarylevel to five string properties and reads and writes it with SQL text
 * built by string concatenation and sent through DBAccessFactory.GetDBAccess(). Retrieve, Update,
 * Insert and Delete act on the current property values and key on SALARYLEVELID, while the
 * condition and DataView methods act on many rows. Every caught failure goes to ProcessException,
 * which raises FireBusinessError, and the method then returns null, false or -1. New keys come
 * from NewID. The batch methods run between BeginTransaction and EndTransaction, passing true on
 * success and false on any exception.
 */
using System;
using System.Collections;
using System.Data;

using hr.business.bi;
using humanresource.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.util;


namespace humanresource.business.bo
{
	/// <summary>
	/// Table: t_salarylevel_薪级设置
	/// </summary>
	public class DefaultSalaryLevelBO : DefaultSalaryLevelBI
	{
		#region Members

		private string salarylevelid;

		private string deptpositionid;

		private string salarylevelname;

		private string salary;

		private string description;

		/// <summary>
		/// One-shot key override read by NewID; null means the next key is fetched from the
		/// database.
		/// </summary>
		private string newid = null;



		// Business Error Event.
		public event BusinessErrorEventHandler FireBusinessError; 
		#endregion

		/// <summary>
		/// Backs IsShowChineseColumnName; true by default, so QueryByCondition sets Chinese column
		/// captions unless a caller turns it off.
		/// </summary>
		private bool bChinese = true;

		#region
		public DefaultSalaryLevelBO()
		{
			// Subscribing the logging handler here gives the event a subscriber before
			// ProcessException can raise it; other objects may add handlers of their own.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);        
		}

		/// <summary>
		/// Error path for every method here: raises FireBusinessError with the message and
		/// operation text, and OnFireBusinessError then writes the message to the log.
		/// </summary>
		protected  void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}
    
		protected  void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		#endregion

		#region

		public string SALARYLEVELID
		{
			get
			{
				return this.salarylevelid;
			}
			set
			{
				this.salarylevelid = value;
			} 
		}

		public string DEPTPOSITIONID
		{
			get
			{
				return this.deptpositionid;
			}
			set
			{
				this.deptpositionid = value;
			} 
		}

		public string SALARYLEVELNAME
		{
			get
			{
				return this.salarylevelname;
			}
			set
			{
				this.salarylevelname = value;
			} 
		}

		public string SALARY
		{
			get
			{
				return this.salary;
			}
			set
			{
				this.salary = value;
			} 
		}

		public string DESCRIPTION
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			} 
		}

		#endregion

		#region

		public bool IsShowChineseColumnName
		{
			get
			{
				return this.bChinese;
			}
			set
			{
				this.bChinese = value;
			}
		}

		/// <summary>
		/// Alias of SALARYLEVELID under a generic name; setting it changes the key that Retrieve,
		/// Update and Delete use.
		/// </summary>
		public string IDValue
		{
			get
			{
				return salarylevelid;
			}
			set
			{
				this.salarylevelid = value;
			}
		}

		/// <summary>
		/// A value assigned through the setter is handed out once and then cleared; otherwise each
		/// read asks the database for a new key for t_salarylevel. For example, after NewID = "A"
		/// the first read returns "A" and the second fetches a fresh key.
		/// </summary>
		public string NewID
		{
			get
			{
				if ( this.newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_salarylevel");
				else
				{
					string id = this.newid;
					this.newid = null;
					return id;
				}
			}
			set{ this.newid = value; }
		}

		#endregion

		///<param name="strWhere">SQL</param>
		public  virtual DataView QueryByCondition(string strWhere)
		{
			// strWhere is appended verbatim after WHERE, so it must be a complete SQL condition
			// with any values already escaped; null or empty returns every row, and an exception
			// returns null.
			DataView dv = null;
			try
			{
				string strSQL = "SELECT salarylevelid,deptpositionid,salarylevelname,salary,description FROM t_salarylevel";
				if ( strWhere != null && strWhere.Length > 0 )
				{
					strSQL += " WHERE " + strWhere;
				}

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, "t_salarylevel");

				// Captions only change display text; the lower-case database names stay the keys
				// used to index these columns.
				if ( IsShowChineseColumnName )
				{
					dv.Table.Columns["salarylevelid"].Caption  ="薪级编号";
					dv.Table.Columns["deptpositionid"].Caption  ="部门职务编号";
					dv.Table.Columns["salarylevelname"].Caption  ="薪级名称";
					dv.Table.Columns["salary"].Caption  ="工资额";
					dv.Table.Columns["description"].Caption  ="备注";
				}
			}
			catch ( Exception ex )
			{
				ProcessException("检索数据集失败", ex.Message);   
			}
			return dv;
		}

		public virtual bool Retrieve()
		{
			bool bRet = false;
			try
			{
				// The key is escaped with StringConvert.ToSqlString before it is quoted into the
				// statement.
				string strSQL = "SELECT salarylevelid,deptpositionid,salarylevelname,salary,description FROM t_salarylevel WHERE salarylevelid='" + StringConvert.ToSqlString(SALARYLEVELID) + "'";
                
				System.Object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// With no matching row every property is left unchanged and false is returned; a
				// match overwrites all five, and a database NULL becomes an empty string through
				// ToString.
				if ( objs != null )
				{
					SALARYLEVELID = objs[0].ToString(); 
					DEPTPOSITIONID = objs[1].ToString(); 
					SALARYLEVELNAME = objs[2].ToString(); 
					SALARY = objs[3].ToString(); 
					DESCRIPTION = objs[4].ToString(); 
					bRet = true;
				}
			}
			catch ( Exception ex )
			{
				ProcessException("检索单条记录失败", ex.Message);   
			}
			return bRet;
		}

		///<param name="strWhere">SQL(1=12=2)</param>
		public virtual int GetCountByCondition(string strWhere)
		{
			// Returns the COUNT(*) of rows matching strWhere, or -1 when no record comes back or
			// the query throws, so callers can tell an error from zero matches.
			try
			{
				string strSQL = "SELECT COUNT(*) FROM t_salarylevel";
				if ( strWhere != null && strWhere.Length > 0 )
					strSQL += " WHERE " + strWhere;

				System.Object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if ( objs != null )
				{
					return System.Convert.ToInt32(objs[0].ToString());
				}
			}
			catch ( Exception ex )
			{
				ProcessException("根据条件删除记录失败", ex.Message);
			}
			return -1;
		}    

		public virtual bool Delete()
		{
			bool  bRet = false;
			// Returns false without touching the database when the key is null or empty; here the
			// key is not trimmed, unlike in Update.
			if ( SALARYLEVELID != null && SALARYLEVELID.Length > 0 )
			{
				try
				{
					string strSQL = "DELETE FROM t_salarylevel WHERE salarylevelid='" + StringConvert.ToSqlString(SALARYLEVELID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					// True whenever the statement runs without an exception, including when no row
					// matches the key.
					bRet = true;
				}
				catch ( Exception ex )
				{
					ProcessException("删除记录失败", ex.Message);
				}
			}
			return bRet;
		}

		///<param name="strWhere">SQL(1=12=2)</param>
		public virtual bool DeleteByCondition(string strWhere)
		{
			// A null or empty strWhere removes every row of t_salarylevel.
			bool  bRet = false;
			try
			{
				string strSQL = "DELETE FROM t_salarylevel";
				if ( strWhere != null && strWhere.Length > 0 )
					strSQL += " WHERE " + strWhere;

				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bRet = true;
			}
			catch ( Exception ex )
			{
				ProcessException("根据条件删除记录失败", ex.Message);
			}
			return bRet;
		}

		public virtual bool Update()
		{
			bool  bRet = false;
			// A key that is null or only whitespace means the row is new, so the else branch
			// inserts it instead.
			if ( SALARYLEVELID != null && SALARYLEVELID.Trim().Length > 0 )
			{
				string strSQL = "UPDATE t_salarylevel SET ";
				// This assignment is always made because the outer check guarantees a key, so
				// every later column can start with a comma and the SET list stays well formed.
				if ( SALARYLEVELID != null && SALARYLEVELID.Trim().Length > 0 )
				{
					strSQL = strSQL + "salarylevelid='" + StringConvert.ToSqlString(SALARYLEVELID) + "'";
				}
				// Null properties are left out of SET and keep their stored value, while an empty
				// string is written as empty; SALARY is also left out when blank.
				if ( DEPTPOSITIONID != null )
				{
					strSQL += ",";
					strSQL = strSQL + "deptpositionid='" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'";
				}
				if ( SALARYLEVELNAME != null )
				{
					strSQL += ",";
					strSQL = strSQL + "salarylevelname='" + StringConvert.ToSqlString(SALARYLEVELNAME) + "'";
				}
				if ( SALARY != null && SALARY.Trim().Length > 0 )
				{
					strSQL += ",";
					strSQL = strSQL + "salary='" + StringConvert.ToSqlString(SALARY) + "'";
				}
				if ( DESCRIPTION != null )
				{
					strSQL += ",";
					strSQL = strSQL + "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
				}
				strSQL = strSQL + " WHERE salarylevelid='" + StringConvert.ToSqlString(SALARYLEVELID) + "'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bRet = true;
				}
				catch ( Exception ex )
				{
					ProcessException("更新记录失败", ex.Message);
				}
			}
			else
			{
				bRet = Insert();
			}
			return bRet;
		}

		/// <summary>
		/// Writes the pending changes of a DataView back in one transaction. Modified rows become
		/// UPDATE statements, added rows INSERT statements, and deleted rows go through Delete.
		/// Returns true only if every statement runs.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet = false;
			try
			{
				// Only the columns named in SalaryLevelEnColumn.Columns that also exist in the
				// view's table are written, in that array's order. The DataColumnCollection
				// indexer returns null for a missing name, so the view may have extra columns or
				// lack some of them.
				ArrayList al = new ArrayList();
				for ( int i=0;i<SalaryLevelEnColumn.Columns.Length; i++)
				{
					if ( dv.Table.Columns[SalaryLevelEnColumn.Columns[i]] != null )
					{
						al.Add(SalaryLevelEnColumn.Columns[i]);
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();

				//Update
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string strSQL;
				// Under the ModifiedCurrent filter the view holds only edited rows, and their
				// current values are written; a row whose key is blank is skipped.
				for ( int i=0; i<dv.Count; i++)
				{
					if (  dv[i]["salarylevelid"].ToString().Trim().Length > 0)
					{
						strSQL = "UPDATE t_salarylevel SET ";
						for ( int j=0; j< al.Count; j++)
						{
							if ( j>0 )
							{
								strSQL += ",";
							}
							// Blank or whitespace-only cells are written as SQL null; other values
							// are trimmed and quoted. For example, if key and salary are the only
							// listed columns, in that order, a row with key 7 and salary 100 gives
							// UPDATE t_salarylevel SET salarylevelid='7',salary='100' WHERE
							// salarylevelid='7'.
							if ( dv[i][al[j].ToString()].ToString().Trim().Length==0  )
							{
								strSQL = strSQL + al[j] + "=null";
							}
							else
							{
								strSQL = strSQL + al[j] + "='" + StringConvert.ToSqlString( dv[i][al[j].ToString()].ToString().Trim() ) + "'";
							}
						}
						strSQL = strSQL + " WHERE salarylevelid='" + StringConvert.ToSqlString( dv[i]["salarylevelid"].ToString() ) + "'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					}
				}

				//Insert
				dv.RowStateFilter = DataViewRowState.Added;
				for ( int i=0; i<dv.Count; i++)
				{
					strSQL = "INSERT INTO t_salarylevel (";
					for ( int j=0; j< al.Count; j++)
					{
						if ( j>0 )
						{
							strSQL += ",";
						}
						strSQL = strSQL + al[j];
					}
					strSQL += ") VALUES (";
					// An added row with no key gets one from NewID, written back into the row, so
					// the caller's DataView holds the key that was inserted.
					if ( dv[i]["salarylevelid"].ToString().Length == 0 )
						dv[i]["salarylevelid"] = NewID;
					for ( int j=0; j<al.Count; j++)
					{
						if ( j>0 )
						{
							strSQL += ",";
						}
						// Unlike the update branch, non-blank values are escaped here without
						// trimming.
						if ( dv[i][al[j].ToString()].ToString().Trim().Length==0 )
						{
							strSQL += "null";
						}
						else
						{
							strSQL = strSQL + "'" + StringConvert.ToSqlString( dv[i][al[j].ToString()].ToString() ) + "'";
						}
					}
					strSQL += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}

				//Delete
				dv.RowStateFilter = DataViewRowState.Deleted;
				for ( int i=0; i<dv.Count; i++)
				{
					// Delete works on this object's own key, so the loop sets IDValue for each row
					// and leaves it holding the last deleted key.
					this.IDValue = dv[i]["salarylevelid"].ToString();
					// Delete reports failure by returning false rather than throwing, so this
					// throw is what reaches the catch and ends the transaction with false.
					if ( !this.Delete() )
						throw new Exception("删除记录失败");
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bRet = true;
			}
			catch ( Exception ex )
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}

			// The filter is reset after both success and failure, so the caller sees all current
			// rows again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bRet;
		}


		public virtual bool Insert()
		{
			bool  bRet = false;
			
			// Any key already set is replaced by NewID, so a caller wanting a specific key must
			// assign it to NewID first; the key used stays in SALARYLEVELID afterwards.
			SALARYLEVELID = NewID;

			string strSQL = "INSERT INTO t_salarylevel(";
			string strValues = ") VALUES (";
			if ( SALARYLEVELID != null && SALARYLEVELID.Trim().Length > 0 )
			{
				strSQL += "salarylevelid";
				strValues = strValues + "'" + StringConvert.ToSqlString(SALARYLEVELID) + "'";
			}
			// Columns follow the same rules as in Update: null properties are left out of the
			// column list, and SALARY is also left out when blank.
			if ( DEPTPOSITIONID != null )
			{
				strSQL += ",";
				strValues += ",";
				strSQL += "deptpositionid";
				strValues = strValues + "'" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'";
			}
			if ( SALARYLEVELNAME != null )
			{
				strSQL += ",";
				strValues += ",";
				strSQL += "salarylevelname";
				strValues = strValues + "'" + StringConvert.ToSqlString(SALARYLEVELNAME) + "'";
			}
			if ( SALARY != null && SALARY.Trim().Length > 0 )
			{
				strSQL += ",";
				strValues += ",";
				strSQL += "salary";
				strValues = strValues + "'" + StringConvert.ToSqlString(SALARY) + "'";
			}
			if ( DESCRIPTION != null )
			{
				strSQL += ",";
				strValues += ",";
				strSQL += "description";
				strValues = strValues + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
			strSQL = strSQL + strValues + ")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bRet = true;
			}
			catch ( Exception ex )
			{
				ProcessException("插入记录失败", ex.Message);
			}
			return bRet;
		}

		/// <summary>
		/// Inserts every row the DataView currently shows, whatever its row state, in one
		/// transaction, and leaves the filter unchanged.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet = false;
			try
			{
				ArrayList al = new ArrayList();
				for ( int i=0;i<SalaryLevelEnColumn.Columns.Length; i++)
				{
					if ( dv.Table.Columns[SalaryLevelEnColumn.Columns[i]] != null )
					{
						al.Add(SalaryLevelEnColumn.Columns[i]);
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();

				//Insert
				string strSQL;
				for ( int i=0; i<dv.Count; i++)
				{
					strSQL = "INSERT INTO t_salarylevel (";
					for ( int j=0; j< al.Count; j++)
					{
						if ( j>0 )
						{
							strSQL += ",";
						}
						strSQL = strSQL + al[j];
					}
					strSQL += ") VALUES (";
					// A cell holding DBNull has an empty ToString, so it also gets a new key from
					// NewID, written back into the row.
					if ( dv[i]["salarylevelid"] == null || dv[i]["salarylevelid"].ToString().Length == 0 )
						dv[i]["salarylevelid"] = NewID;
					for ( int j=0; j<al.Count; j++)
					{
						if ( j>0 )
						{
							strSQL += ",";
						}
						if ( dv[i][al[j].ToString()].ToString().Trim().Length==0 )
						{
							strSQL += "null";
						}
						else
						{
							strSQL = strSQL + "'" + StringConvert.ToSqlString( dv[i][al[j].ToString()].ToString() ) + "'";
						}
					}
					strSQL += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bRet = true;
			}
			catch ( Exception ex )
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", ex.Message);
			}
			return bRet;
		}

	}
}
