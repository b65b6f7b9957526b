/*
 * Stores and edits the custom attributes for recruitment records, kept in the table
 * t_customercolumn_emprecruit with one row per customercolumn_emprecruitid. Schema methods add,
 * rename, drop and retype that table's columns. Row methods build SQL text and run it through
 * DBAccessFactory.GetDBAccess(). Failures go through ProcessException, which raises
 * FireBusinessError; the constructor attaches OnFireBusinessError, so the message is logged and
 * the method returns false. UpdateRows first calls FillCustomColumn, which uses InsertRows to
 * create missing rows. UpdateValue's insert path then calls RecalculateByCondition, which applies
 * the column default expressions read through GatTableStructure.
 */
using System;
using System.Collections;
using System.Data;

using  rennenex.db;
using rennenex.util ;
using rennenex.business;
using rennenex.business.common;

using humanresource.business.bi;
using static humanresource.business.ABusinessFactory;

namespace humanresource.business.bo
{
	/// <summary>
	/// EmprecruitCustomerColumnBO 
	/// </summary>
	public class EmprecruitCustomerColumnBO : CustomerColumnBI , BaseBI
	{

		/// <summary>
		/// Raised by ProcessException and UpdateSalaryView; the handler attached in the constructor
		/// means the event has a subscriber whenever an error is raised.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// Supplies the column metadata for this table; RecalculateByCondition reads its
		/// defaultvalue and dbcolumnname fields.
		/// </summary>
		private ColumnDefinitionBI _dbcolumnbi=ABusinessFactory.BusinessFactory.CreateColumnDefinitionBI();

