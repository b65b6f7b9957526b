/*
 * Maps one t_addcheckbill row onto seventeen string properties and runs its SQL through
 * DBAccessFactory.GetDBAccess(null). arrColumns, arrCaptions, GetValues and SetValues share one
 * column order with the key at index 0, and every statement builder pairs names and values by that
 * index. Retrieve, Insert, Update and Delete work on the properties, while UpdateRows and
 * InsertRows work on DataView rows inside one transaction. Failures are caught and passed through
 * ProcessException to FireBusinessError, which the constructor ties to the log, so callers get
 * false, null or -1 rather than an exception.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 补签卡单(t_addcheckbill)的基本业务对象
	/// </summary>
	public class DefaultAddCheckBillBO : att.business.bi.DefaultAddCheckBillBI
	{
		#region 基本业务方法
		/// <summary>
		/// A null field means "not set", and Insert and Update then leave that column out of the
		/// SQL; an empty string is written as NULL.
		/// </summary>
		private string addcheckbillid;
		private string employeeid;
		private string checkdate;
		private string checktime1;
		private string checktime2;
		private string checktime3;
		private string checktime4;
		private string checktime5;
		private string checktime6;
		private string checktime7;
		private string checktime8;
		private string checktime9;
		private string checktime10;
		private string description;
		private string status;
		private string auditor;
		private string addchecktype;

		/// <summary>
		/// Key handed out once by NewID; while null, NewID asks the database instead.
		/// </summary>
		private string newid;

		/// <summary>
		/// Starts true, so QueryByCondition sets Chinese captions unless the caller turns this off.
		/// </summary>
		private bool bChinese = true;

		/// <summary>
		/// 字段名
		/// </summary>
		private static readonly string[] arrColumns = new string[] {
			AddCheckBillEnColumn.ADDCHECKBILLID,
			AddCheckBillEnColumn.EMPLOYEEID,
			AddCheckBillEnColumn.CHECKDATE,
			AddCheckBillEnColumn.CHECKTIME1,
			AddCheckBillEnColumn.CHECKTIME2,
			AddCheckBillEnColumn.CHECKTIME3,
			AddCheckBillEnColumn.CHECKTIME4,
			AddCheckBillEnColumn.CHECKTIME5,
			AddCheckBillEnColumn.CHECKTIME6,
			AddCheckBillEnColumn.CHECKTIME7,
			AddCheckBillEnColumn.CHECKTIME8,
			AddCheckBillEnColumn.CHECKTIME9,
			AddCheckBillEnColumn.CHECKTIME10,
			AddCheckBillEnColumn.DESCRIPTION,
			AddCheckBillEnColumn.STATUS,
			AddCheckBillEnColumn.AUDITOR,
			AddCheckBillEnColumn.ADDCHECKTYPE
		};

		/// <summary>
		/// 字段中文名
		/// </summary>
		private static readonly string[] arrCaptions = new string[] {
			AddCheckBillCnColumn.ADDCHECKBILLID,
			AddCheckBillCnColumn.EMPLOYEEID,
			AddCheckBillCnColumn.CHECKDATE,
			AddCheckBillCnColumn.CHECKTIME1,
			AddCheckBillCnColumn.CHECKTIME2,
			AddCheckBillCnColumn.CHECKTIME3,
			AddCheckBillCnColumn.CHECKTIME4,
			AddCheckBillCnColumn.CHECKTIME5,
			AddCheckBillCnColumn.CHECKTIME6,
			AddCheckBillCnColumn.CHECKTIME7,
			AddCheckBillCnColumn.CHECKTIME8,
			AddCheckBillCnColumn.CHECKTIME9,
			AddCheckBillCnColumn.CHECKTIME10,
			AddCheckBillCnColumn.DESCRIPTION,
			AddCheckBillCnColumn.STATUS,
			AddCheckBillCnColumn.AUDITOR,
			AddCheckBillCnColumn.ADDCHECKTYPE
		};

		/// <summary>
		/// Raised by ProcessException; the constructor adds the logging handler, and any handler a
		/// caller adds also runs on each failure.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		#region 构造函数
		public DefaultAddCheckBillBO()
		{
			// Without this subscription the event would be null, and raising it inside a catch
			// block would throw NullReferenceException.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		#endregion

		/// <summary>
		/// 处理在中间层发生的异常
		/// </summary>
		/// <param name="strOperateInfo">发生异常时的操作</param>
		/// <param name="strErrMsg">异常信息</param>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// BusinessErrorEventArgs receives the message first and the operation text second, the
			// reverse of this method's parameter order.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// 处理错误的方法
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the error message reaches the log; the operation text is not written.
			Log.AddLog(e.ErrMsg);
		}

		#region 属性区

		/// <summary>
		/// DB属性映射，FIELDNAME=ADDCHECKBILLID
		/// </summary>
		public string ADDCHECKBILLID
		{
			// IDValue reads and writes this same field, and Insert overwrites it with NewID.
			get{ return addcheckbillid; }
			set{ addcheckbillid = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=EMPLOYEEID
		/// </summary>
		public string EMPLOYEEID
		{
			get{ return employeeid; }
			set{ employeeid = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKDATE
		/// </summary>
		public string CHECKDATE
		{
			get{ return checkdate; }
			set{ checkdate = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME1
		/// </summary>
		public string CHECKTIME1
		{
			get{ return checktime1; }
			set{ checktime1 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME2
		/// </summary>
		public string CHECKTIME2
		{
			get{ return checktime2; }
			set{ checktime2 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME3
		/// </summary>
		public string CHECKTIME3
		{
			get{ return checktime3; }
			set{ checktime3 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME4
		/// </summary>
		public string CHECKTIME4
		{
			get{ return checktime4; }
			set{ checktime4 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME5
		/// </summary>
		public string CHECKTIME5
		{
			get{ return checktime5; }
			set{ checktime5 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME6
		/// </summary>
		public string CHECKTIME6
		{
			get{ return checktime6; }
			set{ checktime6 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME7
		/// </summary>
		public string CHECKTIME7
		{
			get{ return checktime7; }
			set{ checktime7 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME8
		/// </summary>
		public string CHECKTIME8
		{
			get{ return checktime8; }
			set{ checktime8 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME9
		/// </summary>
		public string CHECKTIME9
		{
			get{ return checktime9; }
			set{ checktime9 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKTIME10
		/// </summary>
		public string CHECKTIME10
		{
			get{ return checktime10; }
			set{ checktime10 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=DESCRIPTION
		/// </summary>
		public string DESCRIPTION
		{
			get{ return description; }
			set{ description = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=STATUS
		/// </summary>
		public string STATUS
		{
			get{ return status; }
			set{ status = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=AUDITOR
		/// </summary>
		public string AUDITOR
		{
			get{ return auditor; }
			set{ auditor = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ADDCHECKTYPE
		/// </summary>
		public string ADDCHECKTYPE
		{
			get{ return addchecktype; }
			set{ addchecktype = value; }
		}

		#endregion

		/// <summary>
		/// 在Query返回的DataView中，是否将英文列名转换为中文
		/// </summary>
		public bool IsShowChineseColumnName
		{
			// Only Caption changes; ColumnName stays English, so lookups such as
			// dv[i]["addcheckbillid"] work either way.
			get{ return bChinese; }
			set{ bChinese=value; }
		}

		/// <summary>
		/// 当前数据记录对象的关键字值
		/// </summary>
		public string IDValue
		{
			// Same field as ADDCHECKBILLID; UpdateRows sets it before each Delete, so it ends up
			// holding the last deleted key.
			get{ return addcheckbillid; }
			set{ addcheckbillid = value; }
		}

		/// <summary>
		/// 生成新的主键id
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// A preset value is returned once and then cleared; otherwise each read fetches a
				// new id for t_addcheckbill. Example: after NewID = "7", the first read gives "7"
				// and the second goes to GetNewId.
				if(newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_addcheckbill");
				else
				{
					string strTemp = newid;
					newid=null;
					return strTemp;
				}
			}
			set{ newid = value; }
		}

		/// <summary>
		/// 当前属性值，次序同字段名
		/// </summary>
		private string[] GetValues()
		{
			// Must match arrColumns position by position, as must SetValues, because Insert and
			// Update pair values[i] with arrColumns[i].
			return new string[] {
				ADDCHECKBILLID,
				EMPLOYEEID,
				CHECKDATE,
				CHECKTIME1,
				CHECKTIME2,
				CHECKTIME3,
				CHECKTIME4,
				CHECKTIME5,
				CHECKTIME6,
				CHECKTIME7,
				CHECKTIME8,
				CHECKTIME9,
				CHECKTIME10,
				DESCRIPTION,
				STATUS,
				AUDITOR,
				ADDCHECKTYPE
			};
		}

		/// <summary>
		/// 由查询到的一条记录设置属性值
		/// </summary>
		private void SetValues(object[] values)
		{
			// Indexes follow arrColumns because Retrieve selects exactly those columns.
			// DBNull.ToString() is "", so a NULL column comes back as an empty string, which the
			// next write turns into NULL again.
			ADDCHECKBILLID=values[0].ToString();
			EMPLOYEEID=values[1].ToString();
			CHECKDATE=values[2].ToString();
			CHECKTIME1=values[3].ToString();
			CHECKTIME2=values[4].ToString();
			CHECKTIME3=values[5].ToString();
			CHECKTIME4=values[6].ToString();
			CHECKTIME5=values[7].ToString();
			CHECKTIME6=values[8].ToString();
			CHECKTIME7=values[9].ToString();
			CHECKTIME8=values[10].ToString();
			CHECKTIME9=values[11].ToString();
			CHECKTIME10=values[12].ToString();
			DESCRIPTION=values[13].ToString();
			STATUS=values[14].ToString();
			AUDITOR=values[15].ToString();
			ADDCHECKTYPE=values[16].ToString();
		}

		/// <summary>
		/// 生成参数，空串作为null
		/// </summary>
		private static IDataParameter CreateParameter(string strName,object objValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess(null).CreateParameter(0);
			param.ParameterName = "@" + strName;
			// null, DBNull and "" all become DBNull; anything else passes unchanged. Example: ""
			// is stored as NULL, while " " and "0" are stored as given.
			param.Value = (objValue == null || objValue == DBNull.Value || objValue.ToString().Length == 0) ? DBNull.Value : objValue;
			return param;
		}

		/// <summary>
		/// 通过条件查询数据
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>DataView表</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dvSet = null;

			try
			{
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_addcheckbill";

				// strWhere is appended verbatim after WHERE and must be valid SQL for this table;
				// null or empty returns every row.
				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				dvSet = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL,"t_addcheckbill");
				// Captions are set by position, so arrCaptions must keep the same length and order
				// as arrColumns.
				if(this.IsShowChineseColumnName)
				{
					for(int i=0;i<arrColumns.Length;i++)
						dvSet.Table.Columns[arrColumns[i]].Caption=arrCaptions[i];
				}
			}
			catch(Exception e)
			{
				// If the query fails, dvSet stays null; if only the caption loop fails, the
				// already-fetched view is still returned.
				ProcessException("查询记录失败",e.Message);
			}
			return dvSet;
		}

		/// <summary>
		/// 通过关键字查询某一条数据
		/// </summary>
		/// <returns>是否查询到数据</returns>
		public virtual bool Retrieve()
		{
			bool bRetrieved=false;

			try
			{
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_addcheckbill WHERE addcheckbillid=@addcheckbillid";

				Object[] objRecord = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("addcheckbillid",ADDCHECKBILLID)});

				// With no matching row, every property stays as it was and false is returned; a
				// match overwrites all seventeen properties.
				if(objRecord != null)
				{
					SetValues(objRecord);
					bRetrieved=true;
				}
			}
			catch(Exception e)
			{
				ProcessException("读取记录失败",e.Message);
			}
			return bRetrieved;
		}

		/// <summary>
		/// 对符合条件的记录进行计数
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>符合条件的记录数目</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM t_addcheckbill";

				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				Object[] objCount = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);

				// The single field of the result row is the count. -1 means failure or no row, so
				// 0 is a real empty match.
				if (objCount != null)
					return Convert.ToInt32(objCount[0].ToString());
			}
			catch(Exception e)
			{
				ProcessException("统计记录失败",e.Message);
			}
			return -1;
		}

		/// <summary>
		/// 删除当前属性指定的记录
		/// </summary>
		/// <returns>删除是否成功</returns>
		public virtual bool Delete()
		{
			bool bDeleted=false;

			// A null or empty key returns false without touching the database or raising
			// FireBusinessError.
			if(ADDCHECKBILLID!=null&&ADDCHECKBILLID.Length!=0)
			{
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery("DELETE FROM t_addcheckbill WHERE addcheckbillid=@addcheckbillid", new IDataParameter[]{CreateParameter("addcheckbillid",ADDCHECKBILLID)});
					// true only means the DELETE ran without error, not that a row with this key
					// existed.
					bDeleted=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bDeleted;
		}

		/// <summary>
		/// 删除符合条件的记录
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>删除是否成功</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bDeleted=false;

			try
			{
				string strSQL = "DELETE FROM t_addcheckbill";

				// Null or empty strWhere adds no WHERE, so the DELETE reaches every row of
				// t_addcheckbill.
				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
				bDeleted=true;
			}
			catch(Exception e)
			{
				ProcessException("删除记录失败",e.Message);
			}
			return bDeleted;
		}

		/// <summary>
		/// 修改当前属性所指定的记录，如果没有ID，作增加操作
		/// </summary>
		/// <returns>修改是否成功</returns>
		public virtual bool Update()
		{
			// A null or whitespace-only key turns the call into Insert, which takes a fresh key
			// from NewID.
			if(ADDCHECKBILLID==null || ADDCHECKBILLID.Trim().Length==0)
				return Insert();

			bool isUpdate = false;
			string[] values = GetValues();
			System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
			// Setting the key to itself opens the SET list, so later columns can each be appended
			// with a leading comma; one @addcheckbillid parameter serves both SET and WHERE.
			string strSQL = "UPDATE t_addcheckbill SET addcheckbillid=@addcheckbillid";
			arrParams.Add(CreateParameter(arrColumns[0],values[0]));
			// Null properties are skipped and keep their stored values, while empty strings are
			// sent and become NULL. Example: with only STATUS set, SET holds just the key and the
			// status column.
			for(int i=1;i<arrColumns.Length;i++)
			{
				if(values[i] != null)
				{
					strSQL += "," + arrColumns[i] + "=@" + arrColumns[i];
					arrParams.Add(CreateParameter(arrColumns[i],values[i]));
				}
			}
			strSQL += " WHERE addcheckbillid=@addcheckbillid";

			try
			{
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL,(IDataParameter[])arrParams.ToArray(typeof(IDataParameter)));
				isUpdate=true;
			}
			catch(Exception e)
			{
				ProcessException("更新记录失败",e.Message);
			}
			return isUpdate;
		}

		/// <summary>
		/// 对所有修改状态的dataview中的记录进行批量修改
		/// </summary>
		/// <param name="dv">对应DataGrid控件绑定的dataview</param>
		/// <returns>成功或者失败</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			// Sends dv's pending changes in one transaction: edited rows, then added rows, then
			// deleted rows, then AcceptChanges. dv must be non-null, because the filter reset at
			// the end runs outside the try.
			bool bUpdated=false;

			try
			{
				System.Collections.ArrayList arrColumnName=new System.Collections.ArrayList();
				// Starting at 1 skips the key, which each statement adds itself; columns absent
				// from dv's table are left out.
				for(int i=1;i<arrColumns.Length;i++)
				{
					if(dv.Table.Columns[arrColumns[i]]!=null)
						arrColumnName.Add(arrColumns[i]);
				}

				// updated records
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				// The transaction opened just above covers all three passes; ModifiedCurrent
				// exposes the current values of edited rows only.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// An edited row with a blank key has no target and is skipped.
					if(dv[i]["addcheckbillid"].ToString().Trim().Length==0)
						continue;
					string strSQL="UPDATE t_addcheckbill SET addcheckbillid=@addcheckbillid";
					// Slot 0 holds the key and the rest follow arrColumnName, so every present
					// column is written whether it changed or not.
					IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
					arrParams[0] = CreateParameter("addcheckbillid",dv[i]["addcheckbillid"]);
					for(int j=0;j<arrColumnName.Count;j++)
					{
						strSQL += "," + arrColumnName[j] + "=@" + arrColumnName[j];
						arrParams[j+1] = CreateParameter(arrColumnName[j].ToString(),dv[i][arrColumnName[j].ToString()]);
					}
					strSQL += " WHERE addcheckbillid=@addcheckbillid";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL,arrParams);
				}

				// inserted records
				dv.RowStateFilter = DataViewRowState.Added;
				if(dv.Count>0)
				{
					// One id is fetched per added row and matched by position. Example: with three
					// added rows where the second already has a key, that row keeps it and
					// strIDS[1] goes unused.
					string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_addcheckbill",dv.Count);
					for(int i=0;i<dv.Count;i++)
					{
						if(dv[i]["addcheckbillid"].ToString().Length==0)
							dv[i]["addcheckbillid"]=strIDS[i];
						// InsertRow has no catch of its own, so one failing row jumps straight to
						// the rollback.
						InsertRow(dv[i],arrColumnName);
					}
				}

				// deleted records
				dv.RowStateFilter = DataViewRowState.Deleted;
				// Under the Deleted filter the view shows original values, so the key is still
				// readable; Delete then uses it through IDValue.
				for(int i=0;i<dv.Count;i++)
				{
					IDValue=dv[i]["addcheckbillid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// Called only after the commit: rows become Unchanged and deleted rows are
				// dropped, so a repeat call does not resend them.
				dv.Table.AcceptChanges();
				bUpdated=true;
			}
			catch(Exception e)
			{
				// Rollback leaves the row states alone, so the view still holds its pending
				// changes after a failure.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("批量更新记录失败",e.Message);
			}
			// Runs on both paths and restores the default filter that the three passes changed.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdated;
		}

		/// <summary>
		/// 插入dataview中的一行，主键和arrColumnName中的字段
		/// </summary>
		private void InsertRow(DataRowView drv,System.Collections.ArrayList arrColumnName)
		{
			// Builds the column and value lists in step, with the key first. Example: with
			// arrColumnName holding a and b, it runs INSERT INTO t_addcheckbill
			// (addcheckbillid,a,b) VALUES (@addcheckbillid,@a,@b).
			string strSQL = "INSERT INTO t_addcheckbill (addcheckbillid";
			string strSQLValue = ") VALUES (@addcheckbillid";
			IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
			arrParams[0] = CreateParameter("addcheckbillid",drv["addcheckbillid"]);
			for(int j=0;j<arrColumnName.Count;j++)
			{
				strSQL += "," + arrColumnName[j];
				strSQLValue += ",@" + arrColumnName[j];
				arrParams[j+1] = CreateParameter(arrColumnName[j].ToString(),drv[arrColumnName[j].ToString()]);
			}
			DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL + strSQLValue + ")",arrParams);
		}

		/// <summary>
		///  插入当前属性指定的记录
		/// </summary>
		/// <returns>插入是否成功</returns>
		public virtual bool Insert()
		{
			bool bInserted=false;

			// Any key already in ADDCHECKBILLID is replaced by NewID, so a caller who wants to
			// choose the key must assign NewID. The new key stays on the object even if the INSERT
			// fails.
			try
			{
				//获取并设置新ID
				ADDCHECKBILLID=this.NewID;

				string[] values = GetValues();
				System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
				string strSQL = "INSERT INTO t_addcheckbill (addcheckbillid";
				string strSQLValue = ") VALUES (@addcheckbillid";
				arrParams.Add(CreateParameter(arrColumns[0],values[0]));
				// Null properties are left out of the INSERT, while empty strings are sent as
				// NULL.
				for(int i=1;i<arrColumns.Length;i++)
				{
					if(values[i] != null)
					{
						strSQL += "," + arrColumns[i];
						strSQLValue += ",@" + arrColumns[i];
						arrParams.Add(CreateParameter(arrColumns[i],values[i]));
					}
				}

				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL + strSQLValue + ")",(IDataParameter[])arrParams.ToArray(typeof(IDataParameter)));
				bInserted=true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bInserted;
		}

		/// <summary>
		///  插入批量数据
		/// </summary>
		/// <param name="dv">带插入数据</param>
		/// <returns>插入是否成功</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bInserted=false;
			// A null or empty view returns false at once, without ProcessException or a
			// transaction.
			if(dv==null||dv.Count==0)
				return false;
			try
			{
				System.Collections.ArrayList arrColumnName=new System.Collections.ArrayList();
				for(int i=1;i<arrColumns.Length;i++)
				{
					if(dv.Table.Columns[arrColumns[i]]!=null)
						arrColumnName.Add(arrColumns[i]);
				}
				// Ids for every row in the view are fetched before the transaction opens and
				// matched by position.
				string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_addcheckbill",dv.Count);

				// Adds the key column when it is absent, so each row can take its id before
				// InsertRow reads it.
				if(dv.Table.Columns["addcheckbillid"]==null)
					dv.Table.Columns.Add("addcheckbillid");
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				for(int i=0;i<dv.Count;i++)
				{
					// Rows that already have a key keep it.
					if(dv[i]["addcheckbillid"]==null||dv[i]["addcheckbillid"].ToString().Length==0)
						dv[i]["addcheckbillid"]=strIDS[i];
					InsertRow(dv[i],arrColumnName);
				}
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// After the commit the rows become Unchanged, so a later UpdateRows on this table
				// will not insert them again.
				dv.Table.AcceptChanges();
				bInserted=true;
			}
			catch(Exception e)
			{
				// Rolls back every insert from this call; the keys already written into the view's
				// rows stay there.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("批量插入记录失败",e.Message);
			}
			return bInserted;
		}

		#endregion
	}
}
