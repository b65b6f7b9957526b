/*
 * Manages user-defined columns on a side table whose rows pair one-to-one with rows of a source
 * table: the public constructor binds t_customercolumn_insurance by customercolumn_insuranceid to
 * t_insuranceregister by insuranceregisterid, and the protected one lets subclasses bind other
 * pairs. Schema methods issue ALTER TABLE statements, while value methods write a row's columns
 * through a parameterized UPDATE that SaveRow builds from the columns ColumnsOf finds. Errors are
 * routed through ProcessException to FireBusinessError and the log, and the method then returns
 * false. Saving a single record ends with RecalculateByCondition, which reapplies the
 * default-value expressions from the column definitions.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.db;
using rennenex.util;
using rennenex.business;
using rennenex.business.common;

using humanresource.business;
using humanresource.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// 保险登记的自定义列（表t_customercolumn_insurance，按customercolumn_insuranceid对应保险登记）
	/// </summary>
	public class InsuranceCustomerColumnBO : CustomerColumnBI, BaseBI
	{
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Supplies the column definitions whose defaultvalue and dbcolumnname fields
		/// GatTableStructure and RecalculateByCondition read.
		/// </summary>
		private ColumnDefinitionBI _dbcolumnbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateColumnDefinitionBI();
		/// <summary>
		/// The table and key names are placed into SQL text as given, without brackets.
		/// </summary>
		private string m_table;
		private string m_key;
		private string m_sourcetable;
		private string m_sourcekey;

		public InsuranceCustomerColumnBO() : this("t_customercolumn_insurance", "customercolumn_insuranceid", "t_insuranceregister", "insuranceregisterid")
		{
		}

		protected InsuranceCustomerColumnBO(string table, string key, string sourcetable, string sourcekey)
		{
			m_table = table;
			m_key = key;
			m_sourcetable = sourcetable;
			m_sourcekey = sourcekey;
			// Attaching the logging handler here means the event has a subscriber whenever
			// ProcessException raises it.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		private static string QuoteName(string name)
		{
			// Brackets a name and doubles any closing bracket, e.g. "a]b" becomes "[a]]b]"; null
			// gives "[]".
			return "[" + (name == null ? "" : name.Replace("]", "]]")) + "]";
		}

		private static string DataType(string rennenexdatatype)
		{
			// Unknown or null type names fall back to varchar(1000); for example "整数类型" gives int.
			if (rennenexdatatype == "数字类型")
				return "decimal(18,2)";
			if (rennenexdatatype == "整数类型")
				return "int";
			if (rennenexdatatype == "长文本")
				return "varchar(5000)";
			return "varchar(1000)";
		}

		private IDataParameter Param(string strName, object value)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// Null, empty or whitespace-only values are stored as NULL, while 0 is kept.
			param.Value = (value == null || value.ToString().Trim().Length == 0) ? DBNull.Value : value;
			return param;
		}

		public string TableName
		{
			get { return m_table; }
		}

		public bool ADDColumn(string colnames, string defaultvalue)
		{
			// Passing a null type makes the column varchar(1000).
			return ADDColumn(colnames, null, defaultvalue);
		}

		public bool ADDColumn(string colnames, string rennenexdatatype, string defaultvalue)
		{
			try
			{
				string sql = "ALTER TABLE " + m_table + " ADD " + QuoteName(colnames) + " " + DataType(rennenexdatatype) + " NULL";
				if (defaultvalue != null && defaultvalue.Length > 0)
					sql += " DEFAULT '" + StringConvert.ToSqlString(defaultvalue) + "'";
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				return true;
			}
			catch (Exception ex)
			{
				ProcessException("添加自定义属性失败", ex.Message);
			}
			return false;
		}

		public bool RenameColumn(string oldName, string newName)
		{
			try
			{
				// Renaming works only when the access object is a SqlServerAccess; otherwise the
				// cast throws and the failure is reported.
				return ((SqlServerAccess)DBAccessFactory.GetDBAccess(null)).RenameColumn(m_table, oldName, newName);
			}
			catch (Exception ex)
			{
				ProcessException("修改自定义属性名称", ex.Message);
			}
			return false;
		}

		public bool DeleteColumn(string colnames)
		{
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("ALTER TABLE " + m_table + " DROP COLUMN " + QuoteName(colnames));
				return true;
			}
			catch (Exception ex)
			{
				ProcessException("删除自定义属性失败", ex.Message);
			}
			return false;
		}

		public bool ChangeColumnType(string columnname, string rennenexdatatype)
		{
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("ALTER TABLE " + m_table + " MODIFY " + QuoteName(columnname) + " " + DataType(rennenexdatatype) + " NULL");
				return true;
			}
			catch (Exception ex)
			{
				ProcessException("修改字段类型失败", ex.Message);
			}
			return false;
		}

		public bool DeleteByIDs(string[] ids)
		{
			try
			{
				for (int i = 0; i < ids.Length; i++)
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM " + m_table + " WHERE " + m_key + "=@id", new IDataParameter[] { Param("id", ids[i]) });
				return true;
			}
			catch (Exception ex)
			{
				ProcessException("删除自定义属性失败", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// 保存一条记录的自定义列（没有记录时插入）
		/// </summary>
		public bool UpdateValue(DataView dv)
		{
			// Rejects a null or empty view, or a first row whose key is blank.
			if (dv == null || dv.Count == 0 || dv[0][m_key].ToString().Length == 0)
			{
				ProcessException("更新值失败", "更新的记录为空!");
				return false;
			}
			try
			{
				string id = dv[0][m_key].ToString();
				// A row in the Added state, such as the placeholder GetTableValue creates, first
				// gets a key-only row inserted so the following UPDATE has a row to change.
				if (dv.Table.Rows[0].RowState == DataRowState.Added)
					DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO " + m_table + "(" + m_key + ") VALUES (@id)", new IDataParameter[] { Param("id", id) });
				SaveRow(dv[0], ColumnsOf(dv));
				// Accepting changes keeps the next save from seeing the row as Added and inserting
				// it again.
				dv.Table.AcceptChanges();
				// Recalculation is limited to this record, with the id escaped by ToSqlString.
				RecalculateByCondition(m_key + "=" + StringConvert.ToSqlString(id));
				return true;
			}
			catch (Exception ex)
			{
				ProcessException("更新值失败", ex.Message);
			}
			return false;
		}

		public DataView GatTableStructure()
		{
			return _dbcolumnbi.QueryByDBObjectname(m_table);
		}

		public DataView GetTableValue(string idvalue)
		{
			DataView dv = null;
			try
			{
				dv = DBAccessFactory.GetDBAccess().QueryDataView("SELECT * FROM " + m_table + " WHERE " + m_key + "=@id", new IDataParameter[] { Param("id", idvalue) }, m_table);
				// When no record exists, one new row with the key filled in is added, so the
				// caller can edit it and UpdateValue will insert it.
				if (dv != null && dv.Count == 0)
				{
					DataRowView drv = dv.AddNew();
					if (idvalue != null && idvalue.Length > 0)
						drv[m_key] = idvalue;
					drv.EndEdit();
				}
			}
			catch (Exception ex)
			{
				ProcessException("得到表记录失败", ex.Message);
			}
			return dv;
		}

		/// <summary>
		/// 本表中DataView含有的列（键列除外）
		/// </summary>
		private ArrayList ColumnsOf(DataView dv)
		{
			ArrayList list = new ArrayList();
			DataView columndv = DBAccessFactory.GetDBAccess().QueryFieldDataView(m_table);
			for (int i = 0; i < columndv.Count; i++)
			{
				string name = columndv[i]["ColumnName"].ToString();
				// A column is kept only if the view has it and its lower-cased name differs from
				// the key.
				if (dv.Table.Columns[name] != null && name.ToLower() != m_key)
					list.Add(name);
			}
			return list;
		}

		private void SaveRow(DataRowView row, ArrayList list)
		{
			if (list.Count == 0)
				return;
			string sql = "UPDATE " + m_table + " SET ";
			// Holds one parameter per column plus the id last, e.g. columns a and b give "SET
			// [a]=@p0,[b]=@p1 WHERE key=@id".
			IDataParameter[] parameters = new IDataParameter[list.Count + 1];
			for (int i = 0; i < list.Count; i++)
			{
				sql += (i > 0 ? "," : "") + QuoteName(list[i].ToString()) + "=@p" + i;
				parameters[i] = Param("p" + i, row[list[i].ToString()]);
			}
			parameters[list.Count] = Param("id", row[m_key].ToString());
			DBAccessFactory.GetDBAccess().ExecNonQuery(sql + " WHERE " + m_key + "=@id", parameters);
		}

		public bool InsertRows(DataView dv)
		{
			try
			{
				ArrayList list = ColumnsOf(dv);
				// Each row's key insert and value update run inside one transaction, which is
				// ended with false when any statement throws.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO " + m_table + "(" + m_key + ") VALUES (@id)", new IDataParameter[] { Param("id", dv[i][m_key].ToString()) });
					SaveRow(dv[i], list);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				return true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("插入多行失败", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// 保存多条记录的自定义列，先补齐缺少的记录
		/// </summary>
		public bool UpdateRows(DataView dv)
		{
			try
			{
				// Runs before the transaction begins so every source row already has a row to
				// update; rows with a blank key are then skipped.
				FillCustomColumn();
				ArrayList list = ColumnsOf(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					if (dv[i][m_key].ToString().Trim().Length > 0)
						SaveRow(dv[i], list);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				return true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多行失败", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// 视图按列名取值，新列不需重建视图
		/// </summary>
		public bool UpdateSalaryView()
		{
			return true;
		}

		/// <summary>
		/// 为还没有自定义列记录的登记补上空记录
		/// </summary>
		public void FillCustomColumn()
		{
			try
			{
				// Inserts a key-only row for each source key not yet in the side table.
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO " + m_table + "(" + m_key + ") SELECT " + m_sourcekey + " FROM " + m_sourcetable + " WHERE " + m_sourcekey + " NOT IN (SELECT " + m_key + " FROM " + m_table + ")");
			}
			catch (Exception ex)
			{
				ProcessException("补充自定义列记录失败", ex.Message);
			}
		}

		/// <summary>
		/// 按自定义列的缺省值公式重新计算
		/// </summary>
		public bool RecalculateByCondition(string condition)
		{
			try
			{
				DataView columndv = GatTableStructure();
				// A null definition view skips the loop and still returns true.
				for (int i = 0; columndv != null && i < columndv.Count; i++)
				{
					string defaultValue = columndv[i]["defaultvalue"].ToString();
					if (defaultValue.Length > 0)
					{
						// The default value is used as a SQL expression in parentheses, and an
						// empty condition applies it to every row.
						string sql = "UPDATE " + m_table + " SET " + columndv[i]["dbcolumnname"].ToString() + "=(" + defaultValue + ")";
						if (condition != null && condition.Length > 0)
							sql += " WHERE " + condition;
						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				ProcessException("重新计算失败", ex.Message);
			}
			return false;
		}
	}
}
