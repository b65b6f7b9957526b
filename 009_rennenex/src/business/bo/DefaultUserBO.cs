/*
 * Maps one row of u_user onto string properties and reads and writes it, either one record at a
 * time through the properties or in batches through a DataView. Single-record calls key on USERID,
 * which IDValue also reads and writes. Retrieve fills the properties from the row. Update writes
 * the non-null properties back, or turns into Insert when the id is blank, and Insert takes its id
 * from NewID. Batch calls pass each changed row through SaveRow inside one transaction. Database
 * errors are caught, become a false, -1 or null result, and are raised through FireBusinessError,
 * which the constructor connects to the log.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultUserBO：用户（表 u_user）的增删改查。
	/// </summary>
	public class DefaultUserBO : DefaultUserBI
	{
		private string userid;
		private string roleid;
		private string username;
		private string password;
		private string userstatus;
		private string description;
		private string encodepwd;
		private string userdesk;
		private string deskposition;

		/// <summary>
		/// One-shot id for the next insert, handed out and then cleared by the NewID getter.
		/// </summary>
		private string newid = null;
		/// <summary>
		/// Query results get Chinese captions unless a caller turns this off.
		/// </summary>
		private bool bChinese = true;
		protected const string STRTABLE = "u_user";
		protected static readonly string[] Columns = {"userid","roleid","username","password","userstatus","description","encodepwd","userdesk","deskposition"};

		public DefaultUserBO()
		{
			// Every instance logs its own business errors, and callers may add more handlers to
			// the same event.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		private BusinessErrorEventHandler m_BusinessErrorEventHandler;
		/// <summary>
		/// The explicit delegate field lets ProcessException invoke all subscribed handlers
		/// directly.
		/// </summary>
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
			// The args constructor takes the error message first and the operation text second,
			// the reverse of this method's parameters.
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// The log line is the operation text, a full-width colon, then the exception message.
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		protected static IDataParameter CreateParameter(string strName, object value)
		{
			// Builds a parameter for the current database access. A null value becomes
			// DBNull.Value so it is sent as SQL NULL.
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string USERID
		{
			set
			{
				userid = value;
			}
			get
			{
				return userid;
			}
		}

		public string ROLEID
		{
			set
			{
				roleid = value;
			}
			get
			{
				return roleid;
			}
		}

		public string USERNAME
		{
			set
			{
				username = value;
			}
			get
			{
				return username;
			}
		}

		public string PASSWORD
		{
			set
			{
				password = value;
			}
			get
			{
				return password;
			}
		}

		public string USERSTATUS
		{
			set
			{
				userstatus = value;
			}
			get
			{
				return userstatus;
			}
		}

		public string DESCRIPTION
		{
			set
			{
				description = value;
			}
			get
			{
				return description;
			}
		}

		public string ENCODEPWD
		{
			set
			{
				encodepwd = value;
			}
			get
			{
				return encodepwd;
			}
		}

		public string USERDESK
		{
			set
			{
				userdesk = value;
			}
			get
			{
				return userdesk;
			}
		}

		public string DESKPOSITION
		{
			set
			{
				deskposition = value;
			}
			get
			{
				return deskposition;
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

		public string IDValue
		{
			set
			{
				// Same field as USERID, so setting IDValue also changes which row Retrieve, Update
				// and Delete target.
				userid = value;
			}
			get
			{
				return userid;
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
				// A value set here is returned once and then cleared, so the next read asks
				// GetNewId for a fresh u_user id. Example: after NewID = "U9", the first read
				// gives "U9" and the second calls GetNewId.
				if (newid == null)
				{
					return DBAccessFactory.GetDBAccess().GetNewId(STRTABLE);
				}
				string strTemp = newid;
				newid = null;
				return strTemp;
			}
		}

		/// <summary>
		/// 查询结果的列标题用中文。
		/// </summary>
		protected virtual void SetChineseCaption(DataView dv)
		{
			// Only six columns get captions; encodepwd, userdesk and deskposition keep their
			// column names.
			if (dv.Table.Columns["userid"] != null) dv.Table.Columns["userid"].Caption = "用户编号";
			if (dv.Table.Columns["roleid"] != null) dv.Table.Columns["roleid"].Caption = "角色编号";
			if (dv.Table.Columns["username"] != null) dv.Table.Columns["username"].Caption = "用户名";
			if (dv.Table.Columns["password"] != null) dv.Table.Columns["password"].Caption = "密码";
			if (dv.Table.Columns["userstatus"] != null) dv.Table.Columns["userstatus"].Caption = "用户状态";
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "备注";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT userid,roleid,username,password,userstatus,description,encodepwd,userdesk,deskposition FROM u_user";
				// strWhere is appended unchanged after WHERE, so it must be a complete SQL
				// condition. A null or empty value selects every row.
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, STRTABLE);
				if (IsShowChineseColumnName)
				{
					SetChineseCaption(rDv);
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}
			// Still null if the query threw, because the catch leaves rDv unassigned.
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT userid,roleid,username,password,userstatus,description,encodepwd,userdesk,deskposition FROM u_user WHERE userid=@id";
				// Looks up the row by the current USERID. When no row comes back, every property
				// is left unchanged and the method returns false.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", USERID)});
				if (rObj != null)
				{
					// ToString turns a NULL column into an empty string. After a successful
					// Retrieve every property except possibly USERDESK is non-null, so a following
					// Update writes all of them back.
					USERID = rObj[0].ToString();
					ROLEID = rObj[1].ToString();
					USERNAME = rObj[2].ToString();
					PASSWORD = rObj[3].ToString();
					USERSTATUS = rObj[4].ToString();
					DESCRIPTION = rObj[5].ToString();
					ENCODEPWD = rObj[6].ToString();
					// userdesk becomes null when the column is NULL or comes back as a byte array,
					// and its text otherwise.
					USERDESK = rObj[7] is byte[] || rObj[7] == DBNull.Value ? null : rObj[7].ToString();
					DESKPOSITION = rObj[8].ToString();
					bReturn = true;
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索单条记录失败", ex.Message);
			}
			return bReturn;
		}

		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM u_user";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (rObj != null)
				{
					return Convert.ToInt32(rObj[0]);
				}
			}
			catch (Exception ex)
			{
				ProcessException("根据条件查询记录数失败", ex.Message);
			}
			// -1 means the query failed or returned no row, which keeps it apart from a real count
			// of 0.
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// A null or empty USERID skips the delete and returns false without raising an error.
			if (USERID != null && USERID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_user WHERE userid=@id", new IDataParameter[]{CreateParameter("@id", USERID)});
					bReturn = true;
				}
				catch (Exception ex)
				{
					ProcessException("删除记录失败", ex.Message);
				}
			}
			return bReturn;
		}

		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bReturn = false;
			try
			{
				string strSQL = "DELETE FROM u_user";
				// With a null or empty strWhere no WHERE is added, and the statement removes every
				// row in u_user.
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("根据条件删除记录失败", ex.Message);
			}
			return bReturn;
		}

		public virtual bool Update()
		{
			// A blank or whitespace-only USERID marks the record as new, so the call becomes
			// Insert.
			if (USERID == null || USERID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Only non-null properties go into SET. A null property leaves its column as it is,
			// while an empty string overwrites it. Example: with only USERNAME set, this builds
			// "UPDATE u_user SET username=@username WHERE userid=@id".
			if (ROLEID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "roleid=@roleid";
				parameters.Add(CreateParameter("@roleid", ROLEID));
			}
			if (USERNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "username=@username";
				parameters.Add(CreateParameter("@username", USERNAME));
			}
			if (PASSWORD != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "password=@password";
				parameters.Add(CreateParameter("@password", PASSWORD));
			}
			if (USERSTATUS != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "userstatus=@userstatus";
				parameters.Add(CreateParameter("@userstatus", USERSTATUS));
			}
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			if (ENCODEPWD != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "encodepwd=@encodepwd";
				parameters.Add(CreateParameter("@encodepwd", ENCODEPWD));
			}
			if (USERDESK != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "userdesk=@userdesk";
				parameters.Add(CreateParameter("@userdesk", USERDESK));
			}
			if (DESKPOSITION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "deskposition=@deskposition";
				parameters.Add(CreateParameter("@deskposition", DESKPOSITION));
			}
			if (strSQL.Length == 0)
			{
				// Having nothing to change counts as success, and no statement is sent.
				return true;
			}
			parameters.Add(CreateParameter("@id", USERID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_user SET " + strSQL + " WHERE userid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("更新记录失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// 新增记录，编号取 NewID（调用前可设置 NewID 指定编号）。
		/// </summary>
		public virtual bool Insert()
		{
			bool bReturn = false;
			try
			{
				// Any USERID set before the call is replaced, so to choose the id a caller sets
				// NewID instead. After the call USERID holds the id that was used.
				USERID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				// As in Update, null properties are left out of the column list, and the database
				// fills those columns with their defaults.
				if (USERID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "userid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@userid";
					parameters.Add(CreateParameter("@userid", USERID));
				}
				if (ROLEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "roleid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@roleid";
					parameters.Add(CreateParameter("@roleid", ROLEID));
				}
				if (USERNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "username";
					strValues += (strValues.Length == 0 ? "" : ",") + "@username";
					parameters.Add(CreateParameter("@username", USERNAME));
				}
				if (PASSWORD != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "password";
					strValues += (strValues.Length == 0 ? "" : ",") + "@password";
					parameters.Add(CreateParameter("@password", PASSWORD));
				}
				if (USERSTATUS != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "userstatus";
					strValues += (strValues.Length == 0 ? "" : ",") + "@userstatus";
					parameters.Add(CreateParameter("@userstatus", USERSTATUS));
				}
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				if (ENCODEPWD != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "encodepwd";
					strValues += (strValues.Length == 0 ? "" : ",") + "@encodepwd";
					parameters.Add(CreateParameter("@encodepwd", ENCODEPWD));
				}
				if (USERDESK != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "userdesk";
					strValues += (strValues.Length == 0 ? "" : ",") + "@userdesk";
					parameters.Add(CreateParameter("@userdesk", USERDESK));
				}
				if (DESKPOSITION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "deskposition";
					strValues += (strValues.Length == 0 ? "" : ",") + "@deskposition";
					parameters.Add(CreateParameter("@deskposition", DESKPOSITION));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_user(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("插入记录失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// 把一行（dv 中与本表同名的列）写入数据库：bInsert 为 true 时插入，否则按编号更新。
		/// </summary>
		protected void SaveRow(DataRowView row, bool bInsert)
		{
			string strColumns = "";
			string strValues = "";
			ArrayList parameters = new ArrayList();
			for (int i = 0; i < Columns.Length; i++)
			{
				// Columns missing from the view's table are skipped. On update the id column is
				// skipped too, because it is the WHERE key.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "userid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Blank or whitespace-only cells are stored as NULL, unlike Update, which writes
				// empty strings as they are.
				if (value != DBNull.Value && value.ToString().Trim().Length == 0)
				{
					value = DBNull.Value;
				}
				if (bInsert)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i];
					// Skipped columns leave gaps in the suffixes. An update with every column
					// present uses @p1 to @p8 and then @id.
					strValues += (strValues.Length == 0 ? "" : ",") + "@p" + i;
				}
				else
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i] + "=@p" + i;
				}
				parameters.Add(CreateParameter("@p" + i, value));
			}
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_user(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				parameters.Add(CreateParameter("@id", row["userid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_user SET " + strColumns + " WHERE userid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// Writes modified, added and deleted rows in that order inside one transaction.
				// Any exception from a write leaves through the catch below.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// RowStateFilter decides which rows dv[i] indexes, so each loop sees only the rows
				// in one state.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// A blank userid gets a fresh NewID before the save (a NULL cell also prints
					// as empty). The id is written into the row, so the view holds the new key.
					if (dv[i]["userid"].ToString().Trim().Length == 0)
					{
						dv[i]["userid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Deleted rows are read through their original values. IDValue shares the
					// userid field, so after this loop USERID holds the last deleted id.
					IDValue = dv[i]["userid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs after the commit and clears the row states, so the same edits
				// are not saved a second time.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				// Closes the transaction with false, the opposite of the success path.
				// AcceptChanges is not reached, so the rows keep their states.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Restores the normal view on both paths, because the last filter set above was
			// Deleted.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Unlike UpdateRows, every row the view currently shows is inserted, whatever its
				// row state, and the view's filter is left as it was.
				for (int i = 0; i < dv.Count; i++)
				{
					if (dv[i]["userid"] == DBNull.Value || dv[i]["userid"].ToString().Trim().Length == 0)
					{
						dv[i]["userid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", ex.Message);
			}
			return bReturn;
		}
	}
}
