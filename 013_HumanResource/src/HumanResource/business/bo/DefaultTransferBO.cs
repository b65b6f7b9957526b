/*
 * Maps one row of table t_transfer onto an object and back. The table holds before and after
 * values of department, position, pay, salary factors and status. The object does this with SQL
 * strings built by hand and run through DBAccessFactory. On the single-record path a caller sets
 * TRANSFERID and calls Retrieve to load, then changes properties and calls Update (which falls
 * back to Insert when the id is blank) or Delete. QueryByCondition, UpdateRows and InsertRows work
 * on a DataView, and the last two run inside one transaction. Failures are caught, passed through
 * ProcessException to FireBusinessError, logged, and reported as false, -1 or null instead of
 * being thrown.
 */
using System;
using System.Collections;
using System.Data;
using rennenex.business;
using rennenex.util;
using rennenex.db;

namespace humanresource.business.bo
{
	/// <summary>
	/// An instance is reused as a cursor. Retrieve, Insert and UpdateRows all overwrite TRANSFERID,
	/// so a caller that needs the earlier id must read it before these calls.
	/// </summary>
	public class DefaultTransferBO : humanresource.business.bi.DefaultTransferBI
	{
		/// <summary>
		/// Each column is kept as a string, dates and money included. Null means "not set", which
		/// Update and Insert take as "leave this column out of the statement", while an empty
		/// string is usually written as ''.
		/// </summary>
		private string transferid;
		private string employeeid;
		private string transferdate;
		private string transfertype;
		private string olddeptid;
		private string olddeptname;
		private string oldposition;
		private string oldpositionpay;
		private string oldpositionfactor;
		private string oldbasesalary;
		private string oldbasesalaryfactor;
		private string newdeptid;
		private string newdeptname;
		private string newposition;
		private string newpositionpay;
		private string newpositionfactor;
		private string newbasesalary;
		private string newbasesalaryfactor;
		private string description;
		private string oldemployeestatus;
		private string oldemployeetype;
		private string oldpositiontype;
		private string newemployeestatus;
		private string newemployeetype;
		private string newpositiontype;
		#region business error event
		/// <summary>
		/// Raised by ProcessException for every caught failure. The constructor already attaches
		/// OnFireBusinessError, so handlers added by callers run in addition to the logging one.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// Defaults to true, so QueryByCondition captions its columns unless the caller turns this
		/// off.
		/// </summary>
		private bool bChinese = true;
		public DefaultTransferBO()
		{
			//订阅事件处理
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}
		
