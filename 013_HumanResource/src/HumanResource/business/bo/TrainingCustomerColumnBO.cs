/*
 * Manages the t_customercolumn_training table, whose user-defined columns extend training records
 * keyed by customercolumn_trainingid. ALTER TABLE statements add, rename, retype and drop the
 * columns. Row data is read and written by SQL text assembled here and run through the shared
 * database accessor. For one record, GetTableValue supplies an editable row and UpdateValue writes
 * it back as an INSERT or UPDATE, then RecalculateByCondition refreshes columns defined with a
 * default expression. UpdateRows first runs FillCustomColumn so training records lacking a row get
 * one, bulk inserts and updates are transactional, and most errors flow through ProcessException
 * while the method returns false or null.
 */
using System;
using System.Data;
using System.Collections;

using rennenex.business.common;
using rennenex.business;
using rennenex.db;

using humanresource.business.bi;
using rennenex.util;
using static humanresource.business.ABusinessFactory;

namespace humanresource.business.bo
{

	/// <summary>
	/// CustomerColumnBI implementation for the training custom-column table, with a per-instance
	/// column-definition helper and error event.
	/// </summary>
	public class TrainingCustomerColumnBO : humanresource.business.bi.CustomerColumnBI, BaseBI
	{
		#region 变量定义和异常处理

		/// <summary>
		/// Raised by ProcessException and UpdateSalaryView; the constructor's subscription of
		/// OnFireBusinessError means raising it reaches at least the logging handler.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// Factory-made column-definition service that GatTableStructure queries for this table's
		/// custom columns.
		/// </summary>
		private ColumnDefinitionBI _dbcolumnbi = BusinessFactory.CreateColumnDefinitionBI();
		
		public TrainingCustomerColumnBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		
		/// <summary>
		/// Packs the error message (first) and the operation label into BusinessErrorEventArgs and
		/// raises FireBusinessError; most catch blocks report through here and then return false or
		/// null.
		/// </summary>
		public void ProcessException(string strOperateInfo,string strErrMsg)
		{
			this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		
		/// <summary>
		/// Handler added in the constructor; it logs the event's ErrMsg.
		/// </summary>
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		#endregion

		/// <summary>
		/// Constant table name; SQL in this class repeats the literal rather than using the
		/// property, so both must change together.
		/// </summary>
		public String TableName
		{
			get{
				return "t_customercolumn_training";
			}
		}
		
		#region 自定义属性
		#region NonQuery

		/// <summary>
		/// 添加自定义列。此方法针对数然数据库
		/// </summary>
		/// <param name="Colname">No_new_Beijing</param>
		/// <returns>true成功;false失败</returns>
		public bool ADDColumn(string colnames,string defaultvalue)
		{
			// Delegates with a null type label, which the mapping turns into varchar(1000).
			return ADDColumn(colnames,null,defaultvalue);
		}

		/// <summary>
		/// 添加自定义列。
		/// </summary>
		/// <param name="Colname">自定义属性的字段名，如:No_new_Beijing</param>
		/// <param name="rennenexdatatype">数据类型 字符串、数字类型、
		/// 日期 、整数类型</param>
		/// <param name="defaultvalue">缺省值</param>
		/// <returns>true成功;false失败</returns>
		public bool ADDColumn(string colnames,string rennenexdatatype,string defaultvalue)
		{
			bool returnvalue=false;
			try
			{
				// Type label to SQL Server type: 数字类型 gives decimal(18,2), 整数类型 gives int, 长文本
				// gives varchar(5000), and anything else, null included, stays varchar(1000).
				string datatypestr="varchar(1000)";
				
				if (rennenexdatatype=="数字类型")
				{
					datatypestr="decimal(18,2)";
				}
				else if(rennenexdatatype=="整数类型")
				{
					datatypestr="int";
				}
				else if (rennenexdatatype=="长文本")
				{
					datatypestr="varchar(5000)";
				}

				string sql=string.Empty;
				// A non-empty default adds a constraint named after the column plus Dflt, and WITH
				// VALUES fills existing rows with it; e.g. Hours with default 8 yields add [Hours]
				// varchar(1000) null CONSTRAINT [HoursDflt] DEFAULT '8' WITH VALUES.
				if (defaultvalue!=null && defaultvalue.Length>0)
				{
					sql=" alter table t_customercolumn_training add "+QuoteName(colnames)+" "
						+datatypestr+" null CONSTRAINT "+QuoteName(colnames+"Dflt")+" DEFAULT '" 
						+ StringConvert.ToSqlString(defaultvalue) + "' WITH VALUES";
				}
				else
				{
					// With no default the new nullable column holds null in existing rows.
					sql="  alter table t_customercolumn_training add "+QuoteName(colnames)+" "+datatypestr+" null ";
				}

				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);

				returnvalue=true;
			}
			catch(Exception ex)
			{
				// Database errors, or a null name failing in QuoteName, end here and the method
				// returns false.
				ProcessException("添加自定义属性失败",ex.Message);
			}

			return returnvalue;
		}	
		
