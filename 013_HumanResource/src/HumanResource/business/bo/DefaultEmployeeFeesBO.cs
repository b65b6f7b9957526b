/*
 * Maps rows of the t_employeefees table onto string fields and reads, counts, inserts, updates and
 * deletes those rows through the shared database access object. Each row holds an employee's
 * monthly water, electricity and property fees, with their allowances and deductions. The
 * single-row methods work from the fields: Retrieve fills them by id, Update writes them back or
 * falls through to Insert when the id is blank, and Insert first draws an id from NewID. The batch
 * methods instead walk a DataView by row state and run their statements inside one transaction.
 * Failures are never thrown to callers: each method catches them, raises FireBusinessError (which
 * the constructor wires to the log) and returns false, null or -1.
 */
namespace humanresource.business.bo
{
	using System;
	using System.Data;
	using System.Collections;
	using rennenex.db;
	using rennenex.util;
	using rennenex.business;
	using rennenex.business.bi;
	using humanresource.business.bi;

	public class DefaultEmployeeFeesBO : DefaultEmployeeFeesBI
	{
		/// <summary>
		/// Every column is held as a string. Update and Insert leave a null field out of the
		/// statement. They also leave out a blank fee, allowance or deduction field, but they write
		/// a blank month, employee id or description as an empty string.
		/// </summary>
		private string  employeefeesid;
		private string  employeefeesmonth;
		private string  employeeid;
		private string  waterfees;
		private string  elecfees;
		private string  managefees;
		private string  description;
		private string  waterfeesallowance;
		private string  elecpricesallowance;
		private string  deductwaterfee;
		private string  deductelecprice;
		private string  compensate;
	
		/// <summary>
		/// 异常事件
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Defaults to true, so QueryByCondition labels its columns with Chinese captions unless a
		/// caller turns this off.
		/// </summary>
		private bool bChinese = true;
		/// <summary>
		/// Holds an id set through NewID, which only the next read of NewID returns; null means the
		/// next read asks the database for a fresh one.
		/// </summary>
		private string newid;

