/*
 * Gives create, read, update and delete access to the s_county table, both as one record held in
 * the countyid and countyname fields and as whole DataViews. Single-record methods use the
 * countyid field as the key. The condition-based methods splice a caller-supplied WHERE fragment
 * into their SQL. UpdateRows and InsertRows write a view's changed rows in one transaction via
 * SaveRow and then accept the changes locally. Exceptions in the public methods are turned into a
 * false, -1 or null result and sent through ProcessException, whose subscribed handler writes them
 * to Log.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultCountyBO：县（表 s_county）的增删改查。
	/// </summary>
	public class DefaultCountyBO : DefaultCountyBI
	{
		private string countyid;
		private string countyname;

		private string newid = null;
		private bool bChinese = true;
		protected const string STRTABLE = "s_county";
		protected static readonly string[] Columns = {"countyid","countyname"};

		public DefaultCountyBO()
		{
			// Hooks the logging handler to the event, so every error passed to ProcessException is
			// logged.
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
			// It is called only from the catch blocks of the public methods, with a fixed
			// operation text and the exception message.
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
			// Maps null to DBNull.Value, so properties that were never set become SQL NULL.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string COUNTYID
		{
			set
			{
				countyid = value;
			}
			get
			{
				return countyid;
			}
		}

		public string COUNTYNAME
		{
			set
			{
				countyname = value;
			}
			get
			{
				return countyname;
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
				// Shares the countyid field with COUNTYID; UpdateRows uses it to aim Delete at
				// each removed row.
				countyid = value;
			}
			get
			{
				return countyid;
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
				// An explicitly set id is returned once and then forgotten. With nothing set, each
				// read asks GetNewId for s_county, so two reads yield two ids.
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
			// A caption is set only when the column exists. Only DataColumn.Caption changes; the
			// column names that code uses to index rows stay the same.
			if (dv.Table.Columns["countyid"] != null) dv.Table.Columns["countyid"].Caption = "县市编号";
			if (dv.Table.Columns["countyname"] != null) dv.Table.Columns["countyname"].Caption = "县市名称";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT countyid,countyname FROM s_county";
				if (strWhere != null && strWhere.Length != 0)
				{
					// A null or empty strWhere leaves the query unfiltered; otherwise the text
					// follows WHERE unchanged.
					strSQL += " WHERE " + strWhere;
				}
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, STRTABLE);
				if (IsShowChineseColumnName)
				{
					// Captions are applied only while IsShowChineseColumnName is true, which is
					// its starting value.
					SetChineseCaption(rDv);
				}
			}
			catch (Exception ex)
			{
				// When the query fails, the method returns null.
				ProcessException("检索数据集失败", ex.Message);
			}
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT countyid,countyname FROM s_county WHERE countyid=@id";
				// COUNTYID must be set first, because it is the lookup key.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", COUNTYID)});
				if (rObj != null)
				{
					// The fields are overwritten from the found row in SELECT order; when no row
					// matches, they keep their old values and the result is false.
					COUNTYID = rObj[0].ToString();
					COUNTYNAME = rObj[1].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM s_county";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (rObj != null)
				{
					// The first column of the single result row holds the count; failures fall
					// through to the -1 below.
					return Convert.ToInt32(rObj[0]);
				}
			}
			catch (Exception ex)
			{
				ProcessException("根据条件查询记录数失败", ex.Message);
			}
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// A null or empty key skips the statement entirely and returns false.
			if (COUNTYID != null && COUNTYID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_county WHERE countyid=@id", new IDataParameter[]{CreateParameter("@id", COUNTYID)});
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
				string strSQL = "DELETE FROM s_county";
				if (strWhere != null && strWhere.Length != 0)
				{
					// Without a condition, every county row is deleted.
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
			// A blank key sends the call to Insert, which assigns NewID.
			if (COUNTYID == null || COUNTYID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// A null COUNTYNAME means "leave unchanged": it is kept out of the SET list.
			if (COUNTYNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "countyname=@countyname";
				parameters.Add(CreateParameter("@countyname", COUNTYNAME));
			}
			if (strSQL.Length == 0)
			{
				// With no non-null fields to write, the method returns true and runs no statement.
				return true;
			}
			parameters.Add(CreateParameter("@id", COUNTYID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_county SET " + strSQL + " WHERE countyid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Whatever COUNTYID held is replaced by NewID here, so the fields afterwards show
				// the id that was stored.
				COUNTYID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				if (COUNTYID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "countyid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@countyid";
					parameters.Add(CreateParameter("@countyid", COUNTYID));
				}
				if (COUNTYNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "countyname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@countyname";
					parameters.Add(CreateParameter("@countyname", COUNTYNAME));
				}
				// Only non-null fields appear in the column list, and the placeholders are added
				// in the same order.
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_county(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// A column the view's table does not have is skipped; in update mode countyid is
				// also skipped because it identifies the row.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "countyid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Whitespace-only values become NULL in the database.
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
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i] + "=@p" + i;
				}
				// Example of an insert: both columns are present, giving "countyid,countyname" and
				// "@p0,@p1" with two parameters.
				parameters.Add(CreateParameter("@p" + i, value));
			}
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_county(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				parameters.Add(CreateParameter("@id", row["countyid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_county SET " + strColumns + " WHERE countyid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// The order is modified rows, then added rows, then deleted rows; any exception in
				// between rolls back everything.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// A DBNull id prints as an empty string, so it is treated as blank and
					// replaced with NewID in the row itself.
					if (dv[i]["countyid"].ToString().Trim().Length == 0)
					{
						dv[i]["countyid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// The deleted rows' ids are still readable under this filter; the loop reuses
					// Delete, which leaves COUNTYID set to the last id.
					IDValue = dv[i]["countyid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Only after the commit are the local changes accepted, so a rollback leaves the
				// rows marked as pending.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Resets the view to current rows on both the success path and the failure path.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					// The explicit DBNull test and the blank test both lead to a NewID; rows that
					// already have an id keep it.
					if (dv[i]["countyid"] == DBNull.Value || dv[i]["countyid"].ToString().Trim().Length == 0)
					{
						dv[i]["countyid"] = NewID;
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
