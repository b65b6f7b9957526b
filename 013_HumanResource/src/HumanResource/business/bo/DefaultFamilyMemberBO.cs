/*
 * Maps one t_familymember row onto string properties and reads and writes that table through
 * DBAccessFactory.GetDBAccess(). Retrieve, Update, Insert and Delete use FAMILYMEMBERID and the
 * other properties as their state, while QueryByCondition, DeleteByCondition and the row-batch
 * methods work from WHERE text or a DataView. Parameters are built by pairing
 * FamilyMemberEnColumn.Columns by index with Values() or with a row's values, so that array's
 * order must match the property order. Errors inside each method's try block go to
 * ProcessException, which logs them, and the method returns null, false or -1 instead of throwing.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// FamilyMemberBO 的缺省实现（表 t_familymember）
	/// </summary>
	public class DefaultFamilyMemberBO : DefaultFamilyMemberBI
	{
		/// <summary>
		/// ProcessException raises this event; the constructor subscribes the logger, and callers
		/// can add handlers of their own.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName; it is true by default, so QueryByCondition sets Chinese
		/// captions unless a caller turns this off.
		/// </summary>
		bool bChinese = true;

		/// <summary>
		/// The column order here fixes the indexes Retrieve reads, from values[0] for
		/// familymemberid to values[11] for address.
		/// </summary>
		const string SELECTSQL = "SELECT familymemberid,employeeid,membername,relationship,workplace,postion,telephone,description,membertype,sex,birthday,address FROM t_familymember";

		public DefaultFamilyMemberBO()
		{
			// Subscribing here keeps FireBusinessError non-null, so ProcessException can raise it
			// without a null check.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The event is raised synchronously; with only the constructor's handler attached,
			// just strErrMsg reaches the log and strOperateInfo is dropped.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		#region FamilyMemberEnColumn Members

		string familymemberid;
		public string FAMILYMEMBERID
		{
			get { return familymemberid; }
			set { familymemberid = value; }
		}

		string employeeid;
		public string EMPLOYEEID
		{
			get { return employeeid; }
			set { employeeid = value; }
		}

		string membername;
		public string MEMBERNAME
		{
			get { return membername; }
			set { membername = value; }
		}

		string relationship;
		public string RELATIONSHIP
		{
			get { return relationship; }
			set { relationship = value; }
		}

		string workplace;
		public string WORKPLACE
		{
			get { return workplace; }
			set { workplace = value; }
		}

		string postion;
		public string POSTION
		{
			get { return postion; }
			set { postion = value; }
		}

		string telephone;
		public string TELEPHONE
		{
			get { return telephone; }
			set { telephone = value; }
		}

		string description;
		public string DESCRIPTION
		{
			get { return description; }
			set { description = value; }
		}

		string membertype;
		public string MEMBERTYPE
		{
			get { return membertype; }
			set { membertype = value; }
		}

		string sex;
		public string SEX
		{
			get { return sex; }
			set { sex = value; }
		}

		string birthday;
		public string BIRTHDAY
		{
			get { return birthday; }
			set { birthday = value; }
		}

		string address;
		public string ADDRESS
		{
			get { return address; }
			set { address = value; }
		}

		#endregion

		#region BusinessInterface Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// IDValue and FAMILYMEMBERID share the familymemberid field, so setting either one changes
		/// both.
		/// </summary>
		public string IDValue
		{
			get { return familymemberid; }
			set { familymemberid = value; }
		}

		/// <summary>
		/// A preset id is handed out only once: the getter returns it and clears it, and later
		/// reads fall back to GetNewId on t_familymember. For example, setting NewID to "A" and
		/// then reading it twice gives "A" first and a generated id second.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_familymember");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 生成SQL参数（空串存为null）
		/// </summary>
		IDataParameter Param(string strName, object value)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// Null and empty values both become DBNull, so TELEPHONE = "" writes NULL into the
			// telephone column.
			param.Value = (value == null || value.ToString().Length == 0) ? DBNull.Value : value;
			return param;
		}

		/// <summary>
		/// 以当前属性值（或数据行的值）生成全部列的参数
		/// </summary>
		IDataParameter[] Params(object[] values)
		{
			// Creates one parameter for each FamilyMemberEnColumn.Columns entry and gives
			// Columns[i] the value values[i], so values must be at least as long and in the same
			// column order.
			IDataParameter[] ps = new IDataParameter[FamilyMemberEnColumn.Columns.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				ps[i] = Param(FamilyMemberEnColumn.Columns[i], values[i]);
			}
			return ps;
		}

		object[] Values()
		{
			// The order must match FamilyMemberEnColumn.Columns, because Params pairs the two by
			// index.
			return new object[] { FAMILYMEMBERID, EMPLOYEEID, MEMBERNAME, RELATIONSHIP, WORKPLACE, POSTION, TELEPHONE, DESCRIPTION, MEMBERTYPE, SEX, BIRTHDAY, ADDRESS };
		}

		object[] RowValues(DataRowView drv)
		{
			object[] values = new object[FamilyMemberEnColumn.Columns.Length];
			for (int i = 0; i < values.Length; i++)
			{
				// A column missing from the view's table leaves a null slot, which Param turns
				// into DBNull, so an update from a partial view writes NULL into that column.
				if (drv.DataView.Table.Columns.Contains(FamilyMemberEnColumn.Columns[i]))
					values[i] = drv[FamilyMemberEnColumn.Columns[i]];
			}
			return values;
		}

		/// <summary>
		/// 按条件检索家庭成员
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string strQuery = SELECTSQL;
				// strWhere is appended as raw SQL text; null or empty text returns all rows.
				if (strWhere != null && strWhere.Length > 0)
				{
					strQuery = strQuery + " WHERE " + strWhere;
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_familymember");
				// Captions are paired by index between FamilyMemberEnColumn.Columns and
				// FamilyMemberCnColumn.Columns. A length or name mismatch throws inside the try,
				// and dv is then returned with only some captions set.
				if (IsShowChineseColumnName)
				{
					for (int i = 0; i < FamilyMemberEnColumn.Columns.Length; i++)
					{
						dv.Table.Columns[FamilyMemberEnColumn.Columns[i]].Caption = FamilyMemberCnColumn.Columns[i];
					}
				}
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return dv;
		}

		/// <summary>
		/// 检索出单条记录
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bRetrieve = false;
			try
			{
				// Looks the row up by the current FAMILYMEMBERID. When QueryOneRecord returns
				// null, the properties are left unchanged and false is returned.
				object[] values = DBAccessFactory.GetDBAccess().QueryOneRecord(SELECTSQL + " WHERE familymemberid=@familymemberid", new IDataParameter[] { Param("familymemberid", FAMILYMEMBERID) });
				if (values != null)
				{
					// The checks catch only null. If the record holds DBNull instead, the property
					// gets DBNull's ToString result, an empty string.
					FAMILYMEMBERID = values[0] == null ? null : values[0].ToString();
					EMPLOYEEID = values[1] == null ? null : values[1].ToString();
					MEMBERNAME = values[2] == null ? null : values[2].ToString();
					RELATIONSHIP = values[3] == null ? null : values[3].ToString();
					WORKPLACE = values[4] == null ? null : values[4].ToString();
					POSTION = values[5] == null ? null : values[5].ToString();
					TELEPHONE = values[6] == null ? null : values[6].ToString();
					DESCRIPTION = values[7] == null ? null : values[7].ToString();
					MEMBERTYPE = values[8] == null ? null : values[8].ToString();
					SEX = values[9] == null ? null : values[9].ToString();
					BIRTHDAY = values[10] == null ? null : values[10].ToString();
					ADDRESS = values[11] == null ? null : values[11].ToString();
					bRetrieve = true;
				}
			}
			catch (Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return bRetrieve;
		}

		/// <summary>
		/// 根据条件检索记录数
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM t_familymember";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (objs != null)
				{
					// Converts the first column of the single COUNT row. A result of -1 means the
					// query failed or returned no record; it is never a real count.
					return Convert.ToInt32(objs[0].ToString());
				}
			}
			catch (Exception e)
			{
				ProcessException("检索记录数失败", e.Message);
			}
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// Without a key nothing is deleted and false is returned, and no error event is
			// raised.
			if (FAMILYMEMBERID != null && FAMILYMEMBERID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_familymember WHERE familymemberid=@familymemberid", new IDataParameter[] { Param("familymemberid", FAMILYMEMBERID) });
					bDelete = true;
				}
				catch (Exception e)
				{
					ProcessException("删除记录失败", e.Message);
				}
			}
			return bDelete;
		}

		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bDelete = false;
			try
			{
				// With an empty strWhere the statement has no WHERE clause and deletes every row
				// in t_familymember.
				string strDel = "DELETE FROM t_familymember";
				if (strWhere != null && strWhere.Length > 0)
					strDel = strDel + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strDel);
				bDelete = true;
			}
			catch (Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return bDelete;
		}

		string UpdateSql()
		{
			string strSql = "UPDATE t_familymember SET ";
			// The loop starts at 1 to skip Columns[0], which the WHERE clause binds as
			// @familymemberid, so Columns[0] has to be familymemberid. For example, columns
			// (familymemberid, employeeid, membername) give "UPDATE t_familymember SET
			// employeeid=@employeeid,membername=@membername WHERE familymemberid=@familymemberid".
			for (int i = 1; i < FamilyMemberEnColumn.Columns.Length; i++)
			{
				if (i > 1) strSql += ",";
				strSql += FamilyMemberEnColumn.Columns[i] + "=@" + FamilyMemberEnColumn.Columns[i];
			}
			return strSql + " WHERE familymemberid=@familymemberid";
		}

		string InsertSql()
		{
			// Every column is listed, the key included. For example, columns (a, b) give "INSERT
			// INTO t_familymember(a,b) VALUES (@a,@b)".
			return "INSERT INTO t_familymember(" + string.Join(",", FamilyMemberEnColumn.Columns) + ") VALUES (@" + string.Join(",@", FamilyMemberEnColumn.Columns) + ")";
		}

		/// <summary>
		/// 更新一条记录，主键为空时插入
		/// </summary>
		public virtual bool Update()
		{
			// A null or whitespace key turns the update into an Insert, which assigns a new key.
			if (FAMILYMEMBERID == null || FAMILYMEMBERID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bUpdate = false;
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(UpdateSql(), Params(Values()));
				bUpdate = true;
			}
			catch (Exception e)
			{
				ProcessException("更新记录失败", e.Message);
			}
			return bUpdate;
		}

		/// <summary>
		/// 插入一条记录
		/// </summary>
		public virtual bool Insert()
		{
			bool bInsert = false;
			// Overwrites any existing key with NewID, so a key set through FAMILYMEMBERID is
			// replaced unless it was also given through NewID. This runs before the try, so an
			// exception from GetNewId reaches the caller.
			FAMILYMEMBERID = NewID;
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(InsertSql(), Params(Values()));
				bInsert = true;
			}
			catch (Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}
			return bInsert;
		}

		/// <summary>
		/// 更新多条记录, 包括插入、修改和删除
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bUpdate = false;
			try
			{
				// All three passes share one transaction, and any exception rolls back every
				// statement in the batch.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Modified rows are handled first, then added rows, then deleted rows. Each
				// RowStateFilter change re-filters dv, so dv.Count and dv[i] refer only to the
				// rows of that pass.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(UpdateSql(), Params(RowValues(dv[i])));
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// A row with an empty key gets a new id written back into it, so the caller
					// can read the key that was stored.
					if (dv[i]["familymemberid"].ToString().Length == 0)
						dv[i]["familymemberid"] = NewID;
					DBAccessFactory.GetDBAccess().ExecNonQuery(InsertSql(), Params(RowValues(dv[i])));
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Under the Deleted filter a row still exposes its original values, and the
					// key is read from them.
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_familymember WHERE familymemberid=@familymemberid", new IDataParameter[] { Param("familymemberid", dv[i]["familymemberid"]) });
				}
				// Unlike InsertRows, no AcceptChanges follows the commit, so the rows keep their
				// Modified, Added and Deleted states.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Runs after success or failure, so the caller's view is left showing its current
			// rows.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdate;
		}

		/// <summary>
		/// 插入多条记录
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bInsert = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Inserts every row the view currently shows, whatever its row state.
				for (int i = 0; i < dv.Count; i++)
				{
					if (dv[i]["familymemberid"].ToString().Length == 0)
						dv[i]["familymemberid"] = NewID;
					DBAccessFactory.GetDBAccess().ExecNonQuery(InsertSql(), Params(RowValues(dv[i])));
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Changes are accepted only after the commit, so on failure the table keeps its
				// pending changes along with any keys already written into rows.
				dv.Table.AcceptChanges();
				bInsert = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("插入多条记录失败", e.Message);
			}
			return bInsert;
		}
	}
}
