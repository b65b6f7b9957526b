/*
 * Holds one adjust-price record as three string fields, loads it by id through
 * DBAccessFactory.GetDBAccess(), and writes or deletes it with SQL text built by string
 * concatenation. UpdateRows and InsertRows push a whole DataView inside a transaction: they begin
 * it on the DB access object, end it with true on success, and end it with false from the catch
 * block. Every public data method catches its own exceptions and routes the message through
 * FireBusinessError, so callers only see false, -1 or a null view. NewID hands out a value that
 * was set on it once, and otherwise asks the DB layer for a new id for "t_adjustprice".
 */
namespace salary.business.bo{
	using System;
	using System.Data;
	using rennenex.business;
	using rennenex.db;
	using salary.business.bi;

	/// <summary>
	/// 由模板自动生成的BO实现类
	/// </summary>
	public class DefaultAdjustPriceBO : DefaultAdjustPriceBI
	{
		/// <summary>
		/// The constructor attaches the logging handler so every raised error reaches Log; if this
		/// subscription were removed, FireBusinessError would be null and ProcessException would
		/// throw NullReferenceException from inside a catch block.
		/// </summary>
		public DefaultAdjustPriceBO()
			{
				FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
			}

        /// <summary>
        /// Outside handlers can subscribe alongside the logging one; a raised error goes to all of
        /// them.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError; 

		/// <summary>
		/// This is called only from catch blocks here, which turns an exception into an event plus
		/// a false, -1 or null return value.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
			{
				FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
			}              

		/// <summary>
		/// Only ErrMsg is logged; the operation label passed to ProcessException is not written.
		/// </summary>
		protected void OnFireBusinessError(Object sender,BusinessErrorEventArgs e)
			{
				Log.AddLog(e.ErrMsg);
			}              

		private string adjustpriceid;
		private string adjustcause;
		private string adjustprice;

		/// <summary>
		/// This holds an id waiting for the next NewID read; null means none is pending.
		/// </summary>
		private string newid;


		public string ADJUSTPRICEID
			{
				get{return adjustpriceid;}
				set{adjustpriceid=value;}
			}


		public string ADJUSTCAUSE
			{
				get{return adjustcause;}
				set{adjustcause=value;}
			}


		public string ADJUSTPRICE
			{
				get{return adjustprice;}
				set{adjustprice=value;}
			}
		/// <summary>
		/// The default is true, so QueryByCondition sets column captions unless a caller turns this
		/// off.
		/// </summary>
		private bool bChinese=true;
		public bool IsShowChineseColumnName
		{
			get{return bChinese;}
			set{bChinese=value;}
		}

		/// <summary>
		/// IDValue shares its backing field with ADJUSTPRICEID; UpdateRows sets it before calling
		/// Delete.
		/// </summary>
		public string IDValue
			{
				get{return adjustpriceid;}
				set{adjustpriceid=value;}
			}

		public string NewID
			{
				// When no id is pending, every read asks the DB layer again. A set value is
				// returned once and then cleared: after NewID="5", the first read gives "5" and
				// the second read goes back to GetNewId.
				get{if(newid==null)
						return DBAccessFactory.GetDBAccess().GetNewId("t_adjustprice");
					else
					{
						string strRet=newid;
						newid=null; //Get One time only
						return strRet;
					}
				}
				set{newid=value;}
			}

		
		///
		///方法：QueryByCondition
		///参数：strWhere为查询条件
		///说明：通过一定的条件得到一个DataView
		///
		public virtual DataView QueryByCondition(string strWhere)
			{
				// This stays null if the query throws, so callers must check for null.
				DataView dataView=null;
				try
					{
                        string sql="";
						// A null or empty strWhere adds nothing; otherwise strWhere is appended
						// verbatim after a fixed fragment, so it must already be valid condition
						// text.
						if(strWhere!=null && strWhere.Length>0)
							sql = sql +a.i("IABXAEgARQBSAEUAIAA=")+strWhere;
					    dataView=DBAccessFactory.GetDBAccess().QueryDataView(sql,a.i("dABfAGEAZABqAHUAcwB0AHAAcgBpAGMAZQA="));
						//设置字段的中文名称
						if(IsShowChineseColumnName)
						{
							dataView.Table.Columns[a.i("")].Caption=a.i("");
							dataView.Table.Columns[a.i("")].Caption=a.i("");
							dataView.Table.Columns[a.i("")].Caption=a.i("");
						}
					}
				catch(Exception ex)
					{
						ProcessException (a.i(""),ex.Message);
					}
				return dataView;
			}