		/// <summary>
		/// 修改列名称
		/// </summary>
		/// <param name="Colname">No_new_Beijing</param>
		/// <returns>true成功;false失败</returns>
		public bool RenameColumn(string oldName,string newName)
		{
			bool returnvalue=false;
			try
			{
				// Only an accessor of type SqlServerAccess works here; another type makes the cast
				// throw, which the catch reports and turns into false. On success the accessor's
				// RenameColumn result is returned.
				returnvalue=((SqlServerAccess)DBAccessFactory.GetDBAccess()).RenameColumn("t_customercolumn_training",
					oldName,newName);
			}
			catch(Exception ex)
			{
				ProcessException("修改自定义属性名称",ex.Message);
			}
			return returnvalue;
		}

		/// <summary>
		/// 删除自定义属性
		/// </summary>
		/// <param name="Colname"></param>
		/// <returns></returns>
		public bool DeleteColumn(string colnames)
		{
			bool returnvalue=false;
			try
			{
				// The bracketed name keeps names with spaces or ] characters intact as one
				// identifier.
				string sql = " alter table t_customercolumn_training drop column "+QuoteName(colnames);
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				returnvalue=true;
			}
			catch(Exception ex)
			{
				ProcessException("删除自定义属性失败 ",ex.Message);
			}
			return returnvalue;
		}

		/// <summary>
		/// 修改列类型
		/// </summary>
		/// <param name="Colname"></param>
		/// <param name="datatype"></param>
		/// <returns></returns>
		public bool ChangeColumnType(string columnname,string rennenexdatatype)
		{
			bool returnvalue=false;
			try
			{
				// Mirrors ADDColumn's type mapping; changing one without the other makes retyped
				// and newly added columns differ.
				string datatypestr="varchar(1000)";
				
				if (rennenexdatatype=="数字类型")
				{
					datatypestr="decimal(18,2)";
				}
				else if(rennenexdatatype=="整数类型")
				{
					datatypestr="int";
				}
				else if (rennenexdatatype=="长文本")
				{
					datatypestr="varchar(5000)";
				}

				string sql=string.Empty;
				sql="  alter table t_customercolumn_training "
					+" alter column "+QuoteName(columnname)+" "+datatypestr;

				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);

				returnvalue=true;
			}
			catch(Exception ex)
			{
				ProcessException("修改字段类型失败 ",ex.Message);
			}
			return returnvalue;
		}
		#endregion NonQuery

		


