/*
 * Maps rooms in t_room onto string properties and builds the SQL to query, count, insert, update
 * and delete rooms, either one at a time or in batches from a DataView. Each data method gets its
 * database access from DBAccessFactory and catches its own exceptions. It sends them through
 * ProcessException to the ce delegate, which logs by default, and returns null, false or -1
 * instead of throwing. Retrieve, Delete and Update key on ROOMID, and Update hands off to Insert
 * when ROOMID is blank. Insert takes its key from NewID. The batch methods pick rows by DataView
 * row state and run all their statements in one transaction.
 */
using System;
using System.Data;
using System.Collections;

using rennenex.business;

using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// DefaultRoomBO 的摘要说明。
	/// </summary>
	public class DefaultRoomBO:DefaultRoomBI
	{
		/// <summary>
		/// Backing fields for the room columns, all held as strings; a null value is what Update
		/// and Insert use to leave a column out of the statement.
		/// </summary>
		private string roomid;
		private string dormitoryid;
		private string roomno;
		private string status;
		private string bednumber;
		private string honor;
		private string equipment;
		private string description;
		private string deptid;
		private string waterfeesallowance;
		private string elecpricesallowance;
		/// <summary>
		/// One-shot key set through NewID; the getter hands it out once and then clears it.
		/// </summary>
		string newid;
        
        /// <summary>
        /// Single multicast delegate that the constructor and the FireBusinessError accessors both
        /// combine into, and that ProcessException invokes.
        /// </summary>
        private BusinessErrorEventHandler ce;
        //构造器定义
        public DefaultRoomBO()
        {
            // Subscribing the logger here means ce is non-null when ProcessException runs, unless
            // a caller later removes this handler through the event.
            ce += new BusinessErrorEventHandler(OnFireBusinessError);
        }
        /// <summary>
        /// Custom accessors attach outside handlers to the same delegate as the built-in logger, so
        /// each error reaches all of them.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError
        {
            add
            {
                ce = (BusinessErrorEventHandler)BusinessErrorEventHandler.Combine(ce, value);
            }

            remove
            {
                ce = (BusinessErrorEventHandler)BusinessErrorEventHandler.Remove(ce, value);
            }
        }
        //异常处理函数定义
        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            ce(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
        }
        protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
        {
            // This handler logs only the error message; the operation text carried in the args is
            // not written.
            rennenex.business.Log.AddLog(e.ErrMsg);
        }
        /// <summary>
        /// Starts as true, so QueryByCondition sets captions unless a caller turns this off.
        /// </summary>
        bool bChinese = true;
		public string ROOMID
		{
			get
			{
				return roomid;
			} // end of get
            
			set
			{
				roomid=value;
			} // end of set
		}//end of ROOMID

		public string DORMITORYID
		{
			get
			{
				return dormitoryid;
			} // end of get
            
			set
			{
				dormitoryid=value;
			} // end of set
		}//end of DORMITORYID

		public string ROOMNO
		{
			get
			{
				return roomno;
			} // end of get
            
			set
			{
				roomno=value;
			} // end of set
		}//end of ROOMNO

		public string STATUS
		{
			get
			{
				return status;
			} // end of get
            
			set
			{
				status=value;
			} // end of set
		}//end of STATUS

		public string BEDNUMBER
		{
			get
			{
				return bednumber;
			} // end of get
            
			set
			{
				bednumber=value;
			} // end of set
		}//end of BEDNUMBER

		public string HONOR
		{
			get
			{
				return honor;
			} // end of get
            
			set
			{
				honor=value;
			} // end of set
		}//end of HONOR

		public string EQUIPMENT
		{
			get
			{
				return equipment;
			} // end of get
            
			set
			{
				equipment=value;
			} // end of set
		}//end of EQUIPMENT

		public string DESCRIPTION
		{
			get
			{
				return description;
			} // end of get
            
			set
			{
				description=value;
			} // end of set
		}//end of DESCRIPTION

		public string DEPTID
		{
			get
			{
				return deptid;
			} // end of get
            
			set
			{
				deptid=value;
			} // end of set
		}//end of DEPTID

		public string WATERFEESALLOWANCE
		{
			get
			{
				return waterfeesallowance;
			} // end of get
            
			set
			{
				waterfeesallowance=value;
			} // end of set
		}//end of WATERFEESALLOWANCE

		public string ELECPRICESALLOWANCE
		{
			get
			{
				return elecpricesallowance;
			} // end of get
            
			set
			{
				elecpricesallowance=value;
			} // end of set
		}//end of ELECPRICESALLOWANCE

		public bool IsShowChineseColumnName
		{
			get
			{
				return bChinese;
			} // end of get
            
			set
			{
				bChinese=value;
			} // end of set
		}//end of IsShowChineseColumnName


		/// <summary>
		/// Same backing field as ROOMID; UpdateRows sets the key through this before each Delete
		/// call.
		/// </summary>
		public string IDValue
		{
			get
			{
				return roomid;
			} // end of get
            
			set
			{
				roomid=value;
			} // end of set
		}//end of IDValue



	/// <summary>
	/// 自动生成编号
	/// </summary>
	public virtual string NewID
	{
		get
		{
			// With no preset value, each read asks the database for a new t_room key, so two reads
			// make two calls.
			if (newid == null)
			{
				return rennenex.db.DBAccessFactory.GetDBAccess().GetNewId("t_room");
			}
			else 
			{
				// Clearing after the read makes a preset key apply to exactly one Insert; later
				// reads go back to the database.
				string sReturn = newid;
				newid = null;
				return sReturn;
			}
		}
		set
		{
			newid = value;
		}
	}
	public virtual DataView QueryByCondition(string strWhere)
	{
		DataView dv = null;
		try
		{
			string sql = "SELECT roomid,dormitoryid,roomno,status,bednumber,honor,equipment,description,deptid,WATERFEESallowance,ELECPRICESallowance FROM t_room";

			// A null or empty filter returns every room; otherwise strWhere is appended as given
			// after WHERE.
			if (strWhere != null && strWhere.Length > 0) 
			{
				sql = sql + " WHERE " + strWhere;
			}
			dv = rennenex.db.DBAccessFactory.GetDBAccess().QueryDataView(sql, "t_room");
			// Captions are looked up by column name, so a missing column throws inside the try and
			// the already assigned view is returned with only some captions set.
			if (IsShowChineseColumnName)
			{
				dv.Table.Columns["roomid"].Caption = "房间编号";
				dv.Table.Columns["dormitoryid"].Caption = "宿舍编号";
				dv.Table.Columns["roomno"].Caption = "房号";
				dv.Table.Columns["status"].Caption = "状态";
				dv.Table.Columns["bednumber"].Caption = "床位数";
				dv.Table.Columns["honor"].Caption = "获得荣誉";
				dv.Table.Columns["equipment"].Caption = "装备";
				dv.Table.Columns["description"].Caption = "备注";
				dv.Table.Columns["deptid"].Caption = "部门编号";
				dv.Table.Columns["WATERFEESallowance"].Caption = "水量补贴";
				dv.Table.Columns["ELECPRICESallowance"].Caption = "电量补贴";
			}
		}
		catch(Exception e)
		{
			// If the query itself threw, dv is still null here, so callers must check for null.
			ProcessException("检索数据集失败", e.Message);
		}
		return dv;
	}
	public virtual bool Retrieve()
	{
		bool bReturn = false;
		try
		{
			// The select order fixes the indexes read below, from 0 for roomid to 10 for
			// ELECPRICESallowance.
			string sql = "SELECT roomid,dormitoryid,roomno,status,bednumber,honor,equipment,description,deptid,WATERFEESallowance,ELECPRICESallowance FROM t_room WHERE roomid='" + rennenex.util.StringConvert.ToSqlString(ROOMID) + "'";
			object[] rowValue = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
			// With no matching row the properties keep their old values and false is returned.
			if (rowValue!=null)
			{
				ROOMID = rowValue[0].ToString();
				DORMITORYID = rowValue[1].ToString();
				ROOMNO = rowValue[2].ToString();
				STATUS = rowValue[3].ToString();
				BEDNUMBER = rowValue[4].ToString();
				HONOR = rowValue[5].ToString();
				EQUIPMENT = rowValue[6].ToString();
				DESCRIPTION = rowValue[7].ToString();
				DEPTID = rowValue[8].ToString();
				WATERFEESALLOWANCE = rowValue[9].ToString();
				ELECPRICESALLOWANCE = rowValue[10].ToString();
				bReturn = true;
			}
		}
		catch (Exception e)
		{
			ProcessException("检索单条记录失败", e.Message);
		}
		return bReturn;
	}
	public virtual int GetCountByCondition(string strWhere)
	{
		try
		{
			string sql = "SELECT COUNT(*) FROM t_room";
			if (strWhere != null && strWhere.Length > 0) sql = sql + " WHERE " + strWhere;
			object[] rowValue = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
			if (rowValue!=null)
			{
				return Convert.ToInt32(rowValue[0].ToString());
			}
		}
		catch(Exception e) 
		{
			ProcessException("根据条件查询记录数失败", e.Message);
		}
		// -1 stands for both "no row returned" and "query failed", and is distinct from a real
		// count of 0.
		return -1;
	}
	public virtual bool Delete()
	{
		bool bReturn = false;
		// Without a key nothing runs and false is returned; otherwise true means the statement ran
		// without error, even if no row matched.
		if (ROOMID != null && ROOMID.Length > 0)
		{
			try
			{
				string sql = "DELETE FROM t_room WHERE roomid='"+rennenex.util.StringConvert.ToSqlString(ROOMID)+"'";
				rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				bReturn = true;
			}
			catch(Exception e) 
			{
			    ProcessException("删除记录失败", e.Message);
			}
		}
		return bReturn;
	}
	public virtual bool DeleteByCondition(string strWhere)
	{
		bool bReturn = false;
		try
		{
			string sql = "DELETE FROM t_room";
			// A null or empty filter adds no WHERE, so every row in t_room is deleted.
			if (strWhere != null && strWhere.Length > 0) sql = sql + " WHERE " + strWhere;
			rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
			bReturn = true;
		}
		catch(Exception e) 
		{
			ProcessException("根据条件删除记录失败", e.Message);
		}
		return bReturn;
	}
	public virtual bool Update()
	{
		bool bReturn = false;
		// A null or blank key sends control to Insert, which assigns a key from NewID.
		if (ROOMID != null && ROOMID.Trim().Length > 0)
		{
			string sql = "UPDATE t_room SET ";
			// roomid is always written first, since the outer check guarantees it, which is why
			// every later field starts with a comma.
			if (ROOMID != null)
			{
				sql = sql + "roomid='" + rennenex.util.StringConvert.ToSqlString(ROOMID) + "'";
			}
			// Null properties are left out so their columns keep stored values, while an empty
			// string is written as ''.
			if (DORMITORYID != null)
			{
				sql += ",";
				sql = sql + "dormitoryid='" + rennenex.util.StringConvert.ToSqlString(DORMITORYID) + "'";
			}
			if (ROOMNO != null)
			{
				sql += ",";
				sql = sql + "roomno='" + rennenex.util.StringConvert.ToSqlString(ROOMNO) + "'";
			}
			if (STATUS != null)
			{
				sql += ",";
				sql = sql + "status='" + rennenex.util.StringConvert.ToSqlString(STATUS) + "'";
			}
			// BEDNUMBER and the two allowances are also skipped when blank, so this method cannot
			// set them to an empty value.
			if (BEDNUMBER != null && BEDNUMBER.Trim().Length > 0)
			{
				sql += ",";
				sql = sql + "bednumber='" + rennenex.util.StringConvert.ToSqlString(BEDNUMBER) + "'";
			}
			if (HONOR != null)
			{
				sql += ",";
				sql = sql + "honor='" + rennenex.util.StringConvert.ToSqlString(HONOR) + "'";
			}
			if (EQUIPMENT != null)
			{
				sql += ",";
				sql = sql + "equipment='" + rennenex.util.StringConvert.ToSqlString(EQUIPMENT) + "'";
			}
			if (DESCRIPTION != null)
			{
				sql += ",";
				sql = sql + "description='" + rennenex.util.StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
			if (DEPTID != null)
			{
				sql += ",";
				sql = sql + "deptid='" + rennenex.util.StringConvert.ToSqlString(DEPTID) + "'";
			}
			if (WATERFEESALLOWANCE != null && WATERFEESALLOWANCE.Trim().Length > 0)
			{
				sql += ",";
				sql = sql + "WATERFEESallowance='" + rennenex.util.StringConvert.ToSqlString(WATERFEESALLOWANCE) + "'";
			}
			if (ELECPRICESALLOWANCE != null && ELECPRICESALLOWANCE.Trim().Length > 0)
			{
				sql += ",";
				sql = sql + "ELECPRICESallowance='" + rennenex.util.StringConvert.ToSqlString(ELECPRICESALLOWANCE) + "'";
			}
			// Example: ROOMID "R1", ROOMNO "101" and all others null give SET
			// roomid='R1',roomno='101' WHERE roomid='R1', with each value passed through
			// ToSqlString.
			sql = sql + " WHERE roomid='" + rennenex.util.StringConvert.ToSqlString(ROOMID) + "'";
			try
			{
				rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				bReturn = true;
			}
			catch(Exception e) 
			{
				ProcessException("更新记录失败", e.Message);
			}
		}
		else
		{
			bReturn = Insert();
		}
		return bReturn;
	}

	public virtual bool UpdateRows(DataView dv)
	{
		bool bReturn = false;
		try
		{
			// The columns to write are the RoomEnColumn.Columns entries present in the view's
			// table, excluding roomid, which is used as the key.
			ArrayList changedColumn = new ArrayList();
			for (int jdex=0; jdex<RoomEnColumn.Columns.Length; jdex++)
			{
				if (RoomEnColumn.Columns[jdex]!="roomid" && dv.Table.Columns[RoomEnColumn.Columns[jdex]] != null)
				{
					changedColumn.Add(RoomEnColumn.Columns[jdex]);
				}
			}
			// The updates, inserts and deletes below share this transaction, and any exception
			// rolls all of them back in the catch.
			rennenex.db.DBAccessFactory.GetDBAccess().BeginTransaction();
			// Only modified rows are shown, with their current values; rows whose roomid is blank
			// are skipped.
			dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
			string sql = "";
			for (int idex=0; idex<dv.Count; idex++)
			{
				if (dv[idex]["roomid"].ToString().Trim().Length>0)
				{
					sql = "UPDATE t_room SET ";
					for (int jdex=0; jdex<changedColumn.Count; jdex++)
					{
						if (jdex > 0)
						{
							sql += ",";
						}
						// Blank cells are written as SQL null, and other values are trimmed before
						// quoting.
						if (dv[idex][changedColumn[jdex].ToString()].ToString().Trim().Length == 0)
						{
							sql += changedColumn[jdex].ToString() + "=null";
						}
						else
			            sql += changedColumn[jdex].ToString() + "='" + rennenex.util.StringConvert.ToSqlString(dv[idex][changedColumn[jdex].ToString()].ToString().Trim()) + "'";
					}
					sql = sql + " WHERE roomid='" + rennenex.util.StringConvert.ToSqlString(dv[idex]["roomid"].ToString()) + "'";
					rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
			}
			// Writing roomid into an Added row keeps it Added, so the count and indexes stay
			// stable through this loop.
			dv.RowStateFilter = DataViewRowState.Added;
			if (dv.Count > 0)
			{
				// One key is requested per added row, but a row's key is used only when its roomid
				// is empty, so the other keys go unused.
				string[] strNewIds = rennenex.db.DBAccessFactory.GetDBAccess().GetNewIds("t_room", dv.Count);
				for (int idex=0; idex<dv.Count; idex++)
				{
					sql = "INSERT INTO t_room (roomid";
					for (int jdex=0; jdex<changedColumn.Count; jdex++)
					{
						sql += ",";
						sql += changedColumn[jdex];
					}
					if (dv[idex]["roomid"].ToString().Length == 0) dv[idex]["roomid"] = strNewIds[idex];
					// Unlike the update path, inserted values are checked for blankness but are
					// not trimmed.
					sql = sql + ") VALUES ('" + rennenex.util.StringConvert.ToSqlString(dv[idex]["roomid"].ToString())+ "'";
					for (int jdex=0; jdex<changedColumn.Count; jdex++)
					{
						sql += ",";
						if (dv[idex][changedColumn[jdex].ToString()].ToString().Trim().Length == 0)
						{
							sql += "null";
						}
						else
							sql = sql + "'" + rennenex.util.StringConvert.ToSqlString(dv[idex][changedColumn[jdex].ToString()].ToString()) + "'" ;
					}
					sql += ")";
					rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
			}
			// Under this filter, deleted rows expose their original values, so roomid reads the
			// stored key.
			dv.RowStateFilter = DataViewRowState.Deleted;
			for (int idex=0; idex<dv.Count; idex++)
			{
				// This overwrites ROOMID on this object, so after the loop it holds the last
				// deleted key.
				IDValue = dv[idex]["roomid"].ToString();
				// Delete catches its own errors and returns false; throwing here turns that into a
				// rollback of the whole batch.
				if (!Delete()) throw new Exception("删除记录失败");
			}
			rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(true);
			// Row states are accepted only after the commit, so after a failure the table keeps
			// its pending changes.
			dv.Table.AcceptChanges();
			bReturn = true;
		}
		catch (Exception e)
		{
			rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
			ProcessException("更新多条记录失败", e.Message);
		}
		// Runs on both the success and the failure path, restoring the view to its current rows.
		dv.RowStateFilter = DataViewRowState.CurrentRows;
		return bReturn;
	}

	public virtual bool Insert()
	{
		bool bReturn = false;
		// Any ROOMID set earlier is replaced by a preset NewID or by a fresh key from the
		// database.
		ROOMID = NewID;

		// The column list in sql and the value list in tmpSql grow in step, so each column lines
		// up with its value.
		string sql = "INSERT INTO t_room(";
		string tmpSql = ") VALUES (";
		if (ROOMID != null)
		{
			sql += "roomid";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(ROOMID) + "'";
		}
		if (DORMITORYID != null)
		{
			sql += ",";
			tmpSql += ",";
			sql += "dormitoryid";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(DORMITORYID) + "'";
		}
		if (ROOMNO != null)
		{
			sql += ",";
			tmpSql += ",";
			sql += "roomno";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(ROOMNO) + "'";
		}
		if (STATUS != null)
		{
			sql += ",";
			tmpSql += ",";
			sql += "status";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(STATUS) + "'";
		}
		// As in Update, a blank BEDNUMBER or allowance is left out of the column list entirely.
		if (BEDNUMBER != null && BEDNUMBER.Trim().Length > 0)
		{
			sql += ",";
			tmpSql += ",";
			sql += "bednumber";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(BEDNUMBER) + "'";
		}
		if (HONOR != null)
		{
			sql += ",";
			tmpSql += ",";
			sql += "honor";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(HONOR) + "'";
		}
		if (EQUIPMENT != null)
		{
			sql += ",";
			tmpSql += ",";
			sql += "equipment";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(EQUIPMENT) + "'";
		}
		if (DESCRIPTION != null)
		{
			sql += ",";
			tmpSql += ",";
			sql += "description";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(DESCRIPTION) + "'";
		}
		if (DEPTID != null)
		{
			sql += ",";
			tmpSql += ",";
			sql += "deptid";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(DEPTID) + "'";
		}
		if (WATERFEESALLOWANCE != null && WATERFEESALLOWANCE.Trim().Length > 0)
		{
			sql += ",";
			tmpSql += ",";
			sql += "WATERFEESallowance";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(WATERFEESALLOWANCE) + "'";
		}
		if (ELECPRICESALLOWANCE != null && ELECPRICESALLOWANCE.Trim().Length > 0)
		{
			sql += ",";
			tmpSql += ",";
			sql += "ELECPRICESallowance";
			tmpSql = tmpSql + "'" + rennenex.util.StringConvert.ToSqlString(ELECPRICESALLOWANCE) + "'";
		}
		sql = sql + tmpSql + ")";
		try
		{
			rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
			bReturn = true;
		}
		catch(Exception e) 
		{
			ProcessException("插入记录失败", e.Message);
		}
		return bReturn;
	}

	public virtual bool InsertRows(DataView dv)
	{
		bool bReturn = false;
		// A null or empty view returns false before any key is requested or any transaction is
		// opened.
		if (dv == null || dv.Count == 0)
		{
			return false;
		}
		try
		{
			ArrayList changedColumn = new ArrayList();
			// Keys are requested before the transaction starts, one for each row in the view.
			string[] strNewIds = rennenex.db.DBAccessFactory.GetDBAccess().GetNewIds("t_room", dv.Count);
			// Unlike UpdateRows, roomid stays in the column list if the table has it, and is
			// written like any other column.
			for (int jdex=0; jdex<RoomEnColumn.Columns.Length; jdex++)
			{
				if (dv.Table.Columns[RoomEnColumn.Columns[jdex]] != null)
				{
					changedColumn.Add(RoomEnColumn.Columns[jdex]);
				}
			}
			rennenex.db.DBAccessFactory.GetDBAccess().BeginTransaction();
			string sql="";
			// No RowStateFilter is set, so every row visible under the view's existing filter is
			// inserted, whatever its state.
			for (int idex=0; idex<dv.Count; idex++)
			{
				sql = "INSERT INTO t_room (";
				for (int jdex=0; jdex<changedColumn.Count; jdex++)
				{
					if (jdex > 0)
					{
						sql += ",";
					}
					sql += changedColumn[jdex];
				}
				sql += ") VALUES (";

				// Example: with three rows where only the second has an empty roomid, that row
				// gets strNewIds[1] and the other two keys go unused.
				if (dv[idex]["roomid"] == null || dv[idex]["roomid"].ToString().Length == 0) dv[idex]["roomid"] = strNewIds[idex];
				for (int jdex=0; jdex<changedColumn.Count; jdex++)
				{
					if (jdex > 0)
					{
						sql += ",";
					}
					if (dv[idex][changedColumn[jdex].ToString()].ToString().Trim().Length == 0)
					{
						sql += "null";
					}
					else
						sql = sql + "'" + rennenex.util.StringConvert.ToSqlString(dv[idex][changedColumn[jdex].ToString()].ToString()) + "'" ;
				}
				sql += ")";
				rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
			}
			rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(true);
			dv.Table.AcceptChanges();
			bReturn = true;
		}
		catch (Exception e)
		{
			rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
			ProcessException("新增多条记录失败", e.Message);
		}
		return bReturn;
	}
	}	
}
