/*
 * Maps rows of table t_salarylevelref (id, salary level, salary, description) to a business object
 * whose string properties hold one record. Each method builds SQL text by concatenation and runs
 * it through DBAccessFactory.GetDBAccess(). Failures raise FireBusinessError, which the
 * constructor wires to a handler that writes the message to Log. Single-record methods work from
 * the property values with the id as key. The batch methods read a DataView, choose UPDATE, INSERT
 * or DELETE from each row's state, and run inside one transaction. SalaryLevelRefBO adds an
 * ordering by salary level to queries.
 */
using System;
using System.Data;
using System.Collections;
using humanresource.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.business.common;
using rennenex.util;


namespace humanresource.business.bo
{
	
	public class DefaultSalaryLevelRefBO : DefaultSalaryLevelRefBI
	{
		//成员变量
		private string salarylevelrefid;
		private string salarylevel;
		private string salary;
		private string description;

		/// <summary>
		/// Holds an id given through the NewID setter; the next read of NewID returns it once and
		/// resets this field to null.
		/// </summary>
		private string newid=null;
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// True by default, so QueryByCondition sets the Chinese column captions unless a caller
		/// turns this off.
		/// </summary>
		private bool bChinese=true;
		public DefaultSalaryLevelRefBO()
		{
			// The constructor subscribes a handler, so the event has a subscriber when
			// ProcessException invokes it directly.
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}
		/// <summary>
		/// 异常处理
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// The event args get the error message first and the operation text second, the
			// reverse of this method's parameter order.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		/// <summary>
		/// 业务逻辑事件处理程序
		/// </summary>
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			// Only the error message is logged; the operation description carried in the event
			// args is not written.
			Log.AddLog(e.ErrMsg);
		}

		//成员属性
		public string SALARYLEVELREFID
		{
			get{return salarylevelrefid;}
			set{salarylevelrefid=value;}
		}
			
		public string SALARYLEVEL
		{
			get{return salarylevel;}
			set{salarylevel=value;}
		}
			
		public string SALARY
		{
			get{return salary;}
			set{salary=value;}
		}
			
		public string DESCRIPTION
		{
			get{return description;}
			set{description=value;}
		}
			
