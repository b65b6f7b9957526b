/*
 * Reads and writes t_recordproperty, whose nine columns are mirrored as string properties keyed by
 * RECORDPROPERTYID. Callers set the key and call Retrieve to load a row, or fill the properties
 * and call Update, which inserts through Insert when the key is blank. QueryByCondition and
 * GetCountByCondition take a raw WHERE fragment, and UpdateRows and InsertRows push the changes of
 * a DataView in one transaction, limited to the columns that GetColumns finds in its table. NewID
 * hands out keys, either a caller-preset value once or a fresh one from the database layer.
 * Exceptions in the data calls are caught, logged through the FireBusinessError event, and
 * reported as false, -1, "" or null.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// RecordpropertyBO 的缺省实现
	/// </summary>
	public class DefaultRecordpropertyBO : DefaultRecordpropertyBI
	{
		/// <summary>
		/// The constructor attaches the logging handler, so raising this event from
		/// ProcessException always has a target.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Default for IsShowChineseColumnName. While true, QueryByCondition replaces the nine
		/// column captions.
		/// </summary>
		bool bChinese = true;

		public DefaultRecordpropertyBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Builds the event arguments with the message first and the operation text second,
			// then raises the event synchronously on the calling thread.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Logs only e.ErrMsg; the operation text is not written by this handler.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// The value is bound as a string or DBNull, never as a typed number, so conversion of
			// columns such as ordered is left to the database. Null and "" both map to DBNull.
			param.Value = (strValue == null || strValue.Length == 0) ? (object)DBNull.Value : strValue;
			return param;
		}

		/// <summary>
		/// 检索单个值（第一条记录的第一列），没有记录时返回空串
		/// </summary>
		protected string QueryValue(string strSql, params IDataParameter[] parameters)
		{
			try
			{
				// No record yields a null array and falls through to the empty-string return, as
				// does a caught exception.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql, parameters);
				if (objs != null)
					return objs[0].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索数据失败", e.Message);
			}
			return "";
		}

		/// <summary>
		/// 检索数据集，strWhere和strOrder作用于strSql的结果集
		/// </summary>
		protected DataView QueryView(string strSql, string strWhere, string strOrder, params IDataParameter[] parameters)
		{
			try
			{
				// The inner query is placed in a derived table named v, so strWhere and strOrder
				// refer to its output columns, not to the base table's.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				// An empty strOrder is not skipped, unlike an empty strWhere.
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_recordproperty");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region RecordpropertyENColumn Members

		string m_recordpropertyid;
		public string RECORDPROPERTYID
		{
			get { return m_recordpropertyid; }
			set { m_recordpropertyid = value; }
		}

		string m_evaluationaccountid;
		public string EVALUATIONACCOUNTID
		{
			get { return m_evaluationaccountid; }
			set { m_evaluationaccountid = value; }
		}

		string m_propertyname;
		public string PROPERTYNAME
		{
			get { return m_propertyname; }
			set { m_propertyname = value; }
		}

		string m_valuetype;
		public string VALUETYPE
		{
			get { return m_valuetype; }
			set { m_valuetype = value; }
		}

		string m_defaultvalue;
		public string DEFAULTVALUE
		{
			get { return m_defaultvalue; }
			set { m_defaultvalue = value; }
		}

		string m_displayformular;
		public string DISPLAYFORMULAR
		{
			get { return m_displayformular; }
			set { m_displayformular = value; }
		}

		string m_dbformular;
		public string DBFORMULAR
		{
			get { return m_dbformular; }
			set { m_dbformular = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}

		string m_ordered;
		public string ORDERED
		{
			get { return m_ordered; }
			set { m_ordered = value; }
		}

		#endregion

		#region RecordpropertyENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Alias of RECORDPROPERTYID; UpdateRows sets the key through this before each Delete.
		/// </summary>
		public string IDValue
		{
			get { return m_recordpropertyid; }
			set { m_recordpropertyid = value; }
		}

		string newid;
		public string NewID
		{
			get
			{
				// Every read without a preset value triggers a new GetNewId call for
				// t_recordproperty, so two reads give two different ids.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_recordproperty");
				// Consumes the preset value: for example, setting NewID to "R1" makes the next
				// read return "R1" and the one after it a generated id.
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自RecordpropertyEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			RecordpropertyEnColumn.RECORDPROPERTYID,
			RecordpropertyEnColumn.EVALUATIONACCOUNTID,
			RecordpropertyEnColumn.PROPERTYNAME,
			RecordpropertyEnColumn.VALUETYPE,
			RecordpropertyEnColumn.DEFAULTVALUE,
			RecordpropertyEnColumn.DISPLAYFORMULAR,
			RecordpropertyEnColumn.DBFORMULAR,
			RecordpropertyEnColumn.DESCRIPTION,
			RecordpropertyEnColumn.ORDERED
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// Selects the nine columns by name in the order that Retrieve's indexes also
				// assume. strWhere is appended as raw SQL.
				string strQuery = "SELECT recordpropertyid,evaluationaccountid,propertyname,valuetype,defaultvalue,displayformular,dbformular,description,ordered FROM t_recordproperty";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_recordproperty");
				// Captions are set by column name, so the result table must hold every selected
				// column. If the query throws, dv stays null and null is returned.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["recordpropertyid"].Caption = "属性编号";
					dv.Table.Columns["evaluationaccountid"].Caption = "模板编号";
					dv.Table.Columns["propertyname"].Caption = "属性名称";
					dv.Table.Columns["valuetype"].Caption = "值类型";
					dv.Table.Columns["defaultvalue"].Caption = "默认值";
					dv.Table.Columns["displayformular"].Caption = "显示公式";
					dv.Table.Columns["dbformular"].Caption = "数据库公式";
					dv.Table.Columns["description"].Caption = "备注";
					dv.Table.Columns["ordered"].Caption = "序号";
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
				string strQry = "SELECT recordpropertyid,evaluationaccountid,propertyname,valuetype,defaultvalue,displayformular,dbformular,description,ordered FROM t_recordproperty WHERE recordpropertyid=@recordpropertyid";
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("recordpropertyid", RECORDPROPERTYID) });
				// Values are read by position 0 to 8. DBNull.ToString() gives "", so a NULL column
				// loads as an empty string, and a later Update writes it back as NULL through
				// Param.
				if (objs != null)
				{
					RECORDPROPERTYID = objs[0].ToString();
					EVALUATIONACCOUNTID = objs[1].ToString();
					PROPERTYNAME = objs[2].ToString();
					VALUETYPE = objs[3].ToString();
					DEFAULTVALUE = objs[4].ToString();
					DISPLAYFORMULAR = objs[5].ToString();
					DBFORMULAR = objs[6].ToString();
					DESCRIPTION = objs[7].ToString();
					ORDERED = objs[8].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_recordproperty";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (objs != null)
					return Convert.ToInt32(objs[0].ToString());
			}
			catch (Exception e)
			{
				ProcessException("根据条件检索记录数失败", e.Message);
			}
			// -1 signals either a failed query or a missing result row; a table with no matching
			// rows returns 0 above.
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// Without a key nothing runs and false is returned, and no error event is raised.
			if (RECORDPROPERTYID != null && RECORDPROPERTYID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_recordproperty WHERE recordpropertyid=@recordpropertyid", new IDataParameter[] { Param("recordpropertyid", RECORDPROPERTYID) });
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
				// Passing null or "" removes every row in t_recordproperty.
				string strDel = "DELETE FROM t_recordproperty";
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

		//
		// 更新一条记录，没有编号时插入
		//
		public virtual bool Update()
		{
			// Trim makes a key of spaces count as blank, which sends the call to Insert and a
			// newly issued key.
			if (RECORDPROPERTYID == null || RECORDPROPERTYID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// Each non-null property adds one SET item and one parameter. Null means leave the
			// stored value alone, and "" means store NULL.
			string strSet = "";
			if (EVALUATIONACCOUNTID != null)
			{
				strSet += ",evaluationaccountid=@evaluationaccountid";
				alParam.Add(Param("evaluationaccountid", EVALUATIONACCOUNTID));
			}
			if (PROPERTYNAME != null)
			{
				strSet += ",propertyname=@propertyname";
				alParam.Add(Param("propertyname", PROPERTYNAME));
			}
			if (VALUETYPE != null)
			{
				strSet += ",valuetype=@valuetype";
				alParam.Add(Param("valuetype", VALUETYPE));
			}
			if (DEFAULTVALUE != null)
			{
				strSet += ",defaultvalue=@defaultvalue";
				alParam.Add(Param("defaultvalue", DEFAULTVALUE));
			}
			if (DISPLAYFORMULAR != null)
			{
				strSet += ",displayformular=@displayformular";
				alParam.Add(Param("displayformular", DISPLAYFORMULAR));
			}
			if (DBFORMULAR != null)
			{
				strSet += ",dbformular=@dbformular";
				alParam.Add(Param("dbformular", DBFORMULAR));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (ORDERED != null)
			{
				strSet += ",ordered=@ordered";
				alParam.Add(Param("ordered", ORDERED));
			}
			alParam.Add(Param("recordpropertyid", RECORDPROPERTYID));
			// For example, with only PROPERTYNAME "w" and ORDERED "" set, this gives "UPDATE
			// t_recordproperty SET
			// recordpropertyid=@recordpropertyid,propertyname=@propertyname,ordered=@ordered WHERE
			// recordpropertyid=@recordpropertyid" with three parameters, and ordered is written as
			// NULL. The leading self-assignment keeps SET valid when every property is null.
			string strUpdate = "UPDATE t_recordproperty SET recordpropertyid=@recordpropertyid" + strSet + " WHERE recordpropertyid=@recordpropertyid";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strUpdate, (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				bUpdate = true;
			}
			catch (Exception e)
			{
				ProcessException("更新记录失败", e.Message);
			}
			return bUpdate;
		}

		//
		// 插入一条记录
		//
		public virtual bool Insert()
		{
			bool bInsert = false;
			// The key is always replaced by NewID, even if one was set, so inserting a row with a
			// chosen key requires presetting NewID first.
			RECORDPROPERTYID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// The column list and the VALUES list are built in parallel and joined with a closing
			// parenthesis at execution. For example, only PROPERTYNAME set gives "INSERT INTO
			// t_recordproperty(recordpropertyid,propertyname) VALUES
			// (@recordpropertyid,@propertyname)".
			string strInsert = "INSERT INTO t_recordproperty(recordpropertyid";
			string strValues = ") VALUES (@recordpropertyid";
			alParam.Add(Param("recordpropertyid", RECORDPROPERTYID));
			if (EVALUATIONACCOUNTID != null)
			{
				strInsert += ",evaluationaccountid";
				strValues += ",@evaluationaccountid";
				alParam.Add(Param("evaluationaccountid", EVALUATIONACCOUNTID));
			}
			if (PROPERTYNAME != null)
			{
				strInsert += ",propertyname";
				strValues += ",@propertyname";
				alParam.Add(Param("propertyname", PROPERTYNAME));
			}
			if (VALUETYPE != null)
			{
				strInsert += ",valuetype";
				strValues += ",@valuetype";
				alParam.Add(Param("valuetype", VALUETYPE));
			}
			if (DEFAULTVALUE != null)
			{
				strInsert += ",defaultvalue";
				strValues += ",@defaultvalue";
				alParam.Add(Param("defaultvalue", DEFAULTVALUE));
			}
			if (DISPLAYFORMULAR != null)
			{
				strInsert += ",displayformular";
				strValues += ",@displayformular";
				alParam.Add(Param("displayformular", DISPLAYFORMULAR));
			}
			if (DBFORMULAR != null)
			{
				strInsert += ",dbformular";
				strValues += ",@dbformular";
				alParam.Add(Param("dbformular", DBFORMULAR));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (ORDERED != null)
			{
				strInsert += ",ordered";
				strValues += ",@ordered";
				alParam.Add(Param("ordered", ORDERED));
			}
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strInsert + strValues + ")", (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				bInsert = true;
			}
			catch (Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}
			return bInsert;
		}

		/// <summary>
		/// 按DataView中的行生成插入语句和参数
		/// </summary>
		protected void InsertRow(DataRowView row, System.Collections.ArrayList alColumn)
		{
			// Requires the key column in the row. A blank key is filled from NewID and written
			// into the DataRowView, so the caller's table receives the generated id.
			if (row["recordpropertyid"] == null || row["recordpropertyid"].ToString().Length == 0)
				row["recordpropertyid"] = NewID;
			// The names come from GetColumns and are used both as column names and, prefixed by @,
			// as parameter names, so the order of the two lists always matches.
			string strSql = "INSERT INTO t_recordproperty (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Each value is trimmed first, so a whitespace-only cell is stored as NULL.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + ")", parameters);
		}

		/// <summary>
		/// DataView中含有的本表字段
		/// </summary>
		protected System.Collections.ArrayList GetColumns(DataView dv)
		{
			System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
			for (int i = 0; i < AllColumns.Length; ++i)
			{
				// A name absent from the view's table gives null from the column lookup and is
				// skipped, so only the shared columns are written.
				if (dv.Table.Columns[AllColumns[i]] != null)
					alColumn.Add(AllColumns[i].ToLower());
			}
			return alColumn;
		}

		//
		// 更新多条记录, 包括插入和修改
		//
		public virtual bool UpdateRows(DataView dv)
		{
			bool bUpdate = false;
			try
			{
				System.Collections.ArrayList alColumn = GetColumns(dv);
				// Begun after GetColumns, so a failure there happens before any transaction
				// exists.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// The passes run in the fixed order update, insert, delete, each choosing its rows
				// by switching RowStateFilter.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// A modified row whose key is blank is not written at all in this pass.
					if (dv[i]["recordpropertyid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_recordproperty SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The extra last slot binds the row's current key as @keyid for the WHERE
						// clause, while the key column itself, if present in alColumn, is also set
						// from the row.
						parameters[alColumn.Count] = Param("keyid", dv[i]["recordpropertyid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE recordpropertyid=@keyid", parameters);
					}
				}

				// Added rows go through InsertRow, which may write a new key back into them.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Deleted rows are read through their original version, which is what the Deleted
				// filter exposes.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					IDValue = dv[i]["recordpropertyid"].ToString();
					// Delete handles its own exceptions, so a failure here returns false and is
					// reported, without triggering the rollback below.
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Restores the default view of current rows whether or not the transaction committed.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdate;
		}

		//
		// 插入多条记录
		//
		public virtual bool InsertRows(DataView dv)
		{
			bool bInsert = false;
			try
			{
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Inserts whatever rows the view currently shows, regardless of their row state;
				// on an exception the whole batch is rolled back.
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bInsert = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return bInsert;
		}
	}
}