		///
		///方法：Retrieve
		///参数：返回 true 设置成功
		///说明：按ADJUSTPRICEID读取记录到当前对象
		///
		public virtual bool Retrieve()
			  {
				  bool return_Value=false;
				  try
					  {
						  // The id is appended as it stands to the fixed query text, so it must
						  // already be in the form the id column accepts.
						  string strSQL=a.i("UwBFAEwARQBDAFQAIABhAGQAagB1AHMAdABwAHIAaQBjAGUAaQBkACwAYQBkAGoAdQBzAHQAYwBhAHUAcwBlACwAYQBkAGoAdQBzAHQAcAByAGkAYwBlACAARgBSAE8ATQAgAHQAXwBhAGQAagB1AHMAdABwAHIAaQBjAGUAIABXAEgARQBSAEUAIABhAGQAagB1AHMAdABwAHIAaQBjAGUAaQBkAD0A")+ADJUSTPRICEID;
						  object[] obj=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
						  // When no record comes back, the method returns false and leaves all
						  // three fields unchanged. Values are read by position 0 to 2, and a
						  // DBNull value becomes an empty string.
						  if (obj!=null ) 
							  {
								  ADJUSTPRICEID=obj[0].ToString();
									ADJUSTCAUSE=obj[1].ToString();
									ADJUSTPRICE=obj[2].ToString();
									return_Value=true;
							  }
					  }
				  catch(Exception ex)
					  {
						  ProcessException (a.i("VB4ZUX9RlFg="),ex.Message);
					  }
				  return return_Value ;
			  }
		
		///
		///方法：GetCountByCondition
		///参数：strWhere为查询条件
		///说明：得到符合条件的记录数
		///
		public virtual int GetCountByCondition(string strWhere)
			{
				// It returns -1 both on failure and when no record comes back, which keeps these
				// cases apart from a real count of 0.
				try
					{
						string strSQL=a.i("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAAdABfAGEAZABqAHUAcwB0AHAAcgBpAGMAZQA=");
						if(strWhere!=null && strWhere.Length>0)
							strSQL = strSQL +a.i("IABXAEgARQBSAEUAIAA=")+strWhere;
						object[] obj=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
						if (obj!=null)
							return Convert.ToInt32(obj[0].ToString());
					}
				catch(Exception ex)
					{
						ProcessException (a.i("dgTD"),ex.Message);
					}
				return -1;
			}
	


		///
		///方法：delete
		///说明：删除当前操作的记录
		///
		public virtual bool Delete()
			{
				bool return_Value=false;
				// With a null or empty id, nothing runs and the method returns false without
				// raising an error.
				if(ADJUSTPRICEID!=null && ADJUSTPRICEID.Length>0)
				{
				try
					{
						string strSQL=a.i("RABFAEwARQBUAEUAIABGAFIATwBNACAAdABfAGEAZABqAHUAcwB0AHAAcgBpAGMAZQAgAFcASABFAFIARQAgAGEAZABqAHUAcwB0AHAAcgBpAGMAZQBpAGQAPQA=")+ADJUSTPRICEID;
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
						// True means the statement ran without an exception, not that a row was
						// removed.
						return_Value=true;
					}
				catch(Exception ex)
					{
						ProcessException (a.i("7GjIUQ=="),ex.Message);
					}
				}
				return return_Value;
			}
	
