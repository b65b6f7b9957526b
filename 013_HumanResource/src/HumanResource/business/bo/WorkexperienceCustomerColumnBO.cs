/*
 * Manages t_customercolumn_workexperience, an extension table whose columns are defined at
 * runtime. It adds, renames, retypes and drops those columns with DDL, and reads, inserts, updates
 * and deletes rows with SQL built from DataViews. Column definitions from the column-definition
 * object carry SQL expressions, which RecalculateByCondition writes into their columns after
 * UpdateValue. Most operations catch their exceptions and pass them to ProcessException, which
 * raises FireBusinessError; the constructor's handler logs the message, and the method returns
 * false or null. Row values are escaped with StringConvert.ToSqlString, column names go through
 * QuoteName, and blank values are written as SQL null.
 */
using System;
using System.Data;
using rennenex.db;
using rennenex.business;

namespace humanresource.business.bo 
{
	/// <summary>
	/// 数据库对象：WorkexperienceCustomerColumn
	/// </summary>	
	public class WorkexperienceCustomerColumnBO :humanresource.business.bi.CustomerColumnBI
	{

		/// <summary>
		/// Raised by ProcessException and by UpdateSalaryView; the constructor attaches a logging
		/// handler, so the event has a subscriber before any method can raise it.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		//数据字段
		private bi.ColumnDefinitionBI _dbcolumnbi=
			ABusinessFactory.BusinessFactory.CreateColumnDefinitionBI();

