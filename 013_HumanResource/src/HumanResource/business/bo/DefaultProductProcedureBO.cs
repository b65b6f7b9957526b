/*
 * Maps rows of t_ProductProcedure to a business object with four string fields, building SQL text
 * and running it through DBAccessFactory.GetDBAccess(). Keys and field values pass through
 * ToSqlNumber, which leaves numeric text unquoted and quotes anything else. Single-record methods
 * use the fields keyed by productprocedureid, and the DataView writers send their rows in one
 * transaction. Caught failures are routed to ProcessException, whose constructor-attached handler
 * logs them. QueryByCondition runs no query and reports an error instead, so
 * ProductProcedureDataView yields null.
 */
using System;
using System.Data;
using System.Globalization;
using rennenex.db;
using rennenex.business ;
using rennenex.util;

namespace humanresource.business.bo
{
	/// <summary>
	/// DefaultProductProcedureBO bo
	/// </summary>
	public class DefaultProductProcedureBO:humanresource.business.bi.ProductProcedureBI
	{
		private string productprocedureid ;
		private string productid ;
		private string workprocedureid ;
		private string price ;
		/// <summary>
		/// One-shot key override consumed by NewID.
		/// </summary>
		private string newid;
	
		public event BusinessErrorEventHandler FireBusinessError;
		private bool bChinese=true;
		public DefaultProductProcedureBO()
		{
			// Keeps the logging handler attached so ProcessException can raise FireBusinessError
			// without a null check.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		protected void ProcessException(string strOperateInfo,string strErrMsg )
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		/// <summary>
		/// Text that parses as an invariant-culture decimal is emitted trimmed and unquoted;
		/// surrounding spaces, a sign, a decimal point and an exponent are allowed. Anything else
		/// is quoted via ToSqlString. For example, " 12.5 " gives 12.5 and "-3e2" gives -3e2, while
		/// "1,000" (thousands separators are not allowed) gives '1,000' and "abc" gives 'abc'.
		/// </summary>
		private static string ToSqlNumber(string value)
		{
			decimal d;
			NumberStyles styles=NumberStyles.AllowLeadingWhite|NumberStyles.AllowTrailingWhite|NumberStyles.AllowLeadingSign|NumberStyles.AllowDecimalPoint|NumberStyles.AllowExponent;
			if (value!=null && decimal.TryParse(value,styles,CultureInfo.InvariantCulture,out d))
				return value.Trim();
			return "'"+StringConvert.ToSqlString(value)+"'";
		}
		//	交易对象对应表t_ProductProcedure的列名(productprocedureid)
		public string PRODUCTPROCEDUREID
		{
			get
			{
				return productprocedureid ;
			}
			set
			{
				productprocedureid = value ;
			}
		}
		//	交易对象对应表t_ProductProcedure的列名(productid)
		public string PRODUCTID
		{
			get
			{
				return productid ;
			}
			set
			{
				productid = value ;
			}
		}
		//	交易对象对应表t_ProductProcedure的列名(workprocedureid)
		public string WORKPROCEDUREID
		{
			get
			{
				return workprocedureid ;
			}
			set
			{
				workprocedureid = value ;
			}
		}
		//	交易对象对应表t_ProductProcedure的列名(price)
		public string PRICE
		{
			get
			{
				return price ;
			}
			set
			{
				price = value ;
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
				bChinese=value;
			}
		}
		public string IDValue
		{
			get
			{
				return productprocedureid;
			}
			set
			{
				productprocedureid=value;
			}
		}
		/// <summary>
		/// Returns a preset value once and then clears it. Otherwise it asks
		/// GetNewId("t_ProductProcedure") for a key.
		/// </summary>
		public string NewID
		{
			get
			{
				if (newid==null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_ProductProcedure");
				else
				{
					string tempid=newid;
					newid=null;
					return tempid;
				}
			}
			set
			{
				newid=value;
			}
		}

		/// <summary>
		/// Always goes through QueryByCondition(null), so it yields whatever that returns, which
		/// here is null.
		/// </summary>
		public virtual DataView ProductProcedureDataView
		{
			get
			{
				return QueryByCondition(null);
			} 
		}
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Reports a fixed message through the error event and returns null without running any
			// SQL. strWhere is not used.
			this.ProcessException("检索数据集失败","此功能已经升级，请联系管理员！");
			return null;
		}
		public virtual bool Retrieve()
		{
            
			bool bReturn=false;
			
			try
			{
				// The key goes through ToSqlNumber, so "15" is compared as 15 while non-numeric
				// text is compared as a quoted string. The fields are filled in SELECT order only
				// when a record comes back.
				string strSql="SELECT productprocedureid,productid,workprocedureid,price FROM t_ProductProcedure WHERE productprocedureid="+ToSqlNumber(PRODUCTPROCEDUREID);
				Object [] values=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(values!=null)
				{
					PRODUCTPROCEDUREID=values[0].ToString();
					PRODUCTID=values[1].ToString();
					WORKPROCEDUREID=values[2].ToString();
					PRICE=values[3].ToString();
					bReturn=true;
				}
			}
			catch (Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return bReturn;
			
		}
		/// <summary>
		/// Gives the matching row count, which is 0 when nothing matches. It returns -1 when the
		/// query throws or yields no record, and a null or empty strWhere counts all rows.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
            try
            {
                string strSql = "SELECT COUNT(*) FROM t_ProductProcedure";
                if (strWhere != null && strWhere.Length != 0)
                    strSql += " WHERE " + strWhere;
                Object[] values = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                if (values != null)
                {
                    return Convert.ToInt32(values[0].ToString());
                }
            }
            catch (Exception e)
            {
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return -1;
		}
		public virtual bool Delete()
		{
			
			bool bReturn=false;
			// A null or empty key sends nothing and returns false.
			if (PRODUCTPROCEDUREID!=null && PRODUCTPROCEDUREID.Length!=0)
			{
				try
				{
					string strSql="DELETE FROM t_ProductProcedure WHERE productprocedureid="+ToSqlNumber(PRODUCTPROCEDUREID);	
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bReturn=true;
				}
				catch (Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bReturn;
			
		}
		/// <summary>
		/// strWhere is appended verbatim, and a null or empty value deletes every row.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			
			bool bReturn=false;
			try
			{
				string strSql="DELETE FROM t_ProductProcedure";	
				if (strWhere!=null && strWhere.Length!=0)
					strSql+=" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bReturn=true;
			}
			catch (Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return bReturn;
			
		}
		public virtual bool Update()
		{
			
			bool bReturn=false;
			// With a key, null fields are left out of SET and the rest go through ToSqlNumber.
			// Without a key, Insert runs and assigns a new one. For example, key "15" with only
			// PRICE "8.5" set gives SET productprocedureid=15,price=8.5 WHERE
			// productprocedureid=15.
			if (PRODUCTPROCEDUREID!= null && PRODUCTPROCEDUREID.Length!=0)
			{
				string strSql="UPDATE t_ProductProcedure SET ";
				//更新sql语言的值
				if (PRODUCTPROCEDUREID !=null )
					strSql+="productprocedureid="+ToSqlNumber(PRODUCTPROCEDUREID);
				if (PRODUCTID !=null )
				{
					strSql+=",";
					strSql+="productid="+ToSqlNumber(PRODUCTID);
				}
				if (WORKPROCEDUREID !=null )
				{
					strSql+=",";
					strSql+="workprocedureid="+ToSqlNumber(WORKPROCEDUREID);
				}
				if (PRICE !=null )
				{
					strSql+=",";
					strSql+="price="+ToSqlNumber(PRICE);
				}
				strSql+=" WHERE productprocedureid="+ToSqlNumber(PRODUCTPROCEDUREID);
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bReturn=true;
				}
				catch (Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				bReturn=Insert();
			}
			return bReturn;
			
		}
		/// <summary>
		/// Updates every row visible through dv under its current filter, whatever its row state.
		/// Every table column is set, in one transaction that rolls back on any exception.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn=false;
			try
			{
				string[ ] columns=new string[dv.Table.Columns.Count];
				for(int k=0;k<dv.Table.Columns.Count;k++)
				{
					columns[k]=dv.Table.Columns[k].ColumnName;
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				for(int i=0;i<dv.Count;i++)
				{
					string strSql="UPDATE t_ProductProcedure SET ";
					for(int j=0;j<columns.Length;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						// Strings are quoted, and any other type is written as its ToString text.
						// An empty value such as DBNull is first replaced by 0 in the row itself,
						// so the caller's data changes too: a DBNull price becomes 0 and is
						// written as price=0.
						if(dv[i][columns[j]].GetType().Equals(typeof(String)))   //字符型加单引号
						{
							strSql=strSql+columns[j]+"='"+StringConvert.ToSqlString(dv[i][columns[j]].ToString())+"'";
						}
						else
						{
							if(dv[i][columns[j]].ToString().Length==0) dv[i][columns[j]]=0;
							strSql=strSql+columns[j]+"="+dv[i][columns[j]].ToString();
						}
					}
					// The row's key selects the target row. It is also among the SET columns, as
					// every table column is.
					strSql+=" WHERE productprocedureid="+ToSqlNumber(dv[i]["productprocedureid"].ToString());

					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bReturn=true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			return bReturn;
		}
		public virtual bool Insert()
		{
			
			bool bReturn=false;
			// Any existing key is replaced by NewID before the INSERT is built.
			PRODUCTPROCEDUREID=this.NewID;

			string strSql="INSERT INTO t_ProductProcedure(";
			string strTemp=") VALUES (";
			// productprocedureid opens both lists, so each later non-null field prepends a comma
			// to both.
			if (PRODUCTPROCEDUREID !=null )
			{
				strSql+="productprocedureid";
				strTemp+=ToSqlNumber(PRODUCTPROCEDUREID);
			}
			if (PRODUCTID !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="productid";
				strTemp+=ToSqlNumber(PRODUCTID);
			}
			if (WORKPROCEDUREID !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="workprocedureid";
				strTemp+=ToSqlNumber(WORKPROCEDUREID);
			}
			if (PRICE !=null )
			{
				strSql+=",";
				strTemp+=",";
				strSql+="price";
				strTemp+=ToSqlNumber(PRICE);
			}
			strSql=strSql+strTemp+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bReturn=true;
			}
			catch (Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bReturn;
			
		}
		/// <summary>
		/// Inserts every visible row with every table column in one transaction. A row with an
		/// empty key gets one from NewID, written back into the row, and strings and other types
		/// are handled as in UpdateRows.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn=false;
			try
			{
				string[ ] columns=new string[dv.Table.Columns.Count];
				for(int k=0;k<dv.Table.Columns.Count;k++)
				{
					columns[k]=dv.Table.Columns[k].ColumnName;
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				for(int i=0;i<dv.Count;i++)
				{
					string strSql="INSERT INTO t_ProductProcedure (";
					
					for(int j=0;j<columns.Length;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=columns[j];
					}
					strSql+=") VALUES (";
					
					//如果是自动更新ID号，则根据业务逻辑取编号
					if (dv[i]["productprocedureid"]==null || dv[i]["productprocedureid"].ToString().Length==0) dv[i]["productprocedureid"]=this.NewID;

					for(int j=0;j<columns.Length;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						if(dv[i][columns[j]].GetType().Equals(typeof(String)))   //字符型加单引号
						{
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[i][columns[j]].ToString())+"'";
						}
						else
						{
							if(dv[i][columns[j]].ToString().Length==0) dv[i][columns[j]]=0;
							strSql+=dv[i][columns[j]].ToString();
						}
					}
					strSql+=")";

					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bReturn=true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return bReturn;
			
		}
	}
}
