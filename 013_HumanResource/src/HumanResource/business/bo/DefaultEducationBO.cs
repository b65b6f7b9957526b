/*
 * Business object for one education record stored in t_education. It keeps the eight columns as
 * string properties and turns them into SQL text sent through DBAccessFactory.GetDBAccess(). The
 * single-record calls Retrieve, Delete, Update and Insert all key on EDUCATIONID, so set it before
 * calling; a blank key makes Update fall through to Insert, which draws a key from NewID.
 * UpdateRows and InsertRows write a DataView's rows inside one transaction, using only those
 * EducationEnColumn names the view's table actually has. Errors raised inside the try blocks go to
 * ProcessException and are logged, and the methods report failure through their return value
 * rather than by throwing.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.db;
using rennenex.business;
using rennenex.business.common;
using rennenex.util;
using humanresource.business.bi;
using humanresource.business.bo;

namespace humanresource.business.bo {
		/// <summary>
	/// Summary description for DefaultEducationBO, the default Business Object of the Education
	/// </summary>
		public class DefaultEducationBO:DefaultEducationBI,BusinessInterface,BaseBI {
		/// <summary>
		/// Shared backing field for both EDUCATIONID and IDValue, so setting either one changes the
		/// key every single-record call uses.
		/// </summary>
		private string	educationid;
		private string	employeeid;
		private string	startdate;
		private string	enddate;
		private string	degree;
		/// <summary>
		/// The SQL strings below use the literal column name shoolname, so this spelling must stay
		/// in step with them.
		/// </summary>
		private string	shoolname;
		private string	major;
		private string	description;


		/// <summary>
		/// A preset key for the next NewID read; null means NewID asks the database for a fresh
		/// one.
		/// </summary>
		private String newid;

		/// <summary>
		/// Raised by ProcessException for every caught error; extra subscribers receive it
		/// alongside the constructor's logging handler.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// Defaults to true, so queries set Chinese captions unless a caller turns
		/// IsShowChineseColumnName off.
		/// </summary>
		private bool bChinese = true;

		public DefaultEducationBO () {
			// Subscribing here keeps the event non-null when ProcessException invokes it, and
			// sends every error to the log.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
			}

		/// <summary>
		/// Note the argument order: the event args are built with the message first and the
		/// operation text second.
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg) {
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
			}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e) {
			// Only the message is logged; the operation text carried in the args is not written.
			Log.AddLog(e.ErrMsg);
			}

		public String EDUCATIONID {
			get{
				return educationid;
			}
			set{
				educationid=value;
			}
		}

		public String EMPLOYEEID {
			get{
				return employeeid;
			}
			set{
				employeeid=value;
			}
		}

		public String STARTDATE {
			get{
				return startdate;
			}
			set{
				startdate=value;
			}
		}

		public String ENDDATE {
			get{
				return enddate;
			}
			set{
				enddate=value;
			}
		}

		public String DEGREE {
			get{
				return degree;
			}
			set{
				degree=value;
			}
		}

		public String SHOOLNAME {
			get{
				return shoolname;
			}
			set{
				shoolname=value;
			}
		}

		public String MAJOR {
			get{
				return major;
			}
			set{
				major=value;
			}
		}

		public String DESCRIPTION {
			get{
				return description;
			}
			set{
				description=value;
			}
		}


		/// <summary>
		/// Affects only DataColumn.Caption on returned views; column names stay English, so code
		/// that indexes rows by name is unaffected.
		/// </summary>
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
		/// Alias of EDUCATIONID; UpdateRows sets it before calling Delete for each removed row.
		/// </summary>
		public String IDValue
		{
			get
			{
				return educationid;
			}
			set
			{
				educationid = value;
			}
		}

		/// <summary>
		/// Reading consumes a preset value. If a caller sets NewID to "E5", the first read returns
		/// "E5" and clears it, and the next read asks GetNewId("t_education").
		/// </summary>
		public String NewID
		{
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_education");
				else {
					String r = newid;
					// Clearing makes the preset single-use, so two inserts in a row cannot both
					// receive it.
					newid = null;
					return r;
				}
			}
			set
			{
				newid = value;
			}
		}


		/// <summary>
		/// strWhere is appended after WHERE exactly as given, so callers must supply valid,
		/// already-quoted SQL; null or empty returns all rows.
		/// </summary>
		public virtual DataView  QueryByCondition(String strWhere)
		{
			DataView retDataView = null;
			try {
				string sql = "SELECT educationid,employeeid,startdate,enddate,degree,shoolname,major,description FROM t_education";
				if (strWhere != null && strWhere.Length!=0) {
				sql += " WHERE " + strWhere;
			}

			retDataView = DBAccessFactory.GetDBAccess().QueryDataView(sql, "t_education");
		if (IsShowChineseColumnName )
			{
				// Captions are looked up by exact column name. A missing name yields null, the
				// assignment throws, and the catch returns the view with partial captions rather
				// than null.
				retDataView.Table.Columns["educationid"].Caption=("教育编号");
			retDataView.Table.Columns["employeeid"].Caption=("员工编号");
			retDataView.Table.Columns["startdate"].Caption=("开始日期");
			retDataView.Table.Columns["enddate"].Caption=("结束日期");
			retDataView.Table.Columns["degree"].Caption=("学历");
			retDataView.Table.Columns["shoolname"].Caption=("学校名称");
			retDataView.Table.Columns["major"].Caption=("专业");
			retDataView.Table.Columns["description"].Caption=("描述");
			}
			} 
			catch (Exception e)
            {
                this.ProcessException("检索数据集失败",e.Message);
            }
			// Null only when the query itself failed.
			return retDataView;
		}


		/// <summary>
		/// Fills all eight properties from the row whose key equals EDUCATIONID and returns true;
		/// with no match, the properties keep their old values and the method returns false.
		/// </summary>
		public virtual bool Retrieve () {

			bool retBool = false;
			string sql;

			try {
				// A null EDUCATIONID becomes '' in the WHERE clause.
				sql = "SELECT educationid,employeeid,startdate,enddate,degree,shoolname,major,description FROM t_education" + " WHERE educationid='"+(EDUCATIONID == null ? "" : StringConvert.ToSqlString(EDUCATIONID)) +"'";

				Object[] obj = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
	

				if (obj != null) {
					// obj holds values in SELECT order, so index 0 is educationid and index 7 is
					// description. A NULL column arrives as DBNull, whose ToString is "", so a
					// later Update writes that empty string back.
					EDUCATIONID = obj[0].ToString();
					EMPLOYEEID = obj[1].ToString();
					STARTDATE = obj[2].ToString();
					ENDDATE = obj[3].ToString();
					DEGREE = obj[4].ToString();
					SHOOLNAME = obj[5].ToString();
					MAJOR = obj[6].ToString();
					DESCRIPTION = obj[7].ToString();

					retBool = true;
				}			
			} 
			catch (Exception e)
            {
                this.ProcessException("检索单条记录失败",e.Message);
            }
			return retBool;
		}


		/// <summary>
		/// Returns the matching row count, or -1 when the query fails or returns no record; -1 must
		/// be told apart from a real 0.
		/// </summary>
		public virtual int GetCountByCondition(String strWhere)
		{
			try {
				string sql = "SELECT COUNT(*) FROM t_education";
				if ( strWhere != null && strWhere.Length!=0)
					sql += " WHERE " + strWhere;

				Object[] obj = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);

				if ( obj != null ) {
					return Convert.ToInt32(obj[0].ToString());
				}
			} catch (Exception e){
				this.ProcessException("根据条件删除记录失败",e.Message);
			}
			return -1;
		}

		/// <summary>
		/// An empty or null key returns false without touching the database; true means the
		/// statement ran, not that a row existed.
		/// </summary>
		public virtual bool Delete ()
		{
			bool retBool = false;
			string sql;

			if (EDUCATIONID!=null && EDUCATIONID.Length!=0)
			{
			try {	
				sql = "DELETE FROM t_education WHERE educationid='" + StringConvert.ToSqlString(EDUCATIONID) +"'";
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				retBool = true;
			} 				
			catch (Exception e)
			{
				this.ProcessException("删除记录失败",e.Message);
			}
			}
			return retBool;	
		}
		/// <summary>
		/// With null or empty strWhere no WHERE clause is added, and every row of t_education is
		/// deleted.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool retBool = false;
			string sql;

			try {	
				sql = "DELETE FROM t_education";
				if ( strWhere != null && strWhere.Length!=0)
					sql += " WHERE " + strWhere;

				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				retBool = true;
			} 				
			catch (Exception e)
			{
				this.ProcessException("根据条件删除记录失败",e.Message);
			}
            
			return retBool;	
		}

		/// <summary>
		/// Only non-null properties are written, so a property left null keeps its stored value. A
		/// key that is null or only spaces sends the call to Insert, which overwrites that key.
		/// </summary>
		public virtual bool Update ()
		{
			bool retBool = false;
			string sql;
			if (this.EDUCATIONID != null && this.EDUCATIONID.Trim().Length!=0 )
			{
			sql = "UPDATE t_education SET ";
			// The key is known non-null here, so the SET list always starts with it and each later
			// column can safely prefix a comma. Example: with only DEGREE also set, the result is
			// SET educationid='k',degree='d'.
			if(EDUCATIONID != null)
			{
				
				sql += "educationid='" + StringConvert.ToSqlString(EDUCATIONID) + "'";
			}
			if(EMPLOYEEID != null)
			{
				
				sql += ",";
				sql += "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
			}
			if(STARTDATE != null)
			{
				
				sql += ",";
				sql += "startdate='" + StringConvert.ToSqlString(STARTDATE) + "'";
			}
			if(ENDDATE != null)
			{
				
				sql += ",";
				sql += "enddate='" + StringConvert.ToSqlString(ENDDATE) + "'";
			}
			if(DEGREE != null)
			{
				
				sql += ",";
				sql += "degree='" + StringConvert.ToSqlString(DEGREE) + "'";
			}
			if(SHOOLNAME != null)
			{
				
				sql += ",";
				sql += "shoolname='" + StringConvert.ToSqlString(SHOOLNAME) + "'";
			}
			if(MAJOR != null)
			{
				
				sql += ",";
				sql += "major='" + StringConvert.ToSqlString(MAJOR) + "'";
			}
			if(DESCRIPTION != null)
			{
				
				sql += ",";
				sql += "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
			sql += " WHERE educationid='" + StringConvert.ToSqlString(EDUCATIONID) +"'";

				try {
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				retBool = true;
				} 
				catch(Exception e)
				{
					this.ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				retBool=Insert();
			}
			return retBool;	
		}

		/// <summary>
		/// Works in three passes, each under its own RowStateFilter: edited rows become UPDATEs,
		/// added rows INSERTs, and deleted rows go through Delete. All passes share one
		/// transaction, ended with true on success and false on any failure.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool retBool = false;
			try {
				ArrayList alCol = new ArrayList();
				// alCol keeps only the EducationEnColumn names present in the view's table, so a
				// narrower view writes just its own columns and any joined extra columns are
				// ignored.
				for (int i = 0; i < EducationEnColumn.Columns.Length; i++)
				{
					if (dv.Table.Columns[EducationEnColumn.Columns[i]] != null )
					{
						alCol.Add(EducationEnColumn.Columns[i]);
					}
				}
				string sql;

				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Changing RowStateFilter re-filters dv, so dv.Count and dv[i] refer only to rows
				// in the current state.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for ( int i= 0;i<dv.Count;i++ )
				{
					// Edited rows with a blank key are skipped, since their WHERE clause could not
					// target a row.
					if ( dv[i]["educationid"].ToString().Trim().Length != 0 )
					{
						sql = "UPDATE t_education SET ";
						for (int j = 0;j<alCol.Count;j++ )
						{
							if ( j > 0 )
							{
								sql += ",";
							}
							// A blank or whitespace-only cell is written as SQL null; other values
							// are trimmed before quoting.
							if ( dv[i][alCol[j].ToString()].ToString().Trim().Length == 0)
							{
								sql += alCol[j] + "=null";
							}
							else
							{
								sql += alCol[j] + "='" + StringConvert.ToSqlString(dv[i][alCol[j].ToString()].ToString().Trim()) + "'";
							}
							
						}
						sql += " WHERE educationid='" + StringConvert.ToSqlString(dv[i]["educationid"].ToString()) +"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					}

				}

				dv.RowStateFilter = DataViewRowState.Added;
				for ( int i= 0;i<dv.Count;i++ )				
				{
					sql = "INSERT INTO t_education (";
					for (int j = 0;j<alCol.Count;j++ )
					{
						if ( j > 0 )
						{
							sql += ",";
						}
						sql += alCol[j];
					}
					sql += ") VALUES (";
					// A keyless added row receives NewID in the view itself, so the new key is
					// written only if educationid is among alCol.
					if ( dv[i]["educationid"].ToString().Length == 0 )				
					dv[i]["educationid"] = this.NewID;
					for (int j = 0;j<alCol.Count;j++ )
					{
						if ( j > 0 )
						{
							sql += ",";
						}
						if ( dv[i][alCol[j].ToString()].ToString().Trim().Length == 0)
						{
							sql += "null";
						}
						else
						{
							// Unlike the UPDATE pass, values here are quoted untrimmed; Trim is
							// used only for the blank test.
							sql += "'" + StringConvert.ToSqlString(dv[i][alCol[j].ToString()].ToString()) + "'";
						}
						
					}
					sql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}

				// Under the Deleted filter, row views expose original values, so the key of a
				// removed row is still readable.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i=0;i<dv.Count;i++ )
				{
					IDValue = dv[i]["educationid"].ToString();
					// Delete catches its own errors and returns false, so this throw is what turns
					// a failed delete into a failed transaction.
					if (!this.Delete())
						throw new Exception("删除记录失败");

				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				retBool = true;
			} catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("更新多条记录失败",e.Message);
			}
			// Restores the normal current-rows view whether or not the batch succeeded.
			dv.RowStateFilter = DataViewRowState.CurrentRows;

			return retBool;	
		}

		public virtual bool Insert ()
		{
			bool retBool = false;
			// Any key the caller set is replaced; the only way to choose the key is to preset it
			// through NewID.
			EDUCATIONID = this.NewID;
			
			string sql;
			sql = "INSERT INTO t_education(";
			string sqlValue = ") VALUES (";


			// Null properties are left out of both the column list and the value list, so the
			// database decides their stored value.
			if(EDUCATIONID != null)
			{
				
				sql += "educationid";
				sqlValue += "'" + StringConvert.ToSqlString(EDUCATIONID) + "'";
			}
			if(EMPLOYEEID != null)
			{
				
				sql += ",";
				sqlValue += ",";
				sql += "employeeid";
				sqlValue += "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
			}
			if(STARTDATE != null)
			{
				
				sql += ",";
				sqlValue += ",";
				sql += "startdate";
				sqlValue += "'" + StringConvert.ToSqlString(STARTDATE) + "'";
			}
			if(ENDDATE != null)
			{
				
				sql += ",";
				sqlValue += ",";
				sql += "enddate";
				sqlValue += "'" + StringConvert.ToSqlString(ENDDATE) + "'";
			}
			if(DEGREE != null)
			{
				
				sql += ",";
				sqlValue += ",";
				sql += "degree";
				sqlValue += "'" + StringConvert.ToSqlString(DEGREE) + "'";
			}
			if(SHOOLNAME != null)
			{
				
				sql += ",";
				sqlValue += ",";
				sql += "shoolname";
				sqlValue += "'" + StringConvert.ToSqlString(SHOOLNAME) + "'";
			}
			if(MAJOR != null)
			{
				
				sql += ",";
				sqlValue += ",";
				sql += "major";
				sqlValue += "'" + StringConvert.ToSqlString(MAJOR) + "'";
			}
			if(DESCRIPTION != null)
			{
				
				sql += ",";
				sqlValue += ",";
				sql += "description";
				sqlValue += "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
			// Example: with only EMPLOYEEID set besides the key, the statement is INSERT INTO
			// t_education(educationid,employeeid) VALUES ('k','e').
			sql += sqlValue + ")";
                 
			try {
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				retBool = true;


			} catch (Exception e) {
				this.ProcessException("插入记录失败",e.Message);
			}

			return retBool;	
		}

		/// <summary>
		/// Inserts every row visible under dv's current RowStateFilter, not only added rows, in one
		/// transaction; keyless rows get NewID written into the view.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool retBool = false;
			try {
				// Column selection works the same way as in UpdateRows.
				ArrayList alCol = new ArrayList();
				for (int i = 0; i < EducationEnColumn.Columns.Length; i++)
				{
					if (dv.Table.Columns[EducationEnColumn.Columns[i]] != null )
					{
						alCol.Add(EducationEnColumn.Columns[i]);
					}
				}
				string sql;

				DBAccessFactory.GetDBAccess().BeginTransaction();
				for ( int i= 0;i<dv.Count;i++ )				
				{
					sql = "INSERT INTO t_education (";
					for (int j = 0;j<alCol.Count;j++ )
					{
						if ( j > 0 )
						{
							sql += ",";
						}
						sql += alCol[j];
					}
					sql += ") VALUES (";
					if ( dv[i]["educationid"] == null || dv[i]["educationid"].ToString().Length == 0 )				
					dv[i]["educationid"] = this.NewID;
					for (int j = 0;j<alCol.Count;j++ )
					{
						if ( j > 0 )
						{
							sql += ",";
						}
						if ( dv[i][alCol[j].ToString()].ToString().Trim().Length == 0)
						{
							sql += "null";
						}
						else
						{
							sql += "'" + StringConvert.ToSqlString(dv[i][alCol[j].ToString()].ToString()) + "'";
						}
						
					}
					sql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				retBool = true;
			} catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("新增多条记录失败",e.Message);
			}

			return retBool;	
		}



	}
}
