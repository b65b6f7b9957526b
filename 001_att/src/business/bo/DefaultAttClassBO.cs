/*
 * Maps one row of the t_attclass table onto sixteen string properties and moves it between the
 * database and either this object or a bound DataView, using the accessor returned by
 * DBAccessFactory. Four lists share one order with the key at index 0: arrColumns, arrCaptions,
 * GetValues and SetValues. SQL text, parameter names and captions are all built by walking them by
 * index. Retrieve loads the properties for the current key, and Update writes them back or falls
 * through to Insert when the key is blank. UpdateRows and InsertRows push a grid's changes through
 * InsertRow and Delete between BeginTransaction and EndTransaction. Failures in the database calls
 * go to ProcessException, whose event logs them, and the methods report failure as false, null or
 * -1.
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
	/// 考勤时段(t_attclass)的基本业务对象
	/// </summary>
	public class DefaultAttClassBO : att.business.bi.DefaultAttClassBI
	{
		#region 基本业务方法
		/// <summary>
		/// Primary key. IDValue reads and writes this same field, and a null or blank value makes
		/// Update insert a new row instead.
		/// </summary>
		private string attclassid;
		private string attclassname;
		private string checkintime;
		private string checkouttime;
		private string startcheckin;
		private string endcheckin;
		private string startcheckout;
		private string endcheckout;
		private string displaycolor;
		private string lateignore;
		private string leaveignore;
		private string needcheckin;
		private string needcheckout;
		private string countday;
		private string countminute;
		private string description;

		/// <summary>
		/// A one-shot preset for the next key: NewID hands it out once and then clears it, so only
		/// the next Insert uses it.
		/// </summary>
		private string newid;

		/// <summary>
		/// Defaults to true, so QueryByCondition sets captions unless a caller turns this off.
		/// </summary>
		private bool bChinese = true;

		/// <summary>
		/// 字段名
		/// </summary>
		private static readonly string[] arrColumns = new string[] {
			AttClassEnColumn.ATTCLASSID,
			AttClassEnColumn.ATTCLASSNAME,
			AttClassEnColumn.CHECKINTIME,
			AttClassEnColumn.CHECKOUTTIME,
			AttClassEnColumn.STARTCHECKIN,
			AttClassEnColumn.ENDCHECKIN,
			AttClassEnColumn.STARTCHECKOUT,
			AttClassEnColumn.ENDCHECKOUT,
			AttClassEnColumn.DISPLAYCOLOR,
			AttClassEnColumn.LATEIGNORE,
			AttClassEnColumn.LEAVEIGNORE,
			AttClassEnColumn.NEEDCHECKIN,
			AttClassEnColumn.NEEDCHECKOUT,
			AttClassEnColumn.COUNTDAY,
			AttClassEnColumn.COUNTMINUTE,
			AttClassEnColumn.DESCRIPTION
		};

		/// <summary>
		/// 字段中文名
		/// </summary>
		private static readonly string[] arrCaptions = new string[] {
			AttClassCnColumn.ATTCLASSID,
			AttClassCnColumn.ATTCLASSNAME,
			AttClassCnColumn.CHECKINTIME,
			AttClassCnColumn.CHECKOUTTIME,
			AttClassCnColumn.STARTCHECKIN,
			AttClassCnColumn.ENDCHECKIN,
			AttClassCnColumn.STARTCHECKOUT,
			AttClassCnColumn.ENDCHECKOUT,
			AttClassCnColumn.DISPLAYCOLOR,
			AttClassCnColumn.LATEIGNORE,
			AttClassCnColumn.LEAVEIGNORE,
			AttClassCnColumn.NEEDCHECKIN,
			AttClassCnColumn.NEEDCHECKOUT,
			AttClassCnColumn.COUNTDAY,
			AttClassCnColumn.COUNTMINUTE,
			AttClassCnColumn.DESCRIPTION
		};

		/// <summary>
		/// The constructor attaches OnFireBusinessError, so raising this event from
		/// ProcessException logs the message even when no outside code has subscribed.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		#region 构造函数
		public DefaultAttClassBO()
		{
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
			// The event arguments take the message first and the operation second. The handler in
			// this class logs only e.ErrMsg.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// 处理错误的方法
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		#region 属性区

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTCLASSID
		/// </summary>
		public string ATTCLASSID
		{
			get{ return attclassid; }
			set{ attclassid = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTCLASSNAME
		/// </summary>
		public string ATTCLASSNAME
		{
			get{ return attclassname; }
			set{ attclassname = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKINTIME
		/// </summary>
		public string CHECKINTIME
		{
			get{ return checkintime; }
			set{ checkintime = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CHECKOUTTIME
		/// </summary>
		public string CHECKOUTTIME
		{
			get{ return checkouttime; }
			set{ checkouttime = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=STARTCHECKIN
		/// </summary>
		public string STARTCHECKIN
		{
			get{ return startcheckin; }
			set{ startcheckin = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ENDCHECKIN
		/// </summary>
		public string ENDCHECKIN
		{
			get{ return endcheckin; }
			set{ endcheckin = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=STARTCHECKOUT
		/// </summary>
		public string STARTCHECKOUT
		{
			get{ return startcheckout; }
			set{ startcheckout = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ENDCHECKOUT
		/// </summary>
		public string ENDCHECKOUT
		{
			get{ return endcheckout; }
			set{ endcheckout = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=DISPLAYCOLOR
		/// </summary>
		public string DISPLAYCOLOR
		{
			get{ return displaycolor; }
			set{ displaycolor = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=LATEIGNORE
		/// </summary>
		public string LATEIGNORE
		{
			get{ return lateignore; }
			set{ lateignore = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=LEAVEIGNORE
		/// </summary>
		public string LEAVEIGNORE
		{
			get{ return leaveignore; }
			set{ leaveignore = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=NEEDCHECKIN
		/// </summary>
		public string NEEDCHECKIN
		{
			get{ return needcheckin; }
			set{ needcheckin = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=NEEDCHECKOUT
		/// </summary>
		public string NEEDCHECKOUT
		{
			get{ return needcheckout; }
			set{ needcheckout = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=COUNTDAY
		/// </summary>
		public string COUNTDAY
		{
			get{ return countday; }
			set{ countday = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=COUNTMINUTE
		/// </summary>
		public string COUNTMINUTE
		{
			get{ return countminute; }
			set{ countminute = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=DESCRIPTION
		/// </summary>
		public string DESCRIPTION
		{
			get{ return description; }
			set{ description = value; }
		}

		#endregion

		/// <summary>
		/// 在Query返回的DataView中，是否将英文列名转换为中文
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get{ return bChinese; }
			set{ bChinese=value; }
		}

		/// <summary>
		/// 当前数据记录对象的关键字值
		/// </summary>
		public string IDValue
		{
			// An alias of ATTCLASSID: both properties share the attclassid field, so setting one
			// changes the other. UpdateRows relies on this before each Delete.
			get{ return attclassid; }
			set{ attclassid = value; }
		}

		/// <summary>
		/// 生成新的主键id
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// Without a preset, every read asks GetNewId for a fresh key. With a preset, that
				// value is returned and cleared. Example: after NewID = "K1", two Inserts use K1
				// and then a fetched key.
				if(newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_attclass");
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
			// Must stay in arrColumns order with the key first. Update and Insert pair values[i]
			// with arrColumns[i] to name each parameter, and their loops start at 1 because the
			// key is added separately.
			return new string[] {
				ATTCLASSID,
				ATTCLASSNAME,
				CHECKINTIME,
				CHECKOUTTIME,
				STARTCHECKIN,
				ENDCHECKIN,
				STARTCHECKOUT,
				ENDCHECKOUT,
				DISPLAYCOLOR,
				LATEIGNORE,
				LEAVEIGNORE,
				NEEDCHECKIN,
				NEEDCHECKOUT,
				COUNTDAY,
				COUNTMINUTE,
				DESCRIPTION
			};
		}

		/// <summary>
		/// 由查询到的一条记录设置属性值
		/// </summary>
		private void SetValues(object[] values)
		{
			// Indexes follow the SELECT list built from arrColumns, so the record must hold
			// sixteen entries in that order. DBNull turns into an empty string through ToString,
			// so after Retrieve no property is null and a later Update writes every column.
			ATTCLASSID=values[0].ToString();
			ATTCLASSNAME=values[1].ToString();
			CHECKINTIME=values[2].ToString();
			CHECKOUTTIME=values[3].ToString();
			STARTCHECKIN=values[4].ToString();
			ENDCHECKIN=values[5].ToString();
			STARTCHECKOUT=values[6].ToString();
			ENDCHECKOUT=values[7].ToString();
			DISPLAYCOLOR=values[8].ToString();
			LATEIGNORE=values[9].ToString();
			LEAVEIGNORE=values[10].ToString();
			NEEDCHECKIN=values[11].ToString();
			NEEDCHECKOUT=values[12].ToString();
			COUNTDAY=values[13].ToString();
			COUNTMINUTE=values[14].ToString();
			DESCRIPTION=values[15].ToString();
		}

		/// <summary>
		/// 生成参数，空串作为null
		/// </summary>
		private static IDataParameter CreateParameter(string strName,object objValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess(null).CreateParameter(0);
			// The parameter name is the column name with an @ prefix, so strName must match the
			// placeholder written into the SQL text. For the key, arrColumns[0] must therefore
			// read attclassid.
			param.ParameterName = "@" + strName;
			// Null, DBNull and zero-length text all become DBNull, so an empty string stores NULL.
			// A string of spaces has nonzero length and is kept as it is.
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
				// strWhere is appended as it is after WHERE, and a null or empty condition selects
				// the whole table.
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_attclass";

				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				dvSet = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL,"t_attclass");
				if(this.IsShowChineseColumnName)
				{
					// Only Caption changes while ColumnName stays as in arrColumns, so code that
					// reads rows by column name keeps working. A missing column makes the lookup
					// null, the assignment throws, and the view already fetched is still returned.
					for(int i=0;i<arrColumns.Length;i++)
						dvSet.Table.Columns[arrColumns[i]].Caption=arrCaptions[i];
				}
			}
			catch(Exception e)
			{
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
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_attclass WHERE attclassid=@attclassid";

				// Only ATTCLASSID is read from the properties. A null record leaves every property
				// unchanged and the result false.
				Object[] objRecord = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("attclassid",ATTCLASSID)});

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
				string strSQL = "SELECT COUNT(*) FROM t_attclass";

				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				// The single value is converted through its text. -1 comes back when the record is
				// null or anything throws, which separates failure from a count of 0.
				Object[] objCount = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);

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

			// A null or empty key skips the database and returns false without raising
			// FireBusinessError.
			if(ATTCLASSID!=null&&ATTCLASSID.Length!=0)
			{
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery("DELETE FROM t_attclass WHERE attclassid=@attclassid", new IDataParameter[]{CreateParameter("attclassid",ATTCLASSID)});
					// True means the statement ran without throwing, whether or not a row matched.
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
				string strSQL = "DELETE FROM t_attclass";

				// With no condition the statement has no WHERE clause and removes every row in
				// t_attclass.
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
			// Trim makes a whitespace-only key count as blank, so such an object is inserted with
			// a new key.
			if(ATTCLASSID==null || ATTCLASSID.Trim().Length==0)
				return Insert();

			bool isUpdate = false;
			string[] values = GetValues();
			System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
			// Setting the key to itself gives the SET list a first item, so each later column can
			// be appended with a leading comma. @attclassid is added once and serves both SET and
			// WHERE.
			string strSQL = "UPDATE t_attclass SET attclassid=@attclassid";
			arrParams.Add(CreateParameter(arrColumns[0],values[0]));
			for(int i=1;i<arrColumns.Length;i++)
			{
				// A null property is left out, so its column keeps its stored value, while an
				// empty string is written as NULL. Example: DESCRIPTION null and DISPLAYCOLOR ""
				// add only the DISPLAYCOLOR column, set to DBNull.
				if(values[i] != null)
				{
					strSQL += "," + arrColumns[i] + "=@" + arrColumns[i];
					arrParams.Add(CreateParameter(arrColumns[i],values[i]));
				}
			}
			strSQL += " WHERE attclassid=@attclassid";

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
			bool bUpdated=false;

			try
			{
				System.Collections.ArrayList arrColumnName=new System.Collections.ArrayList();
				// Starts at 1 because the key is handled separately. Only columns present in the
				// view's table are written, so a grid showing a subset changes only that subset.
				for(int i=1;i<arrColumns.Length;i++)
				{
					if(dv.Table.Columns[arrColumns[i]]!=null)
						arrColumnName.Add(arrColumns[i]);
				}

				// updated records
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				// Three passes over the same view, switched by RowStateFilter: modified rows
				// become UPDATEs, added rows INSERTs and deleted rows DELETEs. Example: 2
				// modified, 1 added and 1 deleted row give 2 UPDATEs, GetNewIds for 1 key, 1
				// INSERT and 1 DELETE.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// A modified row without a key cannot be matched by the WHERE clause and is
					// skipped.
					if(dv[i]["attclassid"].ToString().Trim().Length==0)
						continue;
					string strSQL="UPDATE t_attclass SET attclassid=@attclassid";
					IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
					arrParams[0] = CreateParameter("attclassid",dv[i]["attclassid"]);
					for(int j=0;j<arrColumnName.Count;j++)
					{
						strSQL += "," + arrColumnName[j] + "=@" + arrColumnName[j];
						arrParams[j+1] = CreateParameter(arrColumnName[j].ToString(),dv[i][arrColumnName[j].ToString()]);
					}
					strSQL += " WHERE attclassid=@attclassid";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL,arrParams);
				}

				// inserted records
				dv.RowStateFilter = DataViewRowState.Added;
				if(dv.Count>0)
				{
					// One key is fetched per added row up front. Row i takes strIDS[i] only if its
					// own key is empty, so keys typed into the grid are kept.
					string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_attclass",dv.Count);
					for(int i=0;i<dv.Count;i++)
					{
						if(dv[i]["attclassid"].ToString().Length==0)
							dv[i]["attclassid"]=strIDS[i];
						InsertRow(dv[i],arrColumnName);
					}
				}

				// deleted records
				dv.RowStateFilter = DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					// Under the Deleted filter the row view reads the row's original values, which
					// is how a removed row's key is still available. Delete catches its own
					// exceptions, so a failing delete is logged but does not reach the catch
					// below.
					IDValue=dv[i]["attclassid"].ToString();
					Delete();
				}

				// AcceptChanges runs only after EndTransaction(true) and marks all rows Unchanged.
				// On failure the catch skips it, so the row states remain for another attempt.
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				dv.Table.AcceptChanges();
				bUpdated=true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("批量更新记录失败",e.Message);
			}
			// Runs after both success and failure, so the bound view goes back to showing current
			// rows.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdated;
		}

		/// <summary>
		/// 插入dataview中的一行，主键和arrColumnName中的字段
		/// </summary>
		private void InsertRow(DataRowView drv,System.Collections.ArrayList arrColumnName)
		{
			// Column names and placeholders are appended in the same loop, so both lists line up.
			// Example: with columns A and B the text is INSERT INTO t_attclass (attclassid,A,B)
			// VALUES (@attclassid,@A,@B). Exceptions propagate to the calling batch method.
			string strSQL = "INSERT INTO t_attclass (attclassid";
			string strSQLValue = ") VALUES (@attclassid";
			IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
			arrParams[0] = CreateParameter("attclassid",drv["attclassid"]);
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
			// Any existing ATTCLASSID is replaced by NewID before the statement is built, so
			// Insert writes a new key: the preset one if set, otherwise a fetched one.
			bool bInserted=false;

			try
			{
				//获取并设置新ID
				ATTCLASSID=this.NewID;

				string[] values = GetValues();
				System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
				string strSQL = "INSERT INTO t_attclass (attclassid";
				string strSQLValue = ") VALUES (@attclassid";
				arrParams.Add(CreateParameter(arrColumns[0],values[0]));
				// As in Update, null properties are left out of the column list, so the database
				// supplies its column defaults for them, and empty strings are sent as NULL.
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
			// A null or empty view returns false without logging anything.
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
				// Keys are fetched before the transaction begins, one per row whether or not the
				// row already has a key.
				string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_attclass",dv.Count);

				// A view without a key column gets one added. Its cells read as DBNull, whose text
				// is empty, so every row then receives a fetched key.
				if(dv.Table.Columns["attclassid"]==null)
					dv.Table.Columns.Add("attclassid");
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["attclassid"]==null||dv[i]["attclassid"].ToString().Length==0)
						dv[i]["attclassid"]=strIDS[i];
					InsertRow(dv[i],arrColumnName);
				}
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// Marks the inserted rows Unchanged, so a later UpdateRows on the same view does
				// not insert them again.
				dv.Table.AcceptChanges();
				bInserted=true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("批量插入记录失败",e.Message);
			}
			return bInserted;
		}

		#endregion
	}
}
