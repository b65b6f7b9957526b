/*
 * Holds one attendance-machine row of t_attmachine in eleven string properties and copies it to
 * and from the database via DBAccessFactory.GetDBAccess(null). Retrieve, Update, Insert and Delete
 * act on the current property values, which GetValues and SetValues order like arrColumns.
 * QueryByCondition, GetCountByCondition and DeleteByCondition splice a caller-supplied WHERE text
 * into their SQL. UpdateRows and InsertRows write back a DataView's pending changes inside one
 * transaction and then accept them. Caught database errors go to ProcessException and the
 * FireBusinessError event, and the caller sees a false, null or -1 result.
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
	/// 考勤机(t_attmachine)的基本业务对象
	/// </summary>
	public class DefaultAttMachineBO : att.business.bi.DefaultAttMachineBI
	{
		#region 基本业务方法
		private string attmachineid;
		private string attmachineno;
		private string machinename;
		private string spec;
		private string connecttype;
		private string ipaddress;
		private string serialport;
		private string description;
		private string sdktype;
		private string commpwd;
		private string adscription;

		/// <summary>
		/// Key queued for the next NewID read; it is consumed once and reset to null.
		/// </summary>
		private string newid;

		/// <summary>
		/// Controls whether QueryByCondition replaces column captions with arrCaptions; true unless
		/// changed.
		/// </summary>
		private bool bChinese = true;

		/// <summary>
		/// 字段名
		/// </summary>
		private static readonly string[] arrColumns = new string[] {
			AttMachineEnColumn.ATTMACHINEID,
			AttMachineEnColumn.ATTMACHINENO,
			AttMachineEnColumn.MACHINENAME,
			AttMachineEnColumn.SPEC,
			AttMachineEnColumn.CONNECTTYPE,
			AttMachineEnColumn.IPADDRESS,
			AttMachineEnColumn.SERIALPORT,
			AttMachineEnColumn.DESCRIPTION,
			AttMachineEnColumn.SDKTYPE,
			AttMachineEnColumn.COMMPWD,
			AttMachineEnColumn.ADSCRIPTION
		};

		/// <summary>
		/// 字段中文名
		/// </summary>
		private static readonly string[] arrCaptions = new string[] {
			AttMachineCnColumn.ATTMACHINEID,
			AttMachineCnColumn.ATTMACHINENO,
			AttMachineCnColumn.MACHINENAME,
			AttMachineCnColumn.SPEC,
			AttMachineCnColumn.CONNECTTYPE,
			AttMachineCnColumn.IPADDRESS,
			AttMachineCnColumn.SERIALPORT,
			AttMachineCnColumn.DESCRIPTION,
			AttMachineCnColumn.SDKTYPE,
			AttMachineCnColumn.COMMPWD,
			AttMachineCnColumn.ADSCRIPTION
		};

		/// <summary>
		/// Public, so callers may attach their own handlers alongside the logging handler added by
		/// the constructor.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		#region 构造函数
		public DefaultAttMachineBO()
		{
			// ProcessException raises the event without a null check, so this handler must be
			// attached for error reporting to work at all.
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
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// 处理错误的方法
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Writes the error text only; the failed operation's description is dropped here.
			Log.AddLog(e.ErrMsg);
		}

		#region 属性区

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTMACHINEID
		/// </summary>
		public string ATTMACHINEID
		{
			get{ return attmachineid; }
			set{ attmachineid = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTMACHINENO
		/// </summary>
		public string ATTMACHINENO
		{
			get{ return attmachineno; }
			set{ attmachineno = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=MACHINENAME
		/// </summary>
		public string MACHINENAME
		{
			get{ return machinename; }
			set{ machinename = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=SPEC
		/// </summary>
		public string SPEC
		{
			get{ return spec; }
			set{ spec = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=CONNECTTYPE
		/// </summary>
		public string CONNECTTYPE
		{
			get{ return connecttype; }
			set{ connecttype = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=IPADDRESS
		/// </summary>
		public string IPADDRESS
		{
			get{ return ipaddress; }
			set{ ipaddress = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=SERIALPORT
		/// </summary>
		public string SERIALPORT
		{
			get{ return serialport; }
			set{ serialport = value; }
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
		/// DB属性映射，FIELDNAME=SDKTYPE
		/// </summary>
		public string SDKTYPE
		{
			get{ return sdktype; }
			set{ sdktype = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=COMMPWD
		/// </summary>
		public string COMMPWD
		{
			get{ return commpwd; }
			set{ commpwd = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ADSCRIPTION
		/// </summary>
		public string ADSCRIPTION
		{
			get{ return adscription; }
			set{ adscription = value; }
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
			// Reads and writes the same field as ATTMACHINEID; UpdateRows uses it to point Delete
			// at each deleted row in turn.
			get{ return attmachineid; }
			set{ attmachineid = value; }
		}

		/// <summary>
		/// 生成新的主键id
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// With nothing queued, each read makes a new GetNewId call for t_attmachine; a
				// value put through the setter is handed back once instead.
				if(newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_attmachine");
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
			// Eleven values in arrColumns order, index 0 being the key; Update and Insert pair
			// values[i] with arrColumns[i], so adding a field means changing both lists and
			// SetValues together.
			return new string[] {
				ATTMACHINEID,
				ATTMACHINENO,
				MACHINENAME,
				SPEC,
				CONNECTTYPE,
				IPADDRESS,
				SERIALPORT,
				DESCRIPTION,
				SDKTYPE,
				COMMPWD,
				ADSCRIPTION
			};
		}

		/// <summary>
		/// 由查询到的一条记录设置属性值
		/// </summary>
		private void SetValues(object[] values)
		{
			// Expects the eleven fields in SELECT order; DBNull fields turn into empty strings,
			// which Update later writes back as NULL because CreateParameter treats empty text as
			// null.
			ATTMACHINEID=values[0].ToString();
			ATTMACHINENO=values[1].ToString();
			MACHINENAME=values[2].ToString();
			SPEC=values[3].ToString();
			CONNECTTYPE=values[4].ToString();
			IPADDRESS=values[5].ToString();
			SERIALPORT=values[6].ToString();
			DESCRIPTION=values[7].ToString();
			SDKTYPE=values[8].ToString();
			COMMPWD=values[9].ToString();
			ADSCRIPTION=values[10].ToString();
		}

		/// <summary>
		/// 生成参数，空串作为null
		/// </summary>
		private static IDataParameter CreateParameter(string strName,object objValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess(null).CreateParameter(0);
			param.ParameterName = "@" + strName;
			// Anything whose text is empty becomes DBNull.Value, so this path never stores an
			// empty string in any column of t_attmachine.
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
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_attmachine";

				// The condition text goes into the SQL unchanged, so it must use database column
				// names; null or empty returns every machine.
				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				dvSet = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL,"t_attmachine");
				if(this.IsShowChineseColumnName)
				{
					// Each listed column exists in the returned table because the SELECT names all
					// eleven; only the Caption property is replaced.
					for(int i=0;i<arrColumns.Length;i++)
						dvSet.Table.Columns[arrColumns[i]].Caption=arrCaptions[i];
				}
			}
			catch(Exception e)
			{
				// dvSet stays null when the query itself fails, and that null is returned.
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
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_attmachine WHERE attmachineid=@attmachineid";

				// Bound by the current ATTMACHINEID, so the key must be set before calling; a
				// missing row leaves every property as it was.
				Object[] objRecord = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("attmachineid",ATTMACHINEID)});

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
				string strSQL = "SELECT COUNT(*) FROM t_attmachine";

				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				Object[] objCount = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);

				// The first field of the returned record carries COUNT(*), converted through its
				// text.
				if (objCount != null)
					return Convert.ToInt32(objCount[0].ToString());
			}
			catch(Exception e)
			{
				ProcessException("统计记录失败",e.Message);
			}
			// Reached on any error or empty result, so -1 separates failure from zero matching
			// machines.
			return -1;
		}

		/// <summary>
		/// 删除当前属性指定的记录
		/// </summary>
		/// <returns>删除是否成功</returns>
		public virtual bool Delete()
		{
			bool bDeleted=false;

			// Without a key nothing is sent and the result is false.
			if(ATTMACHINEID!=null&&ATTMACHINEID.Length!=0)
			{
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery("DELETE FROM t_attmachine WHERE attmachineid=@attmachineid", new IDataParameter[]{CreateParameter("attmachineid",ATTMACHINEID)});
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
				// An empty or null condition removes all rows of t_attmachine.
				string strSQL = "DELETE FROM t_attmachine";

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
			// A blank key after trimming sends the record to Insert, which generates a key instead
			// of updating.
			if(ATTMACHINEID==null || ATTMACHINEID.Trim().Length==0)
				return Insert();

			bool isUpdate = false;
			string[] values = GetValues();
			System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
			// Assigning the key to itself lets every later column start with a comma and shares
			// the parameter used by the WHERE clause.
			string strSQL = "UPDATE t_attmachine SET attmachineid=@attmachineid";
			arrParams.Add(CreateParameter(arrColumns[0],values[0]));
			for(int i=1;i<arrColumns.Length;i++)
			{
				// Only non-null properties are written; with just MACHINENAME and IPADDRESS set,
				// the SET list has three entries and the other eight columns keep their stored
				// values.
				if(values[i] != null)
				{
					strSQL += "," + arrColumns[i] + "=@" + arrColumns[i];
					arrParams.Add(CreateParameter(arrColumns[i],values[i]));
				}
			}
			strSQL += " WHERE attmachineid=@attmachineid";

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
				// Index 0 is skipped because the key is handled separately; of the ten remaining
				// columns only those present in the view's table are written, e.g. a view with the
				// key, MACHINENAME and IPADDRESS gives two names and parameter arrays of length
				// three.
				for(int i=1;i<arrColumns.Length;i++)
				{
					if(dv.Table.Columns[arrColumns[i]]!=null)
						arrColumnName.Add(arrColumns[i]);
				}

				// updated records
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				// Edited rows are sent first, then added rows, then deleted rows, each selected by
				// changing RowStateFilter on the same view.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// A row without a key cannot be matched by the WHERE clause and is skipped.
					if(dv[i]["attmachineid"].ToString().Trim().Length==0)
						continue;
					string strSQL="UPDATE t_attmachine SET attmachineid=@attmachineid";
					// One slot for the key plus one per present column, filled in the same order
					// the placeholders are appended.
					IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
					arrParams[0] = CreateParameter("attmachineid",dv[i]["attmachineid"]);
					for(int j=0;j<arrColumnName.Count;j++)
					{
						strSQL += "," + arrColumnName[j] + "=@" + arrColumnName[j];
						arrParams[j+1] = CreateParameter(arrColumnName[j].ToString(),dv[i][arrColumnName[j].ToString()]);
					}
					strSQL += " WHERE attmachineid=@attmachineid";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL,arrParams);
				}

				// inserted records
				dv.RowStateFilter = DataViewRowState.Added;
				if(dv.Count>0)
				{
					// Requests as many keys as there are added rows; index i pairs strIDS[i] with
					// row i, and a row that already carries a key leaves its slot unused.
					string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_attmachine",dv.Count);
					for(int i=0;i<dv.Count;i++)
					{
						if(dv[i]["attmachineid"].ToString().Length==0)
							dv[i]["attmachineid"]=strIDS[i];
						InsertRow(dv[i],arrColumnName);
					}
				}

				// deleted records
				dv.RowStateFilter = DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					// Deleted rows expose their original values through the view, so the key is
					// still readable; setting IDValue also overwrites ATTMACHINEID on this object.
					IDValue=dv[i]["attmachineid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// Clears row states after the commit so the next UpdateRows call sees no pending
				// changes; after a rollback the changes stay pending, while added rows keep any
				// key assigned above.
				dv.Table.AcceptChanges();
				bUpdated=true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("批量更新记录失败",e.Message);
			}
			// Restores the normal filter on both paths so a bound grid shows current rows again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdated;
		}

		/// <summary>
		/// 插入dataview中的一行，主键和arrColumnName中的字段
		/// </summary>
		private void InsertRow(DataRowView drv,System.Collections.ArrayList arrColumnName)
		{
			// drv must already have its key; names and placeholders are built in parallel so they
			// line up with the parameters, and values pass through CreateParameter so empty cells
			// become NULL.
			string strSQL = "INSERT INTO t_attmachine (attmachineid";
			string strSQLValue = ") VALUES (@attmachineid";
			IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
			arrParams[0] = CreateParameter("attmachineid",drv["attmachineid"]);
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

			// Any key set earlier is replaced by NewID before the INSERT is built; ATTMACHINEID
			// afterwards holds the key actually stored.
			try
			{
				//获取并设置新ID
				ATTMACHINEID=this.NewID;

				string[] values = GetValues();
				System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
				string strSQL = "INSERT INTO t_attmachine (attmachineid";
				string strSQLValue = ") VALUES (@attmachineid";
				arrParams.Add(CreateParameter(arrColumns[0],values[0]));
				for(int i=1;i<arrColumns.Length;i++)
				{
					// Skipping null properties leaves those columns out of the INSERT entirely,
					// while empty strings are sent as NULL.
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
			// An empty or missing view is rejected before any key is requested.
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
				// Keys are requested outside the transaction, one per row in the view, even for
				// rows that already have a key.
				string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_attmachine",dv.Count);

				// Creates the key column when the view's table lacks it, so generated keys have
				// somewhere to go.
				if(dv.Table.Columns["attmachineid"]==null)
					dv.Table.Columns.Add("attmachineid");
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				for(int i=0;i<dv.Count;i++)
				{
					// A missing or empty key takes strIDS[i]; an existing key is kept.
					if(dv[i]["attmachineid"]==null||dv[i]["attmachineid"].ToString().Length==0)
						dv[i]["attmachineid"]=strIDS[i];
					InsertRow(dv[i],arrColumnName);
				}
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// Runs only after commit; the view's rows become unchanged so a later UpdateRows
				// does not insert them again.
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
