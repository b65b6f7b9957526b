/*
 * Reads and writes a database table whose name is set at run time, and changes its columns. The
 * TableName setter derives KeyName and loads ModuleName, so it must be set before any query or
 * write. Queries and schema changes build SQL strings, and row writes build SQL strings from
 * DataView rows. Every failure goes through ProcessException to the FireBusinessError event, which
 * logs it, and the method returns false or null. After a single-record save,
 * RecalculateByCondition re-applies the formula expressions stored in the column definitions.
 */
using System;
using System.Collections;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using rennenex.business.bi;


namespace humanresource.business.bo
{
	/// <summary>
	/// 动态表处理类
	/// </summary>
	public class CustomTableBO : humanresource.business.bi.CustomTableBI, rennenex.business.common.BaseBI
	{
		/// 定义业务异常事件
		public event rennenex.business.BusinessErrorEventHandler
			FireBusinessError;

		/// <summary>
		/// Supplies the column definitions used by GatTableStructure and RecalculateByCondition.
		/// </summary>
		humanresource.business.bi.ColumnDefinitionBI _dbcolumnbi = ABusinessFactory.BusinessFactory.CreateColumnDefinitionBI();
		/// <summary>
		/// Stores the module name keyed by table name; the TableName setter reads it and the
		/// ModuleName setter writes it.
		/// </summary>
		rennenex.business.bi.SystemParamBI _parambi = rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();
		string _tablename = "";
		string _keyname = "";
		string _modulename = "";
		/// <summary>
		/// Subscribing the logger here means FireBusinessError has a handler when ProcessException
		/// and UpdateSalaryView raise it without a null check.
		/// </summary>
		public CustomTableBO():base()
		{
			/// 把业务异常事件处理传递出去
			FireBusinessError += new rennenex.business.BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// 传递内部事件的业务异常处理
		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			/// 构建事件参数
			BusinessErrorEventArgs args =  new rennenex.business.BusinessErrorEventArgs(strErrMsg, strOperateInfo);

			/// 触发事件
			FireBusinessError(this, args);
		}

		/// 业务异常事件处理
		protected void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			// Errors are only logged here; callers learn of failure through the false or null
			// return values.
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		#region "属性"

		/// 表名
		public string TableName
		{  
			get
			{
				return _tablename;
			}
			set
			{
				_tablename=value;
				// Key name is the table name without its first two characters plus "id", e.g.
				// "t_emp" gives "empid". A name shorter than two characters throws. Setting
				// TableName also overwrites any KeyName assigned earlier.
				_keyname = _tablename.Substring(2)+"id";
				_modulename = _parambi.QueryValueByName(_tablename);
			}
		}

		/// 键名
		public string KeyName
		{  
			get
			{
				return _keyname;
			}
			set
			{
				_keyname=value;
			}
		}

		/// 模块名
		public string ModuleName
		{  
			get
			{
				return _modulename;
			}
			set
			{
				_modulename=value;
				// Persists the new module name under the current table name, so TableName should
				// already be set.
				_parambi.UpdateValue(_tablename,value);
			}
		}