		///
		///方法：DeleteByCondition
		///参数：strWhere为条件
		///说明：按照条件删除
		///
		public virtual bool DeleteByCondition(string strWhere)
			{
				bool return_Value=false;
				try
					{
						string strSQL=a.i("RABFAEwARQBUAEUAIABGAFIATwBNACAAdABfAGEAZABqAHUAcwB0AHAAcgBpAGMAZQA=");
						// With a null or empty strWhere, nothing is appended and the fixed
						// statement runs with no condition.
						if(strWhere!=null && strWhere.Length>0)
							strSQL = strSQL +a.i("IABXAEgARQBSAEUAIAA=")+strWhere;
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
						return_Value=true;
					}
				catch(Exception ex)
					{
						ProcessException (a.i("7GjIUVRZIVE1UI1l"),ex.Message);
					}
				return return_Value;
			}
		

		///
		///方法：update
		///返回：true 成功插入记录,false 失败 
		///说明：修改或插入当前类的成员变量所表示的记录
		///
		public virtual bool Update()
			{
				bool return_Value=false;
				// A non-blank id after Trim selects the update path; otherwise Insert runs, and it
				// assigns a fresh id.
				if(ADJUSTPRICEID!=null && ADJUSTPRICEID.Trim().Length>0 )
					{
						string strSQL=a.i("VQBQAEQAQQBUAEUAIAB0AF8AYQBkAGoAdQBzAHQAcAByAGkAYwBlACAAUwBFAFQAIAA=");
						if(ADJUSTPRICEID!=null && ADJUSTPRICEID.Trim().Length>0)
							{
								strSQL=strSQL+a.i("")+ADJUSTPRICEID;
							}
						// A null ADJUSTCAUSE is left out, but an empty one is still written
						// through ToSqlString. ADJUSTPRICE is left out when blank and is otherwise
						// appended as given.
						if(ADJUSTCAUSE != null)
							{
								strSQL += a.i("LAA=");
							strSQL=strSQL+a.i("")+rennenex.util.StringConvert.ToSqlString(ADJUSTCAUSE)+a.i("JwA=");
							}
						if(ADJUSTPRICE!=null && ADJUSTPRICE.Trim().Length>0)
							{
								strSQL += a.i("LAA=");
							strSQL=strSQL+a.i("")+ADJUSTPRICE;
							}
						// The statement is narrowed to the current ADJUSTPRICEID.
						strSQL=strSQL +a.i("IABXAEgARQBSAEUAIABhAGQAagB1AHMAdABwAHIAaQBjAGUAaQBkAD0A")+ADJUSTPRICEID;
						try
							{    
								DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
								return_Value=true;
							}
						catch(Exception ex)
							{
								ProcessException (a.i("9GawZbCLVV8xWSWN"),ex.Message);
							}
					}
				else
					{
						return_Value=Insert();
					}
				return return_Value;
			}