		public bool IsShowChineseColumnName
		{
			get{return this.bChinese;}
			set{this.bChinese=value;}
		}
		/// <summary>
		/// Reads and writes the same field as SALARYLEVELREFID; UpdateRows sets the id through this
		/// property before calling Delete.
		/// </summary>
		public string IDValue
		{
			get{return this.salarylevelrefid;}
			set{this.salarylevelrefid=value;}
		}
		public string NewID
		{
			// A preset value is returned once and cleared. Otherwise a fresh id comes from the
			// database for t_salarylevelref. Setting "A" and then reading twice gives "A" first
			// and a database id second.
			get{if(this.newid!=null) {string ret=this.newid;this.newid=null;return ret;} else{ return  DBAccessFactory.GetDBAccess().GetNewId("t_salarylevelref");}}
			set{this.newid=value;}
		}
		/// <summary>
		/// 根据条件检索数据表
		/// </summary>
		/// <param name="strWhere">where后面的SQL语句</param>
		/// <returns>检索后产生的数据集</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query or the caption step throws, so callers get null instead of
			// an exception.
			DataView dv=null;
			try
			{
				string strSql="SELECT salarylevelrefid,salarylevel,salary,description FROM t_salarylevelref";
				// strWhere is the text after WHERE, and null or empty selects every row. For
				// example, "salarylevel='3'" gives "SELECT ... FROM t_salarylevelref WHERE
				// salarylevel='3'".
				if(strWhere!=null && strWhere.Length!=0)
				{
					strSql=strSql+" WHERE "+strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_salarylevelref");
				// Only the captions change; the column names stay in English, which is how the
				// other methods look columns up.
				if(this.IsShowChineseColumnName)
				{
					dv.Table.Columns["salarylevelrefid"].Caption="薪级定义编号";
					dv.Table.Columns["salarylevel"].Caption="薪级";
					dv.Table.Columns["salary"].Caption="工资额";
					dv.Table.Columns["description"].Caption="备注";
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}
		/// <summary>
		/// Loads the row whose id equals SALARYLEVELREFID into the properties and returns true. If
		/// there is no row or an error occurs, it returns false and leaves the properties as they
		/// were.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool retVal=false;
			try
			{
				string strSql="SELECT salarylevelrefid,salarylevel,salary,description FROM t_salarylevelref WHERE salarylevelrefid='"+StringConvert.ToSqlString(this.SALARYLEVELREFID)+"'";
				object[] rec=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(rec!=null)
				{
					SALARYLEVELREFID=rec[0].ToString();
					SALARYLEVEL=rec[1].ToString();
					SALARY=rec[2].ToString();
					DESCRIPTION=rec[3].ToString();
					retVal=true;
				}

			}
			catch(Exception ex)
			{
				ProcessException("检索单条记录失败",ex.Message);
			}
			return retVal;
		}
		/// <summary>
		/// Returns the number of matching rows, or -1 when no record comes back or the query fails.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql="SELECT COUNT(*) FROM t_salarylevelref";
				if(strWhere!=null && strWhere.Length!=0) strSql=strSql+" WHERE "+strWhere;
				object[] rec=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(rec!=null)
				{
					return Convert.ToInt32((rec[0].ToString()));
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return -1;
		}

		/// <summary>
		/// 根据主键删除表中的数据。
		/// </summary>
		public virtual bool Delete()
		{
			bool retVal=false;
			// An id that is null or empty makes Delete return false without touching the database
			// or raising an error. Only Length is tested here, so a whitespace id still reaches
			// the DELETE.
			if(this.SALARYLEVELREFID!=null && this.SALARYLEVELREFID.Length!=0)
			{
				try
				{
					string strSql="DELETE FROM t_salarylevelref WHERE salarylevelrefid='"+StringConvert.ToSqlString(this.SALARYLEVELREFID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					retVal=true;
				}
				catch(Exception ex)
				{
					ProcessException("删除记录失败",ex.Message);
				}
			}
			return retVal;
		}
		/// <summary>
		/// 根据条件删除表中的数据。
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			// With a null or empty strWhere the statement has no WHERE clause and removes every
			// row in the table.
			bool retVal=false;
			try
			{
				string strSql="DELETE FROM t_salarylevelref";
				if(strWhere!=null && strWhere.Length!=0) strSql=strSql+" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				retVal=true;
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return retVal;
		}
		/// <summary>
		/// 根据主键来更新表中的记录
		/// </summary>
		public virtual bool Update()
		{
			bool retVal=false;
			// A null or whitespace id is treated as a new record and passed to Insert, which
			// assigns its own id.
			if(this.SALARYLEVELREFID!=null && this.SALARYLEVELREFID.Trim().Length!=0)
			{
				string strSql="UPDATE t_salarylevelref SET ";
					if(this.SALARYLEVELREFID!=null && this.SALARYLEVELREFID.Trim().Length>0)
					{
						// The id is assigned to itself as the first SET item, so every later item
						// can start with a comma.
						strSql=strSql+"salarylevelrefid='"+StringConvert.ToSqlString(this.SALARYLEVELREFID)+"'";
					}
					// A null or blank level or salary is left out and keeps its stored value. A
					// description is written whenever it is not null, so an empty string clears
					// it.
					if(this.SALARYLEVEL!=null && this.SALARYLEVEL.Trim().Length!=0)
					{
						strSql=strSql+","+"salarylevel='"+StringConvert.ToSqlString(this.SALARYLEVEL)+"'";
					}
					if(this.SALARY!=null && this.SALARY.Trim().Length!=0)
					{
						strSql=strSql+","+"salary='"+StringConvert.ToSqlString(this.SALARY)+"'";
					}
					if(this.DESCRIPTION!=null)
					{
						strSql=strSql+","+"description='"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
					}
				strSql=strSql+" WHERE salarylevelrefid='"+StringConvert.ToSqlString(this.SALARYLEVELREFID)+"'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					retVal=true;
				}
				catch(Exception ex)
				{
					ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				retVal=this.Insert();
			}
			return retVal;
		}
		/// <summary>
		/// 批量更新数据源中的数据到数据库中。
		/// </summary>
		/// <param name="dv">检索后产生的数据集，该数据集有两个版本：</param>
		/// <returns></returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool retVal=false;
			try
			{
				// Collects the SalaryLevelRefEnColumn names that exist in the view's table, in
				// that order; only these columns are written by the statements below.
				ArrayList ar=new ArrayList();
				for(int i=0;i<SalaryLevelRefEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[SalaryLevelRefEnColumn.Columns[i]]!=null)
					{
						ar.Add(SalaryLevelRefEnColumn.Columns[i]);
					}
				}
				// All three passes share this transaction: they are committed together at the end,
				// or rolled back in the catch.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				//保存已修改的记录
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSql;
				// This first pass covers rows whose values were edited; a row with a blank id is
				// skipped.
				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["salarylevelrefid"].ToString().Trim().Length>0)
					{
						strSql="UPDATE t_salarylevelref SET ";
						for(int j=0;j<ar.Count;j++)
						{
							if(j>0)
							{
								strSql+=",";
							}
							// A blank value becomes SQL null, and other values are trimmed before
							// quoting. For example, a salary of " 5000 " is written as
							// salary='5000'.
							if(dv[i][ar[j].ToString()].ToString().Trim().Length==0)
							{
								strSql+=ar[j]+"=null";
							}
							else
							{
								strSql+=ar[j]+"='"+StringConvert.ToSqlString(dv[i][ar[j].ToString()].ToString().Trim())+"'";
							}
						}
						strSql+=" WHERE salarylevelrefid='"+StringConvert.ToSqlString(dv[i]["salarylevelrefid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}
				//保存新添加的记录
				dv.RowStateFilter=DataViewRowState.Added;
				// This second pass covers added rows. Their values are quoted without trimming,
				// unlike in the update pass.
				for(int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO t_salarylevelref (";
					for(int j=0;j<ar.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=ar[j];
					}
					strSql+=") VALUES (";
					// The new id is written back into the row, so the DataView shows the id that
					// was inserted.
					if(dv[i]["salarylevelrefid"].ToString().Length==0) dv[i]["salarylevelrefid"]=this.NewID;
					for(int j=0;j<ar.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						if(dv[i][ar[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[i][ar[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				//删除被标识为删除的记录
				dv.RowStateFilter=DataViewRowState.Deleted;
				// This last pass covers deleted rows. For each one the id is set through IDValue
				// and Delete is reused, and a false result throws so the catch rolls everything
				// back.
				for(int i=0;i<dv.Count;i++)
				{
					this.IDValue=dv[i]["salarylevelrefid"].ToString();
					if(!this.Delete()) throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				retVal=true;
			}
			catch(Exception ex)
			{
				// Rolls back before reporting, so no partial batch stays in the database.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			//恢复缺省视图
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			// The row filter has been reset to CurrentRows on both success and failure before this
			// return.
			return retVal;
		}
		/// <summary>
		/// 向表中插入一条新的记录。
		/// </summary>
		public virtual bool Insert()
		{
			bool retVal=false;
			// Any id set earlier is replaced by NewID, so a value preset through the NewID setter
			// is the way to choose the id.
			this.SALARYLEVELREFID=this.NewID;
			
			string strSqlLeft="INSERT INTO t_salarylevelref(";
			string strSqlRight=") VALUES (";
			if(this.SALARYLEVELREFID!=null && this.SALARYLEVELREFID.Trim().Length!=0)
			{
				strSqlLeft=strSqlLeft+"salarylevelrefid";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.SALARYLEVELREFID)+"'";
			}
			// The same inclusion rules as in Update: blank level or salary is left out, and
			// description is included whenever not null.
			if(this.SALARYLEVEL!=null && this.SALARYLEVEL.Trim().Length!=0)
			{
				strSqlLeft=strSqlLeft+",";
				strSqlRight=strSqlRight+",";
				strSqlLeft=strSqlLeft+"salarylevel";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.SALARYLEVEL)+"'";
			}
			if(this.SALARY!=null && this.SALARY.Trim().Length!=0)
			{
				strSqlLeft=strSqlLeft+",";
				strSqlRight=strSqlRight+",";
				strSqlLeft=strSqlLeft+"salary";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.SALARY)+"'";
			}
			if(this.DESCRIPTION!=null)
			{
				strSqlLeft=strSqlLeft+",";
				strSqlRight=strSqlRight+",";
				strSqlLeft=strSqlLeft+"description";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
			}
			// Example: level "3", salary "5000" and a null description give INSERT INTO
			// t_salarylevelref(salarylevelrefid,salarylevel,salary) VALUES ('<id>','3','5000').
			string strSql=strSqlLeft+strSqlRight+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				retVal=true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败",ex.Message);
			}
			return retVal;
		}
		/// <summary>
		/// 批量更新数据并保存到数据库中。
		/// </summary>
		/// <param name="dv">检索后产生的数据集</param>
		/// <returns></returns>
		public virtual bool InsertRows(DataView dv)
		{
			// Inserts every row visible through the view, whatever its row state, in one
			// transaction, and fills a blank id from NewID.
			bool retVal=false;
			try
			{
				ArrayList ar=new ArrayList();
				for(int i=0;i<SalaryLevelRefEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[SalaryLevelRefEnColumn.Columns[i]]!=null)
					{
						ar.Add(SalaryLevelRefEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				//保存新添加的记录
				string strSql;
				for(int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO t_salarylevelref (";
					for(int j=0;j<ar.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=ar[j];
					}
					strSql+=") VALUES (";
					if(dv[i]["salarylevelrefid"]==null || dv[i]["salarylevelrefid"].ToString().Length==0) dv[i]["salarylevelrefid"]=this.NewID;
					for(int j=0;j<ar.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						if(dv[i][ar[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[i][ar[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				retVal=true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return retVal;
		}
	}
	
	
	/// <summary>
	/// Keeps every behaviour of the default class except that queries are sorted by salary level.
	/// </summary>
	public class SalaryLevelRefBO : DefaultSalaryLevelRefBO, SalaryLevelRefBI
	{
		public override DataView QueryByCondition(string strWhere)
		{		
			// A given condition gets " order by salarylevel" appended. For example,
			// "salary>'1000'" becomes "salary>'1000' order by salarylevel".
			if(strWhere!=null && strWhere.Length!=0)
			{
				strWhere+=" order by salarylevel";
			}
			else
			{
				// Appending to a null string yields " 1=1 order by salarylevel". Because that is
				// non-empty, the base still adds WHERE and the query stays valid with no filter.
				strWhere+=" 1=1 order by salarylevel";
			}
			return base.QueryByCondition(strWhere);
		}

		public SalaryLevelRefBO()
		{
		}
	}
}
