/*
 * Reads and writes bed-assignment records in v_lodging through the connection that
 * DBAccessFactory.GetDBAccess returns, with the instance's properties holding one record or a
 * DataView holding many. Single-record work goes through the properties: Retrieve fills them by
 * BEDID, Update writes the non-null ones back or falls through to Insert when BEDID is blank, and
 * Delete removes the record by BEDID. Batch work goes through UpdateRows and InsertRows, which
 * build one SQL statement per row inside a transaction and accept the view's changes only after a
 * commit. Failures in the query and write steps are caught, passed to ProcessException, and
 * reported as false, null or -1 instead of being rethrown.
 */
using System;
using rennenex.util;
using rennenex.db;
using rennenex.business;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	public class DefaultLodgingBO : DefaultLodgingBI
	{
		/// <summary>
		/// Backing fields, one per column of the SELECTs below. A null field means "not set", so
		/// Update and Insert leave that column out of their SQL.
		/// </summary>
		private string bedid;
		private string dormitoryname;
		private string dormitoryaddress;
		private string telephone;
		private string roomno;
		private string bedno;
		private string bedstatus;
		private string startdate;
		private string employeeno;
		private string employeename;
		private string employeeid;
		private string deptid;
		private string honor;
		private string equipment;
		private string description;
		private string roomid;
		private string deptname;
		/// <summary>
		/// Id that a caller supplies for the next insert; NewID hands it out once and then clears
		/// it.
		/// </summary>
		private string newid;

		/// <summary>
		/// Raised by ProcessException; the constructor attaches OnFireBusinessError, so raising it
		/// never meets a null delegate.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
	
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
		/// off.
		/// </summary>
		private bool bChinese = true;

		public DefaultLodgingBO()
		{
			FireBusinessError +=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Central error path for every catch block below: it raises FireBusinessError with the
		/// message and a short description of the failed operation.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// Logs only the error message; the operation description is carried in the event args but
		/// not written here.
		/// </summary>
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e) 
		{
			Log.AddLog(e.ErrMsg);
		}

		public string BEDID
		{
			set
			{
				this.bedid=value;
			}
			get
			{
				return bedid;
			}

		}  

		public string DORMITORYNAME
		{
			set
			{
				this.dormitoryname=value;
			}
			get
			{
				return dormitoryname;
			}

		}  

		public string DORMITORYADDRESS
		{
			set
			{
				this.dormitoryaddress=value;
			}
			get
			{
				return dormitoryaddress;
			}

		}  

		public string TELEPHONE
		{
			set
			{
				this.telephone=value;
			}
			get
			{
				return telephone;
			}

		}  

		public string ROOMNO
		{
			set
			{
				this.roomno=value;
			}
			get
			{
				return roomno;
			}

		}  

		public string BEDNO
		{
			set
			{
				this.bedno=value;
			}
			get
			{
				return bedno;
			}

		}  

		public string BEDSTATUS
		{
			set
			{
				this.bedstatus=value;
			}
			get
			{
				return bedstatus;
			}

		}  

		public string STARTDATE
		{
			set
			{
				this.startdate=value;
			}
			get
			{
				return startdate;
			}

		}  

		public string EMPLOYEENO
		{
			set
			{
				this.employeeno=value;
			}
			get
			{
				return employeeno;
			}

		}  

		public string EMPLOYEENAME
		{
			set
			{
				this.employeename=value;
			}
			get
			{
				return employeename;
			}

		}  

		public string EMPLOYEEID
		{
			set
			{
				this.employeeid=value;
			}
			get
			{
				return employeeid;
			}

		}  

		public string DEPTID
		{
			set
			{
				this.deptid=value;
			}
			get
			{
				return deptid;
			}

		}  

		public string HONOR
		{
			set
			{
				this.honor=value;
			}
			get
			{
				return honor;
			}

		}  

		public string EQUIPMENT
		{
			set
			{
				this.equipment=value;
			}
			get
			{
				return equipment;
			}

		}  

		public string DESCRIPTION
		{
			set
			{
				this.description=value;
			}
			get
			{
				return description;
			}

		}  

		public string ROOMID
		{
			set
			{
				this.roomid=value;
			}
			get
			{
				return roomid;
			}

		}  

		public string DEPTNAME
		{
			set
			{
				this.deptname=value;
			}
			get
			{
				return deptname;
			}

		}  

		public bool IsShowChineseColumnName
		{
			set
			{
				this.bChinese=value;
			}
			get
			{
				return this.bChinese;
			}

		}  

		/// <summary>
		/// Second name for the BEDID field; UpdateRows sets it to point Delete at each deleted row,
		/// which overwrites this object's BEDID.
		/// </summary>
		public string IDValue
		{
			set
			{ 
				this.bedid=value;
			}
			get
			{
				return bedid;
			}
		}

		/// <summary>
		/// Returns a caller-supplied id once, then falls back to asking the database layer for a
		/// fresh v_lodging id. For example, after NewID = "B9", the first read returns "B9" and the
		/// second read calls GetNewId.
		/// </summary>
		public virtual string NewID
		{
			get
			{
				if (newid != null)
				{
					// Clearing before returning keeps a supplied id from being used for two
					// inserts.
					string id = newid;
					newid = null;
					return id;
				}
				return DBAccessFactory.GetDBAccess().GetNewId("v_lodging");
			}
			set
			{
				this.newid = value;
			}
		}

		/// <summary>
		/// Runs a new unfiltered query on each access, so two reads return two separate views.
		/// </summary>
		public virtual System.Data.DataView LodgingDataView
		{
			get
			{
				return this.QueryByCondition(null);
			}
		}

		/// <summary>
		/// strWhere is added as raw SQL after WHERE; null or empty returns every row. Returns null
		/// when the query fails.
		/// </summary>
		public virtual System.Data.DataView QueryByCondition(string strWhere)
		{
			System.Data.DataView dv = null;
			try
			{
				string strSql = "SELECT bedid,dormitoryname,dormitoryaddress,telephone,roomno,bedno,bedstatus,startdate,employeeno,employeename,employeeid,deptid,honor,equipment,description,roomid,deptname FROM v_lodging";
				if (strWhere != null && strWhere.Length > 0)
				{
					strSql += " WHERE " + strWhere;
				}
				dv = DBAccessFactory .GetDBAccess().QueryDataView(strSql,"v_lodging");
				// Only captions change, so code that looks columns up by name works whether or not
				// this flag is set.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["bedid"].Caption = "床位编号";
					dv.Table.Columns["dormitoryname"].Caption = "宿舍名称";
					dv.Table.Columns["dormitoryaddress"].Caption = "宿舍地址";
					dv.Table.Columns["telephone"].Caption = "宿舍电话";
					dv.Table.Columns["roomno"].Caption = "房号";
					dv.Table.Columns["bedno"].Caption = "床号";
					dv.Table.Columns["bedstatus"].Caption = "床位状态";
					dv.Table.Columns["startdate"].Caption = "开始日期";
					dv.Table.Columns["employeeno"].Caption = "工号";
					dv.Table.Columns["employeename"].Caption = "员工姓名";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["deptid"].Caption = "部门编号";
					dv.Table.Columns["honor"].Caption = "荣誉";
					dv.Table.Columns["equipment"].Caption = "设备";
					dv.Table.Columns["description"].Caption = "备注";
					dv.Table.Columns["roomid"].Caption = "房编号";
					dv.Table.Columns["deptname"].Caption = "部门名称";
				}
			}
			catch (Exception ex)
			{
				this.ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}

		/// <summary>
		/// Loads one record by the current BEDID into the properties. Returns false when no row
		/// matches or the query fails, and leaves the properties unchanged in both cases.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bResult = false;
			try
			{
				string strSql = "SELECT bedid,dormitoryname,dormitoryaddress,telephone,roomno,bedno,bedstatus,startdate,employeeno,employeename,employeeid,deptid,honor,equipment,description,roomid,deptname FROM v_lodging";
				strSql += " WHERE bedid='"+StringConvert.ToSqlString(BEDID)+"'";
				
				object[] objValues = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if (objValues != null)
				{
					// The indexes follow the SELECT column order. A database null turns into ""
					// through DBNull.ToString, so after Retrieve those properties are empty
					// strings, not null, and a later Update writes them as '' instead of skipping
					// them.
					BEDID = objValues[0].ToString();
					DORMITORYNAME = objValues[1].ToString();
					DORMITORYADDRESS = objValues[2].ToString();
					TELEPHONE = objValues[3].ToString();
					ROOMNO = objValues[4].ToString();
					BEDNO = objValues[5].ToString();
					BEDSTATUS = objValues[6].ToString();
					STARTDATE = objValues[7].ToString();
					EMPLOYEENO = objValues[8].ToString();
					EMPLOYEENAME = objValues[9].ToString();
					EMPLOYEEID = objValues[10].ToString();
					DEPTID = objValues[11].ToString();
					HONOR = objValues[12].ToString();
					EQUIPMENT = objValues[13].ToString();
					DESCRIPTION = objValues[14].ToString();
					ROOMID = objValues[15].ToString();
					DEPTNAME = objValues[16].ToString();
					bResult = true;
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("检索单条记录失败",ex.Message);
			}
			return bResult;
		}

		/// <summary>
		/// Returns the row count for the optional raw WHERE clause. -1 marks a failure or a missing
		/// result, which keeps it apart from a real count of 0.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql = "SELECT COUNT(*) FROM v_lodging";
				if (strWhere != null && strWhere.Length > 0) strSql += " WHERE " + strWhere;
				object[] objValues = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if (objValues != null)
				{
					return Convert.ToInt32(objValues[0].ToString());
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("根据条件查询记录数失败",ex.Message);
			}
			return -1;
		}

		/// <summary>
		/// Does nothing and returns false when BEDID is null or empty, so a blank id never reaches
		/// the DELETE.
		/// </summary>
		public virtual bool Delete()
		{
			bool bResult = false;
			if (BEDID != null && BEDID.Length > 0)
			{
				try
				{
					string strSql = "DELETE FROM v_lodging";
				    strSql += " WHERE bedid='"+StringConvert.ToSqlString(BEDID)+"'"; 
					
					DBAccessFactory.GetDBAccess().ExecNonQuery (strSql);
					bResult = true;
				}
				catch(Exception ex)
				{
					this.ProcessException("删除记录失败",ex.Message);
				}
			}
			return bResult;
		}

		/// <summary>
		/// A null or empty strWhere produces a DELETE with no WHERE clause, which removes every row
		/// of v_lodging.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bResult = false;
			try
			{
				string strSql = "DELETE FROM v_lodging";
			    if (strWhere != null && strWhere.Length > 0) strSql += " WHERE " + strWhere;

				
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bResult = true;
			}
			catch(Exception ex)
			{
				this.ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bResult;
		}

		/// <summary>
		/// Writes the non-null properties to the row whose bedid matches BEDID; a null or
		/// whitespace BEDID sends the call to Insert instead.
		/// </summary>
		public virtual bool Update()
		{
			bool bResult = false;
			if (BEDID != null && BEDID.Trim().Length != 0) 
			{
				string strSql = "UPDATE v_lodging SET ";
                // bedid is always written first without a comma, so each later column can start
                // with one. Example: BEDID "B1", ROOMNO "101", all else null gives UPDATE
                // v_lodging SET bedid='B1',roomno='101' WHERE bedid='B1'.
                if (BEDID != null)
				{
					strSql += "bedid='" + StringConvert.ToSqlString(BEDID)+"'";
				}
				if (DORMITORYNAME != null)
				{
					strSql += ",";
					strSql += "dormitoryname='" + StringConvert.ToSqlString(DORMITORYNAME)+"'";
				}
				if (DORMITORYADDRESS != null)
				{
					strSql += ",";
					strSql += "dormitoryaddress='" + StringConvert.ToSqlString(DORMITORYADDRESS)+"'";
				}
				if (TELEPHONE != null)
				{
					strSql += ",";
					strSql += "telephone='" + StringConvert.ToSqlString(TELEPHONE)+"'";
				}
				if (ROOMNO != null)
				{
					strSql += ",";
					strSql += "roomno='" + StringConvert.ToSqlString(ROOMNO)+"'";
				}
				if (BEDNO != null)
				{
					strSql += ",";
					strSql += "bedno='" + StringConvert.ToSqlString(BEDNO)+"'";
				}
				if (BEDSTATUS != null)
				{
					strSql += ",";
					strSql += "bedstatus='" + StringConvert.ToSqlString(BEDSTATUS)+"'";
				}
				if (STARTDATE != null)
				{
					strSql += ",";
					strSql += "startdate='" + StringConvert.ToSqlString(STARTDATE)+"'";
				}
				if (EMPLOYEENO != null)
				{
					strSql += ",";
					strSql += "employeeno='" + StringConvert.ToSqlString(EMPLOYEENO)+"'";
				}
				if (EMPLOYEENAME != null)
				{
					strSql += ",";
					strSql += "employeename='" + StringConvert.ToSqlString(EMPLOYEENAME)+"'";
				}
				if (EMPLOYEEID != null)
				{
					strSql += ",";
					strSql += "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID)+"'";
				}
				if (DEPTID != null)
				{
					strSql += ",";
					strSql += "deptid='" + StringConvert.ToSqlString(DEPTID)+"'";
				}
				if (HONOR != null)
				{
					strSql += ",";
					strSql += "honor='" + StringConvert.ToSqlString(HONOR)+"'";
				}
				if (EQUIPMENT != null)
				{
					strSql += ",";
					strSql += "equipment='" + StringConvert.ToSqlString(EQUIPMENT)+"'";
				}
				if (DESCRIPTION != null)
				{
					strSql += ",";
					strSql += "description='" + StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				if (ROOMID != null)
				{
					strSql += ",";
					strSql += "roomid='" + StringConvert.ToSqlString(ROOMID)+"'";
				}
				if (DEPTNAME != null)
				{
					strSql += ",";
					strSql += "deptname='" + StringConvert.ToSqlString(DEPTNAME)+"'";
				}
				
				strSql += " WHERE bedid='"+StringConvert.ToSqlString(BEDID)+"'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bResult = true;
				}
				catch(Exception ex)
				{
					this.ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				// Insert assigns a new id, so after this call BEDID holds the id of the inserted
				// row.
				bResult = Insert();
			}
			return bResult;
		}

		/// <summary>
		/// Saves a DataView's edits in one transaction: modified rows are updated first, then added
		/// rows inserted, then deleted rows removed. Any failure rolls back all three steps.
		/// </summary>
		public virtual bool UpdateRows(System.Data.DataView dv)
		{
			bool bResult = false;
			try
			{
				System.Collections.ArrayList comun  = new System.Collections.ArrayList();

				// bedid is left out because it is the key in WHERE and is handled separately on
				// insert; columns missing from the view's table are skipped.
				for (int i=0;i<LodgingEnColumn.Columns.Length;i++)
				{
					if (LodgingEnColumn.Columns[i] != "bedid" && dv.Table.Columns[LodgingEnColumn.Columns[i]] != null) 
					{
						comun.Add(LodgingEnColumn.Columns[i]);
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();

				dv.RowStateFilter  = System.Data.DataViewRowState.ModifiedCurrent ;
				for (int row = 0;row<dv.Count;row++)
				{
					// Modified rows with a blank bedid have no key to match, so they are skipped.
					if (dv[row]["bedid"].ToString().Trim().Length != 0)
					{
						string strSql = "UPDATE v_lodging SET ";
						for (int j = 0; j<comun.Count;j++)
						{
							if (j > 0)
							{
								strSql += ",";
							}
							// A blank or whitespace value becomes SQL null; any other value is
							// trimmed before it is written.
							if (dv[row][comun[j].ToString()].ToString().Trim().Length == 0)
							{
								strSql += comun[j] + "=null";
							}
							else
							{
								strSql += comun[j] + "='" + StringConvert.ToSqlString(dv[row][comun[j].ToString()].ToString().Trim()) + "'";
							}
						}
						strSql +=" WHERE bedid='"+StringConvert.ToSqlString(dv[row]["bedid"].ToString())+"'";
						
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}

				// Switching the filter to Added makes dv.Count the number of new rows, so
				// GetNewIds returns one id per added row and ids[row] lines up with the row's
				// position.
				dv.RowStateFilter  = System.Data.DataViewRowState.Added ;
				if (dv.Count>0)
				{
					string[] ids = DBAccessFactory.GetDBAccess().GetNewIds("v_lodging",dv.Count);
					for (int row = 0;row<dv.Count;row++)
					{
						string strSql = "INSERT INTO v_lodging (bedid";
						for (int j = 0; j<comun.Count;j++)
						{
							strSql += ",";
							strSql += comun[j];
						}
						
						// A generated id is written back into the row; the row stays Added, so the
						// view's indexing stays stable, and after AcceptChanges the table holds
						// the id that was saved.
						if (dv[row]["bedid"].ToString().Length ==0) dv[row]["bedid"] = ids[row];
						strSql += ") VALUES ('"+StringConvert.ToSqlString(dv[row]["bedid"].ToString())+"'";
						
						for (int j =0;j<comun.Count;j++)
						{
							strSql += ",";
							if (dv[row][comun[j].ToString()].ToString().Trim().Length == 0)
							{
								strSql += "null";
							}
							else
							{
								// Unlike the update branch, inserted values are not trimmed.
								strSql += "'" + StringConvert.ToSqlString(dv[row][comun[j].ToString()].ToString()) + "'";
							}
						}

						strSql += ")";
						
						DBAccessFactory.GetDBAccess().ExecNonQuery (strSql);
					}
				}

				// Under the Deleted filter the view exposes each row's original values, which is
				// why bedid can still be read.
				dv.RowStateFilter  = System.Data.DataViewRowState.Deleted ;
				for (int row = 0;row<dv.Count;row++)
				{
					IDValue = dv[row]["bedid"].ToString();
					// Throwing forces the rollback below. Delete has already reported its own
					// error, so the failure is reported twice. Rows with an empty bedid are
					// skipped silently.
					if (!Delete() && IDValue.Length > 0) throw new Exception("删除记录失败");
				}

				// AcceptChanges runs only after the commit, so after a rollback the view's row
				// states stay pending and the same view can be saved again.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bResult = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			// Runs in both outcomes and restores the normal view of current rows after the filter
			// switches above.
			dv.RowStateFilter  = System.Data.DataViewRowState.CurrentRows ;
			return bResult;
		}

		/// <summary>
		/// Inserts the non-null properties as a new row under a fresh id from NewID. Because BEDID
		/// is always replaced, a caller who needs a chosen id must set NewID before the call.
		/// </summary>
		public virtual bool Insert()
		{
			bool bResult = false;
			// NewID is read outside the try, so a failure to get an id is not routed through
			// ProcessException.
			this.BEDID = NewID; 

			string strSql = "INSERT INTO v_lodging(";
			string values = ") VALUES (";

			if (BEDID != null)
			{
				strSql += "bedid";
				values += "'" + StringConvert.ToSqlString(BEDID) + "'";
			}
			if (DORMITORYNAME != null)
			{
				strSql += ",";
				values += ",";
				strSql += "dormitoryname";
				values += "'" + StringConvert.ToSqlString(DORMITORYNAME) + "'";
			}
			if (DORMITORYADDRESS != null)
			{
				strSql += ",";
				values += ",";
				strSql += "dormitoryaddress";
				values += "'" + StringConvert.ToSqlString(DORMITORYADDRESS) + "'";
			}
			if (TELEPHONE != null)
			{
				strSql += ",";
				values += ",";
				strSql += "telephone";
				values += "'" + StringConvert.ToSqlString(TELEPHONE) + "'";
			}
			if (ROOMNO != null)
			{
				strSql += ",";
				values += ",";
				strSql += "roomno";
				values += "'" + StringConvert.ToSqlString(ROOMNO) + "'";
			}
			if (BEDNO != null)
			{
				strSql += ",";
				values += ",";
				strSql += "bedno";
				values += "'" + StringConvert.ToSqlString(BEDNO) + "'";
			}
			if (BEDSTATUS != null)
			{
				strSql += ",";
				values += ",";
				strSql += "bedstatus";
				values += "'" + StringConvert.ToSqlString(BEDSTATUS) + "'";
			}
			if (STARTDATE != null)
			{
				strSql += ",";
				values += ",";
				strSql += "startdate";
				values += "'" + StringConvert.ToSqlString(STARTDATE) + "'";
			}
			if (EMPLOYEENO != null)
			{
				strSql += ",";
				values += ",";
				strSql += "employeeno";
				values += "'" + StringConvert.ToSqlString(EMPLOYEENO) + "'";
			}
			if (EMPLOYEENAME != null)
			{
				strSql += ",";
				values += ",";
				strSql += "employeename";
				values += "'" + StringConvert.ToSqlString(EMPLOYEENAME) + "'";
			}
			if (EMPLOYEEID != null)
			{
				strSql += ",";
				values += ",";
				strSql += "employeeid";
				values += "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
			}
			if (DEPTID != null)
			{
				strSql += ",";
				values += ",";
				strSql += "deptid";
				values += "'" + StringConvert.ToSqlString(DEPTID) + "'";
			}
			if (HONOR != null)
			{
				strSql += ",";
				values += ",";
				strSql += "honor";
				values += "'" + StringConvert.ToSqlString(HONOR) + "'";
			}
			if (EQUIPMENT != null)
			{
				strSql += ",";
				values += ",";
				strSql += "equipment";
				values += "'" + StringConvert.ToSqlString(EQUIPMENT) + "'";
			}
			if (DESCRIPTION != null)
			{
				strSql += ",";
				values += ",";
				strSql += "description";
				values += "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
			if (ROOMID != null)
			{
				strSql += ",";
				values += ",";
				strSql += "roomid";
				values += "'" + StringConvert.ToSqlString(ROOMID) + "'";
			}
			if (DEPTNAME != null)
			{
				strSql += ",";
				values += ",";
				strSql += "deptname";
				values += "'" + StringConvert.ToSqlString(DEPTNAME) + "'";
			}
			// values carries the matching value list, so the column list and the value list keep
			// the same order and count.
			strSql += values + ")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bResult = true;
			}
			catch(Exception ex)
			{
				this.ProcessException("插入记录失败",ex.Message);
			}
			return bResult;
		}

		/// <summary>
		/// Inserts every row visible in the view, whatever its row state, in one transaction. An
		/// empty or null view returns false without touching the database.
		/// </summary>
		public virtual bool InsertRows(System.Data.DataView dv)
		{
			bool bResult = false;
			if (dv == null || dv.Count == 0)
			{
				return false;
			}
			try
			{
				System.Collections.ArrayList comun = new System.Collections.ArrayList();
                // Ids are fetched before the transaction, one per visible row, even for rows that
                // already have a bedid.
                string[] ids = DBAccessFactory.GetDBAccess().GetNewIds("v_lodging",dv.Count);
				for (int i = 0; i<LodgingEnColumn.Columns.Length;i++)
				{
					// Unlike UpdateRows, bedid is included here when the table has it, so the id
					// is inserted as an ordinary column.
					if (dv.Table.Columns[LodgingEnColumn.Columns[i]] != null) 
					{
						comun.Add(LodgingEnColumn.Columns[i]);
					}
				}
				
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				for (int row = 0; row < dv.Count;row++)
				{
					string strSql = "INSERT INTO v_lodging ("; 
					for (int j = 0;j<comun.Count;j++)
					{
						if (j > 0) 
						{
							strSql +=	",";
						}
						strSql += comun[j];
					}
					strSql += ") VALUES (";
                    // Only rows with no bedid get a generated id; existing ids are kept.
                    if (dv[row]["bedid"] == null || dv[row]["bedid"].ToString().Length ==0) dv[row]["bedid"] = ids[row];
					for (int j = 0;j<comun.Count;j++)
					{
						if (j > 0)
						{
							strSql +=	",";
						}
						// A blank value becomes SQL null; any other value is written untrimmed.
						if (dv[row][comun[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql += "null";
						}
						else
						{
							strSql += "'" + StringConvert.ToSqlString(dv[row][comun[j].ToString()].ToString()) + "'";
						}
					}
					strSql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);	
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Accepting after the commit clears the Added states, so a second call would
				// insert the rows again only if the caller re-adds them.
				dv.Table.AcceptChanges();
				bResult = true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return bResult;
		}
	}
}