		///
		///方法：UpdateRows
		///返回：true 成功
		///说明：修改或插入DataView的成员，根据dv.RowState判断
		///
		public virtual bool UpdateRows(DataView dv)
			{
				bool return_Value=false;
				try
				{
				 
				
					 // These are the names in AdjustPriceEnColumn.Columns that also exist in the
					 // view, kept in that order. Only these columns appear in the generated SQL,
					 // and absent ones are skipped silently.
					 System.Collections.ArrayList alColumnName =new System.Collections.ArrayList();  //数据的列的结合
					 for(int i=0;i<AdjustPriceEnColumn.Columns.Length;i++) 
					 {
						if(dv.Table.Columns[AdjustPriceEnColumn.Columns[i]]!=null) 
						{
							alColumnName.Add(AdjustPriceEnColumn.Columns[i]);
						}
					 }
					//全程序撤销开始
					DBAccessFactory.GetDBAccess().BeginTransaction(); 
				//修改的子录
					dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
					// Rows are handled in this order: modified, then added, then deleted. Each
					// step changes dv.RowStateFilter, so the caller's view is left filtered to
					// Deleted afterwards.
					for(int j=0;j<dv.Count;j++)
					{
						// A modified row whose checked cell is blank after trimming is skipped,
						// not inserted.
						if(dv[j][a.i("")].ToString().Trim().Length>0) //修改的
						{
							string strSql=a.i("VQBQAEQAQQBUAEUAIAB0AF8AYQBkAGoAdQBzAHQAcAByAGkAYwBlACAAUwBFAFQAIAA=");
							//组合更新SQL语的更新字段
							for(int k=0;k<alColumnName.Count;k++)
							{
								if (k>0)
									strSql+=a.i("LAA=");
								// Blank cells and non-blank cells get different fragments.
								// Non-blank values are trimmed and passed through ToSqlString.
								if (dv[j][alColumnName[k].ToString()].ToString().Trim().Length==0)
									strSql+=alColumnName[k]+a.i("PQBuAHUAbABsAA==");
								else
									strSql+=alColumnName[k]+a.i("PQAnAA==")+rennenex.util.StringConvert.ToSqlString(dv[j][alColumnName[k].ToString()].ToString().Trim())+a.i("JwA=");
							}  
							// The condition uses the same cell that was checked above.
							strSql+=a.i("IABXAEgARQBSAEUAIABhAGQAagB1AHMAdABwAHIAaQBjAGUAaQBkAD0AJwA=")+dv[j][a.i("")]+a.i("JwA=");
							DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
							
						}
					}
				//添加的子录
					dv.RowStateFilter=DataViewRowState.Added;
					// An added row whose checked cell is empty gets NewID written back into it
					// before its values are built, so the caller's row keeps the generated id.
					for(int j=0;j<dv.Count;j++)
					{
						  string strSql=a.i("SQBOAFMARQBSAFQAIABJAE4AVABPACAAdABfAGEAZABqAHUAcwB0AHAAcgBpAGMAZQAgACgA");
						  
						  //组合插入SQL语的更新字段
						  for(int k=0;k<alColumnName.Count;k++)
						  {
							  if (k>0)
								  strSql+=a.i("LAA=");
							  strSql+=alColumnName[k];
						  }
						  strSql+=a.i("KQAgAFYAQQBMAFUARQBTACAAKAA=");
						  // This check does not trim, unlike the one on the modified path, so a
						  // cell holding only spaces counts as filled and keeps its value.
						  if (dv[j][a.i("")].ToString().Length==0)
								dv[j][a.i("")]=NewID;
							for(int k=0;k<alColumnName.Count;k++)
							{
								if (k>0)
									strSql+=a.i("LAA=");
								// Unlike the modified path, non-blank values are not trimmed here.
								if (dv[j][alColumnName[k].ToString()].ToString().Trim().Length==0)
									strSql+=a.i("");
								else
									strSql+=a.i("JwA=")+rennenex.util.StringConvert.ToSqlString(dv[j][alColumnName[k].ToString()].ToString())+a.i("JwA=");
							}
							strSql+=a.i("KQA=");
              DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				//删除的子录
					dv.RowStateFilter=DataViewRowState.Deleted;
					// Under the Deleted filter, each DataRowView returns the row's original
					// values, so the id can still be read.
					for(int j=0;j<dv.Count;j++)
					{
						// This overwrites ADJUSTPRICEID, which ends up holding the last deleted
						// id. Delete swallows its own errors, so the explicit throw is what makes
						// a failed delete roll the whole batch back.
						this.IDValue=dv[j][a.i("")].ToString();
						if(!this.Delete()) throw new Exception("删除记录失败");
					}
					//全程序撤销结束
					DBAccessFactory.GetDBAccess().EndTransaction(true);
					// AcceptChanges is not called, so the row states stay as they were, and a
					// second call would send the same statements again.
					return_Value=true;
				}
				catch(Exception e)
				{
					//全程序撤销结束
					DBAccessFactory.GetDBAccess().EndTransaction(false);
					ProcessException (a.i("1XCIYX1h"),e.Message);
				}
				return return_Value;
			}
	
		///
		///方法：insert
		///返回：true 成功插入记录,false 失败 
		///说明：插入当前类的成员变量所表示的记录
		///
		public virtual bool Insert()
			{
				bool return_Value=false;
				// Any earlier ADJUSTPRICEID is always replaced, using a pending NewID once if one
				// was set.
				ADJUSTPRICEID = NewID;
				string strSQL=a.i("SQBOAFMARQBSAFQAIABJAE4AVABPACAAdABfAGEAZABqAHUAcwB0AHAAcgBpAGMAZQAoAA==");
				string sValues=a.i("KQAgAFYAQQBMAFUARQBTACAAKAA=");
				// The column list and the value list grow in step: each included field adds a
				// separator to both, so their counts stay equal.
				if(ADJUSTPRICEID!=null && ADJUSTPRICEID.Trim().Length>0)
					{
						strSQL+=a.i("");
						sValues+=ADJUSTPRICEID;
					}
				// The inclusion rules are the same as in Update: a null cause is left out, and a
				// blank price is left out.
				if(ADJUSTCAUSE != null)
					{
						strSQL += a.i("LAA=");
						sValues += a.i("LAA=");
					strSQL+=a.i("");
					sValues=sValues+a.i("JwA=")+rennenex.util.StringConvert.ToSqlString(ADJUSTCAUSE)+a.i("JwA=");
					}
				if(ADJUSTPRICE!=null && ADJUSTPRICE.Trim().Length>0 )
					{
						strSQL += a.i("LAA=");
						sValues += a.i("LAA=");
					strSQL+=a.i("");
					sValues+=ADJUSTPRICE;
					}
				strSQL =strSQL +sValues+ a.i("KQA=");
				try
					{    
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
						return_Value=true;
					}
				catch(Exception ex)
					{
						ProcessException (a.i("0mNlUbCLVV8xWSWN"),ex.Message);
					}
				return return_Value;
			}


		///
		///方法：Insert数据
		///返回：true 成功插入记录,false 失败 
		///说明：插入dv有值的字段
		///
		public virtual bool InsertRows(DataView dv)
		{
			bool return_Value=false;
			try
			{
				System.Collections.ArrayList alColumnName =new System.Collections.ArrayList();  //数据的列的结合
				for(int i=0;i<AdjustPriceEnColumn.Columns.Length;i++) 
				{
					if(dv.Table.Columns[AdjustPriceEnColumn.Columns[i]]!=null) 
					{
						alColumnName.Add(AdjustPriceEnColumn.Columns[i]);
					}
				}
				//全程序撤销开始
				DBAccessFactory.GetDBAccess().BeginTransaction(); 

				//添加的子录
				for(int j=0;j<dv.Count;j++)
				{
					// Every row visible under the view's current filter is inserted, whatever its
					// row state.
					string strSql=a.i("SQBOAFMARQBSAFQAIABJAE4AVABPACAAdABfAGEAZABqAHUAcwB0AHAAcgBpAGMAZQAgACgA");
						  
					//组合插入SQL语的更新字段
					for(int k=0;k<alColumnName.Count;k++)
					{
						if (k>0)
							strSql+=a.i("LAA=");
						strSql+=alColumnName[k];
					}
					strSql+=a.i("KQAgAFYAQQBMAFUARQBTACAAKAA=");
					// DBNull.ToString() is empty, so cells holding DBNull also receive a NewID.
					if (dv[j][a.i("")]==null || dv[j][a.i("")].ToString().Length==0)
						dv[j][a.i("")]=NewID;
					for(int k=0;k<alColumnName.Count;k++)
					{
						if (k>0)
							strSql+=a.i("LAA=");
						if (dv[j][alColumnName[k].ToString()].ToString().Trim().Length==0)
							strSql+=a.i("");
						else
							strSql+=a.i("JwA=")+rennenex.util.StringConvert.ToSqlString(dv[j][alColumnName[k].ToString()].ToString())+a.i("JwA=");
					}
					strSql+=a.i("KQA=");
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				} 
				//全程序撤销结束
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// If any row fails, the catch block ends the transaction with false, so none of
				// the batch's inserts are kept.
				return_Value=true;
			}
			catch(Exception e)
			{
				//全程序撤销结束
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException (a.i(""),e.Message);

			}
			return return_Value;
		}
	
	}
}
