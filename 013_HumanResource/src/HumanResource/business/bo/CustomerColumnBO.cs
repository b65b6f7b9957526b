/*
 * Manages a table of per-employee custom attribute columns. It changes that table's schema at
 * runtime (add, rename, drop and retype columns) and reads and writes each employee's row of
 * values, building SQL text and running it through the shared database access object. Failures are
 * caught inside each method, passed through ProcessException to the error event (whose
 * constructor-attached handler logs them), and reported as a false or null result. Single-row
 * saves end by re-running the columns' default expressions for that employee, and bulk updates
 * first insert rows for employees that have none.
 */
using System;
using System.Collections;
using System.Data;

using rennenex;
using rennenex.db;
using rennenex.util;
using rennenex.business;
using rennenex.business.common;

using humanresource.business;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	public class CustomerColumnBO : CustomerColumnBI,BaseBI
	{
		#region  异常处理部分
		/// <summary>
		/// Handler list behind FireBusinessError; the constructor adds the logging handler, so
		/// ProcessException can invoke it before any outside subscriber exists.
		/// </summary>
		private BusinessErrorEventHandler en;

		public event BusinessErrorEventHandler FireBusinessError
		{    //设置事件的访问，用了添加和移除标志，其中使用的锁定保证了线程安全。
			[System.Runtime.CompilerServices.MethodImpl(
														System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				en += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(
														System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				en -= value;
			}

		}
		#endregion

		/// <summary>
		/// Column-definition object that GatTableStructure reads; RecalculateByCondition uses its
		/// defaultvalue and dbcolumnname fields.
		/// </summary>
		private ColumnDefinitionBI _dbcolumnbi=ABusinessFactory.BusinessFactory.CreateColumnDefinitionBI();


		public CustomerColumnBO()
		{
             en +=new BusinessErrorEventHandler( OnFireBusinessError);
		}

		/// <summary>
		/// Note the argument order: the message goes first and the operation label second in the
		/// event args, and the logging handler records only the message.
		/// </summary>
		public void ProcessException(string strOperateInfo,string strErrMsg)
		{
			en(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// Doubles single quotes for use inside a quoted literal, e.g. O'Neil becomes O''Neil; null
		/// becomes an empty string.
		/// </summary>
		private static string QuoteValue(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Brackets an identifier and doubles any closing bracket, e.g. a]b becomes [a]]b].
		/// </summary>
		private static string QuoteName(string name)
		{
			return "[" + (name == null ? "" : name.Replace("]", "]]")) + "]";
		}

		public string TableName
		{
			get{return "t_customercolumn";}
		}

		public bool ADDColumn(string colnames ,string  defaultvalue)
		{
           // A null type label falls through to the varchar(1000) default below.
           return   ADDColumn(colnames,null,defaultvalue);
		}

        public bool ADDColumn(string colnames, string  rennenexdatatype, string defaultvalue)
		{
			bool result=false;
			try
			{
                // Maps the three recognized type labels to SQL types; any other label, including
                // null, keeps varchar(1000). ChangeColumnType repeats this mapping.
                string dt="varchar(1000)";
                if (rennenexdatatype == "数字类型")
                {
                    dt = "decimal(18,2)";
                }
                else if (rennenexdatatype == "整数类型")
                {
                    dt ="int";
                }
                else if (rennenexdatatype == "长文本")
                {
                    dt="varchar(5000)";
                }
                string sql = string.Empty;

                // The default constraint is named column name plus "Dflt" so DeleteColumn can drop
                // it by name; WITH VALUES fills existing rows with the default instead of leaving
                // them null.
                if (defaultvalue != null && defaultvalue.Length > 0)
                {
                    sql = " alter table t_customercolumn add " + QuoteName(colnames) + " " + dt + " null CONSTRAINT " + QuoteName(colnames + "Dflt") + " DEFAULT '" + StringConvert.ToSqlString(defaultvalue) + "' WITH VALUES";
                }
                else
                {
                    sql = "  alter table t_customercolumn add " + QuoteName(colnames) + " " + dt + " null ";
                }
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				result=true;
			}
			catch (System.Exception ex)
			{
				ProcessException("添加自定义属性失败",ex.Message);
			}
			return result;
		}

		public bool RenameColumn(string oldName, string newName)
		{
			bool result = false;
			try
			{
                // The cast requires the access object to be SqlServerAccess; any other type throws
                // here, and that is caught and reported.
                result = ((SqlServerAccess)DBAccessFactory.GetDBAccess(null)).RenameColumn("t_customercolumn", oldName, newName);
			}
			catch (System.Exception ex)
			{
				ProcessException("修改自定义属性名称", ex.Message);
			}
			return result;
		}

        public bool DeleteColumn(string colnames)
		{
			bool result = false;
			try
			{
                // The named default constraint is dropped first because the column cannot be
                // dropped while a constraint refers to it; "if exists" lets columns added without
                // a default pass this step.
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(" alter table t_customercolumn drop constraint if exists " + QuoteName(colnames + "Dflt"));
                string sql = " alter table t_customercolumn drop column " + QuoteName(colnames);
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
				result = true;
			}
			catch (System.Exception ex)
			{
				ProcessException("删除自定义属性失败 ",ex.Message); 
			}
			return result;
		}

		public bool ChangeColumnType(string columnname,string rennenexdatatype)
		{
			bool result=false;
			try
			{
                string dt = "varchar(1000)";
                if (rennenexdatatype == "数字类型")
                {
                    dt = "decimal(18,2)";
                }
                else if (rennenexdatatype == "整数类型")
                {
                    dt = "int";
                }
                else if (rennenexdatatype == "长文本")
                {
                    dt = "varchar(5000)";
                }

				string sql = string.Empty;
                // Only the type changes; an existing default constraint is left in place.
                sql = "  alter table t_customercolumn alter column " + QuoteName(columnname) + " " + dt;
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				result = true;

			}
			catch (System.Exception ex)
			{
				ProcessException("修改字段类型失败 ",ex.Message); 
			}
			return  result;
		}

		public bool DeleteByIDs(string[] ids)
		{
			bool result=true;
			try
			{
				// Splits ids into batches of 100 per DELETE, e.g. 250 ids give 2 full batches plus
				// 1 for the remainder of 50. An empty array runs nothing and returns true.
				int nCount=ids.Length/100;
				if(ids.Length%100!=0)
				{
					nCount=nCount+1;
				}
				int count=0;

				for (int n=1;n<=nCount;n++)
				{
					string inSql="";
					for (int i=0;i<100;i++)
					{
						if (count<ids.Length)
						{
							inSql=inSql+"'"+QuoteValue(ids[count])+"',";
							count++;
						}
					}
					// Removes the trailing comma left by the loop.
					inSql=inSql.Remove(inSql.Length-1,1).ToString();
                    string sql = "delete from t_customercolumn where empid in (" + inSql + ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}

			}
			catch (System.Exception ex)
			{
				ProcessException("删除自定义属性失败",ex.Message);
				result=false;
			}
			return result;
		}

		public bool UpdateValue(System.Data.DataView dv)
		{
			bool result=false;
			try
			{
				int nCount=0;

				if (dv==null||dv.Count==0)
				{
					ProcessException("更新值失败 ","更新的记录为空!");
					return false;
				}
				// Only the first row of the view is saved; any further rows are ignored.
				if (dv[0]["empid"].ToString().Length==0)
				{
					ProcessException("更新值失败 ","员工编号不能为空!");
					return false;
				}
                // The row state chooses the statement: Modified issues an UPDATE and Added an
                // INSERT. Other states issue neither, but still reach AcceptChanges and the
                // recalculation.
                if (dv.Table.Rows[0].RowState == System.Data.DataRowState.Modified)
				{
					//更新操作
					string sql="update t_customercolumn set  ";
					for (int i=0;i<dv.Table.Columns.Count;i++)
					{
						string ss="";
						// Blank or whitespace-only values are stored as null. Column names are
						// written without brackets, and empid is included in the SET list.
						if (dv[0][i].ToString().Trim().Length==0) 
						{
							ss="null";
						}
						else
						{
							ss ="'"+StringConvert.ToSqlString(dv[0][i].ToString())+"'";
						}
						sql=sql+dv.Table.Columns[i]+"="+ss+",";
					}
					sql=sql.Remove(sql.Length-1,1);
					sql=sql+" where empid='"+QuoteValue(dv[0]["empid"].ToString())+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
                else if (dv.Table.Rows[0].RowState == System.Data.DataRowState.Added)
				{
					//插入操作
					string SQL="insert into t_customercolumn (";	
                    
					for(int i=0;i<dv.Table.Columns.Count;i++)
					{
						if (i>0) SQL+=",";
						SQL=SQL+dv.Table.Columns[i];
					}	

					SQL+=") VALUES (";

					for(int i=0;i<dv.Table.Columns.Count;i++)
					{
						if(i>0) SQL+=",";
						if (dv[0][i].ToString().Trim().Length==0) 
						{
							SQL+="null";
						}
						else
						{
							SQL=SQL+"'"+StringConvert.ToSqlString(dv[0][i].ToString())+"'";
						}
					}
					SQL+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(SQL);

				}		
				// Marks the row Unchanged, so calling again with the same view issues no
				// statement; the recalculation is then limited to this employee.
				dv.Table.AcceptChanges();
				RecalculateByCondition("empid='"+QuoteValue(dv[0]["empid"].ToString())+"'");
				
				result=true;
			}
			catch (System.Exception ex)
			{
				ProcessException("更新值失败 ",ex.Message);
			}
			return result;
		}

		public System.Data.DataView GatTableStructure()
		{
			DataView dv=_dbcolumnbi.QueryByDBObjectname("t_customercolumn");
			return dv;
		}

		public System.Data.DataView  GetTableValue(string  idvalue)
		{
			DataView dv=null;
			try
			{
                string sql = "select * from t_customercolumn ";
				// An empty id uses an always-false filter, so the query returns the column layout
				// with no rows.
				if(idvalue!=null&&idvalue.Length>0)
				{
                    sql = sql + " where empid='" + QuoteValue(idvalue) + "'";
				}
				else
				{
					sql+=" where 1=2";
				}
                dv = DBAccessFactory.GetDBAccess().QueryDataView(sql, "t_customercolumn");

				// With no stored row, a blank row carrying the id is added in the Added state, so
				// UpdateValue will INSERT it. An empty id gives an empty empid, which UpdateValue
				// rejects.
				if (dv!=null&& dv.Count==0)
				{
					DataRowView drv=dv.AddNew();
					drv["empid"]=idvalue;
					drv.EndEdit();
				}
			}
			catch (System.Exception ex)
			{
				ProcessException("得到表记录失败 ",ex.Message);
			}
			return dv;
		}

		public System.Boolean InsertRows(System.Data.DataView dv)
		{
			int indexrow=0;
			System.Boolean result=false;
			try
			{
				// Only columns present both in the table and in the view are written; other
				// columns are left out of the INSERT.
				DataView columndv=DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn");
				ArrayList list=new ArrayList();
				for (int i=0;i<columndv.Count;i++)
				{
					if (dv.Table.Columns[columndv[i]["ColumnName"].ToString()]!=null)
					{
						list.Add(columndv[i]["ColumnName"].ToString());
					}
				}
				// All rows share one transaction. The row index in the error message is the
				// zero-based position of the failing row.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (indexrow=0;indexrow<dv.Count;indexrow++)
				{
					string SQL="INSERT INTO t_customercolumn (";

					for(int i=0;i<list.Count;i++)
					{
						if (i>0) SQL+=",";
						SQL=SQL+list[i];
					}	

					SQL+=") VALUES (";
					// Checked per row before its values are appended; throwing rolls back every
					// row already inserted.
					if (dv[indexrow]["empid"]==null||dv[indexrow]["empid"].ToString().Length==0)
					{
						throw new System.Exception("插入自定义属性时，员工编号不能为空！");
					}

					for(int i=0;i<list.Count;i++)
					{
						if (i>0) SQL+=",";
						if (dv[indexrow][list[i].ToString()].ToString().Trim().Length==0) 
						{
							SQL+="null";
						}
						else
						{
							SQL=SQL+"'"+StringConvert.ToSqlString(dv[indexrow][list[i].ToString()].ToString())+"'";
						}
					}
					SQL+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(SQL);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				result=true;
			}
			catch (System.Exception  ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				result=false;
				ProcessException("插入多行失败",ex.Message+":第"+indexrow+"条记录");
			}	
			return result;
		}

        public System.Boolean UpdateRows(System.Data.DataView dv)
		{
			int indexrow=0;
			System.Boolean result=false;
			try
			{
				// Inserts rows for employees that have none so every UPDATE has a target; that
				// call runs its own transaction before this one begins.
				FillCustomColumn();
				DataView columndv=DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn");
				ArrayList list=new ArrayList();
				for (int i=0;i<columndv.Count;i++)
				{
					if (dv.Table.Columns[columndv[i]["ColumnName"].ToString()]!=null)
					{
						list.Add(columndv[i]["ColumnName"].ToString());
					}
				}
                // After this filter, dv.Count and the indexer cover only modified rows. Rows with
                // a blank empid are skipped.
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (indexrow=0;indexrow<dv.Count;indexrow++)
				{
					if (dv[indexrow]["empid"].ToString().Trim().Length!=0)
					{
                        string SQL = "UPDATE t_customercolumn SET ";

						for(int i=0;i<list.Count;i++)
						{
							if (i>0) 
							{
								SQL+=",";
							}
							if (dv[indexrow][list[i].ToString()].ToString().Trim().Length==0) 
							{
								SQL+=list[i]+"=null";
							}
							else
							{
								// Values are trimmed here, unlike in the insert paths.
								SQL=SQL+list[i]+"='"+StringConvert.ToSqlString(dv[indexrow][list[i].ToString()].ToString().Trim())+"'";
							}
						}
						SQL+=" WHERE empid='"+QuoteValue(dv[indexrow]["empid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(SQL);
					}
				}
				// Changes are accepted and the filter restored only on success; after an exception
				// the view keeps the ModifiedCurrent filter and pending changes.
				dv.Table.AcceptChanges();
                dv.RowStateFilter = DataViewRowState.CurrentRows;
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				result=true;
			}
			catch (System.Exception  ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				result=false;
				ProcessException("插入多行失败",ex.Message+":第"+indexrow+"条记录");
			}	
			return result;
		}

        //2005.11.23更新工资视图
        public System.Boolean UpdateSalaryView()
        {
            try
            {
                // Marks objects that use the table for recompilation and refreshes the dependent
                // views' metadata so they reflect the current columns; errors go straight to the
                // event instead of through ProcessException.
                DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_recompile 't_customercolumn'");
                DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_refreshview 'v_salary'");
                DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_refreshview 'v_salaryhistory'");
                DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_refreshview 'v_tempsalary'");

                return true;
            }
            catch (System.Exception ex)
            {
                en(this, new BusinessErrorEventArgs(ex.Message, "更新视图失败"));
                return false;
            }
        }


        public void FillCustomColumn()
        {
            DataView dv = null;
            try 
            {
                // Selects employees with no custom-attribute row, aliasing the id as empid so
                // InsertRows matches it to the table column. Exceptions here are ignored;
                // InsertRows reports its own failures.
                string sql = "SELECT employeeid as empid FROM t_employee where employeeid not in(select empid from t_customercolumn)";
                dv = DBAccessFactory.GetDBAccess().QueryDataView(sql, "t_customercolumn");
                if (dv != null && dv.Count > 0)
                {
                    this.InsertRows(dv);
                }
            }
            catch (System.Exception)
            {
            
            }
  
        }


        public bool RecalculateByCondition(string condition)
        {
            bool result = false;
            try 
            {
                // For each defined column with a default expression, sets the column to that
                // expression, e.g. column c with default a+b and condition empid='7' runs "update
                // t_customercolumn set c=(a+b) where empid='7'". An empty condition updates every
                // row. A failing statement stops the loop, but earlier updates stay applied.
                DataView columndv=GatTableStructure();
                for (int i=0;i<columndv.Count;i++)
                {
                    string defaultValue = columndv[i]["defaultvalue"].ToString();
                    if (defaultValue.Length > 0)
                    {
                        defaultValue = "update t_customercolumn set " + columndv[i]["dbcolumnname"].ToString() + "=(" + defaultValue + ")";
                        if (condition != null && condition.Length > 0)
                        {
                            defaultValue = defaultValue + " where " + condition;
                        }
                        DBAccessFactory.GetDBAccess().ExecNonQuery(defaultValue);
                    }
                }
                result = true;
            }
            catch (System.Exception ex)
            {
                    this.ProcessException("重新计算失败 ", ex.Message);
            }
            return result;
        }
	}
}