		/// <summary>
		/// 批量删除
		/// </summary>
		/// <param name="ids"></param>
		public bool DeleteByIDs(string[] ids)
		{
			// Starts true: an empty array yields zero batches and returns true with no SQL, while
			// a null array throws and the catch returns false.
			bool returnvalue=true;
			try
			{
				int recordsum = 0;
				//每批的处理数量，这样写是为了解决个数除不尽的情况
				recordsum = ids.Length / 100;
				if(ids.Length%100 !=0)
				{
					recordsum ++;
				}
				// j advances across batches through ids; once it reaches the end the inner loop
				// adds nothing more, so the final batch can be short.
				int j = 0;
				//开始批量处理，count记录的是批量处理的批数
				for(int count = 1;count<=recordsum; count++)
				{
					string idStr="";
					//一批做100个
					for(int i=0; i<100; i++)
					{
						if(j<ids.Length)
						{
							// Null entries are sent as an empty quoted string.
							idStr+="'"+StringConvert.ToSqlString(ids[j] ?? "")+"'"+",";
							j++;
						}
					}
					// Strips the trailing comma; each batch begins with j below ids.Length, so at
					// least one id is present.
					idStr = idStr.Remove(idStr.Length-1,1).ToString();
					string sql = "delete from t_customercolumn_training where customercolumn_trainingid in ("+idStr+")";
					// Each batch is its own statement with no transaction, so an error leaves
					// earlier batches deleted.
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
			}
			catch(Exception ex)
			{
				ProcessException("删除自定义属性失败",ex.Message);
				returnvalue=false;
			}
			
			return returnvalue;
		}


		/// <summary>
		/// 更新培训记录的自定义属性
		/// </summary>
		/// <param name="dv">待更新的数据集</param>
		/// <returns></returns>
		public bool UpdateValue(DataView dv)
		{
			bool returnvalue=false;
			try
			{
				
				// Works on the first row only; a null or empty view is reported and yields false.
				if (dv==null || dv.Count==0)
				{
					ProcessException("更新值失败 ","更新的记录为空!");
					return false;
				}

				if (dv[0]["customercolumn_trainingid"].ToString().Length==0)
				{
					ProcessException("更新值失败 ","培训编号不能为空!");
					return false;
				}

				// Modified rows are updated, Added rows (such as the blank row from GetTableValue)
				// are inserted, and rows in any other state skip the SQL but still reach
				// AcceptChanges and recalculation.
				if (dv.Table.Rows[0].RowState==DataRowState.Modified)
				{
					string sql="update t_customercolumn_training set  ";
					// Assigns every column including the id; whitespace-only or empty values
					// become null, the rest go through StringConvert.ToSqlString inside quotes.
					for (int j=0;j<dv.Table.Columns.Count;j++)
					{
						string columnvalue="";
						if (dv[0][j].ToString().Trim().Length==0)
						{
							columnvalue="null";
						}
						else
						{
							columnvalue="'"+StringConvert.ToSqlString(dv[0][j].ToString())+"'";
						}
						sql=sql+dv.Table.Columns[j]+"="+columnvalue +",";
					} //end of loop j
					// Cuts the final comma before appending the WHERE clause.
					sql=sql.Remove(sql.Length-1,1);
					sql=sql+" where customercolumn_trainingid='"+StringConvert.ToSqlString(dv[0]["customercolumn_trainingid"].ToString())+"'";

					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);

				}
				else if (dv.Table.Rows[0].RowState==DataRowState.Added)
				{
					string sql0="insert into t_customercolumn_training (" ;
					
					// Names and values are emitted in the same column order so each value lands in
					// its column.
					for (int j=0;j<dv.Table.Columns.Count;j++)
					{
						if (j>0)
						{
							sql0=sql0+",";
						}
						sql0=sql0+dv.Table.Columns[j];
					}
					sql0=sql0+") VALUES (";
					
					
					for (int j=0;j<dv.Table.Columns.Count;j++)
					{
						if (j>0)
						{
							sql0=sql0+",";
						}

						if (dv[0][j].ToString().Trim().Length==0)
						{
							sql0=sql0+"null";
						}
						else
						{
							sql0=sql0+"'"+StringConvert.ToSqlString(dv[0][j].ToString())+"'";
						}
					} //end of loop j
					sql0=sql0+")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql0);
				}
				//更新完成后设置为未更新
				dv.Table.AcceptChanges();
				
				//更新完成后，使用缺省值重新计算汇总值
				this.RecalculateByCondition("customercolumn_trainingid='"+StringConvert.ToSqlString(dv[0]["customercolumn_trainingid"].ToString())+"'");
				// Set once the write and AcceptChanges succeed; a failed recalculation is reported
				// inside RecalculateByCondition and leaves this result true.
				returnvalue=true;
			}
			catch(Exception ex)
			{
				ProcessException("更新值失败 ",ex.Message);
			}
			return returnvalue;
		}

