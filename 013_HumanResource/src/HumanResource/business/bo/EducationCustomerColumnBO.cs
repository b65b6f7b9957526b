/*
 * Manages the SQL Server table t_customercolumn_education, which holds extra columns for education
 * records. It changes the table's columns (add, rename, drop, change type) and reads, inserts,
 * updates and deletes rows keyed by customercolumn_educationid. Most methods catch exceptions,
 * report them through ProcessException, which raises FireBusinessError, and return false instead
 * of throwing. UpdateValue inserts a row and then calls RecalculateByCondition, which rewrites
 * columns whose stored default value is a SQL expression. UpdateRows first calls FillCustomColumn,
 * which uses InsertRows to create rows for education records that have none, and then updates
 * inside a transaction.
 */
using System;
using System.Data ;
using humanresource.business.bi ;
using rennenex.db;
using static humanresource.business.ABusinessFactory;
using rennenex.business;
using rennenex.business.common;
using rennenex.util;

namespace humanresource.business.bo
{
	public class EducationCustomerColumnBO:CustomerColumnBI ,BaseBI 
	{
		#region  通用异常信息处理
		/// <summary>
		/// Raised by ProcessException and UpdateSalaryView to report a failed operation.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		public EducationCustomerColumnBO()
		{
			// Subscribing here means the event always has at least one handler, so it can be
			// invoked without a null check.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);	
		}
		public  void  ProcessException(string strOperateInfo,string strErrMsg)
		{
			//调用异常处理
			FireBusinessError(this ,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected  void  OnFireBusinessError(object sender ,BusinessErrorEventArgs  e)
		{
			// Only the error message is passed to the log.
			Log.AddLog(e.ErrMsg);
		}
		#endregion


		#region 数据库操作接口
		
        /// <summary>
        /// Created once per instance and used only by GatTableStructure to read column metadata.
        /// </summary>
        ColumnDefinitionBI _dbcolumnbi = ABusinessFactory.BusinessFactory.CreateColumnDefinitionBI();

        private static string QuoteName(string name)
        {
            // Wraps the name in square brackets and doubles any closing bracket, so "a]b" becomes
            // "[a]]b]" and is read as one identifier.
            return "[" + name.Replace("]", "]]") + "]";
        }
        public string TableName
		{
			get
			{
				return "t_customercolumn_education";
			}
		}


		// 新增属性
		public bool ADDColumn (string colnames,string defaultvalue )
		{
			// A null data type matches none of the labels and becomes varchar(1000).
			return this.ADDColumn(colnames,null,defaultvalue);
		}


		// 新增属性
		public bool ADDColumn (string colnames,string rennenexdatatype,string defaultvalue )
		{
			bool  isSucceed =false;
			try
			{
				// Three labels are recognised and map to decimal(18,2), int and varchar(5000). Any
				// other value, including null, keeps varchar(1000).
				string type="varchar(1000)";
				if(rennenexdatatype=="数字类型")
				{
					type="decimal(18,2)";
				}
				else if(rennenexdatatype=="整数类型")
				{
					type="int";
				}
				else if(rennenexdatatype=="长文本")
				{
					type="varchar(5000)";
				}

				string sql=string.Empty;
				// The constraint is named after the column plus "Dflt", and DeleteColumn depends
				// on that name. WITH VALUES also writes the default into existing rows. For
				// example, column Score with default 0 gives constraint [ScoreDflt] DEFAULT '0'.
				if(defaultvalue !=null && defaultvalue.Length >0)
				{
					sql=" alter table t_customercolumn_education add "+QuoteName(colnames)+" "+type+" null CONSTRAINT "+QuoteName(colnames+"Dflt")+" DEFAULT '"+StringConvert.ToSqlString(defaultvalue)+"' WITH VALUES"; 
				};
				// This test is the exact opposite of the one above, so exactly one statement is
				// built.
				if(defaultvalue ==null || defaultvalue.Length < 1)
				{
					sql= "  alter table t_customercolumn_education add "+QuoteName(colnames)+" "+type+" null ";
				}

                DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
				isSucceed =true;
			}
			catch(Exception e)
			{
				this.ProcessException("添加自定义属性失败",e.Message);
			}
			
			return isSucceed;
		}

		// 修改列名
		public bool RenameColumn (string oldName,string newName )
		{
			bool  isSucceed =false;
			try
			{

                // The result is whatever RenameColumn returns. If the access object is not a
                // SqlServerAccess, the cast throws and is reported as a failure.
                isSucceed = ((SqlServerAccess)DBAccessFactory.GetDBAccess(null)).RenameColumn("t_customercolumn_education", oldName, newName);
				
			}
			catch(Exception e)
			{
				this.ProcessException("修改自定义属性名称",e.Message);
			}
			
			return isSucceed;

		}

		// 删除字段
		public bool DeleteColumn (string colnames )
		{
			bool  isSucceed =false;
			try
			{
					// The default constraint must be removed before SQL Server will drop the
					// column. IF EXISTS makes this step do nothing for columns added without a
					// default.
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(" alter table t_customercolumn_education drop constraint if exists "+QuoteName(colnames+"Dflt"));
					string sql=" alter table t_customercolumn_education drop column "+QuoteName(colnames) ;
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
					isSucceed =true;
			}
			catch(Exception e)
			{
				this.ProcessException("删除自定义属性失败 ",e.Message);
			}
			
			return isSucceed;
		}

		// 修改字段类型
		public bool ChangeColumnType (string columnname,string rennenexdatatype )
		{
			bool  isSucceed =false;
			try
			{
				// Uses the same label mapping as ADDColumn. If existing data cannot be converted
				// to the new type, the statement fails and the method returns false.
				string type="varchar(1000)";
				if(rennenexdatatype=="数字类型")
				{
					type="decimal(18,2)";
				}
				else if(rennenexdatatype=="整数类型")
				{
					type="int";
				}
				else if(rennenexdatatype=="长文本")
				{
					type="varchar(5000)";
				}

				string sql=string.Empty;
				sql= "  alter table t_customercolumn_education alter column "+QuoteName(columnname)+" "+type ;
				
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
				isSucceed =true;
			}
			catch(Exception e)
			{
				this.ProcessException("修改字段类型失败 ",e.Message);
			}
			
			return isSucceed;
		}
        



		/// <summary>
		/// 按编号分组删除，每组最多100行
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public bool DeleteByIDs (string [] ids)
		{			
			//通过循环删除
			bool retValue=true ;
			try
			{
                // This computes the group count as ids.Length divided by 100, rounded up. For
                // example, 250 ids give 2 + 1 = 3 groups of 100, 100 and 50, and an empty array
                // gives 0 groups and returns true.
                int groupcount = ids.Length / 100; //分组数
                if ((ids.Length % 100) != 0)
                {
                    groupcount++; //如果个数不是100的整数倍，分组数加1
                }
                // i keeps moving forward across groups while k limits each group to 100 ids.
                int i = 0;
                for (int j = 1; j <= groupcount; j++)
                {
                    string theIdstr = "";
                    for (int k = 0; k < 100; k++)
                    {
                        if (i < ids.Length)
                        {
                            // Single quotes are doubled inside each id. A null id becomes the
                            // empty literal ''.
                            theIdstr += "'" + (ids[i] == null ? null : ids[i].Replace("'", "''")) + "',";

                            i += 1;
                        }
                    }
                    // Removes the trailing comma left by the last id in the group.
                    theIdstr = theIdstr.Remove(theIdstr.Length - 1, 1).ToString();
                    string strDelete = "delete from t_customercolumn_education where customercolumn_educationid in (" + theIdstr + ")";
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(strDelete);
                }
			}
			catch(Exception e)
			{
				ProcessException("删除自定义属性失败",e.Message);
				retValue=false;
			}
			return retValue;
		}




		/// <summary>
		/// 修改值
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public bool UpdateValue(DataView dv)
		{			
            bool  isSucceed=false;			
			try
			{
				// Only the first row of the view is ever written.
				if(dv==null || dv.Count==0)
				{
					ProcessException("更新值失败 ","更新的记录为空!");
					return false;
				}
				if(dv[0]["customercolumn_educationid"].ToString().Length==0)
				{
					ProcessException("更新值失败 ","培训编号不能为空!");
					return false;
				}

				// The RowState of the table's first row decides between update and insert. Any
				// other state issues no SQL, yet the method still accepts changes and returns
				// true.
				if(dv.Table.Rows[0].RowState==DataRowState.Modified)
				{
					string strUpdate="update t_customercolumn_education set  ";
					for(int i=0;i<dv.Table.Columns.Count;i++)
					{
                        string value = "";
						// Blank or whitespace-only values are stored as NULL. Every column is
						// written, including the id column itself.
						if(dv[0][i].ToString().Trim().Length==0)
						{
							value="null";
						}					
						else
						{
							value="'"+StringConvert.ToSqlString(dv[0][i].ToString())+"'";
						}
						strUpdate=strUpdate+dv.Table.Columns[i] +"="+value+",";
					}
					// Removes the comma left after the last column.
					strUpdate=strUpdate.Remove(strUpdate.Length-1,1);
					strUpdate=strUpdate+" where customercolumn_educationid='"+dv[0]["customercolumn_educationid"].ToString().Replace("'", "''")+"'";

                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(strUpdate);
				}
				else if(dv.Table.Rows[0].RowState==DataRowState.Added)
				{
					string strInsert="insert into t_customercolumn_education (" ;
					for(int i=0;i<dv.Table.Columns.Count;i++)
					{
						if(i>0)
						{
							strInsert=strInsert+",";
						}					
						strInsert=strInsert+ dv.Table.Columns[i];
					}
					strInsert =strInsert+ ") VALUES (";

					for(int i=0;i<dv.Table.Columns.Count;i++)
					{
                        if (i > 0)
                        {
                            strInsert = strInsert + ",";
                        }	
                        if (dv[0][i].ToString().Trim().Length == 0)
						{
							strInsert=strInsert+"null";
						}					
						else
						{
							strInsert=strInsert+"'"+StringConvert.ToSqlString(dv[0][i].ToString())+"'";
						}
					}
					strInsert =strInsert+ ")" ;
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strInsert);
					// Recomputes the expression columns for just the inserted row by passing its
					// id as the condition.
					this.RecalculateByCondition("customercolumn_educationid='"+dv[0]["customercolumn_educationid"].ToString().Replace("'", "''")+"'");

				}
				
				// Resets row states to Unchanged, so calling this again on the same view issues no
				// SQL.
				dv.Table.AcceptChanges();
				isSucceed=true;

			
			}
			catch(Exception e)
			{
				this.ProcessException("更新值失败 ",e.Message);
			}
			return isSucceed;
		}





		// 获得表结构
		public DataView GatTableStructure ()
		{
            DataView dv = _dbcolumnbi.QueryByDBObjectname("t_customercolumn_education");
			return dv ;
		}

		// 获得表数据 
		public DataView GetTableValue(string idvalue)
		{
			DataView dv =null ;
			try
			{
				string sql="select * from t_customercolumn_education ";
				// With no id, "where 1=2" returns no rows but the full schema.
				if(idvalue!=null && idvalue.Length >0)
				{
					sql=sql+" where customercolumn_educationid='"+idvalue.Replace("'", "''")+"'";
				}
				else
				{
					//返回表结构
					sql=sql+" where 1=2";
				}
				dv =DBAccessFactory.GetDBAccess(null).QueryDataView(sql,"t_customercolumn_education");
			
				//如果视图中不存在数据 增加一行
				if(dv !=null&& dv.Count==0)
				{
					// A blank row is added whenever nothing was found, prefilled with the id if
					// one was given. AddNew plus EndEdit leaves it in the Added state, so
					// UpdateValue will take its insert branch.
					DataRowView drv =dv.AddNew();
					if(idvalue!=null && idvalue.Length >0)
					{
						drv["customercolumn_educationid"]=idvalue;
					}
					drv.EndEdit();           
				}
            }
            catch (Exception e)
            {
                this.ProcessException("得到表记录失败 ", e.Message);
            }
			return dv ;
		}


		//插入多行
        public bool InsertRows(DataView dv)
		{
			//所有SQL执行放在一个事务里
			//批量插入  需要同时满足两个条件
			//1、表字段列名存在
			//2、界面选定字段存在
	
			int theRow=0;
			bool  retValue=false;
			try
			{
                // The columns used are those present both in the table and in dv, in the table's
                // order. Columns that exist only in the view are ignored.
                DataView dv_DBColumn = DBAccessFactory.GetDBAccess(null).QueryFieldDataView("t_customercolumn_education");
				
				//构造要插入的列名列表
				System.Collections.ArrayList theColnameList=new System.Collections.ArrayList();
        
				//确定最终操作的列
				for(int i=0;i<dv_DBColumn.Count;i++)
				{
					if(dv.Table.Columns[dv_DBColumn[i]["ColumnName"].ToString()]!=null)
					{
						theColnameList.Add(dv_DBColumn[i]["ColumnName"].ToString()) ;
					}
				}
				// All row inserts commit together. On any failure the catch block rolls back, and
				// theRow gives the 0-based index of the failing row.
				DBAccessFactory.GetDBAccess(null).BeginTransaction();

				for(theRow=0;theRow<dv.Count;theRow++)
				{				
					string strInsert="INSERT INTO t_customercolumn_education (";

					for(int i=0;i<theColnameList.Count;i++)
					{
						if(i>0)
						{
							strInsert=strInsert+",";
						}
						strInsert=strInsert+theColnameList[i];
					}
					strInsert=strInsert+") VALUES (";
					// A missing id throws inside the loop, which also rolls back the rows already
					// inserted.
					if(dv[theRow]["customercolumn_educationid"]==null || dv[theRow]["customercolumn_educationid"].ToString().Length==0)
					{
						throw new Exception("插入自定义属性时，培训编号不能为空！");
					}
					for(int i=0;i<theColnameList.Count;i++)
					{
						if(i>0)
						{
							strInsert=strInsert+",";
						}
                        if (dv[theRow][theColnameList[i].ToString()].ToString().Trim().Length == 0)
						{
							strInsert=strInsert+"null";
						}					
						else
						{
                            strInsert = strInsert + "'" + StringConvert.ToSqlString(dv[theRow][theColnameList[i].ToString()].ToString()) + "'";
						}
					}
					strInsert=strInsert+")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strInsert);
				}
				
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				
				retValue=true;

			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				//设置insert失败！
				retValue=false;
				this.ProcessException("插入多行失败",e.Message+":第"+theRow +"条记录");
			}
			return retValue;
		}


		//修改多行
		public bool UpdateRows(DataView dv)
		{
			//所有SQL执行放在一个事务里
			//批量修改  需要同时满足两个条件
			//1、表字段列名存在
			//2、界面选定字段存在
			int theRow=0;
			bool  retValue=false;
			try
			{
				//先填充自定义附加信息表，存在培训信息但不存在培训附加信息表的记录数据
				this.FillCustomColumn();

                DataView dv_DBColumn = DBAccessFactory.GetDBAccess(null).QueryFieldDataView("t_customercolumn_education");
				
				//构造要修改的列名列表
				System.Collections.ArrayList theColnameList=new System.Collections.ArrayList();
        
				//确定最终操作的列
				for(int i=0;i<dv_DBColumn.Count;i++)
				{
					if(dv.Table.Columns[dv_DBColumn[i]["ColumnName"].ToString()]!=null)
					{
						theColnameList.Add(dv_DBColumn[i]["ColumnName"].ToString()) ;
					}
				}
				DBAccessFactory.GetDBAccess(null).BeginTransaction();

				for(theRow=0;theRow<dv.Count;theRow++)
				{
					// Rows with a blank id are skipped rather than treated as errors.
					if(dv[theRow]["customercolumn_educationid"].ToString().Trim().Length==0)
					{
						continue;
					}
				
					string strUpdate="UPDATE t_customercolumn_education SET ";
					for(int i=0;i<theColnameList.Count;i++)
					{
						if(i>0)
						{
							strUpdate=strUpdate+",";
						}

						if(dv[theRow][theColnameList[i].ToString()].ToString().Trim().Length==0)
						{
							strUpdate=strUpdate+theColnameList[i]+"=null";
						}					
						else
						{
							// Values are trimmed here, whereas InsertRows and UpdateValue store
							// the text untrimmed.
							strUpdate=strUpdate+theColnameList[i]+"='"+StringConvert.ToSqlString(dv[theRow][theColnameList[i].ToString()].ToString().Trim())+"'";
						}
					}
					strUpdate=strUpdate+" WHERE customercolumn_educationid='"+ dv[theRow]["customercolumn_educationid"].ToString().Replace("'", "''") +"'";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strUpdate);
				}
				
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				
				retValue=true;

			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				//设置update失败！
				retValue=false;
				this.ProcessException("插入多行失败",e.Message+":第"+theRow +"条记录");
			}
			return retValue;
		}



