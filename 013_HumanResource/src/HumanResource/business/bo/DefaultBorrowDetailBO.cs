/*
 * Reads and writes rows of the t_borrowdetail table through DBAccessFactory, holding one row in
 * string properties. Retrieve, Insert, Update and Delete work on those properties and the key
 * BORROWDETAILSID; QueryByCondition, GetCountByCondition and DeleteByCondition take raw WHERE
 * text; UpdateRows and InsertRows push a DataView's rows inside one transaction. Caught failures
 * raise FireBusinessError, which by default writes to the log, and reach the caller only as a
 * false, -1 or null result. NewID supplies keys from the database or from a value set once
 * beforehand.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.util;
using rennenex.db; 
using humanresource.business.bi;
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bo
{
	public class DefaultBorrowDetailBO: DefaultBorrowDetailBI, BusinessInterface, BaseBI// 借调明细表  数据接口类
	{ 
		#region 事件处理
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// Raises FireBusinessError with the message and the operation label; the constructor
		/// subscribes a handler, so the event is never null when this runs.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		/// <summary>
		/// Default handler: it writes only the error message to the log, not the operation label.
		/// </summary>
		protected  void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		#endregion
		public DefaultBorrowDetailBO()
		{
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		#region 默认属性写和读

		/// <summary>
		/// Column values are held as strings; null means not set, which Insert and Update read as
		/// leaving that column out.
		/// </summary>
		private string borrowdetailsid;
		private string borrowid;
		private string resid;
		private string resourcename;
		private string units;
		private string price;
		private string amount;
		private string total;
		private string needreturn;
		private string hasreturn;
		private string returndate;
		private string description;
	
		private bool bChinese = true;//是否显示为中文列名

		public string BORROWDETAILSID
		{
			get
			{
				return borrowdetailsid;
			}
			set
			{
				 borrowdetailsid = value;
			}
		}
		public string BORROWID
		{
			get
			{
				return borrowid;
			}
			set
			{
				 borrowid = value;
			}
		}
		public string RESID
		{
			get
			{
				return resid;
			}
			set
			{
				 resid = value;
			}
		}
		public string RESOURCENAME
		{
			get
			{
				return resourcename;
			}
			set
			{
				 resourcename = value;
			}
		}
		public string UNITS
		{
			get
			{
				return units;
			}
			set
			{
				 units = value;
			}
		}
		public string PRICE
		{
			get
			{
				return price;
			}
			set
			{
				 price = value;
			}
		}
		public string AMOUNT
		{
			get
			{
				return amount;
			}
			set
			{
				 amount = value;
			}
		}
		public string TOTAL
		{
			get
			{
				return total;
			}
			set
			{
				 total = value;
			}
		}
		public string NEEDRETURN
		{
			get
			{
				return needreturn;
			}
			set
			{
				 needreturn = value;
			}
		}
		public string HASRETURN
		{
			get
			{
				return hasreturn;
			}
			set
			{
				 hasreturn = value;
			}
		}
		public string RETURNDATE
		{
			get
			{
				return returndate;
			}
			set
			{
				 returndate = value;
			}
		}
		public string DESCRIPTION
		{
			get
			{
				return description;
			}
			set
			{
				 description = value;
			}
		}
		public bool IsShowChineseColumnName
		{
			get
			{
				return bChinese;
			}
			set
			{
                bChinese = value;
			}
		}
		#endregion
		#region 表接口方法IDValue, NewID, QueryByCondition, Retrieve, GetCountByCondition, Delete, DeleteByCondition, Update,Insert,GetDataSetSchema
		//添加主键的set方法
		public string IDValue { get { return borrowdetailsid;  } set { borrowdetailsid = value;  } }

		/// <summary>
		/// Pending key for the next NewID read; null means ask the database.
		/// </summary>
		private string newid;
		//获取新编码
		public virtual string NewID 
		{ 
			get 
			{ 
				// A set value is handed out once and then cleared, so the next read goes to the
				// database again. Example: after NewID = "A", the first read returns "A" and the
				// second calls GetNewId("t_borrowdetail").
				if(newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_borrowdetail");
				else
				{
					string val = newid;
					newid = null;
					return val;
				}
			} 
			set
			{
				newid = value;
			}
		}

		//根据条件式查询数据集
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query throws, so callers must check for null as well as for an
			// empty view.
			DataView dataview =null;
			try
			{
				string strSQL = @"SELECT borrowdetailsid,borrowid,resid,resourcename,units,price,amount,total,needreturn,hasreturn,returndate,description FROM t_borrowdetail";

				// strWhere is appended as is, so it must be valid SQL for this table; null or
				// empty returns every row.
				if(strWhere!=null && strWhere.Length>0)
				{
					strSQL += " WHERE "+strWhere;
				}		
				dataview = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, "t_borrowdetail");

				// Captions change only the display text; the column names stay the English field
				// names the other methods use.
				if(IsShowChineseColumnName)
				{
						dataview.Table.Columns["borrowdetailsid"].Caption="明细编号";
						dataview.Table.Columns["borrowid"].Caption="领用单编号";
						dataview.Table.Columns["resid"].Caption="物资编号";
						dataview.Table.Columns["resourcename"].Caption="物资名称";
						dataview.Table.Columns["units"].Caption="单位";
						dataview.Table.Columns["price"].Caption="单价";
						dataview.Table.Columns["amount"].Caption="数量";
						dataview.Table.Columns["total"].Caption="金额";
						dataview.Table.Columns["needreturn"].Caption="需要归还";
						dataview.Table.Columns["hasreturn"].Caption="已经归还";
						dataview.Table.Columns["returndate"].Caption="归还日期";
						dataview.Table.Columns["description"].Caption="备注";
				}
			}
			catch(Exception err)
			{
				ProcessException("检索数据集失败",err.Message);
			}
			return dataview;
		}

		//根据借调编号条件式查询记录
		public virtual bool Retrieve()
		{
			bool blnResult = false;
			try
			{
				string strSQL = @"SELECT borrowdetailsid,borrowid,resid,resourcename,units,price,amount,total,needreturn,hasreturn,returndate,description FROM t_borrowdetail WHERE borrowdetailsid='"+StringConvert.ToSqlString(BORROWDETAILSID)+"'";
				object[] os = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// When no row matches, every property keeps its old value and the method returns
				// false.
				if(os!=null)
				{
					// Indexes follow the SELECT column order, so os[0] is borrowdetailsid and
					// os[11] is description; changing the SELECT list means changing these
					// indexes.
					BORROWDETAILSID=os[0].ToString();
					BORROWID=os[1].ToString();
					RESID=os[2].ToString();
					RESOURCENAME=os[3].ToString();
					UNITS=os[4].ToString();
					PRICE=os[5].ToString();
					AMOUNT=os[6].ToString();
					TOTAL=os[7].ToString();
					NEEDRETURN=os[8].ToString();
					HASRETURN=os[9].ToString();
					RETURNDATE=os[10].ToString();
					DESCRIPTION=os[11].ToString();
					blnResult = true;
				}
			}
			catch(Exception err)
			{
				ProcessException("检索单条记录失败",err.Message);
			}
			return blnResult;
		}
		//根据条件式查询记录数
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM t_borrowdetail";
				if(strWhere != null && strWhere.Length>0)
					strSQL += " WHERE "+strWhere;

				object[] os = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if(os != null)
				{
					return Convert.ToInt32(os[0].ToString());
				}
			}
			catch(Exception err)
			{
				ProcessException("根据条件查询记录数失败",err.Message);
			}
			// -1 marks a failed query or no result, kept apart from a real count of 0.
			return -1;
		}

		//删除某个ID值的表记录-借调编号
		public virtual bool Delete()
		{
			bool blResult = false;
			// An empty key returns false without raising FireBusinessError and without touching
			// the database.
			if(BORROWDETAILSID!=null && BORROWDETAILSID.Length>0)
			{
				try
				{
					string strSQL = "DELETE FROM t_borrowdetail WHERE borrowdetailsid='"+StringConvert.ToSqlString(BORROWDETAILSID)+"'";

					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					blResult = true;
				}
				catch(Exception err)
				{
					ProcessException("删除记录失败",err.Message);
				}
			}
			return blResult;
		}

		//根据条件式删除表记录
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool blResult = false;
			try
			{
				string strSQL = "DELETE FROM t_borrowdetail";
				// Null or empty strWhere leaves out the WHERE clause, so every row of
				// t_borrowdetail is deleted.
				if(strWhere!=null && strWhere.Length>0)
					strSQL+=" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				blResult = true;
			}
			catch(Exception err)
			{
				ProcessException("根据条件删除记录失败",err.Message);
			}
			return blResult;
		}

		//根据借调编号更新一条记录
		public virtual bool Update()
		{
			bool blResult = false;
			// A blank key means the row is new, so the else branch inserts it and Insert assigns a
			// fresh key.
			if(BORROWDETAILSID!=null && BORROWDETAILSID.Trim().Length>0)
			{
				string strSQL = "UPDATE t_borrowdetail SET ";
				// The key is written first, which lets every later column start with a comma.
				if(BORROWDETAILSID!=null && BORROWDETAILSID.Trim().Length>0)
					strSQL+="borrowdetailsid='"+StringConvert.ToSqlString(BORROWDETAILSID)+"'";
				// Columns tested only for null are written even when empty, storing an empty
				// string; resid, price, amount and total are also skipped when blank, so Update
				// cannot clear them.
				if(BORROWID!=null)
				{
					strSQL+=",";
					strSQL+="borrowid='"+StringConvert.ToSqlString(BORROWID)+"'";
				}
				if(RESID!=null && RESID.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="resid='"+StringConvert.ToSqlString(RESID)+"'";
				}
				if(RESOURCENAME!=null)
				{
					strSQL+=",";
					strSQL+="resourcename='"+StringConvert.ToSqlString(RESOURCENAME)+"'";
				}
				if(UNITS!=null)
				{
					strSQL+=",";
					strSQL+="units='"+StringConvert.ToSqlString(UNITS)+"'";
				}
				if(PRICE!=null && PRICE.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="price='"+StringConvert.ToSqlString(PRICE)+"'";
				}
				if(AMOUNT!=null && AMOUNT.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="amount='"+StringConvert.ToSqlString(AMOUNT)+"'";
				}
				if(TOTAL!=null && TOTAL.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="total='"+StringConvert.ToSqlString(TOTAL)+"'";
				}
				if(NEEDRETURN!=null)
				{
					strSQL+=",";
					strSQL+="needreturn='"+StringConvert.ToSqlString(NEEDRETURN)+"'";
				}
				if(HASRETURN!=null)
				{
					strSQL+=",";
					strSQL+="hasreturn='"+StringConvert.ToSqlString(HASRETURN)+"'";
				}
				if(RETURNDATE!=null)
				{
					strSQL+=",";
					strSQL+="returndate='"+StringConvert.ToSqlString(RETURNDATE)+"'";
				}
				if(DESCRIPTION!=null)
				{
					strSQL+=",";
					strSQL+="description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				strSQL+=" WHERE borrowdetailsid='"+StringConvert.ToSqlString(BORROWDETAILSID)+"'";

				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					blResult = true;
				}
				catch(Exception err)
				{
					ProcessException("更新记录失败",err.Message);
				}
			}
			else
			{
				blResult = Insert();

			}
			return blResult;
		}

		//更新多条记录
		public virtual bool UpdateRows(DataView dv)
		{

			bool blResult = false;		

			try	
			{
				// The key is left out of fields: the UPDATE pass uses it only in WHERE, and the
				// INSERT pass writes it separately.
				ArrayList fields = new ArrayList();
				//取得dataview存在的列
				for(int col = 0;col < BorrowDetailEnColumn.Columns.Length;col++)
				{
					// Only columns that are both in BorrowDetailEnColumn.Columns and in the view's
					// table are written; other view columns are ignored.
					if(BorrowDetailEnColumn.Columns[col] != "borrowdetailsid" && dv.Table.Columns[(string)BorrowDetailEnColumn.Columns[col]] != null)
					{
						fields.Add(BorrowDetailEnColumn.Columns[col]);
					}
				}
				// All three passes below share this transaction, and any exception rolls back
				// every one of them.
				DBAccessFactory.GetDBAccess().BeginTransaction();  

				//更新修改了的记录
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				// The filter set just above limits the view to edited rows, so dv.Count and
				// dv[row] see only those.
				for(int row = 0; row < dv.Count;row++)
				{
					// Edited rows with a blank key are skipped, since no table row could be
					// matched.
					if(dv[row]["borrowdetailsid"].ToString().Trim().Length != 0)
					{
						string strSQL = "UPDATE t_borrowdetail SET ";
						for(int col = 0;col < fields.Count;col++)
						{
							if(col > 0)
							{
								strSQL += ",";		
							}
							// Blank or whitespace-only cells are written as SQL NULL; other values
							// are trimmed first. Example: " 5 " is stored as '5', and "  " as
							// NULL.
							if(dv[row][(string)fields[col]].ToString().Trim().Length == 0)
							{
								strSQL += (object)fields[col] + "=null";
							}
							else
							{						
								strSQL += fields[col] + "='" + StringConvert.ToSqlString(dv[row][(string)fields[col]].ToString().Trim()) + "'";
							}
						}
						strSQL += @" WHERE borrowdetailsid='"+StringConvert.ToSqlString(dv[row]["borrowdetailsid"].ToString())+"'";

						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					}
				}

				//增加新增的记录
				dv.RowStateFilter = DataViewRowState.Added;
				// For each added row the key column comes first, then the fields in the same order
				// in both the column list and the VALUES list.
				for(int row = 0; row < dv.Count;row++)
				{
					string strSQL = "INSERT INTO t_borrowdetail (borrowdetailsid";
					for(int col = 0;col < fields.Count;col++)
					{
						strSQL += ",";		
						strSQL += fields[col];										
					}
					// A generated key is written back into the row before the VALUES text is
					// built, so the row and the database get the same key.
					if(dv[row]["borrowdetailsid"].ToString().Length == 0)dv[row]["borrowdetailsid"] = NewID; 

					strSQL += @") VALUES ('"+StringConvert.ToSqlString(dv[row]["borrowdetailsid"].ToString())+"'";
					for(int col = 0;col < fields.Count;col++)
					{
						strSQL += ",";
						if(dv[row][(string)fields[col]].ToString().Trim().Length == 0)
						{
							strSQL += "null";
						}
						else										
						{
							// Unlike the update pass, non-blank values are inserted without
							// trimming.
							strSQL += "'"+StringConvert.ToSqlString(dv[row][(string)fields[col]].ToString())+"'";	
						}
					}
					strSQL += ")";

					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
				//删除删除的数据行
				dv.RowStateFilter = DataViewRowState.Deleted;
				// Deleted rows are removed one at a time through Delete, which reads the key from
				// IDValue, so IDValue is set first.
				for(int row = 0; row < dv.Count;row++)
				{
					IDValue = dv[row]["borrowdetailsid"].ToString();   
					// Delete catches its own errors and returns false; throwing here turns that
					// into a rollback of the whole batch, after Delete has already raised its own
					// error.
					if(!Delete())
						throw new Exception("删除记录失败");
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after the commit, so a failed batch leaves the row
				// states pending for another try.
				dv.Table.AcceptChanges();
				blResult = true;
			}
			catch(Exception err)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",err.Message);
			}
			// The filter is reset on both paths, so the caller's view shows current rows again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return blResult;
		}

		//插入一条记录
		public virtual bool Insert()
		{

			bool blResult = false;

			// The key is always replaced by NewID, so a key set beforehand is lost unless it was
			// given through NewID.
			BORROWDETAILSID = NewID;
			string strSQL = "INSERT INTO t_borrowdetail(";
			string strValue = ") VALUES (";
			// The key goes first so each later column can be prefixed with a comma; the same null
			// and blank rules as Update decide which columns are listed.
			if(BORROWDETAILSID!=null && BORROWDETAILSID.Trim().Length>0)
			{
				strSQL+="borrowdetailsid";
				strValue+="'"+StringConvert.ToSqlString(BORROWDETAILSID)+"'";
			}
			if(BORROWID!=null)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="borrowid";
				strValue+="'"+StringConvert.ToSqlString(BORROWID)+"'";
			}
			if(RESID!=null && RESID.Trim().Length>0)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="resid";
				strValue+="'"+StringConvert.ToSqlString(RESID)+"'";
			}
			if(RESOURCENAME!=null)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="resourcename";
				strValue+="'"+StringConvert.ToSqlString(RESOURCENAME)+"'";
			}
			if(UNITS!=null)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="units";
				strValue+="'"+StringConvert.ToSqlString(UNITS)+"'";
			}
			if(PRICE!=null && PRICE.Trim().Length>0)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="price";
				strValue+="'"+StringConvert.ToSqlString(PRICE)+"'";
			}
			if(AMOUNT!=null && AMOUNT.Trim().Length>0)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="amount";
				strValue+="'"+StringConvert.ToSqlString(AMOUNT)+"'";
			}
			if(TOTAL!=null && TOTAL.Trim().Length>0)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="total";
				strValue+="'"+StringConvert.ToSqlString(TOTAL)+"'";
			}
			if(NEEDRETURN!=null)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="needreturn";
				strValue+="'"+StringConvert.ToSqlString(NEEDRETURN)+"'";
			}
			if(HASRETURN!=null)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="hasreturn";
				strValue+="'"+StringConvert.ToSqlString(HASRETURN)+"'";
			}
			if(RETURNDATE!=null)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="returndate";
				strValue+="'"+StringConvert.ToSqlString(RETURNDATE)+"'";
			}
			if(DESCRIPTION!=null)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="description";
				strValue+="'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			strSQL += strValue+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				blResult = true;
			}
			catch(Exception err)
			{
				ProcessException("插入记录失败",err.Message);
			}
			return blResult;
		}

		//根据dataview的数据进行插入
		public virtual bool InsertRows(DataView dv)
		{
			bool blResult = false;
			try	
			{
				ArrayList fields = new ArrayList();
				//取得dataview存在的列
				for(int col = 0;col < BorrowDetailEnColumn.Columns.Length;col++)
				{
					// Unlike UpdateRows, the key column is part of fields here, so it is written
					// in the order given by BorrowDetailEnColumn.Columns.
					if(dv.Table.Columns[(string)BorrowDetailEnColumn.Columns[col]] != null)
					{
						fields.Add(BorrowDetailEnColumn.Columns[col]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction(); 
            
				// Goes through every row the view shows under its current RowStateFilter, whatever
				// the row state.
				for(int row = 0; row < dv.Count;row++)
				{
					string strSQL = "INSERT INTO t_borrowdetail (";

					for(int col = 0;col < fields.Count;col++)
					{
						if(col > 0)
						{
							strSQL += ",";
						}			
						strSQL += fields[col];										
					}
					strSQL += ") VALUES (";
					// The key is filled in before the values are built, so a generated key goes
					// into both the statement and the row.
					if(dv[row]["borrowdetailsid"] == null || dv[row]["borrowdetailsid"].ToString().Length == 0)dv[row]["borrowdetailsid"] = NewID; 

					for(int col = 0;col < fields.Count;col++)
					{
						if(col > 0)
						{
							strSQL += ",";
						}
						// Blank cells become NULL; other values are inserted without trimming.
						if(dv[row][(string)fields[col]].ToString().Trim().Length == 0)
						{
							strSQL += "null";
						}
						else										
						{
							strSQL += "'"+StringConvert.ToSqlString(dv[row][(string)fields[col]].ToString())+"'";	
						}
					}
					strSQL += ")";

					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
				// Commit and then AcceptChanges; on failure the catch rolls back and the rows keep
				// their pending state.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				blResult = true;
			}
			catch(Exception err)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",err.Message);
			}
			return blResult;
		}
		#endregion
	}

}