		/// <summary>
		/// 得到表的自定义列结构
		/// </summary>
		/// <returns></returns>
		public DataView GatTableStructure()
		{
			// Rows describe the table's custom columns; RecalculateByCondition uses their
			// dbcolumnname and defaultvalue.
			DataView dv =_dbcolumnbi.QueryByDBObjectname("t_customercolumn_training");
			return dv;
		}

		/// <summary>
		/// 得到某条记录的自定义属性
		/// </summary>
		/// <returns></returns>
		public DataView GetTableValue(string idvalue)
		{
			DataView returnvalue= null;
			try
			{
				string sql="select * from t_customercolumn_training ";
				// An empty or null id uses where 1=2, returning zero rows but the full column
				// schema.
				if (idvalue!=null && idvalue.Length>0)
				{
					sql=sql+" where customercolumn_trainingid='"+StringConvert.ToSqlString(idvalue)+"'";
				}
				else
				{
					sql=sql+" where 1=2";
				}

				returnvalue = DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_customercolumn_training");
				// An empty result gets one new Added row, with the id filled in when given, so the
				// caller always has a row to bind; UpdateValue inserts it later.
				if (returnvalue!=null && returnvalue.Count==0)
				{
					DataRowView drv=returnvalue.AddNew();
					if (idvalue!=null && idvalue.Length>0)
					{
						drv["customercolumn_trainingid"]=idvalue;
					}
					drv.EndEdit();
				}
			}
			catch (Exception ex)
			{
				ProcessException("得到表记录失败 ",ex.Message);
			}
			return returnvalue;
		}
		
		
		/// <summary>
		/// 批量写入记录的自定义属性
		/// </summary>
		/// <param name="dv">待更新的表的数据集，包括所有的字段</param>
		/// <returns></returns>
		public bool InsertRows(DataView dv)
		{
			int i=0;
			bool returnvalue=false;
			try
			{
				//得到有效的列
				DataView ddv = DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn_training");

				// cols is the intersection of the table's real columns and dv's columns, so dv may
				// carry extra columns and may omit table columns.
				ArrayList cols = new ArrayList();
			
				for (int k=0; k< ddv.Count;k++)
				{
					if (dv.Table.Columns[ddv[k]["ColumnName"].ToString() ]!=null)
					{
						cols.Add(ddv[k]["ColumnName"].ToString());
					}
				}

				// One transaction covers every row; an error on any row rolls back all inserts of
				// this call.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				for (i=0;i<dv.Count;i++)
				{
					string sql="INSERT INTO t_customercolumn_training (" ;
					for (int j=0;j<cols.Count;j++)
					{
						if (j>0)
						{
							sql=sql+",";
						}
						sql=sql+cols[j];
					}
					sql=sql+") VALUES (";
					// A row without an id throws before its values are built, rolling back the
					// whole batch.
					if (dv[i]["customercolumn_trainingid"]==null || dv[i]["customercolumn_trainingid"].ToString().Length==0)
					{
						throw new Exception("插入自定义属性时，培训编号不能为空！");
					}
					for (int j=0;j<cols.Count;j++)
					{
						if (j>0)
						{
							sql=sql+",";
						}

						// Empty or whitespace-only values become null; non-blank values are kept
						// untrimmed.
						if (dv[i][cols[j].ToString()].ToString().Trim().Length==0)
						{
							sql=sql+"null";
						}
						else
						{
							sql=sql+"'"+StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString())
								+"'";
						}
					} //end of loop j
					sql=sql+")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				} //end of loop i

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				
				returnvalue=true; 
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);

				returnvalue =false;

                // Appends i, the position in dv of the row that failed.
                ProcessException("插入多行失败",ex.Message+":第"+i+"条记录");
			}
			return returnvalue;
		}
		
		/// <summary>
		/// 批量更新记录的自定义属性
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public bool UpdateRows(DataView dv)
		{	
			// FillCustomColumn runs first inside the try, inserting missing rows in its own
			// committed transaction, so every training record has a row for the UPDATEs.
			int i=0;
			bool returnvalue=false;
			try
			{
				//在更新之前需要插入
				FillCustomColumn();

				//得到有效的列
				DataView ddv = DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn_training");

				ArrayList cols = new ArrayList();
			

				for (int k=0; k< ddv.Count;k++)
				{
					if (dv.Table.Columns[ddv[k]["ColumnName"].ToString() ]!=null)
					{
						cols.Add(ddv[k]["ColumnName"].ToString());
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (i=0;i<dv.Count;i++)
				{
					// A blank id skips the row without error.
					if(dv[i]["customercolumn_trainingid"].ToString().Trim().Length!=0)
					{
						string sql="UPDATE t_customercolumn_training SET " ;
						for (int j=0;j<cols.Count;j++)
						{
							if (j>0)
							{
								sql=sql+",";
							}

							if (dv[i][cols[j].ToString()].ToString().Trim().Length==0)
							{
								sql=sql+cols[j] +"=null";
							}
							else
							{
								// Values are trimmed here, unlike in InsertRows.
								sql=sql+cols[j] +"='"+StringConvert.ToSqlString(
									dv[i][cols[j].ToString()].ToString().Trim())+"'";
							}
						} //end of loop j
						sql=sql+" WHERE customercolumn_trainingid='"+StringConvert.ToSqlString(dv[i]["customercolumn_trainingid"].ToString())+"'";

						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					}
				} //end of loop i

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				
				returnvalue=true; 
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);

				returnvalue =false;

				ProcessException("插入多行失败",ex.Message+":第"+i+"条记录");
			}
			return returnvalue;
		}

		/// <summary>
		/// 更新视图
		/// </summary>
		/// <returns></returns>
		public bool UpdateSalaryView()
		{
			// sp_recompile flags procedures and triggers using the table for recompilation on next
			// execution, so schema changes to the custom columns take effect in them.
			try
			{
				/*如果发生字段的变化，必须进行视图的更新*/
				DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_recompile 't_customercolumn_training'");
				return true;
			}
			catch(Exception ex)
			{
				// Same effect as ProcessException, raised directly.
				this.FireBusinessError(this,new BusinessErrorEventArgs(ex.Message,"更新视图失败"));
				return false;
			}
		}

		public void FillCustomColumn()
		{
			DataView dv =null;
			try
			{
				// Lists training ids with no custom-column row, aliased to
				// customercolumn_trainingid so InsertRows writes only that column and the others
				// take defaults or null.
				string sql="SELECT trainingid as customercolumn_trainingid FROM t_training where trainingid not in(select customercolumn_trainingid from t_customercolumn_training)";
			
				dv = DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_customercolumn_training");
				if (dv!=null && dv.Count>0)
				{
					// Errors inside InsertRows are reported there; any other exception is
					// swallowed by the empty catch, leaving callers unaware that filling failed.
					this.InsertRows(dv);
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// 重新计算
		/// </summary>
		/// <returns></returns>
		public bool RecalculateByCondition(string condition)
		{
			bool returnvalue=false;
			try
			{
				// For each definition with a non-empty defaultvalue, the value is wrapped as an
				// expression for its column; e.g. Score with defaultvalue A+B and condition
				// customercolumn_trainingid='T1' runs update t_customercolumn_training set
				// Score=(A+B) where customercolumn_trainingid='T1'.
				DataView dv = GatTableStructure();
				for (int i=0;i<dv.Count;i++)
				{
					string tmpsql=dv[i]["defaultvalue"].ToString();
					if (tmpsql.Length>0)
					{
						tmpsql="update t_customercolumn_training set "+dv[i]["dbcolumnname"].ToString()+"=(" + tmpsql + ")";
						// A null or empty condition applies the update to all rows.
						if (condition!=null && condition.Length>0)
						{
							tmpsql=tmpsql+" where " + condition;
						}
						// Runs each column separately in definition order with no transaction;
						// later expressions see earlier updates, and an error stops the loop after
						// earlier columns were already written.
						DBAccessFactory.GetDBAccess().ExecNonQuery(tmpsql);
					}
				}

				returnvalue=true;
			}
			catch(Exception ex)
			{
				this.ProcessException("重新计算失败 ",ex.Message);
			}
			return returnvalue;
		}
		#endregion


		/// <summary>
		/// Wraps the name in brackets and doubles any ], e.g. x]y gives [x]]y]; a null name throws
		/// into the caller's catch.
		/// </summary>
		private static string QuoteName(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}
	}



}