		/// <summary>
		/// 构造函数
		/// </summary>
		public EmprecruitCustomerColumnBO() : base()
		{
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// The arguments arrive as (operation, message), but BusinessErrorEventArgs receives them
		/// as (message, operation).
		/// </summary>
		public void ProcessException(string strOperateInfo,string strErrMsg)
		{
			this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the error message is logged; the operation text is dropped.
			Log.AddLog(e.ErrMsg);
		}

		public  string TableName
		{
			get
			{
				// The methods below write the same table name as a literal, so renaming the table
				// means changing every copy.
				return "t_customercolumn_emprecruit";
			}
		}

		#region 修改表结构
		/// <summary>
		/// 添加列名称  0507添加
		/// </summary>
		/// <param name="colnames">列名称[要求符合数据库列名规范]</param>
		/// <param name="defaultvalue">列的默认值</param>
		/// <returns></returns>
		public bool ADDColumn(string colnames,string defaultvalue)
		{
			// A null type label matches none of the labels in the three-argument overload, so the
			// column becomes varchar(1000).
			return this.ADDColumn(colnames,null,defaultvalue);
		}
		/// <summary>
		/// 添加列名称  0507添加
		/// </summary>
		/// <param name="colnames">列名称[要求符合数据库列名规范]</param>
		/// <param name="rennenexdatatype">列的数据类型</param>
		/// <param name="defaultvalue">列的默认值</param>
		/// <returns></returns>
		public bool ADDColumn(string colnames,string rennenexdatatype,string defaultvalue)
		{
			bool bResult = false;
			try
			{
				// Maps the type label to a SQL type; null or unknown labels fall back to
				// varchar(1000), e.g. "整数类型" gives int.
				string datatype="varchar(1000)";
				if(rennenexdatatype=="数字类型")
				{
					datatype="decimal(18,2)";
				}
				else if(rennenexdatatype=="整数类型")
				{
					datatype="int";
				}
                else if (rennenexdatatype == "长文本")
                {
                    datatype = "varchar(5000)";
                }
				string sqlstr=string.Empty; 
					// With a default, a constraint named colnames+"Dflt" is added and WITH VALUES
					// fills existing rows; e.g. column score with default 0 adds [score]
					// varchar(1000) null CONSTRAINT [scoreDflt] DEFAULT '0'. The default is always
					// written as a quoted string.
					if(defaultvalue!=null&&defaultvalue.Length>0)
					{
						sqlstr= " alter table t_customercolumn_emprecruit add "+QuoteIdentifier(colnames)+ " "+datatype+" null CONSTRAINT "+QuoteIdentifier(colnames+"Dflt")+" DEFAULT '"+StringConvert.ToSqlString(defaultvalue)+"' WITH VALUES";
					}
					else
					{
						sqlstr="  alter table t_customercolumn_emprecruit add "+QuoteIdentifier(colnames)+ " "+datatype+" null ";
					}
				DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
				// Reached only when the statement did not throw; otherwise the catch logs and the
				// method returns false.
				bResult = true;
			}
			catch(Exception e)
			{
				ProcessException("添加自定义属性失败",e.Message);
			}
			return bResult ;
		}

		/// <summary>
		/// 修改列名称  0507添加
		/// </summary>
		/// <param name="oldName">旧名称</param>
		/// <param name="newName">新名称</param>
		/// <returns></returns>
		public bool RenameColumn(string oldName,string newName)
		{
			bool bResult = false;
			try
			{
				
				// If the factory returns another access type, the cast throws and the catch
				// returns false.
				bResult = ((SqlServerAccess)DBAccessFactory.GetDBAccess()).RenameColumn("t_customercolumn_emprecruit",oldName,newName);
			}
			catch(Exception e)
			{
				ProcessException("修改自定义属性名称",e.Message);
			}
			return bResult ;
		}

		/// <summary>
		/// 删除列名称  0507添加
		/// </summary>
		/// <param name="colnames">列名称列表 format：columnname1,columnname2</param>
		/// <returns></returns>
		public bool DeleteColumn(string colnames)
		{
			bool bResult = false;
			try
			{
				// Names are trimmed and bracket-quoted, then dropped in one statement, e.g. "a, b"
				// gives drop column [a],[b].
				string[] names = colnames.Split(',');
				for(int k=0;k<names.Length;k++)
				{
					names[k]=QuoteIdentifier(names[k].Trim());
				}
				string sqlstr = " alter table t_customercolumn_emprecruit drop column "+string.Join(",",names);
				DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
				bResult = true;
			}
			catch(Exception e)
			{
				ProcessException("删除自定义属性失败 ",e.Message);
			}
			return bResult ;
		}

		/// <summary>
		/// 修改列的数据类型  0507添加
		/// </summary>
		/// <param name="columnname">列名称</param>
		/// <param name="rennenexdatatype">新的数据类型</param>
		public bool ChangeColumnType(string  columnname,string  rennenexdatatype)
		{
			bool bResult = false;
			try
			{
				// Uses the same type-label mapping as ADDColumn.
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
				string sqlstr = string.Empty;
				sqlstr = "  alter table t_customercolumn_emprecruit alter column "+QuoteIdentifier(columnname)+ " "+datatype;
				DBAccessFactory.GetDBAccess().ExecNonQuery(sqlstr);
				bResult = true;
			}
			catch(Exception e)
			{
				ProcessException("修改字段类型失败 ",e.Message);
			}
			return bResult ;
		}

		/// <summary>
		/// Brackets the name and doubles each closing bracket, so a]b becomes [a]]b].
		/// </summary>
		private static string QuoteIdentifier(string name)
		{
			return "["+name.Replace("]","]]")+"]";
		}
		#endregion
		
		public bool DeleteByIDs(string[] ids)
		{
			bool b=true;
			try
			{
				// Deletes in batches of 100 ids: 250 ids gives count 3, with batches of 100, 100
				// and 50. An empty array runs nothing and returns true.
				int count =ids.Length/100;
				if(ids.Length%100!=0)
				{
					count=count+1;
				}
				int a=0;
				for(int i=1;i<=count;i++)
				{
					string s="";
					for(int j=0;j<100;j++)
					{
						if(a<ids.Length)
						{
							// Null ids are sent as empty strings.
							s+="'"+StringConvert.ToSqlString(ids[a] ?? "")+"',";
							a++;
						}
					}
					// Drops the trailing comma after the last quoted id.
					s=s.Remove(s.Length-1,1).ToString();
					string sql="delete from t_customercolumn_emprecruit where customercolumn_emprecruitid in ("+s+")";
					// Batches run without a transaction, so rows removed by earlier batches stay
					// deleted if a later batch throws.
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
			}
			catch(Exception e)
			{
				ProcessException("删除自定义属性失败",e.Message);
				b=false;
			}
			return b;
		}

		public bool UpdateValue(DataView dv)
		{
			bool bResult = false;
			try
			{
				int a=0;
				// Only the first row of the view is written.
				if(dv==null||dv.Count==0)
				{
					ProcessException("更新值失败 ","更新的记录为空!");
					return false;
				}
				if(dv[0]["customercolumn_emprecruitid"].ToString().Length==0)
				{
					ProcessException("更新值失败 ","培训编号不能为空!");
					return false;
				}
					// A Modified row becomes an UPDATE of every column, an Added row becomes an
					// INSERT, and any other state writes nothing but still returns true.
					if(dv.Table.Rows[0].RowState==DataRowState.Modified)
					{
						string sql="update t_customercolumn_emprecruit set  ";
						for(int b=0;b<dv.Table.Columns.Count;b++)
						{
							string s="";
							// Blank or whitespace-only values are written as null; all other
							// values are quoted as strings.
							if(dv[0][b].ToString().Trim().Length==0)
							{
								s="null";
							}
							else
							{
								s="'"+StringConvert.ToSqlString(dv[0][b].ToString())+"'";
							}
							sql+=dv.Table.Columns[b]+"="+s+",";
						}
						sql= sql.Remove(sql.Length-1,1);
						sql=sql +" where customercolumn_emprecruitid='"+StringConvert.ToSqlString(dv[0]["customercolumn_emprecruitid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					}
					else if(dv.Table.Rows[0].RowState==DataRowState.Added)
					{
						string Sql="insert into t_customercolumn_emprecruit (";
						for(a=0;a<dv.Table.Columns.Count;a++)
						{
							if(a>0)
							{
								Sql+=",";
							}
							Sql+=dv.Table.Columns[a];
						}
						Sql+=") VALUES (";
						for(a=0;a<dv.Table.Columns.Count;a++)
						{
							if(a>0)
							{
								Sql+=",";
							}
							if(dv[0][a].ToString().Trim().Length==0)
							{
								Sql+="null";
							}
							else
							{
								Sql+="'"+StringConvert.ToSqlString(dv[0][a].ToString())+"'";
							}
						}
						Sql+=")";
						DBAccessFactory.GetDBAccess().ExecNonQuery(Sql);
						// After the insert, default expressions are recalculated for this row
						// only.
						RecalculateByCondition("customercolumn_emprecruitid='"+StringConvert.ToSqlString(dv[0]["customercolumn_emprecruitid"].ToString())+"'");
					}
					// Resets the row state, so calling again with an unchanged row writes nothing.
					dv.Table.AcceptChanges();
					bResult=true;
			}
			catch(Exception e)
			{
				ProcessException("更新值失败 ",e.Message);
				return bResult;
			}
			return bResult ;

		}


		/// <summary>
		/// Has no catch, so exceptions reach the caller; RecalculateByCondition catches them.
		/// </summary>
		public DataView GatTableStructure()
		{DataView dv =_dbcolumnbi.QueryByDBObjectname("t_customercolumn_emprecruit");
			
			return dv;
		}


		public DataView GetTableValue(string idvalue)
		{
			DataView dv=null;
			try
			{
				string strsql= "select * from t_customercolumn_emprecruit ";
				// With no id, "where 1=2" returns the table's columns with no rows.
				if(idvalue!=null&&idvalue.Length>0)
					strsql= strsql+" where customercolumn_emprecruitid='"+StringConvert.ToSqlString(idvalue)+"'";
				else
					strsql=strsql+" where 1=2";
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"t_customercolumn_emprecruit");
				// An empty result gets one new Added row, carrying the id when given, so callers
				// always have a row to edit and UpdateValue will insert it. On error, null is
				// returned.
				if(dv!=null&&dv.Count==0)
				{
					System.Data.DataRowView tempRV = dv.AddNew();
					if(idvalue!=null&&idvalue.Length>0)
					{
					tempRV["customercolumn_emprecruitid"]=idvalue;
					}
					tempRV.EndEdit();
				}
			}
			catch (Exception e)
			{
				ProcessException("得到表记录失败 ",e.Message);
			}
			return dv;

		}

		
		public bool InsertRows(DataView dv)
		{
			int i=0;
			bool bResult = false;
			try
			{
				// Only columns present both in the database and in the view are written; e.g. a
				// view holding just the key column inserts only that column.
				DataView dvFieldNames = DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn_emprecruit");
				ArrayList alFieldNames = new ArrayList();

				for (i = 0; i < dvFieldNames.Count; i++)
				{
					//只保留数据视图中存在的列
					if(dv.Table.Columns[dvFieldNames[i]["ColumnName"].ToString()]!=null)
					{
						alFieldNames.Add(dvFieldNames[i]["ColumnName"].ToString());
					}
				}

				// All inserts share one transaction, so one failure rolls back every row; the log
				// names the zero-based index i of the failing row.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (i = 0; i < dv.Count; i++)
				{
					string sql = "INSERT INTO t_customercolumn_emprecruit (";

					for (int j = 0; j < alFieldNames.Count; j++)
					{
						if (j > 0)
							sql += ",";
						sql += alFieldNames[j] ;
					}
					sql += ") VALUES (";
					// A row with an empty id aborts the whole batch.
					if(dv[i]["customercolumn_emprecruitid"]==null||(dv[i]["customercolumn_emprecruitid"].ToString().Length==0))
					{
						throw new Exception("插入自定义属性时，培训编号不能为空！");
					}

					for (int j = 0; j < alFieldNames.Count; j++)
					{
						if (j > 0)
							sql += ",";
						if(dv[i][alFieldNames[j].ToString()].ToString().Trim().Length==0)
						{
							sql+="null";
						}
						else
						{
							sql+="'"+StringConvert.ToSqlString(dv[i][alFieldNames[j].ToString()].ToString())+"'";
						}
					}

					sql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bResult = true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				bResult = false;
				ProcessException("插入多行失败",e.Message+":第"+i+"条记录");
			}
			return bResult;
		}


		public bool UpdateRows(DataView dv)
		{
			int i=0;
			bool bResult = false;
			try
			{
				// Creates any missing rows first, in its own transaction, so the updates below
				// find their targets.
				FillCustomColumn();
				//得到所有字段名称
				DataView dvFieldNames = DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn_emprecruit");
				ArrayList alFieldNames = new ArrayList();

				for (int j = 0; j < dvFieldNames.Count; j++)
				{
					if(dv.Table.Columns[dvFieldNames[j]["ColumnName"].ToString()]!=null)
					{
						alFieldNames.Add(dvFieldNames[j]["ColumnName"].ToString());
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();

				//修改数据
				for (i = 0; i < dv.Count; i++)
				{
					// Rows without an id are skipped rather than failing.
					if(dv[i]["customercolumn_emprecruitid"].ToString().Trim().Length==0)
						continue;
					string sql = "UPDATE t_customercolumn_emprecruit SET ";

					for (int j = 0; j < alFieldNames.Count; j++)
					{
						if (j > 0)
							sql += ",";	
						
						if(dv[i][alFieldNames[j].ToString()].ToString().Trim().Length==0)
						{
							sql+=alFieldNames[j]+"=null";
						}
						else
						{
							// Values are trimmed before being written here, unlike in InsertRows.
							sql+=alFieldNames[j]+"='"+StringConvert.ToSqlString(dv[i][alFieldNames[j].ToString()].ToString().Trim())+"'";
						}
					}

					sql += " WHERE customercolumn_emprecruitid='"+StringConvert.ToSqlString(dv[i]["customercolumn_emprecruitid"].ToString())+"'";

					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bResult = true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				bResult = false;
				ProcessException("插入多行失败",e.Message+":第"+i+"条记录");
			}
			return bResult;
		}

		/// <summary>
		/// 更新视图,添加自定义字段后，视图不会自动更新，所以要执行更新视图
		/// </summary>
		public bool UpdateSalaryView()
		{
			try
			{
				// sp_recompile makes objects that depend on the table recompile on their next run;
				// the method acts on t_customercolumn_emprecruit despite its name.
				DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_recompile 't_customercolumn_emprecruit'");
				return true;
			}
			catch(Exception e)
			{
				FireBusinessError(this,new BusinessErrorEventArgs(e.Message,"更新视图失败"));
				return false;
			}
		}

		public void FillCustomColumn()
		{
			DataView dv = null;

			try
			{
				// Finds each recruitid that has no row yet and aliases it to the key column so
				// InsertRows can map it; all other columns are left out of the insert.
				string strsql= "SELECT recruitid as customercolumn_emprecruitid FROM t_emprecruit where recruitid not in(select customercolumn_emprecruitid from t_customercolumn_emprecruit)";
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"t_customercolumn_emprecruit");
				if(dv!=null&&dv.Count>0)
				{
					InsertRows(dv);
				}
			}
			catch (Exception)
			{
			}
		}




		public bool RecalculateByCondition(string condition)
		{
			bool bResult = false;

			try
			{
				DataView dvcolum=this.GatTableStructure();
				for(int i=0;i<dvcolum.Count;i++)
				{
					string defaultvalue=dvcolum[i]["defaultvalue"].ToString();
					if(defaultvalue.Length>0)
					{//重新计算
						// The default text is placed inside parentheses as a SQL expression, not
						// as a quoted literal; e.g. default a+b for column c gives set c=(a+b).
						defaultvalue="update t_customercolumn_emprecruit set "+dvcolum[i]["dbcolumnname"]+"=("+defaultvalue+")";
						// An empty condition recalculates every row.
						if(condition!=null&&condition.Length>0)
						{
							defaultvalue=defaultvalue+" where "+condition;
						}
						// One statement runs per column with no transaction; the first failure
						// stops the loop and returns false.
						DBAccessFactory.GetDBAccess().ExecNonQuery(defaultvalue);
					}
				}

				bResult = true;
			}
			catch( Exception e)
			{
				ProcessException("重新计算失败 ",e.Message);
			}
		
			return bResult;
		}

	}
}
