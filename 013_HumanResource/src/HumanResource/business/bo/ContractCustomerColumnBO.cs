/*
 * Manages the per-contract custom attribute table t_customercolumn_contract in SQL Server. It
 * adds, renames, retypes and drops the table's columns with DDL, and it reads, inserts, updates
 * and deletes rows keyed by customercolumn_contractid. Most methods catch their own exceptions and
 * pass them to ProcessException, whose event handler logs the message, and then return false or
 * null. Row writes build literal SQL, quote values through StringConvert.ToSqlString and turn
 * blank values into null. After values change, RecalculateByCondition runs the SQL expressions
 * stored as defaultvalue in the column definitions to refresh computed columns.
 */
using System;
using System.Data;
using humanresource.business.bi;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using static humanresource.business.ABusinessFactory;

namespace humanresource.business.bo
{
	public class ContractCustomerColumnBO : CustomerColumnBI, BaseBI
	{
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Created with the object. GatTableStructure uses it to read the column definitions that
		/// RecalculateByCondition depends on.
		/// </summary>
		private ColumnDefinitionBI _dbcolumnbi = BusinessFactory.CreateColumnDefinitionBI();

		public ContractCustomerColumnBO()
		{
			// Subscribing here guarantees the event has at least one handler, so raising it in
			// ProcessException and UpdateSalaryView cannot hit a null delegate.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
	
		
		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(Object sender, BusinessErrorEventArgs e)
		{
			// Only ErrMsg is logged. The operation text carried in the event args is not written.
			Log.AddLog(e.ErrMsg);
		}
		
		public string TableName
		{
			get
			{				
				// The other methods hard-code this same table name in their SQL instead of reading
				// this property, so changing it here alone does not redirect them.
				return "t_customercolumn_contract";
			}
		}


		public bool ADDColumn(string colnames,string defaultvalue)
		{
			// A null data type matches none of the labels, so the column gets the default
			// varchar(1000).
			return ADDColumn(colnames,null,defaultvalue);			
		}
		public bool ADDColumn(string colnames,string rennenexdatatype,string defaultvalue)
		{
			bool blnResult = false;
			try
			{
				// Type labels are matched by exact string; any other label, or null, keeps
				// varchar(1000). ChangeColumnType uses the same mapping, so the two must change
				// together.
				string strType = "varchar(1000)";
				if (rennenexdatatype=="数字类型")
				{
					strType = "decimal(18,2)";
				}
				else if (rennenexdatatype=="整数类型")
				{
					strType = "int";
				}
				else if (rennenexdatatype=="长文本")
				{
					strType = "varchar(5000)";
				}
			
				string sql = string.Empty;
				if (defaultvalue!=null&&defaultvalue.Length>0)
				{
					// The default constraint is named after the column plus "Dflt" so DeleteColumn
					// can find it and drop it. WITH VALUES also writes the default into existing
					// rows. For example, name bonus with default 0 gives add [bonus] varchar(1000)
					// null CONSTRAINT [bonusDflt] DEFAULT '0' WITH VALUES.
					sql=" alter table t_customercolumn_contract add "+QuoteName(colnames)+" "+strType+" null CONSTRAINT "+QuoteName(colnames+"Dflt")+" DEFAULT '"+StringConvert.ToSqlString(defaultvalue)+"' WITH VALUES";
				}
				else
				{
					sql="  alter table t_customercolumn_contract add "+QuoteName(colnames)+" "+strType+" null ";
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				blnResult = true;
			}
			catch (Exception ex)
			{
				this.ProcessException("添加自定义属性失败", ex.Message);
			}
			return blnResult;
		}

		public bool RenameColumn(string oldName, string newName)
		{
			bool blnResult = false;
			try
			{
				// The cast requires the configured access object to be a SqlServerAccess.
				// Otherwise the InvalidCastException is caught below and the method returns false.
				blnResult = ((SqlServerAccess)DBAccessFactory.GetDBAccess()).RenameColumn("t_customercolumn_contract", oldName,  newName);				
			}
			catch (Exception ex)
			{
				this.ProcessException("修改自定义属性名称", ex.Message);
			}
			return blnResult;
		}

		public bool DeleteColumn(string colnames)
		{
			bool blnResult = false;
			try
			{
                // SQL Server will not drop a column that still has a bound default constraint, so
                // the constraint is removed first. "if exists" makes this a no-op for columns
                // added without a default.
                DBAccessFactory.GetDBAccess().ExecNonQuery(" alter table t_customercolumn_contract drop constraint if exists " + QuoteName(colnames + "Dflt"));
                 string sql = " alter table t_customercolumn_contract drop column " + QuoteName(colnames);
                DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
                blnResult = true;
			}
			catch (Exception ex)
			{
				this.ProcessException("删除自定义属性失败 ",ex.Message);
			}
			return blnResult;
		}
		
		public bool ChangeColumnType(string columnname, string rennenexdatatype)
		{
			bool blnResult = false;
			try
			{
				string strType = "varchar(1000)";
				if (rennenexdatatype=="数字类型")
				{
					strType = "decimal(18,2)";
				}
				else if (rennenexdatatype=="整数类型")
				{
					strType = "int";
				}
				else if (rennenexdatatype=="长文本")
				{
					strType = "varchar(5000)";
				}
			
				string sql = string.Empty;
				// Only the type is changed here. Any existing default constraint on the column
				// stays in place.
				sql="  alter table t_customercolumn_contract alter column "+QuoteName(columnname)+" "+strType;
			
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				blnResult = true;
			}
			catch (Exception ex)
			{
				this.ProcessException("修改字段类型失败 ",ex.Message);
			}
			return blnResult;
		}

		private static string QuoteName(string name)
		{
			// Brackets make the name a single identifier, and doubling each ] keeps a bracket
			// inside the name from closing it early: a]b becomes [a]]b]. A null name throws, and
			// the calling method's catch handles it.
			return "[" + name.Replace("]", "]]") + "]";
		}

		public bool DeleteByIDs(string[] ids)
		{
			bool blnResult=true;
			try
			{				
				// The ids are deleted in batches of at most 100 per IN list, and the batch count
				// is rounded up. For 250 ids, 250/100 = 2 with remainder 50, so count is 3 and the
				// batches hold 100, 100 and 50 ids. An empty array gives count 0, nothing runs,
				// and the method returns true.
				int count = (ids.Length)/100;
				if (ids.Length%100!=0)
				{
					count++;
				}
				int i=0;

				for (int j=1;j<=count;j++)
				{
					string sqlDeleteIDs="";
					int index =0;
					// This loop always runs 100 times; once i reaches ids.Length it adds nothing
					// more, so the last batch holds only the remaining ids.
					for (;index<100;index++)
					{
						if (i<ids.Length)
						{
							sqlDeleteIDs+="'"+StringConvert.ToSqlString(ids[i])+"'"+",";
							i++;
						}
					}					
					// Drops the trailing comma left by the loop.
					sqlDeleteIDs=sqlDeleteIDs.Remove(sqlDeleteIDs.Length -1,1).ToString();
					string strSQL="delete from t_customercolumn_contract where customercolumn_contractid in ("+sqlDeleteIDs+")";
					// Each batch runs on its own, with no transaction, so batches deleted before a
					// failure stay deleted.
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
			}
			catch (Exception ex)
			{
				this.ProcessException("删除自定义属性失败",ex.Message);
				blnResult=false;
				return blnResult;
			}
			return blnResult;
		}

		public bool UpdateValue(DataView dv)
		{
			bool blnResult = false;
			try
			{
				// Only the first row of the view is written. The id check rejects a blank key
				// before any SQL is built.
				if (dv==null || dv.Count==0)
				{
					this.ProcessException("更新值失败 ","更新的记录为空!");
					return false;
				}
				if (dv[0]["customercolumn_contractid"].ToString().Length==0)
				{
					this.ProcessException("更新值失败 ","合同编号不能为空!");
					return false;
				}
				// RowState is read from the table's first row while values come from the view's
				// first row, so the view must keep the table's row order. Rows in any other state
				// run no SQL but are still accepted and recalculated below.
				if (dv.Table.Rows[0].RowState == DataRowState.Modified)
				{
					string sql = "update t_customercolumn_contract set  ";
					for (int i=0;i<dv.Table.Columns.Count;i++) 
					{
						string str="";
						// Blank or whitespace-only values are written as SQL null. Every column,
						// including the id, is assigned, and column names go into the SQL
						// unquoted.
						if (dv[0][i].ToString().Trim().Length==0)
						{
							str="null";
						}
						else
						{
							str="'"+StringConvert.ToSqlString(dv[0][i].ToString())+"'";
						}
						sql=sql+dv.Table.Columns[i]+ "="+str+",";
					}
					sql=sql.Remove(sql.Length-1,1);
					sql=sql+" where customercolumn_contractid='"+StringConvert.ToSqlString(dv[0]["customercolumn_contractid"].ToString())+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				else if (dv.Table.Rows[0].RowState == DataRowState.Added) 
				{
					string sql="insert into t_customercolumn_contract (";
					for (int i=0;i<dv.Table.Columns.Count;i++) 
					{
						if (i>0)
						{
							sql+=",";
						}
						sql=sql+dv.Table.Columns[i];
					}
					sql+=") VALUES (";
					for (int i=0;i<dv.Table.Columns.Count;i++) 
					{
						if (i>0)
						{
							sql+=",";
						}
						if (dv[0][i].ToString().Trim().Length==0)
						{
							sql=sql+"null";
						}
						else
						{
							sql=sql+"'"+StringConvert.ToSqlString(dv[0][i].ToString())+"'";
						}
					}
					sql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				// AcceptChanges marks the row Unchanged, so a repeated call does not update or
				// insert it again.
				dv.Table.AcceptChanges();
				// Recomputes only this contract's row. Its own failure is reported separately and
				// does not change the true result.
				RecalculateByCondition("customercolumn_contractid='"+StringConvert.ToSqlString(dv[0]["customercolumn_contractid"].ToString())+"'");
				return true;
			}
			catch (Exception ex)
			{
				this.ProcessException("更新值失败 ",ex.Message);
			}
			return blnResult;
		}

		public DataView GatTableStructure()
		{	
			DataView dv = _dbcolumnbi.QueryByDBObjectname("t_customercolumn_contract");
			return dv;
		}

		public DataView GetTableValue(string idvalue)
		{			
			DataView dv=null;
			try
			{	
				string sql = "select * from t_customercolumn_contract ";
				if (idvalue!=null && idvalue.Length >0)
				{	
					sql = sql+" where customercolumn_contractid='"+StringConvert.ToSqlString(idvalue)+"'";
				}
				else
				{
					// An empty id makes the query return no rows but still gives the view the
					// table's schema.
					sql+=" where 1=2";
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_customercolumn_contract");
				if (dv !=null && dv.Count==0)
				{
					// When no row exists, an empty row is added so the caller always has one row
					// to edit. That row's state is Added, so UpdateValue will INSERT it.
					DataRowView rv = dv.AddNew();
					if (idvalue!=null && idvalue.Length >0)
					{	
						rv["customercolumn_contractid"]=idvalue;
					}
					rv.EndEdit();
				}		
			}
			catch (Exception ex)
			{
				this.ProcessException("得到表记录失败 ",ex.Message);
			}
			return dv;
		}

		public bool InsertRows(DataView dv)
		{ 
			int i=0;
			bool blnResult=false;
			try
			{
				// The column list keeps only the table columns, in database order, that the
				// incoming view also has. View columns unknown to the table are ignored.
				DataView dv1 = DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn_contract");
				System.Collections.ArrayList list = new System.Collections.ArrayList();
				for (int m=0;m<dv1.Count;m++) 
				{
					if (dv.Table.Columns[dv1[m]["ColumnName"].ToString()]!=null)
					{
						list.Add(dv1[m]["ColumnName"].ToString());
					}
				}
				// All rows are inserted in one transaction. A blank id or any failed statement
				// rolls back every row, and i in the message gives the 0-based index of the
				// failing row.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (i=0;i<dv.Count;i++)
				{
					string sql = "INSERT INTO t_customercolumn_contract (";
					for (int j=0;j<list.Count;j++) 
					{
						if (j>0)
						{
							sql+=",";
						}
						sql=sql+list[j];
					}
					sql+=") VALUES (";
					if (dv[i]["customercolumn_contractid"]==null || dv[i]["customercolumn_contractid"].ToString().Length==0)
					{
						throw new Exception("插入自定义属性时，合同编号不能为空！");
					}
					for (int j=0;j<list.Count;j++) 
					{
						if (j>0)
						{
							sql+=",";
						}
						if (dv[i][list[j].ToString()].ToString().Trim().Length==0)
						{
							sql=sql+"null";
						}
						else
						{
							sql=sql+"'"+StringConvert.ToSqlString(dv[i][list[j].ToString()].ToString())+"'";
						}
					}
					sql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				blnResult=true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				blnResult=false;
				this.ProcessException("插入多行失败",ex.Message+":第"+i+"条记录");
			}
			return blnResult;
		}

		public bool UpdateRows(DataView dv)
		{
			int i=0;
			bool blnResult=false;
			try
			{
				// Creates the missing per-contract rows first, in their own transaction, so the
				// UPDATEs below have rows to hit. That transaction ends before this method begins
				// its own.
				FillCustomColumn();
				DataView dv1 = DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn_contract");
				System.Collections.ArrayList list = new System.Collections.ArrayList();
				for (int m=0;m<dv1.Count;m++) 
				{
					if (dv.Table.Columns[dv1[m]["ColumnName"].ToString()]!=null)
					{
						list.Add(dv1[m]["ColumnName"].ToString());
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (i=0;i<dv.Count;i++)
				{
					// Rows with a blank id are skipped here, whereas InsertRows fails the whole
					// batch on them.
					if (dv[i]["customercolumn_contractid"].ToString().Trim().Length==0)
					{
						continue;
					}
					string sql = "UPDATE t_customercolumn_contract SET ";
					for (int j=0;j<list.Count;j++) 
					{
						if (j>0)
						{
							sql+=",";
						}
						if (dv[i][list[j].ToString()].ToString().Trim().Length==0)
						{
							sql=sql+list[j]+"=null";
						}
						else
						{
							// Values are trimmed before being written here, but InsertRows writes
							// them untrimmed.
							sql=sql+list[j]+"='"+StringConvert.ToSqlString(dv[i][list[j].ToString()].ToString().Trim())+"'";
						}
					}
					sql=sql+" WHERE customercolumn_contractid='"+StringConvert.ToSqlString(dv[i]["customercolumn_contractid"].ToString())+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				blnResult=true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				blnResult=false;
				this.ProcessException("插入多行失败",ex.Message+":第"+i+"条记录");
			}
			return blnResult;
		}

		public bool UpdateSalaryView()
		{
			try
			{
				// sp_recompile marks the stored procedures and triggers that use this table for
				// recompilation on their next run.
				DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_recompile 't_customercolumn_contract'");
				return true;
			}
			catch (Exception ex)
			{
				FireBusinessError(this,new BusinessErrorEventArgs(ex.Message,"更新视图失败"));
				return false;
			}
		}

		//为尚无自定义属性记录的合同  生成个默认记录
		public void FillCustomColumn()
		{
			try
			{
				// Aliases contractid as customercolumn_contractid so the view's only column
				// matches the key, and InsertRows then inserts rows holding just the id, with the
				// other columns taking their defaults.
				string strSQL="SELECT contractid as customercolumn_contractid FROM t_contract where contractid not in(select customercolumn_contractid from t_customercolumn_contract)";
				DataView dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"t_customercolumn_contract");
				if (dv!=null && dv.Count>0)
				{
					InsertRows(dv);
				}
			}
			catch(Exception)
			{
				// Failures here are dropped without a report. InsertRows still reports its own
				// failures through ProcessException.
				return;
			}
		}
		
		public bool RecalculateByCondition(string condition)
		{
			bool blnResult=false;
			try
			{
				DataView dv = GatTableStructure();
				for(int i=0;i<dv.Count;i++)
				{
					// Each column definition whose defaultvalue is not empty is treated as a SQL
					// expression. For example, dbcolumnname total with defaultvalue a+b and
					// condition customercolumn_contractid='C1' runs: update
					// t_customercolumn_contract set total=(a+b) where
					// customercolumn_contractid='C1'.
					string sql=dv[i]["defaultvalue"].ToString();
					if (sql.Length > 0)
					{
						sql="update t_customercolumn_contract set "+dv[i]["dbcolumnname"].ToString()+"=("+sql+")";
						// An empty or null condition recalculates every row in the table.
						if (condition!=null && condition.Length>0)
						{
							sql=sql+" where "+condition;
						}
						// Statements run one by one with no transaction, so columns updated before
						// a failing expression keep their new values.
						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					}
				}
				blnResult=true;
			}
			catch (Exception ex)
			{
				this.ProcessException("重新计算失败 ",ex.Message);
			}
			return blnResult;
		}

	}
}