		/// <summary>
		/// Holds a preset id that NewID hands out once.
		/// </summary>
		string newid = null;
		/// 先申请一个id
		public virtual string NewID
		{
			get
			{
				// With no preset id, a fresh one is requested from the database layer. A preset id
				// is returned once and then cleared, so the next read generates a new one.
				if(newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId(TableName);
				else
				{
					string p = newid;
					newid = null;
					return p;
				}
			}
			set
			{
				newid=value;
			}
		}
		#endregion

		#region "方法"
		
		///根据条件检索数据集
		/// 传入条件
		/// 数据集
		public DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{

				string sql = "select * from "+TableName;
				if(strWhere!=null && strWhere.Length!=0)
				{
					sql+=" WHERE "+strWhere;
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(sql,TableName);
				// Labels the key column with the module name plus "编号". If the result has no
				// KeyName column this throws, and the method returns null.
				dv.Table.Columns[KeyName].Caption = _modulename+"编号";
			}
			catch(Exception exp)
			{
				ProcessException("检索数据集失败",exp.Message);
			}
			return dv;
		}

		///添加指定列
		/// columnname 
		/// defaultvalue 
		/// 成功或失败
		public bool ADDColumn(string colnames,string defaultvalue)
		{
			// A null type label falls through to the varchar(1000) default in the overload below.
			return ADDColumn(colnames,null,defaultvalue);
		}
		///添加指定列
		/// columnname 
		/// defaultvalue 
		/// 成功或失败
		public bool ADDColumn(string colnames,string rennenexdatatype,string defaultvalue)
		{
			bool result = false;
			try
			{
				// Maps the type labels to SQL types; any other label, including null, becomes
				// varchar(1000).
				string datatype = "varchar(1000)";
				if(rennenexdatatype=="数字类型")
				{
					datatype = "decimal(18,2)";
				}
				else if(rennenexdatatype=="整数类型")
				{
					datatype = "int";
				}else if(rennenexdatatype=="长文本")
				{
					datatype="varchar(5000)";
				}
				string sql=string.Empty;
				if(defaultvalue!=null&&defaultvalue.Length>0)
				{
					// With a default value, adds a named constraint (column name plus "Dflt").
					// WITH VALUES also fills existing rows with the default instead of leaving
					// them null.
					sql = @" alter table "+this.TableName+@" add "+QuoteName(colnames)+@" "+datatype+@" null CONSTRAINT "+QuoteName(colnames+"Dflt")+@" DEFAULT '"+StringConvert.ToSqlString(defaultvalue)+@"' WITH VALUES";
				}
				else
				{
					sql = @"  alter table "+this.TableName+@" add "+QuoteName(colnames)+@" "+datatype+@" null ";
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				result = true;
			}
			catch(Exception exp)
			{
				ProcessException("添加自定义属性失败",exp.Message);
			}
			return result;
		}
		
		/// 修改列名称
		/// 原列名
		/// 新列名
		/// 成功或失败
		public bool RenameColumn(string oldName,string newName)
		{
			bool result = false;
			try
			{
				// Casts the factory result to SqlServerAccess; any other access type makes the
				// cast throw, so the method returns false.
				result = ((SqlServerAccess)DBAccessFactory.GetDBAccess()).RenameColumn(this.TableName,oldName,newName);
			}
			catch(Exception exp)
			{
				ProcessException("修改自定义属性名称",exp.Message);
			}
			return result;
		}
		
		///删除选中指定列
		/// columnname 
		/// 成功或失败
		public bool DeleteColumn(string colnames)
		{
			bool result = false;
			try
			{
				string sql=" alter table "+this.TableName+" drop column "+QuoteName(colnames);
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				result = true;
			}
			catch(Exception exp)
			{
				ProcessException("删除自定义属性失败 ",exp.Message);
			}
			return result;
		}

		///修改字段类型
		/// columnname 
		/// datatype 
		/// 成功或失败
		public bool ChangeColumnType(string columnname,string rennenexdatatype)
		{
			bool result = false;
			try
			{
				string datatype = "varchar(1000)";
				if(rennenexdatatype=="数字类型")
				{
					datatype = "decimal(18,2)";
				}
				else if(rennenexdatatype=="整数类型")
				{
					datatype = "int";
				}
				else if(rennenexdatatype=="长文本")
				{
					datatype = "varchar(5000)";
				}
				string sql=string.Empty;
				sql = @"  alter table "+this.TableName+@" alter column "+QuoteName(columnname)+@" "+datatype;
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				result = true;
			}
			catch(Exception exp)
			{
				ProcessException("修改字段类型失败 ",exp.Message);
			}
			return result;
		}

		///根据ID批量删除记录
		/// 主键值数组
		/// 成功或失败
		public bool DeleteByIDs(string[] ids)
		{
			bool result = true;
			try
			{
				// Deletes in batches of at most 100 ids; e.g. 250 ids give 3 batches of 100, 100
				// and 50. An empty array gives zero batches and returns true.
				int batch = ids.Length/100;
				if(ids.Length%100!=0)
				{
					batch++;
				}
				int p=0;
				for(int i=1;i<=batch;i++)
				{
					string str="";
					for(int j=0;j<100;j++)
					{
						if(p<ids.Length)
						{
							str+="'"+StringConvert.ToSqlString(ids[p])+"',";
							p++;
						}
					}
					// Drops the trailing comma after the last quoted id.
					str = str.Remove(str.Length-1,1).ToString();
					string tempSql="";
					tempSql = "delete from "+TableName+" where "+KeyName+" in ("+str+")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(tempSql);
				}
			}
			catch(Exception exp)
			{
				// Batches sent before the failing one have already been executed.
				ProcessException("删除自定义属性失败",exp.Message);
				result = false;
			}
			return result;
		}
		
		///更新指定列的值
		/// 要更新的记录
		/// 成功或失败
		public bool UpdateValue(DataView dv)
		{
			bool result = false;
			try
			{
				if(dv==null || dv.Count==0)
				{
					ProcessException("更新值失败 ","更新的记录为空!");
					return false;
				}
				// Requires an "empid" column with a non-empty value in the first row; if the
				// column is missing this throws and false is returned.
				if(dv[0]["empid"].ToString().Length==0)
				{
					ProcessException("更新值失败 ","员工编号不能为空!");
					return false;
				}
				string temp;
				// Only the first row is written: Modified gives an UPDATE of every column
				// including the key, and Added gives an INSERT. Any other state writes nothing but
				// still accepts changes and recalculates.
				if(dv.Table.Rows[0].RowState==DataRowState.Modified)
				{
					temp="update "+this.TableName+" set  ";
					for(int i=0;i<dv.Table.Columns.Count;i++)
					{
						string strvalue = "";
						// Blank or whitespace-only values are stored as SQL null.
						if(dv[0][i].ToString().Trim().Length==0)
						{
							strvalue = "null";
						}
						else
						{
							strvalue = "'"+StringConvert.ToSqlString(dv[0][i].ToString())+"'";
						}
						temp = temp+dv.Table.Columns[i]+"="+strvalue+",";
					}
					temp=temp.Remove(temp.Length-1,1);
					temp+=" where "+KeyName+"='"+StringConvert.ToSqlString(dv[0][KeyName].ToString())+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(temp);
				}
				else if(dv.Table.Rows[0].RowState==DataRowState.Added)
				{
					if(dv[0][KeyName]==null ||dv[0][KeyName].ToString().Length==0)
						dv[0][KeyName] = NewID;
					temp = "insert into "+this.TableName+" (";
					for(int i=0;i<dv.Table.Columns.Count;i++)
					{
						if(i>0)
						{
							temp+=",";
						}
						temp+=dv.Table.Columns[i];
					}
					temp+=") VALUES (";
					for(int i=0;i<dv.Table.Columns.Count;i++)
					{
						if(i>0)
						{
							temp+=",";
						}
						if(dv[0][i].ToString().Trim().Length==0)
						{
							temp+="null";
						}
						else
						{
							temp+="'"+StringConvert.ToSqlString(dv[0][i].ToString())+"'";
						}
					}
					temp+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(temp);
				}
				// Accepting changes marks the row unchanged; the current key value used below is
				// kept.
				dv.Table.AcceptChanges();
				
				// Recalculates formula columns for just this record.
				RecalculateByCondition(KeyName+"='"+StringConvert.ToSqlString(dv[0][KeyName].ToString())+"'");
				return true;
			}
			catch(Exception exp)
			{
				ProcessException("更新值失败 ",exp.Message);
			}
			return result;
		}

		///获得表结构
		/// 数据集返回
		public DataView GatTableStructure()
		{
			DataView dv = _dbcolumnbi.QueryByDBObjectname(TableName);
			return dv;
		}

		///获得表的记录
		/// 数据集返回
		public DataView GetTableValue(string idvalue)
		{
			DataView dv = null;
			try
			{
				string sql = "select * from "+TableName;
				if(idvalue!=null && idvalue.Length>0)
				{
					sql+=" where "+KeyName+"='"+StringConvert.ToSqlString(idvalue)+"'";
				}
				else
				{
					// "where 1=2" returns an empty view that still carries the table's columns,
					// usable as a template for a new row.
					sql+=" where 1=2";
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(sql,TableName);
			}
			catch(Exception exp)
			{
				ProcessException("得到表记录失败 ",exp.Message);
			}
			return dv;
		}
		
		///批量增加
		/// 数据集
		/// 成功或失败
		public bool InsertRows(DataView dv)
		{
			int i=0;
			bool result = false;
			try
			{
				// Columns written are those present both in the database table and in the view, in
				// database order; extra view columns are ignored.
				DataView colnamedv = DBAccessFactory.GetDBAccess().QueryFieldDataView(TableName);
				ArrayList al = new ArrayList();
				for(int j=0;j<colnamedv.Count;j++)
				{
					if(dv.Table.Columns[colnamedv[j]["ColumnName"].ToString()]!=null)
					{
						al.Add(colnamedv[j]["ColumnName"].ToString());
					}
				}
				// All inserts run in one transaction, which the catch rolls back. The row number
				// in the error message is the zero-based index i.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				for( i=0;i<dv.Count;i++)
				{
					string tempSql = "INSERT INTO "+TableName+" (";
					for(int j=0;j<al.Count;j++)
					{
						if(j>0)
						{
							tempSql+=",";
						}
						tempSql+=al[j];
					}
					tempSql+=") VALUES ("; 
					// Missing keys are generated by NewID and written back into the view.
					if(dv[i][KeyName]==null || dv[i][KeyName].ToString().Length==0) dv[i][KeyName] = NewID;
					for(int j=0;j<al.Count;j++)
					{
						if(j>0)
						{
							tempSql+=",";
						}
						if(dv[i][al[j].ToString()].ToString().Trim().Length==0)
						{
							tempSql+="null";
						}
						else
						{
							tempSql+="'"+StringConvert.ToSqlString(dv[i][al[j].ToString()].ToString())+"'";
						}
					}
					tempSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(tempSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				result = true;
			}
			catch(Exception exp)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				result = false;
				ProcessException("插入多行失败",exp.Message+":第"+i+"条记录");
			}
			return result;
		}
		
		///批量修改
		/// 要修改的数据集
		/// 成功或失败
		public bool UpdateRows(DataView dv)
		{
			bool result = false;
			int i=0;
			try
			{
				DataView colnamedv = DBAccessFactory.GetDBAccess().QueryFieldDataView(TableName);
				ArrayList al = new ArrayList();
				for(int j=0;j<colnamedv.Count;j++)
				{
					if(dv.Table.Columns[colnamedv[j]["ColumnName"].ToString()]!=null)
					{
						al.Add(colnamedv[j]["ColumnName"].ToString());
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Three passes by row-state filter inside one transaction: modified rows become
				// UPDATEs (rows with a blank key are skipped), added rows become INSERTs, and
				// deleted rows are removed through DeleteByIDs.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for( i=0;i<dv.Count;i++)
				{
					if(dv[i][KeyName].ToString().Trim().Length!=0)
					{
						string tempSql = "UPDATE "+TableName+" SET ";
			
						for(int j=0;j<al.Count;j++)
						{
							if(j>0)
							{
								tempSql+=",";
							}
							if(dv[i][al[j].ToString()].ToString().Trim().Length==0)
							{
								tempSql+=al[j]+"=null";
							}
							else
							{
								// The update pass trims values before saving; the insert pass does
								// not.
								tempSql+=al[j]+"='"+StringConvert.ToSqlString(dv[i][al[j].ToString()].ToString().Trim())+"'";
							}
						}
						tempSql+=" WHERE "+KeyName+"='"+StringConvert.ToSqlString(dv[i][KeyName].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(tempSql);
					}
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for( i=0;i<dv.Count;i++)
				{
					string tempSql = "INSERT INTO "+TableName+" (";
					for(int j=0;j<al.Count;j++)
					{
						if(j>0)
						{
							tempSql+=",";
						}
						tempSql+=al[j];
					}
					tempSql+=") VALUES ("; 
					if(dv[i][KeyName].ToString().Length==0) dv[i][KeyName] = NewID;
					for(int j=0;j<al.Count;j++)
					{
						if(j>0)
						{
							tempSql+=",";
						}
						if(dv[i][al[j].ToString()].ToString().Trim().Length==0)
						{
							tempSql+="null";
						}
						else
						{
							tempSql+="'"+StringConvert.ToSqlString(dv[i][al[j].ToString()].ToString())+"'";
						}
					}
					tempSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(tempSql);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				int n=0;
				while(n<dv.Count)//同时删除人员
				{
					// DeleteByIDs catches its own errors and returns false; throwing here turns
					// that into a rollback of the whole transaction.
					if(!DeleteByIDs(new string[]{dv[n][KeyName].ToString()})) throw new Exception("删除自定义属性失败");
					n++;
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Changes are accepted only after commit, so on failure the rows keep their states
				// and can be saved again.
				dv.Table.AcceptChanges();
				result = true;
			}
			catch(Exception exp)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				result = false;
				ProcessException("插入多行失败",exp.Message+":第"+i+"条记录");
			}
			// The filter is reset to CurrentRows on both success and failure, so the caller sees
			// the normal view again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return result;
		}

		///更新视图
		public bool UpdateSalaryView()
		{
			try
			{
				// Runs sp_recompile on the table name, marking procedures and triggers that
				// reference it for recompilation.
				DBAccessFactory.GetDBAccess().ExecNonQuery("EXEC sp_recompile '"+StringConvert.ToSqlString(TableName)+"'");
				return true;
			}
			catch(Exception exp)
			{
				FireBusinessError(this,new BusinessErrorEventArgs(exp.Message,"更新视图失败"));
				return false;
			}
		}
		
		///重新计算字段值
		public bool RecalculateByCondition(string condition)
		{
			bool result = false;
			try
			{
				DataView dv = GatTableStructure();
				for(int i=0;i<dv.Count;i++)
				{
					string sql = dv[i]["defaultvalue"].ToString();
					if(sql.Length>0)
					{
						// Each column definition with a non-empty defaultvalue is used as an SQL
						// expression, e.g. defaultvalue "a+b" for column c gives "update T set
						// c=(a+b)". A null or empty condition updates every row.
						sql = "update "+TableName+" set "+dv[i]["dbcolumnname"].ToString()+"=("+sql+")";
						if(condition!=null && condition.Length>0)
						{
							sql+=" where "+condition;
						}
						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					}
				}
				result = true;
			}
			catch(Exception exp)
			{
				ProcessException("重新计算失败 ",exp.Message);
			}
			return result;
		}
		#endregion
		/// <summary>
		/// Wraps a name in brackets and doubles any "]", so "a]b" becomes "[a]]b]".
		/// </summary>
		private static string QuoteName(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}
	}
}