		//构造函数
		public WorkexperienceCustomerColumnBO(){
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// The operation text becomes OperateInfo and the exception message becomes ErrMsg of the
		/// event arguments.
		/// </summary>
		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		//写业务逻辑日志
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		
		/// <summary>
		/// 数据库对象：员工自定义属性
		/// </summary>
		public string TableName
		{
			get{
				return "t_customercolumn_workexperience";
			}
		}

		/// <summary>
		/// 添加一个自定义属性（当定义列的类型为数值时，添加默认值，默认类型为varchar(1000)）
		/// </summary>
		/// <param name="colnames">自定义属性名称</param>
		/// <param name="defaultvalue">列的默认值</param>
		/// <returns>true 添加成功 false 添加失败</returns>
		public bool ADDColumn(string colnames,string defaultvalue)
		{
			// Passing null as the type falls through to the varchar(1000) default in the
			// three-argument overload.
			return ADDColumn(colnames,null,defaultvalue);
		}

		/// <summary>
		/// 添加一个自定义属性（当定义列的类型为数值时，添加默认值，默认类型为varchar(1000)）
		/// </summary>
		/// <param name="colnames">自定义属性名称</param>
		/// <param name="defaultvalue">列的默认值</param>
		/// <param name="rennenexdatatype">可能的取值为数字类型   整数类型   字符串类型   长文本</param>
		/// <returns>true 添加成功 false 添加失败</returns>
		public bool ADDColumn(string colnames,string rennenexdatatype,string defaultvalue)
		{
			bool isok=false;
			try
			{
				// Any label other than the three matched below, including null and "字符串类型", keeps
				// varchar(1000); ChangeColumnType repeats the same mapping, so both must stay in
				// step.
				string datatype="varchar(1000)";
				if(rennenexdatatype=="数字类型")
				{
					datatype="decimal(18,2)";
				}
				else if(rennenexdatatype=="整数类型")
				{
					datatype="int";
				}
				else if(rennenexdatatype=="长文本")
				{
					datatype="varchar(5000)";
				}
				string sql=string.Empty;
				// With a default, the constraint is named after the column plus "Dflt", which
				// DeleteColumn relies on, and WITH VALUES fills existing rows with the default
				// instead of null. Example: column score with default 0 gets constraint
				// [scoreDflt].
				if(defaultvalue!=null && defaultvalue.Length>0)
				{
					sql=" alter table t_customercolumn_workexperience add "+QuoteName(colnames)+" "+datatype+" null CONSTRAINT "+QuoteName(colnames+"Dflt")+" DEFAULT '"+rennenex.util.StringConvert.ToSqlString(defaultvalue)+"' WITH VALUES";
				}
				else
				{
					sql="  alter table t_customercolumn_workexperience add "+QuoteName(colnames)+" "+datatype+" null ";
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				isok=true;
			}
			catch(Exception e)
			{
				this.ProcessException("添加自定义属性失败",e.Message);
			}
			return isok;
		}

		/// <summary>
		/// Wraps a name in SQL Server brackets and doubles any closing bracket inside it, so a]b
		/// becomes [a]]b]. A null name throws, which the calling methods catch and report.
		/// </summary>
		private static string QuoteName(string name)
		{
			return "["+name.Replace("]","]]")+"]";
		}

		/// <summary>
		/// 修改自定义属性名称
		/// </summary>
		/// <param name="oldName"></param>
		/// <param name="newName"></param>
		/// <returns></returns>
		public bool RenameColumn(string oldName,string newName)
		{
			bool succ=false;
			try
			{
				// The cast needs the configured access object to be SqlServerAccess; any other
				// type throws InvalidCastException, which is reported, and the method returns
				// false.
				succ=((SqlServerAccess)DBAccessFactory.GetDBAccess()).RenameColumn("t_customercolumn_workexperience",oldName,newName);
			}
			catch(Exception e)
			{
				this.ProcessException("修改自定义属性名称",e.Message);
			}		
			return	succ;
		}
		
		/// <summary>
		/// 删除一个自定义属性
		/// </summary>
		/// <param name="colnames">要删除的自定义属性名</param>
		/// <returns>true 删除成功 false 删除失败</returns>
		public bool DeleteColumn(string colnames)
		{
			bool isok=false;
			try
			{
				// SQL Server will not drop a column while a default constraint is bound to it, so
				// the constraint made by ADDColumn goes first; IF EXISTS lets columns added
				// without a default pass this step.
				DBAccessFactory.GetDBAccess().ExecNonQuery(" alter table t_customercolumn_workexperience drop constraint if exists "+QuoteName(colnames+"Dflt"));
				string sql=" alter table t_customercolumn_workexperience drop column "+QuoteName(colnames);
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);				
				isok=true;
			}
			catch(Exception e)
			{
				this.ProcessException("删除自定义属性失败 ",e.Message);
			}
			return isok;
		}

		/// <summary>
		/// 修改自定义列的类型
		/// </summary>
		/// <param name="columnname">自定义属性名称</param>
		/// <param name="rennenexdatatype">可能的取值为数字类型   整数类型   字符串类型   长文本</param>
		/// <returns>true 修改成功 false 修改失败</returns>
		public bool ChangeColumnType(string columnname,string rennenexdatatype)
		{
			bool isok=false;
			try
			{
				string datatype="varchar(1000)";
				if(rennenexdatatype=="数字类型")
				{
					datatype="decimal(18,2)";
				}
				else if(rennenexdatatype=="整数类型")
				{
					datatype="int";
				}
				else if(rennenexdatatype=="长文本")
				{
					datatype="varchar(5000)";
				}
				string sql=string.Empty;
				// Existing values that cannot convert to the new type make SQL Server reject the
				// statement, and the method returns false.
				sql="  alter table t_customercolumn_workexperience alter column "+QuoteName(columnname)+" "+datatype;
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				isok=true;
			}
			catch(Exception e)
			{
				this.ProcessException("修改字段类型失败 ",e.Message);
			}
			return isok;
		}

		/// <summary>
		/// 批量删除t_customercolumn_workexperience表中的记录
		/// </summary>
		/// <param name="ids">以customercolumn_workexperienceid为主键的数组</param>
		/// <returns>删除成功 true  删除失败 false</returns>
		public bool DeleteByIDs(string[] ids)
		{
			bool bret=true;
			try
			{
				// Ids are deleted in IN lists of at most 100; times is the ceiling of Length/100.
				// Example: 250 ids give times 3 and batches of 100, 100 and 50. An empty array
				// runs nothing and returns true; a null array throws and returns false.
				int times=(ids.Length/100);
				if(ids.Length%100!=0)
				{
					times++;
				}
				int k=0;
				for(int i=1;i<=times;i++)
				{
					string idstr="";
					// k carries over between batches, so each id is used once; in the last batch
					// the inner loop stops adding once k reaches Length.
					for(int j=0;j<100;j++)
					{
						if(k<ids.Length)
						{
							idstr+="'"+rennenex.util.StringConvert.ToSqlString(ids[k])+"',";
							k++;
						}
					}
					// Drops the trailing comma. The batches run as separate statements with no
					// transaction here, so a failure returns false after earlier batches have
					// already run.
					idstr=idstr.Remove(idstr.Length-1,1).ToString();
					string sql="delete from t_customercolumn_workexperience where customercolumn_workexperienceid in ("+idstr+")";
					rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
			}
			catch(Exception e)
			{
				this.ProcessException("删除自定义属性失败",e.Message);
				bret=false;
			}
			return bret;
		}

		/// <summary>
		/// Writes back only the first row of the view, choosing UPDATE or INSERT by that table
		/// row's RowState, then accepts the changes and recalculates that record's computed
		/// columns.
		/// </summary>
		public bool UpdateValue(DataView dv)
		{
			bool bret=false;
			string temp;
			try{				
				int i,j=0; 
				if(dv==null || dv.Count==0)
				{
					this.ProcessException("更新值失败 ","更新的记录为空!");
					return false;
				}				
				// The id is the WHERE key of the update and the key passed to
				// RecalculateByCondition, so it must be filled.
				if(dv[0]["customercolumn_workexperienceid"].ToString().Length==0)
				{
					this.ProcessException("更新值失败 ","培训编号不能为空!");
					return false;
				}
				if(dv.Table.Rows[0].RowState==DataRowState.Modified)
				{
					// Every column is written, the id included; example: values "7" and " " for
					// the id and a note column give
					// [customercolumn_workexperienceid]='7',[note]=null.
					temp="update t_customercolumn_workexperience set  ";
					for (i=0; i<dv.Table.Columns.Count; i++)
					{
						string tempstring="";
						if(dv[0][i].ToString().Trim().Length==0)
						{
							tempstring="null";
						}
						else
						{
							tempstring="'"+rennenex.util.StringConvert.ToSqlString(dv[0][i].ToString())+"'";
						}
						temp=temp+QuoteName(dv.Table.Columns[i].ColumnName)+"="  + tempstring + ",";
					}
					temp=temp.Remove(temp.Length-1,1);
					temp=temp+" where customercolumn_workexperienceid='"+rennenex.util.StringConvert.ToSqlString(dv[0]["customercolumn_workexperienceid"].ToString())+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(temp);
				}
				else if(dv.Table.Rows[0].RowState==DataRowState.Added)
				{
					// An Added row, such as the blank row GetTableValue creates when no record
					// exists, becomes an INSERT of all columns in table order.
					string sqlstr="insert into t_customercolumn_workexperience (";
					for (j=0; j<dv.Table.Columns.Count; j++)
					{
						if (j>0)
						{
							sqlstr+= ",";
						}
						sqlstr+=QuoteName(dv.Table.Columns[j].ColumnName);
					}
					sqlstr+=") VALUES (";
					for (j=0; j<dv.Table.Columns.Count; j++)
					{
						if (j>0)
						{
							sqlstr+= ",";
						}
						if(dv[0][j].ToString().Trim().Length==0)
						{
							sqlstr+="null";
						}
						else
						{
							sqlstr+="'"+rennenex.util.StringConvert.ToSqlString(dv[0][j].ToString())+"'";
						}
					}
					sqlstr+=")" ;
					DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);	
				}
				// A row in any other state, for example Unchanged, sends no statement but still
				// reaches this line and the recalculation; AcceptChanges then marks the rows
				// Unchanged, so a repeat call without edits writes nothing.
				dv.Table.AcceptChanges();
				//一行行更新值
				this.RecalculateByCondition("customercolumn_workexperienceid='"+rennenex.util.StringConvert.ToSqlString(dv[0]["customercolumn_workexperienceid"].ToString())+"'");
				bret=true;
			}
			catch(Exception e)
			{
				this.ProcessException("更新值失败 ",e.Message);
			}
			return bret;
		}

		/// <summary>
		/// 通过表结构XML文件获得表结构的DATAVIEW
		/// </summary>
		/// <returns></returns>
		public DataView GatTableStructure()
		{
			// Returns the column definitions registered for this table; RecalculateByCondition
			// reads their dbcolumnname and defaultvalue fields.
			DataView dv=this._dbcolumnbi.QueryByDBObjectname("t_customercolumn_workexperience");
			return dv;
		}
		/// <summary>
		/// 得到表的所有字段以及对应值,如果表中没有相应记录，则插入一条新记录，并把结果返回新记录
		/// </summary>
		/// <param name="idvalue"></param>
		/// <returns></returns>
		public DataView GetTableValue(string idvalue)
		{
			DataView dv=null;
			try
			{
				string sql="select * from t_customercolumn_workexperience ";
				if(idvalue!=null && idvalue.Length>0)
				{
					sql+=" where customercolumn_workexperienceid='"+rennenex.util.StringConvert.ToSqlString(idvalue)+"'";
				}
				else
				{
					// 1=2 matches no rows, so the result keeps the table's columns with no data
					// and the blank row below is added.
					sql+=" where 1=2" ;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(sql,this.TableName);
				if(dv!=null && dv.Count==0)
				{
					// The new row lives only in the view with RowState Added, so a later
					// UpdateValue inserts it; nothing is written here.
					System.Data.DataRowView drv=dv.AddNew();
					
					if(idvalue!=null && idvalue.Length>0)
					{
						drv["customercolumn_workexperienceid"]=idvalue;
					}
					
					drv.EndEdit();
				}
			}
			catch(Exception e)
			{
				this.ProcessException("得到表记录失败 ",e.Message);
			}
			return dv;
		}	
		
		/// <summary>
		/// 插入多行
		/// </summary>
		/// <param name="dv">与数据库字段一致的dataview</param>
		/// <returns></returns>
		public bool InsertRows(DataView dv)
		{
			int i=0;
			bool isok=false;
			try
			{
				// Only columns present both in the database table and in the incoming view are
				// written, in table order; extra view columns are ignored and missing ones get the
				// database default or null.
				DataView dvstruct=rennenex.db.DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn_workexperience");
				System.Collections.ArrayList cols=new System.Collections.ArrayList();
				for(int j=0;j<dvstruct.Count;j++)
				{
					if(dv.Table.Columns[dvstruct[j]["ColumnName"].ToString()]!=null)
					{
						cols.Add(dvstruct[j]["ColumnName"].ToString());
					}
				}
				// All rows share one transaction, committed after the last row and rolled back in
				// the catch.
				rennenex.db.DBAccessFactory.GetDBAccess().BeginTransaction();
				for( i=0;i<dv.Count;i++)
				{
					string sqlstr="INSERT INTO t_customercolumn_workexperience (";
					for (int j=0; j<cols.Count; j++)
					{
						if (j>0)
						{
							sqlstr+= ",";
						}
						sqlstr+=QuoteName(cols[j].ToString());
					}
					sqlstr+=") VALUES (";
					// A row without an id aborts the batch. Example: with three rows where row 1
					// has no id, row 0's insert is rolled back and the message ends with :第1条记录,
					// since i is zero-based.
					if(dv[i]["customercolumn_workexperienceid"]==null || dv[i]["customercolumn_workexperienceid"].ToString().Length==0)
					{
						throw new Exception("插入自定义属性时，培训编号不能为空！");
					}
					for (int j=0; j<cols.Count; j++)
					{
						if (j>0)
						{
							sqlstr+= ",";
						}
						// Non-blank values are quoted as strings and left to SQL Server to convert
						// to the column type.
						if(dv[i][cols[j].ToString()].ToString().Trim().Length==0)
						{
							sqlstr+="null";
						}
						else
						{
							sqlstr+="'"+rennenex.util.StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString())+"'";
						}
					}
					sqlstr+=")" ;
					rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);	
				}
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(true);
				isok=true;		
			}
			catch(Exception e)
			{
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
				isok=false;
				this.ProcessException("插入多行失败",e.Message+":第"+i+"条记录");
			}
			return isok;
		}

