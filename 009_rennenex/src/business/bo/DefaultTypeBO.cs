/*
 * Loads, counts, inserts, updates and deletes rows of the s_type table, keeping one record in
 * eight string properties keyed by TYPEID. The single-record methods Retrieve, Update, Insert and
 * Delete move data between those properties and the table. UpdateRows and InsertRows write a whole
 * DataView inside one transaction through SaveRow. Database errors inside the try blocks are
 * caught, reported through ProcessException to FireBusinessError, and logged by the handler the
 * constructor attaches, while the method returns false, null or -1. Keys for new rows come from
 * NewID, which hands out a preset value once and otherwise asks the database layer.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultTypeBO：类型（表 s_type）的增删改查。
	/// </summary>
	public class DefaultTypeBO : DefaultTypeBI
	{
		private string typeid;
		private string typename;
		private string kindid;
		private string parenttypeid;
		private string attr1;
		private string attr2;
		private string attr3;
		private string description;

		private string newid = null;
		private bool bChinese = true;
		protected const string STRTABLE = "s_type";
		protected static readonly string[] Columns = {"typeid","typename","kindid","parenttypeid","attr1","attr2","attr3","description"};

		public DefaultTypeBO()
		{
			// The logging handler attached here is what ProcessException invokes, so a caught
			// error is written to the log unless this handler is removed.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		private BusinessErrorEventHandler m_BusinessErrorEventHandler;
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
			// Invokes the delegate directly, so it relies on at least one handler still being
			// attached.
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		protected static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			// Maps null to DBNull.Value so unset values reach the database as SQL NULL.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string TYPEID
		{
			set
			{
				typeid = value;
			}
			get
			{
				return typeid;
			}
		}

		public string TYPENAME
		{
			set
			{
				typename = value;
			}
			get
			{
				return typename;
			}
		}

		public string KINDID
		{
			set
			{
				kindid = value;
			}
			get
			{
				return kindid;
			}
		}

		public string PARENTTYPEID
		{
			set
			{
				parenttypeid = value;
			}
			get
			{
				return parenttypeid;
			}
		}

		public string ATTR1
		{
			set
			{
				attr1 = value;
			}
			get
			{
				return attr1;
			}
		}

		public string ATTR2
		{
			set
			{
				attr2 = value;
			}
			get
			{
				return attr2;
			}
		}

		public string ATTR3
		{
			set
			{
				attr3 = value;
			}
			get
			{
				return attr3;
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
		/// Same backing field as TYPEID; UpdateRows sets it before each Delete, so after UpdateRows
		/// TYPEID holds the last deleted key.
		/// </summary>
		public string IDValue
		{
			set
			{
				typeid = value;
			}
			get
			{
				return typeid;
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
				// A value preset through NewID is returned on the next read and cleared; without
				// one, each read requests a fresh id for s_type from the database layer.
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
			// Captions are assigned only to columns present in the view, so a view with fewer
			// columns does not throw.
			if (dv.Table.Columns["typeid"] != null) dv.Table.Columns["typeid"].Caption = "小类编号";
			if (dv.Table.Columns["typename"] != null) dv.Table.Columns["typename"].Caption = "小类名称";
			if (dv.Table.Columns["kindid"] != null) dv.Table.Columns["kindid"].Caption = "大类编号";
			if (dv.Table.Columns["parenttypeid"] != null) dv.Table.Columns["parenttypeid"].Caption = "上级小类编号";
			if (dv.Table.Columns["attr1"] != null) dv.Table.Columns["attr1"].Caption = "自定义属性一";
			if (dv.Table.Columns["attr2"] != null) dv.Table.Columns["attr2"].Caption = "自定义属性二";
			if (dv.Table.Columns["attr3"] != null) dv.Table.Columns["attr3"].Caption = "自定义属性三";
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "描述";
		}

		/// <summary>
		/// On failure the result is null; a null or empty strWhere returns the whole table, and any
		/// other text is appended unchanged after WHERE.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT typeid,typename,kindid,parenttypeid,attr1,attr2,attr3,description FROM s_type";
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
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT typeid,typename,kindid,parenttypeid,attr1,attr2,attr3,description FROM s_type WHERE typeid=@id";
				// TYPEID must already hold the key to look up; when no record comes back the
				// properties are left untouched and false is returned.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", TYPEID)});
				if (rObj != null)
				{
					// Positions 0 to 7 match the SELECT column order; a database NULL becomes an
					// empty string, so afterwards no property is null and an Update writes all
					// seven data columns.
					TYPEID = rObj[0].ToString();
					TYPENAME = rObj[1].ToString();
					KINDID = rObj[2].ToString();
					PARENTTYPEID = rObj[3].ToString();
					ATTR1 = rObj[4].ToString();
					ATTR2 = rObj[5].ToString();
					ATTR3 = rObj[6].ToString();
					DESCRIPTION = rObj[7].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM s_type";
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
			// -1 covers both a failure and a missing result, keeping it distinct from a real count
			// of zero.
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// With a null or empty TYPEID no statement runs and the result is false; only length
			// is checked, so a whitespace id is still sent.
			if (TYPEID != null && TYPEID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_type WHERE typeid=@id", new IDataParameter[]{CreateParameter("@id", TYPEID)});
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
				// An empty or null strWhere leaves off the WHERE clause, so the statement clears
				// the whole table.
				string strSQL = "DELETE FROM s_type";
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
			// A null or whitespace-only key makes this call an Insert with a newly assigned id.
			if (TYPEID == null || TYPEID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Each non-null property adds one assignment and one parameter, and a null property
			// keeps its stored value; TYPENAME "x" and ATTR2 "y" with the rest null give SET
			// typename=@typename,attr2=@attr2 WHERE typeid=@id.
			if (TYPENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "typename=@typename";
				parameters.Add(CreateParameter("@typename", TYPENAME));
			}
			if (KINDID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "kindid=@kindid";
				parameters.Add(CreateParameter("@kindid", KINDID));
			}
			if (PARENTTYPEID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parenttypeid=@parenttypeid";
				parameters.Add(CreateParameter("@parenttypeid", PARENTTYPEID));
			}
			if (ATTR1 != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "attr1=@attr1";
				parameters.Add(CreateParameter("@attr1", ATTR1));
			}
			if (ATTR2 != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "attr2=@attr2";
				parameters.Add(CreateParameter("@attr2", ATTR2));
			}
			if (ATTR3 != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "attr3=@attr3";
				parameters.Add(CreateParameter("@attr3", ATTR3));
			}
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			// When every data property is null nothing is sent and the call still reports success.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key parameter is added last, after the SET parameters.
			parameters.Add(CreateParameter("@id", TYPEID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_type SET " + strSQL + " WHERE typeid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// TYPEID is overwritten by NewID, so a key placed in TYPEID beforehand is not
				// used; one chosen in advance has to go through NewID.
				TYPEID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				// Only non-null properties are inserted; with just TYPENAME set the statement
				// becomes INSERT INTO s_type(typeid,typename) VALUES(@typeid,@typename).
				if (TYPEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "typeid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@typeid";
					parameters.Add(CreateParameter("@typeid", TYPEID));
				}
				if (TYPENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "typename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@typename";
					parameters.Add(CreateParameter("@typename", TYPENAME));
				}
				if (KINDID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "kindid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@kindid";
					parameters.Add(CreateParameter("@kindid", KINDID));
				}
				if (PARENTTYPEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parenttypeid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parenttypeid";
					parameters.Add(CreateParameter("@parenttypeid", PARENTTYPEID));
				}
				if (ATTR1 != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "attr1";
					strValues += (strValues.Length == 0 ? "" : ",") + "@attr1";
					parameters.Add(CreateParameter("@attr1", ATTR1));
				}
				if (ATTR2 != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "attr2";
					strValues += (strValues.Length == 0 ? "" : ",") + "@attr2";
					parameters.Add(CreateParameter("@attr2", ATTR2));
				}
				if (ATTR3 != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "attr3";
					strValues += (strValues.Length == 0 ? "" : ",") + "@attr3";
					parameters.Add(CreateParameter("@attr3", ATTR3));
				}
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_type(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Columns absent from the view are skipped, and typeid is left out on update
				// because it only appears in the WHERE clause.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "typeid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Empty or whitespace-only text is saved as NULL instead of an empty string.
				if (value != DBNull.Value && value.ToString().Trim().Length == 0)
				{
					value = DBNull.Value;
				}
				if (bInsert)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i];
					strValues += (strValues.Length == 0 ? "" : ",") + "@p" + i;
				}
				else
				{
					// The index in Columns stays in the name even when earlier columns are
					// skipped; a view with typeid, typename and attr3 updates as
					// typename=@p1,attr3=@p6.
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i] + "=@p" + i;
				}
				parameters.Add(CreateParameter("@p" + i, value));
			}
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_type(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				parameters.Add(CreateParameter("@id", row["typeid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_type SET " + strColumns + " WHERE typeid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// The three passes run inside one transaction in a fixed order: modified rows,
				// then added, then deleted, each chosen by changing RowStateFilter.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// DBNull also converts to an empty string here, so added rows with a null or
					// blank key both receive a NewID value.
					if (dv[i]["typeid"].ToString().Trim().Length == 0)
					{
						dv[i]["typeid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Deleted rows expose their original values through this filter, so the
					// removed row's key can still be read.
					IDValue = dv[i]["typeid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Pending row states are accepted only after the commit succeeds; after a rollback
				// they stay pending so the view can be written again.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Runs on both paths, restoring the filter to current rows for the caller.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Every row visible under the current filter is inserted regardless of row state;
				// this method never changes the filter.
				for (int i = 0; i < dv.Count; i++)
				{
					// A key that is DBNull or blank is replaced with a NewID value before the
					// insert.
					if (dv[i]["typeid"] == DBNull.Value || dv[i]["typeid"].ToString().Trim().Length == 0)
					{
						dv[i]["typeid"] = NewID;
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