		//更新视图
        public bool UpdateSalaryView()
		{
			try
			{
				// sp_recompile marks stored procedures and triggers that use the table for
				// recompilation on their next run.
				DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_recompile 't_customercolumn_education'");
				
			}
			catch(Exception e)
			{
				FireBusinessError(this ,new BusinessErrorEventArgs(e.Message,"更新视图失败"));
				return false;
			}
			
			return true ;
		}

		//填充自定义附加信息表，存在培训信息但不存在培训附加信息表的记录
		public void FillCustomColumn()
		{
			DataView dv=null ;
			try
			{
				// The alias gives the result column the id column's name, so InsertRows inserts
				// rows that carry only the id. Exceptions are swallowed here, and failures inside
				// InsertRows are reported by InsertRows itself.
				string sql="SELECT educationid as customercolumn_educationid FROM t_education where educationid not in(select customercolumn_educationid from t_customercolumn_education)";
				dv =DBAccessFactory.GetDBAccess(null).QueryDataView(sql,"t_customercolumn_education");
			
				//如果存在记录，构造insert语句
				if(dv !=null&& dv.Count>0)
				{
					//自动插入记录
					InsertRows(dv);
					
				}
			}
			catch(Exception)
			{
			}
		}

	
		// 重算计算指标
		public bool RecalculateByCondition (string condition )
		{
			bool  isSucceed=false;
			try
			{   
				// Each column whose stored default value is non-empty is treated as a SQL
				// expression. For example, column c with default value a+b gives "update
				// t_customercolumn_education set c=(a+b) where <condition>". An empty condition
				// updates every row.
				DataView dv=GatTableStructure();
				 
				//重算计算列
				for(int i=0;i<dv.Count;i++)
				{
					string defaultvalue=dv[i]["defaultvalue"].ToString();
					if(defaultvalue.Length >0 )
					{
						defaultvalue= "update t_customercolumn_education set "+dv[i]["dbcolumnname"]+"=("+defaultvalue+")";
						if(condition !=null && condition.Length > 0)
						{
							defaultvalue = defaultvalue +" where "+condition;
						}
						// Statements run one by one with no transaction, in the order of the
						// structure view. If a later one fails, earlier columns stay updated and
						// the method returns false.
						DBAccessFactory.GetDBAccess(null).ExecNonQuery(defaultvalue);
					}
				}

				//正确执行
				isSucceed=true;
			}
			catch(Exception e)
			{
				this.ProcessException("重新计算失败 ",e.Message);
			}
			return  isSucceed;
		}

		#endregion
	}
}