		/// <summary>
		/// 更新多行
		/// </summary>
		/// <param name="dv">与数据库字段一致的dataview</param>
		/// <returns></returns>
		public bool UpdateRows(DataView dv)
		{
			int i=0;
			bool isok=false;
			try
			{
				// Creates the missing rows first so every work experience record has a row here
				// and the UPDATEs below find one to change.
				FillCustomColumn();
				DataView dvstruct=rennenex.db.DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn_workexperience");
				System.Collections.ArrayList cols=new System.Collections.ArrayList();
				for(int j=0;j<dvstruct.Count;j++)
				{
					if(dv.Table.Columns[dvstruct[j]["ColumnName"].ToString()]!=null)
					{
						cols.Add(dvstruct[j]["ColumnName"].ToString());
					}
				}
				rennenex.db.DBAccessFactory.GetDBAccess().BeginTransaction();
				for( i=0;i<dv.Count;i++)
				{
					// Rows with a blank id are skipped instead of failing the batch; values are
					// trimmed before being written.
					if(dv[i]["customercolumn_workexperienceid"].ToString().Trim().Length!=0)
					{
						string sqlstr="UPDATE t_customercolumn_workexperience SET ";
						for (int j=0; j<cols.Count; j++)
						{
							if (j>0)
							{
								sqlstr+= ",";
							}
							if(dv[i][cols[j].ToString()].ToString().Trim().Length==0)
							{
								sqlstr+=QuoteName(cols[j].ToString())+"=null";
							}
							else
							{
								sqlstr+=QuoteName(cols[j].ToString())+"='"+rennenex.util.StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString().Trim())+"'";
							}
						}
						sqlstr+=" WHERE customercolumn_workexperienceid='"+rennenex.util.StringConvert.ToSqlString(dv[i]["customercolumn_workexperienceid"].ToString())+"'";
						rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);	
					}
				}
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(true);
				isok=true;		
			}
			catch(Exception e)
			{
				rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
				isok=false;
				this.ProcessException("插入多行失败",e.Message+":第"+i+"条记录");
			}
			return isok;
		}

		/// <summary>
		/// 更新相应工资视图，即重新构造视图
		/// </summary>
		/// <returns></returns>
		public bool UpdateSalaryView()
		{
			try
			{
				// sp_recompile marks the stored procedures and triggers that depend on the table
				// for recompilation on their next run; errors here go straight to the event with
				// the same effect as ProcessException.
				rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_recompile 't_customercolumn_workexperience'");
				return true;
			}
			catch(Exception e)
			{
				FireBusinessError(this, new rennenex.business.BusinessErrorEventArgs(e.Message,"更新视图失败"));
				return false;
			}
		}

		/// <summary>
		/// 自动添加不存在的记录
		/// </summary>
		public void FillCustomColumn()
		{
			DataView dv=null;
			try
			{
				// Selects each work experience id with no row in this table, renamed to this
				// table's id column so the result passes straight to InsertRows, which inserts
				// only that column.
				string sql="SELECT workexperienceid as customercolumn_workexperienceid FROM t_workexperience where workexperienceid not in(select customercolumn_workexperienceid from t_customercolumn_workexperience)";
				dv=DBAccessFactory.GetDBAccess().QueryDataView(sql,this.TableName);
				if(dv!=null && dv.Count>0)
				{
					// InsertRows reports its own failures; a failure of the lookup query ends here
					// without a report.
					this.InsertRows(dv);
				}
			}
			catch(Exception)
			{
				
			}
		}

		/// <summary>
		/// For each column definition with a non-empty defaultvalue, runs UPDATE ... SET
		/// [dbcolumnname]=(defaultvalue), limited by condition when one is given and over the whole
		/// table otherwise.
		/// </summary>
		public bool RecalculateByCondition(string condition)
		{
			bool ret=false;
			try
			{
				DataView dvcolDefstruct=this.GatTableStructure();
				for(int j=0;j<dvcolDefstruct.Count;j++)
				{					
					string colnamehj=dvcolDefstruct[j]["defaultvalue"].ToString();
					if(colnamehj.Length>0)
					{
						// Example: dbcolumnname total, defaultvalue a+b and condition id='1' give
						// update t_customercolumn_workexperience set [total]=(a+b) where id='1'.
						// The first failing statement stops the loop and the method returns false.
						colnamehj="update t_customercolumn_workexperience set "+QuoteName(dvcolDefstruct[j]["dbcolumnname"].ToString())+"=("+colnamehj+")";
						if(condition!=null && condition.Length>0)
						{
							colnamehj = colnamehj+" where "+condition;
						}
						DBAccessFactory.GetDBAccess().ExecNonQuery(colnamehj);	
					}
				}
				ret=true;
			}
			catch(Exception e)
			{
				this.ProcessException("重新计算失败 ",e.Message);
			}
			return ret;
		}
		
	}
}