		/// <summary>
		/// DefaultEmployeeFeesBO构造函数
		/// </summary>
		public DefaultEmployeeFeesBO()
		{
			// Subscribing here means the event has at least the logging handler, so
			// ProcessException can raise it without a null check as long as this handler stays
			// subscribed.
			FireBusinessError +=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// 引发异常事件
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// Every catch block in this class ends here, so errors reach callers only through the
			// event and the log, never as exceptions.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// 异常处理过程，通过Log对象将错误记录到日志中
		/// </summary>
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 设置员工费用编号
		/// </summary>
		public string EMPLOYEEFEESID
		{
			set
			{
				employeefeesid = value;
			}
			get
			{
				return employeefeesid;
			}
		}

		/// <summary>
		/// 设置月份
		/// </summary>
		public string EMPLOYEEFEESMONTH
		{
			set
			{
				employeefeesmonth = value;
			}
			get
			{
				return employeefeesmonth;
			}
		}

		/// <summary>
		/// 设置员工编号
		/// </summary>
		public string EMPLOYEEID
		{
			set
			{
				employeeid = value;
			}
			get
			{
				return employeeid;
			}
		}

		/// <summary>
		/// 设置水费
		/// </summary>
		public string WATERFEES
		{
			set
			{
				waterfees = value;
			}
			get
			{
				return waterfees;
			}
		}

		/// <summary>
		/// 设置电费
		/// </summary>
		public string ELECFEES
		{
			set
			{
				elecfees = value;
			}
			get
			{
				return elecfees;
			}
		}

		/// <summary>
		/// 设置物业费
		/// </summary>
		public string MANAGEFEES
		{
			set
			{
				managefees = value;
			}
			get
			{
				return managefees;
			}
		}

		/// <summary>
		/// 设置备注
		/// </summary>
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

		/// <summary>
		/// 设置水费补贴
		/// </summary>
		public string WATERFEESALLOWANCE
		{
			set
			{
				waterfeesallowance = value;
			}
			get
			{
				return waterfeesallowance;
			}
		}

		/// <summary>
		/// 设置电费补贴
		/// </summary>
		public string ELECPRICESALLOWANCE
		{
			set
			{
				elecpricesallowance = value;
			}
			get
			{
				return elecpricesallowance;
			}
		}

		/// <summary>
		/// 设置水费扣款
		/// </summary>
		public string DEDUCTWATERFEE
		{
			set
			{
				deductwaterfee = value;
			}
			get
			{
				return deductwaterfee;
			}
		}

		/// <summary>
		/// 设置电费扣款
		/// </summary>
		public string DEDUCTELECPRICE
		{
			set
			{
				deductelecprice = value;
			}
			get
			{
				return deductelecprice;
			}
		}

		/// <summary>
		/// 设置赔偿扣款
		/// </summary>
		public string COMPENSATE
		{
			set
			{
				compensate = value;
			}
			get
			{
				return compensate;
			}
		}

		/// <summary>
		/// 是否显示中文列名
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// 获取或设置ID值
		/// </summary>
		public string IDValue
		{
			// Shares its backing field with EMPLOYEEFEESID, so setting IDValue also changes the id
			// that Retrieve, Delete and Update use.
			get { return employeefeesid; }
			set { employeefeesid = value; }
		}
		/// <summary>
		/// Reading changes state. With nothing preset, each read fetches a new id for
		/// t_employeefees from the database. A preset id is handed out once and then cleared, so a
		/// second read after setting "E05" returns a database id rather than "E05".
		/// </summary>
		public virtual string NewID
		{
			get
			{
				if(newid == null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_employeefees");
				else
				{
					string id = newid;
					newid = null;
					return id;
				}
			}
			set
			{
				newid = value;
			}
		}
		/// <summary>
		/// 根据查询条件返回检索指定条件下的数据集
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <returns>DataView对象</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query or the captioning throws, and that null is what the caller
			// gets back after the error is logged.
			DataView dv = null;
			try
			{
				string strSql = "SELECT employeefeesid,employeefeesmonth,employeeid,waterfees,elecfees,managefees,description,WATERFEESallowance,ELECPRICESallowance,deductwaterfee,deductelecprice,compensate FROM t_employeefees";
				// strWhere goes in verbatim after WHERE, so it must be a complete SQL condition,
				// such as "employeeid='E01'"; null or empty selects every row.
				if((strWhere != null) && (strWhere.Length > 0))
				{
					strSql += " WHERE " + strWhere;
				}

				dv = DBAccessFactory.GetDBAccess(null).QueryDataView(strSql,"t_employeefees");

				//判断用户是否设置了显示中文列名标识
				if(IsShowChineseColumnName)
				{
					// Captions change only display names; rows are still indexed by the English
					// column names from the SELECT.
					dv.Table.Columns["employeefeesid"].Caption = "员工费用编号";
					dv.Table.Columns["employeefeesmonth"].Caption = "月份";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["waterfees"].Caption = "水费";
					dv.Table.Columns["elecfees"].Caption = "电费";
					dv.Table.Columns["managefees"].Caption = "物业费";
					dv.Table.Columns["description"].Caption = "备注";
					dv.Table.Columns["WATERFEESallowance"].Caption = "水费补贴";
					dv.Table.Columns["ELECPRICESallowance"].Caption = "电费补贴";
					dv.Table.Columns["deductwaterfee"].Caption = "水费扣款";
					dv.Table.Columns["deductelecprice"].Caption = "电费扣款";
					dv.Table.Columns["compensate"].Caption = "赔偿扣款";
				}
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
			}
			return dv;
		}

		/// <summary>
		/// 根据当前对象的IDValue来检索
		/// </summary>
		/// <returns>true=检索成功;false=检索失败或无记录</returns>
		public virtual bool Retrieve()
		{
			bool bRet = false;
			try
			{
				// Looks up the row by the current EMPLOYEEFEESID, which goes through
				// StringConvert.ToSqlString before being quoted into the statement.
				string strSql = "SELECT employeefeesid,employeefeesmonth,employeeid,waterfees,elecfees,managefees,description,WATERFEESallowance,ELECPRICESallowance,deductwaterfee,deductelecprice,compensate FROM t_employeefees WHERE employeefeesid='" + StringConvert.ToSqlString(EMPLOYEEFEESID) + "'";
				object[] obj = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);

				// A null result leaves every field untouched and returns false, the same value
				// returned after an error.
				if(obj != null)
				{
					// The indexes follow the SELECT column order, so the two lists must change
					// together. A DBNull value would become an empty string here, which Update
					// then treats as blank.
					EMPLOYEEFEESID = obj[0].ToString();
					EMPLOYEEFEESMONTH = obj[1].ToString();
					EMPLOYEEID = obj[2].ToString();
					WATERFEES = obj[3].ToString();
					ELECFEES = obj[4].ToString();
					MANAGEFEES = obj[5].ToString();
					DESCRIPTION = obj[6].ToString();
					WATERFEESALLOWANCE = obj[7].ToString();
					ELECPRICESALLOWANCE = obj[8].ToString();
					DEDUCTWATERFEE = obj[9].ToString();
					DEDUCTELECPRICE = obj[10].ToString();
					COMPENSATE = obj[11].ToString();

					bRet = true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 根据查询条件查询记录数
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <returns>如果出现异常则返回为-1</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				// Returns -1 both when the query throws and when no record comes back, so -1 never
				// collides with a real count of 0.
				string strSql = "SELECT COUNT(*) FROM t_employeefees";
				if((strWhere != null) && (strWhere.Length > 0))
					strSql += " WHERE " + strWhere;
				object [] objRet = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);

				if(objRet != null)
				{
					return Convert.ToInt32(objRet[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件查询记录数失败",e.Message);
			}

			return -1;
		}

		/// <summary>
		///  根据当前数据对象的IDValue来删除数据库中表的相应记录
		/// </summary>
		/// <returns>true=删除成功;false=删除失败</returns>
		public virtual bool Delete()
		{
			bool bRet = false;
			// Without an id, nothing runs and false is returned without raising the error event.
			if((EMPLOYEEFEESID != null) && (EMPLOYEEFEESID.Length > 0))
			{
				try
				{
					string strSql = "DELETE FROM t_employeefees WHERE employeefeesid='" + StringConvert.ToSqlString(EMPLOYEEFEESID) + "'";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					// Set as soon as the statement runs without throwing; the number of rows
					// affected is not checked.
					bRet = true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bRet;
		}

		/// <summary>
		/// 根据查询条件删除数据库表中符合条件的记录
		/// </summary>
		/// <returns>true=删除成功;false=删除失败</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet = false;
			try
			{
				// With a null or empty strWhere, no WHERE is added and the statement removes every
				// row in t_employeefees.
				string strSql = "DELETE FROM t_employeefees";
				if((strWhere != null) && (strWhere.Length > 0))
					strSql += " WHERE " + strWhere;

				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				bRet = true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return bRet;
		}
  
		/// <summary>
		/// 根据当前数据对象的内容来更新数据库中对应表的相应记录，
		/// </summary>
		/// <returns>true=更新成功;false=更新失败</returns>
		public virtual bool Update()
		{
			bool bRet = false;
			// A blank or whitespace id routes to Insert, which assigns a new id; otherwise the row
			// carrying this id is rewritten.
			if((EMPLOYEEFEESID != null) && (EMPLOYEEFEESID.Trim().Length > 0))
			{
				string strSql = "UPDATE t_employeefees SET ";

				if((EMPLOYEEFEESID != null) && (EMPLOYEEFEESID.Trim().Length>0))
				{
					// The id always comes first in the SET list, so every later column can simply
					// prefix its own comma. Example: id "E01", month "3", WATERFEES "" and the
					// rest null yields UPDATE t_employeefees SET
					// employeefeesid='E01',employeefeesmonth='3' WHERE employeefeesid='E01'.
					strSql += "employeefeesid='" + StringConvert.ToSqlString(EMPLOYEEFEESID) + "'";
				}
               

				if(EMPLOYEEFEESMONTH != null)
				{
					strSql += ",";
					strSql += "employeefeesmonth='" + StringConvert.ToSqlString(EMPLOYEEFEESMONTH) + "'";
				}
               

				if(EMPLOYEEID != null)
				{
					strSql += ",";
					strSql += "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
				}
               

				// Fee, allowance and deduction fields are written only when non-blank, so this
				// method cannot clear them. Month, employee id and description are written
				// whenever they are non-null, even as ''.
				if((WATERFEES != null) && (WATERFEES.Trim().Length>0))
				{
					strSql += ",";
					strSql += "waterfees='" + StringConvert.ToSqlString(WATERFEES) + "'";
				}
               

				if((ELECFEES != null) && (ELECFEES.Trim().Length>0))
				{
					strSql += ",";
					strSql += "elecfees='" + StringConvert.ToSqlString(ELECFEES) + "'";
				}
               

				if((MANAGEFEES != null) && (MANAGEFEES.Trim().Length>0))
				{
					strSql += ",";
					strSql += "managefees='" + StringConvert.ToSqlString(MANAGEFEES) + "'";
				}
               

				if(DESCRIPTION != null)
				{
					strSql += ",";
					strSql += "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
				}
               

				if((WATERFEESALLOWANCE != null) && (WATERFEESALLOWANCE.Trim().Length>0))
				{
					strSql += ",";
					strSql += "WATERFEESallowance='" + StringConvert.ToSqlString(WATERFEESALLOWANCE) + "'";
				}
               

				if((ELECPRICESALLOWANCE != null) && (ELECPRICESALLOWANCE.Trim().Length>0))
				{
					strSql += ",";
					strSql += "ELECPRICESallowance='" + StringConvert.ToSqlString(ELECPRICESALLOWANCE) + "'";
				}
               

				if((DEDUCTWATERFEE != null) && (DEDUCTWATERFEE.Trim().Length>0))
				{
					strSql += ",";
					strSql += "deductwaterfee='" + StringConvert.ToSqlString(DEDUCTWATERFEE) + "'";
				}
               

				if((DEDUCTELECPRICE != null) && (DEDUCTELECPRICE.Trim().Length>0))
				{
					strSql += ",";
					strSql += "deductelecprice='" + StringConvert.ToSqlString(DEDUCTELECPRICE) + "'";
				}
               

				if((COMPENSATE != null) && (COMPENSATE.Trim().Length>0))
				{
					strSql += ",";
					strSql += "compensate='" + StringConvert.ToSqlString(COMPENSATE) + "'";
				}
               

				strSql = strSql + " WHERE employeefeesid='" + StringConvert.ToSqlString(EMPLOYEEFEESID) + "'";
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					bRet = true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				bRet = Insert();
			}
			return bRet;
		}

		/// <summary>
		/// 更新多条记录
		/// </summary>
		/// <param name="dv">需要更新的数据集DataView对象</param>
		/// <returns>true=更新成功;false=更新失败</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet = false;
			try
			{
				// Keeps only the EmployeeFeesEnColumn.Columns entries present in the view's table,
				// and leaves out the key, which is written separately.
				ArrayList columns = new ArrayList();
				for(int i=0; i<EmployeeFeesEnColumn.Columns.Length; i++)
				{
					if(EmployeeFeesEnColumn.Columns[i] != "employeefeesid" && dv.Table.Columns[EmployeeFeesEnColumn.Columns[i]] != null)
					{
						columns.Add(EmployeeFeesEnColumn.Columns[i]);
					}
				}
			
				//开始事务处理
				DBAccessFactory.GetDBAccess(null).BeginTransaction();

				//批量更新
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				// Modified, added and deleted rows are handled in that order, each pass narrowing
				// the view through RowStateFilter, so dv.Count and dv[i] refer only to the current
				// pass's rows.
				string strSql;
				for(int i=0; i<dv.Count; i++)
				{
					// Modified rows with a blank key are skipped without any error.
					if(dv[i]["employeefeesid"].ToString().Trim().Length>0)
					{
						strSql="UPDATE t_employeefees SET ";
						for(int j=0; j<columns.Count; j++)
						{
							if(j > 0)
							{
								strSql += ",";
							}
							// A blank cell becomes SQL null here, whereas Update skips blank
							// fields.
							if(dv[i][columns[j].ToString()].ToString().Trim().Length == 0)
							{
								strSql += columns[j] + "=null";
							}
							else
							{
								strSql += columns[j] + "='" + StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim()) + "'";
							}
						}
						//修改条件
						strSql += " WHERE employeefeesid='" + StringConvert.ToSqlString(dv[i]["employeefeesid"].ToString()) + "'";
						DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					}
				}
			
				//批量增加
				dv.RowStateFilter = DataViewRowState.Added;
				if(dv.Count > 0)
				{
					// One id is drawn per added row up front, but row i takes strNewId[i] only
					// when its own key is empty. The id is written back into the row, so the
					// caller can read it afterwards.
					string[] strNewId = DBAccessFactory.GetDBAccess(null).GetNewIds("t_employeefees",dv.Count);
					for(int i=0; i<dv.Count; i++)
					{
						//生成字段名部分
						strSql = "INSERT INTO t_employeefees (employeefeesid";
						for(int j=0; j<columns.Count;j++)
						{
							strSql += ",";
							strSql += columns[j];
						}

						//生成VALUES部分
						if(dv[i]["employeefeesid"] == null || dv[i]["employeefeesid"].ToString().Length == 0)
							dv[i]["employeefeesid"] = strNewId[i];
						strSql += ") VALUES ('" + StringConvert.ToSqlString(dv[i]["employeefeesid"].ToString()) + "'";
						for(int j=0; j<columns.Count;j++)
						{
							strSql += ",";
							if(dv[i][columns[j].ToString()].ToString().Trim().Length == 0)
							{
								strSql += "null";
							}
							else
							{
								strSql += "'" +StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+ "'";
							}
						}
						strSql += ")";

						DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					}
				}
			
				//批量删除
				dv.RowStateFilter = DataViewRowState.Deleted;
				// Deleted rows are read through their original values, which the Deleted filter
				// exposes. Delete works through IDValue, so this object's EMPLOYEEFEESID ends up
				// holding the last deleted id. A false return is turned into an exception so that
				// it reaches the catch branch.
				for(int i=0; i<dv.Count; i++)
				{
					IDValue = dv[i]["employeefeesid"].ToString();
					if(!Delete())
						throw new Exception("删除记录失败");
				}

				//结束事务处理
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);

				// Row states are cleared only after EndTransaction(true). A failed batch therefore
				// leaves the view's changes pending, and the same DataView can be submitted again.
				dv.Table.AcceptChanges();

				bRet = true;
			}
			catch(Exception e)
			{
				//结束事务处理
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);

				// After the catch, RowStateFilter is reset to CurrentRows on both paths, so the
				// caller's view shows its normal rows again.
				ProcessException("更新多条记录失败",e.Message);
			}

			//恢复DataView行状态筛选
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bRet;
		}

		/// <summary>
		/// 在数据表中插入当前数据对象中的与表对于的内容
		/// </summary>
		/// <returns>true=插入成功;false=插入失败</returns>
		public virtual bool Insert()
		{
			bool bRet = false;
			// The id always comes from NewID, overwriting whatever EMPLOYEEFEESID held: a preset
			// NewID is used once, otherwise the database supplies a fresh one.
			EMPLOYEEFEESID = this.NewID;
			string strSql="INSERT INTO t_employeefees(";
			string strValues=") VALUES (";
			

			if((EMPLOYEEFEESID != null) && (EMPLOYEEFEESID.Trim().Length>0))
			{
				strSql += "employeefeesid";
				strValues += "'" + StringConvert.ToSqlString(EMPLOYEEFEESID) + "'";
			}
           

			// Column names go into strSql and their values into strValues in step, keeping the two
			// lists aligned; the same blank rules as Update decide which fields are included.
			if(EMPLOYEEFEESMONTH != null)
			{	
				strSql += ",";
				strValues += ",";
				strSql += "employeefeesmonth";
				strValues += "'" + StringConvert.ToSqlString(EMPLOYEEFEESMONTH) + "'";
			}
           

			if(EMPLOYEEID != null)
			{	
				strSql += ",";
				strValues += ",";
				strSql += "employeeid";
				strValues += "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
			}
			

			if((WATERFEES != null) && (WATERFEES.Trim().Length>0))
			{	
				strSql += ",";
				strValues += ",";
				strSql += "waterfees";
				strValues += "'" + StringConvert.ToSqlString(WATERFEES) + "'";
			}
           

			if((ELECFEES != null) && (ELECFEES.Trim().Length>0))
			{	
				strSql += ",";
				strValues += ",";
				strSql += "elecfees";
				strValues += "'" + StringConvert.ToSqlString(ELECFEES) + "'";
			}
           

			if((MANAGEFEES != null) && (MANAGEFEES.Trim().Length>0))
			{	
				strSql += ",";
				strValues += ",";
				strSql += "managefees";
				strValues += "'" + StringConvert.ToSqlString(MANAGEFEES) + "'";
			}
           

			if(DESCRIPTION != null)
			{	
				strSql += ",";
				strValues += ",";
				strSql += "description";
				strValues += "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
           

			if((WATERFEESALLOWANCE != null) && (WATERFEESALLOWANCE.Trim().Length>0))
			{	
				strSql += ",";
				strValues += ",";
				strSql += "WATERFEESallowance";
				strValues += "'" + StringConvert.ToSqlString(WATERFEESALLOWANCE) + "'";
			}
           

			if((ELECPRICESALLOWANCE != null) && (ELECPRICESALLOWANCE.Trim().Length>0))
			{	
				strSql += ",";
				strValues += ",";
				strSql += "ELECPRICESallowance";
				strValues += "'" + StringConvert.ToSqlString(ELECPRICESALLOWANCE) + "'";
			}
           

			if((DEDUCTWATERFEE != null) && (DEDUCTWATERFEE.Trim().Length>0))
			{	
				strSql += ",";
				strValues += ",";
				strSql += "deductwaterfee";
				strValues += "'" + StringConvert.ToSqlString(DEDUCTWATERFEE) + "'";
			}
           

			if((DEDUCTELECPRICE != null) && (DEDUCTELECPRICE.Trim().Length>0))
			{	
				strSql += ",";
				strValues += ",";
				strSql += "deductelecprice";
				strValues += "'" + StringConvert.ToSqlString(DEDUCTELECPRICE) + "'";
			}
           

			if((COMPENSATE != null) && (COMPENSATE.Trim().Length>0))
			{	
				strSql += ",";
				strValues += ",";
				strSql += "compensate";
				strValues += "'" + StringConvert.ToSqlString(COMPENSATE) + "'";
			}
           
			// Example: id "E07", employee "E01" and only ELECFEES "12" set give INSERT INTO
			// t_employeefees(employeefeesid,employeeid,elecfees) VALUES ('E07','E01','12'),
			// assuming ToSqlString leaves these plain values as they are.
			strSql = strSql + strValues + ")";

			try
			{
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				bRet = true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 新增多条记录
		/// </summary>
		/// <param name="dv">需要新增数据的数据集对象</param>
		/// <returns>true=新增成功;false新增失败</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet = false;
			// A null or empty view returns false at once, without logging.
			if(dv == null || dv.Count == 0)
			{
				return false;
			}
			try
			{
				ArrayList columns = new ArrayList();
				// Ids are drawn for every row before the transaction starts, including rows that
				// already carry a key.
				string[] strNewId = DBAccessFactory.GetDBAccess(null).GetNewIds("t_employeefees",dv.Count);
				for(int i=0; i<EmployeeFeesEnColumn.Columns.Length; i++)
				{
					// Unlike UpdateRows, this keeps the key column when the table has it, so the
					// key is written like any other column; blank cells still become null.
					if(dv.Table.Columns[EmployeeFeesEnColumn.Columns[i]] != null)
					{
						columns.Add(EmployeeFeesEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				for(int i=0; i<dv.Count; i++)
				{
					//生成字段名部分
					string strSql = "INSERT INTO t_employeefees (";
					for(int j=0; j<columns.Count;j++)
					{
						if(j > 0)
						{
							strSql += ",";
						}
						strSql += columns[j];
					}
					strSql += ") VALUES (";

					//生成VALUES部分
					if(dv[i]["employeefeesid"] == null || dv[i]["employeefeesid"].ToString().Length == 0)
						dv[i]["employeefeesid"] = strNewId[i];

					for(int j=0; j<columns.Count;j++)
					{
						if(j > 0)
						{
							strSql += ",";
						}
						if(dv[i][columns[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql += "null";
						}
						else
						{
							strSql += "'" +StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+ "'";
						}
					}

					strSql += ")";

					// Rows are inserted in view order; the first failing statement jumps to
					// EndTransaction(false), and the remaining rows are never sent.
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				//更新DataView中数据的状态
				dv.Table.AcceptChanges();
				
				bRet = true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return bRet;
		}
	}
}