		#endregion
		#region error event handle method 
		/// <summary>
		/// Central error path for all data methods: wraps the error message and the operation label
		/// in BusinessErrorEventArgs and raises the event.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			//引发事件
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		/// <summary>
		/// Default subscriber: logs only the error message, and the operation label carried in e is
		/// not written.
		/// </summary>
		protected void OnFireBusinessError(object sender , BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		#endregion
		#region property define
		public string TRANSFERID
		{
			get
			{
				return transferid;
			}
			set
			{
				transferid = value ;
			}
		}
		public string EMPLOYEEID
		{
			get
			{
				return employeeid;
			}
			set
			{
				employeeid = value ;
			}
		}
		public string TRANSFERDATE
		{
			get
			{
				return transferdate;
			}
			set
			{
				transferdate = value ;
			}
		}
		public string TRANSFERTYPE
		{
			get
			{
				return transfertype;
			}
			set
			{
				transfertype = value ;
			}
		}
		public string OLDDEPTID
		{
			get
			{
				return olddeptid;
			}
			set
			{
				olddeptid = value ;
			}
		}
		public string OLDDEPTNAME
		{
			get
			{
				return olddeptname;
			}
			set
			{
				olddeptname = value ;
			}
		}
		public string OLDPOSITION
		{
			get
			{
				return oldposition;
			}
			set
			{
				oldposition = value ;
			}
		}
		public string OLDPOSITIONPAY
		{
			get
			{
				return oldpositionpay;
			}
			set
			{
				oldpositionpay = value ;
			}
		}
		public string OLDPOSITIONFACTOR
		{
			get
			{
				return oldpositionfactor;
			}
			set
			{
				oldpositionfactor = value ;
			}
		}
		public string OLDBASESALARY
		{
			get
			{
				return oldbasesalary;
			}
			set
			{
				oldbasesalary = value ;
			}
		}
		public string OLDBASESALARYFACTOR
		{
			get
			{
				return oldbasesalaryfactor;
			}
			set
			{
				oldbasesalaryfactor = value ;
			}
		}
		public string NEWDEPTID
		{
			get
			{
				return newdeptid;
			}
			set
			{
				newdeptid = value ;
			}
		}
		public string NEWDEPTNAME
		{
			get
			{
				return newdeptname;
			}
			set
			{
				newdeptname = value ;
			}
		}
		public string NEWPOSITION
		{
			get
			{
				return newposition;
			}
			set
			{
				newposition = value ;
			}
		}
		public string NEWPOSITIONPAY
		{
			get
			{
				return newpositionpay;
			}
			set
			{
				newpositionpay = value ;
			}
		}
		public string NEWPOSITIONFACTOR
		{
			get
			{
				return newpositionfactor;
			}
			set
			{
				newpositionfactor = value ;
			}
		}
		public string NEWBASESALARY
		{
			get
			{
				return newbasesalary;
			}
			set
			{
				newbasesalary = value ;
			}
		}
		public string NEWBASESALARYFACTOR
		{
			get
			{
				return newbasesalaryfactor;
			}
			set
			{
				newbasesalaryfactor = value ;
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
				description = value ;
			}
		}
		public string OLDEMPLOYEESTATUS
		{
			get
			{
				return oldemployeestatus;
			}
			set
			{
				oldemployeestatus = value ;
			}
		}
		public string OLDEMPLOYEETYPE
		{
			get
			{
				return oldemployeetype;
			}
			set
			{
				oldemployeetype = value ;
			}
		}
		public string OLDPOSITIONTYPE
		{
			get
			{
				return oldpositiontype;
			}
			set
			{
				oldpositiontype = value ;
			}
		}
		public string NEWEMPLOYEESTATUS
		{
			get
			{
				return newemployeestatus;
			}
			set
			{
				newemployeestatus = value ;
			}
		}
		public string NEWEMPLOYEETYPE
		{
			get
			{
				return newemployeetype;
			}
			set
			{
				newemployeetype = value ;
			}
		}
		public string NEWPOSITIONTYPE
		{
			get
			{
				return newpositiontype;
			}
			set
			{
				newpositiontype = value ;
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
		#region business interface
		/// <summary>
		/// Generic key accessor for the business interface. It reads and writes the same field as
		/// TRANSFERID, so UpdateRows setting it before Delete changes this object's current id.
		/// </summary>
		public string IDValue
		{
			get
			{
				return this.TRANSFERID;
			}
			set
			{
				TRANSFERID=value;
			}
		}
		/// <summary>
		/// One-shot override for the next key; it stays null until a caller sets NewID.
		/// </summary>
		private string newid=null;
		/// <summary>
		/// Returns a preset id once and then clears it, so the next read goes back to GetNewId.
		/// Example: set NewID to "X", then call Insert twice; the first gets "X" and the second a
		/// value from GetNewId("t_transfer"). Every read without a preset calls GetNewId again.
		/// </summary>
		public virtual string NewID
		{
			get
			{
				if (newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_transfer");
				else
				{
					string result= newid;
					newid=null;
					return result;
				}
			}
			set
			{
				newid= value;
			}

		}
		/// <summary>
		/// Returns every column of t_transfer as a DataView, filtered only when strWhere is
		/// non-empty. strWhere is appended verbatim after WHERE, so it must already be a complete
		/// SQL condition with its own quoting. Returns null if the query throws.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{			
				string strSelect ="SELECT transferid,employeeid,transferdate,transfertype,olddeptid,olddeptname,oldposition,oldpositionpay,oldpositionfactor,oldbasesalary,oldbasesalaryfactor,newdeptid,newdeptname,newposition,newpositionpay,newpositionfactor,newbasesalary,newbasesalaryfactor,description,oldemployeestatus,oldemployeetype,oldpositiontype,newemployeestatus,newemployeetype,newpositiontype FROM t_transfer";
				if ((strWhere!=null)&&(strWhere.Length!=0))
				{
					strSelect = strSelect + " WHERE " + strWhere;
				}
				dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strSelect,"t_transfer");
				// Captions are set by column name, so every name here must stay in the SELECT list
				// above. If one is missing, the indexer gives null and the assignment throws. The
				// catch then logs it, and dv, already filled, is still returned with only some
				// captions set.
				if (this.IsShowChineseColumnName)
				{
					dv.Table.Columns["transferid"].Caption="调动编号";
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["transferdate"].Caption="调动日期";
					dv.Table.Columns["transfertype"].Caption="调动类型";
					dv.Table.Columns["olddeptid"].Caption="调动前部门编号";
					dv.Table.Columns["olddeptname"].Caption="调动前部门名称";
					dv.Table.Columns["oldposition"].Caption="调动前职务";
					dv.Table.Columns["oldpositionpay"].Caption="调动前岗薪";
					dv.Table.Columns["oldpositionfactor"].Caption="调动前岗薪系数";
					dv.Table.Columns["oldbasesalary"].Caption="调动前基本工资";
					dv.Table.Columns["oldbasesalaryfactor"].Caption="调动前效益系数";
					dv.Table.Columns["newdeptid"].Caption="调动后部门编号";
					dv.Table.Columns["newdeptname"].Caption="调动后部门名称";
					dv.Table.Columns["newposition"].Caption="调动后职务";
					dv.Table.Columns["newpositionpay"].Caption="调动后岗薪";
					dv.Table.Columns["newpositionfactor"].Caption="调动后岗薪系数";
					dv.Table.Columns["newbasesalary"].Caption="调动后基本工资";
					dv.Table.Columns["newbasesalaryfactor"].Caption="调动后效益系数";
					dv.Table.Columns["description"].Caption="调动原因";
					dv.Table.Columns["oldemployeestatus"].Caption="调动前状态";
					dv.Table.Columns["oldemployeetype"].Caption="调动前类型";
					dv.Table.Columns["oldpositiontype"].Caption="调动前工种";
					dv.Table.Columns["newemployeestatus"].Caption="调动后状态";
					dv.Table.Columns["newemployeetype"].Caption="调动后类型";
					dv.Table.Columns["newpositiontype"].Caption="调动后工种";
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}
		/// <summary>
		/// Loads the row whose transferid equals TRANSFERID into all properties. Returns false when
		/// no row matches (objs null) or the query throws, and in both cases the properties keep
		/// their earlier values.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bResult = false;
			try
			{
				string strSelect = "SELECT transferid,employeeid,transferdate,transfertype,olddeptid,olddeptname,oldposition,oldpositionpay,oldpositionfactor,oldbasesalary,oldbasesalaryfactor,newdeptid,newdeptname,newposition,newpositionpay,newpositionfactor,newbasesalary,newbasesalaryfactor,description,oldemployeestatus,oldemployeetype,oldpositiontype,newemployeestatus,newemployeetype,newpositiontype FROM t_transfer WHERE transferid='"+StringConvert.ToSqlString(TRANSFERID)+"'";
				object[] objs = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSelect);
				if( objs != null)
				{
					// Indexes follow the column order of the SELECT string, so a column added or
					// moved there must change here too. Database nulls arrive as DBNull, whose
					// ToString is an empty string. Nullable columns therefore load as "" rather
					// than null, and a later Update writes them back.
					TRANSFERID = objs[0].ToString();
					EMPLOYEEID = objs[1].ToString();
					TRANSFERDATE = objs[2].ToString();
					TRANSFERTYPE = objs[3].ToString();
					OLDDEPTID = objs[4].ToString();
					OLDDEPTNAME = objs[5].ToString();
					OLDPOSITION = objs[6].ToString();
					OLDPOSITIONPAY = objs[7].ToString();
					OLDPOSITIONFACTOR = objs[8].ToString();
					OLDBASESALARY = objs[9].ToString();
					OLDBASESALARYFACTOR = objs[10].ToString();
					NEWDEPTID = objs[11].ToString();
					NEWDEPTNAME = objs[12].ToString();
					NEWPOSITION = objs[13].ToString();
					NEWPOSITIONPAY = objs[14].ToString();
					NEWPOSITIONFACTOR = objs[15].ToString();
					NEWBASESALARY = objs[16].ToString();
					NEWBASESALARYFACTOR = objs[17].ToString();
					DESCRIPTION = objs[18].ToString();
					OLDEMPLOYEESTATUS = objs[19].ToString();
					OLDEMPLOYEETYPE = objs[20].ToString();
					OLDPOSITIONTYPE = objs[21].ToString();
					NEWEMPLOYEESTATUS = objs[22].ToString();
					NEWEMPLOYEETYPE = objs[23].ToString();
					NEWPOSITIONTYPE = objs[24].ToString();
					bResult = true;
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索单条记录失败",ex.Message);
			}
			return bResult;
		}
		/// <summary>
		/// Counts rows matching strWhere, or the whole table when it is null or empty, with
		/// strWhere appended as raw SQL. Returns -1 both when no row comes back and when the query
		/// fails, so -1 marks failure and is never a real count.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSelect="SELECT COUNT(*) FROM t_transfer";
				if((strWhere!=null)&&(strWhere.Length!=0))
					strSelect=strSelect+" WHERE "+strWhere;
				object[] objs=DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSelect);
				if(objs!=null)
				{
					// Going through ToString lets Convert.ToInt32 accept whatever numeric type the
					// driver returns for COUNT(*).
					return Convert.ToInt32(objs[0].ToString());
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return -1;
		}
		/// <summary>
		/// Deletes the single row keyed by TRANSFERID. Returns false without touching the database
		/// when the id is null or empty, and also when the statement throws. Unlike Update, a
		/// whitespace-only id is not treated as empty here.
		/// </summary>
		public virtual bool Delete()
		{
			bool bResult = false;
			if((TRANSFERID!=null)&&(TRANSFERID.Length!=0))
			{
				try
				{
					string strSql="DELETE FROM t_transfer WHERE transferid='"+StringConvert.ToSqlString(TRANSFERID)+"'";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					bResult=true;
				}
				catch(Exception ex)
				{
					ProcessException("删除记录失败",ex.Message);
				}
			}
			return bResult;
		}
		/// <summary>
		/// With a null or empty strWhere the statement has no WHERE clause and removes every row of
		/// t_transfer. Returns true whenever ExecNonQuery does not throw, including when nothing
		/// matched.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bResult=false;
			try
			{
				string strSql="DELETE FROM t_transfer";
				if((strWhere!=null)&&(strWhere.Length!=0))
					strSql=strSql+" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				bResult=true;
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bResult;
		}
		/// <summary>
		/// Saves this object. With a non-blank TRANSFERID it runs an UPDATE keyed on that id;
		/// otherwise it calls Insert, which assigns a new id. Returns true when the statement runs
		/// without throwing, whether or not a row matched.
		/// </summary>
		public virtual bool Update()
		{
			bool bResult=false;
			if(!(TRANSFERID==null || TRANSFERID.Trim().Length==0))
			{
				string strSql="UPDATE t_transfer SET ";
				// TRANSFERID is non-null inside this branch, so its assignment always comes first
				// and every later clause can begin with a comma. It rewrites the key to its own
				// value.
				if(TRANSFERID!=null)
				{
					strSql=strSql+"transferid='"+StringConvert.ToSqlString(TRANSFERID)+"'";
				}
				if(EMPLOYEEID!=null)
				{
					strSql+=",";
					strSql=strSql+"employeeid='"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
				}
				if(TRANSFERDATE!=null)
				{
					strSql+=",";
					strSql=strSql+"transferdate='"+StringConvert.ToSqlString(TRANSFERDATE)+"'";
				}
				if(TRANSFERTYPE!=null)
				{
					strSql+=",";
					strSql=strSql+"transfertype='"+StringConvert.ToSqlString(TRANSFERTYPE)+"'";
				}
				if(OLDDEPTID!=null)
				{
					strSql+=",";
					strSql=strSql+"olddeptid='"+StringConvert.ToSqlString(OLDDEPTID)+"'";
				}
				if(OLDDEPTNAME!=null)
				{
					strSql+=",";
					strSql=strSql+"olddeptname='"+StringConvert.ToSqlString(OLDDEPTNAME)+"'";
				}
				if(OLDPOSITION!=null)
				{
					strSql+=",";
					strSql=strSql+"oldposition='"+StringConvert.ToSqlString(OLDPOSITION)+"'";
				}
				// The eight pay, factor and salary columns are skipped when blank as well as when
				// null, so an empty string never reaches them. The other columns are skipped only
				// when null. Example: OLDPOSITIONPAY = "" leaves the stored value unchanged, while
				// DESCRIPTION = "" writes ''.
				if(OLDPOSITIONPAY!=null && OLDPOSITIONPAY.Trim().Length!=0)
				{
					strSql+=",";
					strSql=strSql+"oldpositionpay='"+StringConvert.ToSqlString(OLDPOSITIONPAY)+"'";
				}
				if(OLDPOSITIONFACTOR!=null && OLDPOSITIONFACTOR.Trim().Length!=0)
				{
					strSql+=",";
					strSql=strSql+"oldpositionfactor='"+StringConvert.ToSqlString(OLDPOSITIONFACTOR)+"'";
				}
				if(OLDBASESALARY!=null && OLDBASESALARY.Trim().Length!=0)
				{
					strSql+=",";
					strSql=strSql+"oldbasesalary='"+StringConvert.ToSqlString(OLDBASESALARY)+"'";
				}
				if(OLDBASESALARYFACTOR!=null && OLDBASESALARYFACTOR.Trim().Length!=0)
				{
					strSql+=",";
					strSql=strSql+"oldbasesalaryfactor='"+StringConvert.ToSqlString(OLDBASESALARYFACTOR)+"'";
				}
				if(NEWDEPTID!=null)
				{
					strSql+=",";
					strSql=strSql+"newdeptid='"+StringConvert.ToSqlString(NEWDEPTID)+"'";
				}
				if(NEWDEPTNAME!=null)
				{
					strSql+=",";
					strSql=strSql+"newdeptname='"+StringConvert.ToSqlString(NEWDEPTNAME)+"'";
				}
				if(NEWPOSITION!=null)
				{
					strSql+=",";
					strSql=strSql+"newposition='"+StringConvert.ToSqlString(NEWPOSITION)+"'";
				}
				if(NEWPOSITIONPAY!=null && NEWPOSITIONPAY.Trim().Length!=0)
				{
					strSql+=",";
					strSql=strSql+"newpositionpay='"+StringConvert.ToSqlString(NEWPOSITIONPAY)+"'";
				}
				if(NEWPOSITIONFACTOR!=null && NEWPOSITIONFACTOR.Trim().Length!=0)
				{
					strSql+=",";
					strSql=strSql+"newpositionfactor='"+StringConvert.ToSqlString(NEWPOSITIONFACTOR)+"'";
				}
				if(NEWBASESALARY!=null && NEWBASESALARY.Trim().Length!=0)
				{
					strSql+=",";
					strSql=strSql+"newbasesalary='"+StringConvert.ToSqlString(NEWBASESALARY)+"'";
				}
				if(NEWBASESALARYFACTOR!=null && NEWBASESALARYFACTOR.Trim().Length!=0)
				{
					strSql+=",";
					strSql=strSql+"newbasesalaryfactor='"+StringConvert.ToSqlString(NEWBASESALARYFACTOR)+"'";
				}
				if(DESCRIPTION!=null)
				{
					strSql+=",";
					strSql=strSql+"description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				if(OLDEMPLOYEESTATUS!=null)
				{
					strSql+=",";
					strSql=strSql+"oldemployeestatus='"+StringConvert.ToSqlString(OLDEMPLOYEESTATUS)+"'";
				}
				if(OLDEMPLOYEETYPE!=null)
				{
					strSql+=",";
					strSql=strSql+"oldemployeetype='"+StringConvert.ToSqlString(OLDEMPLOYEETYPE)+"'";
				}
				if(OLDPOSITIONTYPE!=null)
				{
					strSql+=",";
					strSql=strSql+"oldpositiontype='"+StringConvert.ToSqlString(OLDPOSITIONTYPE)+"'";
				}
				if(NEWEMPLOYEESTATUS!=null)
				{
					strSql+=",";
					strSql=strSql+"newemployeestatus='"+StringConvert.ToSqlString(NEWEMPLOYEESTATUS)+"'";
				}
				if(NEWEMPLOYEETYPE!=null)
				{
					strSql+=",";
					strSql=strSql+"newemployeetype='"+StringConvert.ToSqlString(NEWEMPLOYEETYPE)+"'";
				}
				if(NEWPOSITIONTYPE!=null)
				{
					strSql+=",";
					strSql=strSql+"newpositiontype='"+StringConvert.ToSqlString(NEWPOSITIONTYPE)+"'";
				}
				// The WHERE uses the same TRANSFERID as the SET, so this UPDATE never moves a row
				// to a different key.
				strSql=strSql+" WHERE transferid='"+StringConvert.ToSqlString(TRANSFERID)+"'";
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					bResult=true;
				}
				catch(Exception ex)
				{
					ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				// A blank or null id turns Update into Insert, which overwrites TRANSFERID with
				// NewID.
				bResult = Insert();
			}
			return bResult;
		}
		/// <summary>
		/// Writes the pending changes of a DataView's table back to t_transfer in one transaction:
		/// modified rows as UPDATEs, added rows as INSERTs and deleted rows through Delete. Returns
		/// true only when all three passes finish and the transaction is committed.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bResult=false;
			try
			{
				// Only columns named in TransferEnColumn.Columns that also exist in the view's
				// table take part, in the order of that list. Other table columns are ignored, and
				// listed columns missing from the table are neither updated nor inserted.
				ArrayList columns = new ArrayList();
				for (int i=0;i < humanresource.business.bi.TransferEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[humanresource.business.bi.TransferEnColumn.Columns[i]]!=null)
					{
						columns.Add(humanresource.business.bi.TransferEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				// Each pass sets RowStateFilter so dv.Count and dv[i] see only rows in that state.
				// The filter is set back to CurrentRows at the end whether or not the save
				// succeeded.
				dv.RowStateFilter =DataViewRowState.ModifiedCurrent;
				string strSql;
				for (int i=0;i < dv.Count;i++)
				{
					// Modified rows with a blank transferid are skipped without notice, as there
					// is no key to update by.
					if (dv[i]["transferid"].ToString().Trim().Length!=0)
					{
						strSql="UPDATE t_transfer SET ";
						for (int j=0;j < columns.Count ;j++)
						{
							if (j > 0)
							{
								strSql+=",";
							}
							// A blank cell becomes SQL null, and other values are trimmed before
							// being quoted. Unlike Update, every selected column is written, so
							// blank pay fields are set to null here instead of kept.
							if (dv[i][columns[j].ToString()].ToString().Trim().Length==0)
							{
								strSql = strSql +columns[j] +"=null";
							}
							else
							{
								strSql = strSql +columns[j] +"=" +"'"+ StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim()) +"'";
							}
						}
						strSql = strSql +" WHERE transferid='"+StringConvert.ToSqlString(dv[i]["transferid"].ToString())+"'";			
						DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					}
				}
				dv.RowStateFilter =DataViewRowState.Added;
				for (int i=0;i < dv.Count;i++)
				{
					strSql="INSERT INTO t_transfer (";
					for (int j=0;j < columns.Count ;j++)
					{
						if (j > 0)
						{
							strSql+=",";
						}
						strSql+=columns[j];
					}
					strSql+= ") VALUES (";
					// An added row without a key gets one from NewID, written back into the row so
					// the caller sees it after AcceptChanges. Values in this pass are quoted
					// untrimmed, though the blank test trims.
					if(dv[i]["transferid"].ToString().Length==0)dv[i]["transferid"]=NewID;
					
					for (int j=0;j < columns.Count ;j++)
					{
						if (j > 0)
						{
							strSql+=",";
						}
						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql= strSql +"null";
						}
						else
						{
							strSql= strSql +"'"+ StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString()) +"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				}
				dv.RowStateFilter =DataViewRowState.Deleted;
				for (int i=0;i < dv.Count;i++)
				{
					// Delete works on this object's own key, so each deleted row's id is copied
					// into IDValue first. After the loop, TRANSFERID holds the last deleted id.
					IDValue = dv[i]["transferid"].ToString();
					// Delete catches and logs its own errors and returns false. This throw is what
					// carries a failed deletion to the outer catch and rolls the whole batch back.
					if(!Delete()) throw new Exception("删除记录失败");
				}
				//提交事务
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// AcceptChanges runs only after the commit. On failure the table keeps its Added,
				// Modified and Deleted states, so the same view can be passed in again.
				dv.Table.AcceptChanges();
				bResult = true;
			}
			catch(Exception ex)
			{
				// Any exception in the three passes ends the transaction with false before
				// logging, and the method then returns false.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bResult;
		}
		/// <summary>
		/// Inserts this object as a new row. TRANSFERID is always replaced by NewID first, so an id
		/// set earlier is discarded unless it was supplied through NewID.
		/// </summary>
		public virtual bool Insert()
		{
			bool bResult= false;
			TRANSFERID = NewID;
			string strSql = "INSERT INTO t_transfer(";
			string strValues = ") VALUES (";
			// Column and value lists grow in step: each included property adds its name to strSql
			// and its quoted value to strValues. Null properties are left out, so the database
			// supplies their value. As in Update, the pay, factor and salary columns are also left
			// out when blank.
			if(TRANSFERID!=null)
			{
				strSql+="transferid";
				strValues=strValues+"'"+StringConvert.ToSqlString(TRANSFERID) +"'";
			}
			if(EMPLOYEEID!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="employeeid";
				strValues=strValues+"'"+StringConvert.ToSqlString(EMPLOYEEID) +"'";
			}
			if(TRANSFERDATE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="transferdate";
				strValues=strValues+"'"+StringConvert.ToSqlString(TRANSFERDATE) +"'";
			}
			if(TRANSFERTYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="transfertype";
				strValues=strValues+"'"+StringConvert.ToSqlString(TRANSFERTYPE) +"'";
			}
			if(OLDDEPTID!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="olddeptid";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDDEPTID) +"'";
			}
			if(OLDDEPTNAME!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="olddeptname";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDDEPTNAME) +"'";
			}
			if(OLDPOSITION!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldposition";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDPOSITION) +"'";
			}
			if(OLDPOSITIONPAY!=null && OLDPOSITIONPAY.Trim().Length!=0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldpositionpay";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDPOSITIONPAY) +"'";
			}
			if(OLDPOSITIONFACTOR!=null && OLDPOSITIONFACTOR.Trim().Length!=0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldpositionfactor";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDPOSITIONFACTOR) +"'";
			}
			if(OLDBASESALARY!=null && OLDBASESALARY.Trim().Length!=0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldbasesalary";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDBASESALARY) +"'";
			}
			if(OLDBASESALARYFACTOR!=null && OLDBASESALARYFACTOR.Trim().Length!=0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldbasesalaryfactor";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDBASESALARYFACTOR) +"'";
			}
			if(NEWDEPTID!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newdeptid";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWDEPTID) +"'";
			}
			if(NEWDEPTNAME!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newdeptname";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWDEPTNAME) +"'";
			}
			if(NEWPOSITION!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newposition";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWPOSITION) +"'";
			}
			if(NEWPOSITIONPAY!=null && NEWPOSITIONPAY.Trim().Length!=0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newpositionpay";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWPOSITIONPAY) +"'";
			}
			if(NEWPOSITIONFACTOR!=null && NEWPOSITIONFACTOR.Trim().Length!=0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newpositionfactor";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWPOSITIONFACTOR) +"'";
			}
			if(NEWBASESALARY!=null && NEWBASESALARY.Trim().Length!=0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newbasesalary";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWBASESALARY) +"'";
			}
			if(NEWBASESALARYFACTOR!=null && NEWBASESALARYFACTOR.Trim().Length!=0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newbasesalaryfactor";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWBASESALARYFACTOR) +"'";
			}
			if(DESCRIPTION!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="description";
				strValues=strValues+"'"+StringConvert.ToSqlString(DESCRIPTION) +"'";
			}
			if(OLDEMPLOYEESTATUS!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldemployeestatus";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDEMPLOYEESTATUS) +"'";
			}
			if(OLDEMPLOYEETYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldemployeetype";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDEMPLOYEETYPE) +"'";
			}
			if(OLDPOSITIONTYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldpositiontype";
				strValues=strValues+"'"+StringConvert.ToSqlString(OLDPOSITIONTYPE) +"'";
			}
			if(NEWEMPLOYEESTATUS!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newemployeestatus";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWEMPLOYEESTATUS) +"'";
			}
			if(NEWEMPLOYEETYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newemployeetype";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWEMPLOYEETYPE) +"'";
			}
			if(NEWPOSITIONTYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newpositiontype";
				strValues=strValues+"'"+StringConvert.ToSqlString(NEWPOSITIONTYPE) +"'";
			}
			// strValues begins with ") VALUES (", so this one concatenation closes the column list
			// and opens the values list.
			strSql=strSql+strValues+")";
			try
			{
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				bResult= true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败",ex.Message);
			}
			return bResult;
		}
		/// <summary>
		/// Inserts every row the view currently shows, in one transaction, whatever each row's
		/// state is. Unlike UpdateRows it never changes RowStateFilter, so the caller's filter
		/// decides which rows go in.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bResult=false;
			try
			{
				ArrayList columns = new ArrayList();
				for (int i=0;i < humanresource.business.bi.TransferEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[humanresource.business.bi.TransferEnColumn.Columns[i]]!=null)
					{
						columns.Add(humanresource.business.bi.TransferEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				string strSql;
				for (int i=0;i < dv.Count;i++)
				{
					strSql="INSERT INTO t_transfer (";
					for (int j=0;j < columns.Count ;j++)
					{
						if (j > 0)
						{
							strSql+=",";
						}
						strSql+=columns[j];
					}
					strSql+= ") VALUES (";
					// A row without a key gets one from NewID, stored back into the row before its
					// values are read, so the INSERT below includes it.
					if(dv[i]["transferid"]==null || dv[i]["transferid"].ToString().Length==0)dv[i]["transferid"]=NewID;

					for (int j=0;j < columns.Count ;j++)
					{
						if (j > 0)
						{
							strSql+=",";
						}
						// Blank cells become SQL null and other values are quoted untrimmed. The
						// column list is the same TransferEnColumn subset as in UpdateRows.
						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql= strSql +"null";
						}
						else
						{
							strSql= strSql +"'"+ StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString()) +"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				}
				//提交事务
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);					
				// Rows are marked unchanged only after the commit. On failure the transaction is
				// ended with false and the rows keep their states.
				dv.Table.AcceptChanges();
				bResult = true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return bResult;
		}
		#endregion
	}
}
