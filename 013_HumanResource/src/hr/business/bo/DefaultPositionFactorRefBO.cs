/*
 * Maps rows of table t_positionfactorref (id, factor name, position pay, description) onto string
 * properties and builds SQL text for query, count, delete, update and insert, running each through
 * DBAccessFactory.GetDBAccess(). Single-record methods use the current property values, with the
 * id as key, and Retrieve fills those properties from one row. UpdateRows and InsertRows walk a
 * DataView inside one transaction, writing only the PositionFactorRefEnColumn.Columns that the
 * view contains. On success they commit and call AcceptChanges; on any exception they roll back.
 * Caught errors go through FireBusinessError to Log.AddLog, so callers see only false, -1 or a
 * null view.
 */
namespace hr.business.bo 
{
	using System;
	using System.Collections;
	using System.Data;
	using rennenex.db;
	using rennenex.business;
	using rennenex.util;
	using hr.business.bi;
	
	/// <summary>
	/// DefaultPositionFactorRefBO 的摘要说明。
	/// </summary>
	public class DefaultPositionFactorRefBO : DefaultPositionFactorRefBI
	{
		/// <summary>
		/// Backs both POSITIONFACTORREFID and IDValue, so setting either one changes the key used
		/// by Retrieve, Delete and Update.
		/// </summary>
		private String positionfactorrefid;
		private String factorname;
		private String positionpay;
		private String description;
		/// <summary>
		/// One-shot preset id, consumed by the NewID getter.
		/// </summary>
		private String newid;
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
		/// off.
		/// </summary>
		private bool bChinese=true;

		public event BusinessErrorEventHandler FireBusinessError;

		#region 构造和解析方法
			
		/// <summary>
		///  构造方法
		/// </summary>
		public DefaultPositionFactorRefBO()
		{
			// Subscribing here means FireBusinessError already has a handler whenever
			// ProcessException raises it, so every caught error is logged even if no outside
			// subscriber exists.
			this.FireBusinessError +=new BusinessErrorEventHandler(this.OnFireBusinessError);
		}
		
		protected void ProcessException(String strOperateInfo,String strErrMsg)
		{
			// The two strings are passed in the opposite order: the message comes first and the
			// operation text second.
			this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(Object sender,BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		
		#endregion
				
		#region set/get 方法
		
		/// <summary>
		/// 设置/获取 岗薪系数编号
		/// </summary>
		public String POSITIONFACTORREFID
		{
			set{positionfactorrefid=value;}
			get{return positionfactorrefid;}
		}
		
		/// <summary>
		/// 设置/获取 岗薪系数名称
		/// </summary>
		public String FACTORNAME
		{
			set{factorname=value;}
			get{return factorname;}
		}
		
		/// <summary>
		/// 设置/获取 岗位薪资
		/// </summary>
		public String POSITIONPAY
		{
			set{positionpay=value;}
			get{return positionpay;}
		}
		
		/// <summary>
		/// 设置/获取 备注
		/// </summary>
		public String DESCRIPTION
		{
			set{description=value;}
			get{return description;}
		}
		
		/// <summary>
		/// 设置/获取 标志是否显示中文列名
		/// </summary>
		public bool IsShowChineseColumnName
		{
			set{bChinese=value;}
			get{return bChinese;}
		}
		
		#endregion
	
		#region 常规方法
		/// <summary>
		/// 设置/获取 主键值 
		/// </summary>
		public String IDValue
		{
			set{positionfactorrefid=value;}
			get{return positionfactorrefid;}
		}
		#endregion 

		#region newID方法
		/// <summary>
		/// 设置/获取 新ID 
		/// </summary>
		public virtual String NewID
		{
			set{newid=value;}
			get
			{
				// With no preset, each read asks the database for a fresh id for this table. A
				// preset is returned once and then cleared. For example, after setting NewID to
				// "X", the first read gives "X" and the second gives a new database id.
				if(newid==null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_positionfactorref");
				else
				{
					String strTmp=newid;
					newid=null;
					return strTmp;
				}
			}
		}
		#endregion
		
		#region 方法

		/// <summary>
		/// 得到不分页的数据集
		/// </summary>
		/// <returns>DataView</returns>
		public virtual DataView QueryByCondition(String strWhere)
		{
			DataView dv=null;
			
			try{
				String strSql="SELECT positionfactorrefid,factorname,positionpay,description"
					+" FROM t_positionfactorref";
					// strWhere is appended verbatim as the WHERE clause; null or empty returns
					// every row.
					if(strWhere!=null && strWhere.Length>0)
						strSql+=" WHERE "+strWhere;
			
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_positionfactorref");	
			
				//修改列名
				if(this.IsShowChineseColumnName)
				{
					// Only captions change; column names stay in English, so code that indexes
					// columns by name keeps working.
					dv.Table.Columns["positionfactorrefid"].Caption = "岗薪系数编号";
					
					dv.Table.Columns["factorname"].Caption = "岗薪系数名称";
					
					dv.Table.Columns["positionpay"].Caption = "岗位薪资";
					
					dv.Table.Columns["description"].Caption = "备注";
					
				}
				
			}catch(Exception e){
				// If the query fails, null is returned; if only the caption step fails, the view
				// already fetched is still returned.
				this.ProcessException("检索数据集失败",e.Message);
			}
			return dv;
		}
		
		/// <summary>
		/// 查询一行数据
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Retrieve()
		{
			bool bFound=false;
			
			try{
				String strSql="SELECT positionfactorrefid,factorname,positionpay,description"
					+" FROM t_positionfactorref WHERE positionfactorrefid='"+ StringConvert.ToSqlString(this.POSITIONFACTORREFID)+"'";
				
				// The row's values arrive in SELECT column order, which the indexes below rely on;
				// a database null becomes "" through DBNull.ToString.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				
				// With no matching row, the properties are left unchanged and false is returned.
				if(objs!=null)
				{
					this.POSITIONFACTORREFID=objs[0].ToString();
					this.FACTORNAME=objs[1].ToString();
					this.POSITIONPAY=objs[2].ToString();
					this.DESCRIPTION=objs[3].ToString();
					
					bFound=true;
				}
			}catch(Exception e){
				this.ProcessException("检索单条记录失败",e.Message);
			}
			return bFound;
		}

		/// <summary>
		/// 取得记录数
		/// </summary>
		/// <returns>int</returns>
		public virtual int GetCountByCondition(String strWhere)
		{
			try{
				String strSql="SELECT COUNT(*) FROM t_positionfactorref";
				if(strWhere!=null &&strWhere.Length>0)
					strSql+=" WHERE "+strWhere;

				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				
				if(objs!=null)
				{
					// -1 is returned on error or when no result comes back, which keeps failure
					// distinct from a count of zero.
					return Convert.ToInt32(objs[0].ToString());
				}
			}catch(Exception e){
				this.ProcessException("根据条件删除记录失败",e.Message);
			}
			return -1;
		}

		/// <summary>
		/// 删除记录
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Delete()
		{
			bool bSuccessed=false;
			
			// A null or empty id skips the DELETE and returns false without raising any error.
			if(this.POSITIONFACTORREFID!=null&&this.POSITIONFACTORREFID.Length>0)
			{
				try{
					String strSql="DELETE FROM t_positionfactorref"
						+" WHERE positionfactorrefid='"+ StringConvert.ToSqlString(this.POSITIONFACTORREFID)+"'";
					
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					
					// True means the statement ran, not that a row matched the id.
					bSuccessed=true;
				}catch(Exception e){
					this.ProcessException("删除记录失败",e.Message);
				}
			}
			
			return bSuccessed;
		}

		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool DeleteByCondition(String strWhere)
		{
			bool bSuccessed=false;
			
			try{
				String strSql="DELETE FROM t_positionfactorref";
				// Without a condition, every row in the table is deleted.
				if(strWhere!=null && strWhere.Length>0)	
					strSql+=" WHERE "+strWhere;

				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					
				bSuccessed=true;
			}catch(Exception e){
				this.ProcessException("根据条件删除记录失败",e.Message);
			}
			
			return bSuccessed;
		}
		/// <summary>
		/// 更新记录
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Update()
		{
			bool bSuccessed=false;
			
			// A non-blank id builds an UPDATE; otherwise the call falls through to Insert, which
			// assigns a new id.
			if(this.POSITIONFACTORREFID!=null && this.POSITIONFACTORREFID.Trim().Length>0)
			{
				String strSql="UPDATE t_positionfactorref SET ";
				if(this.POSITIONFACTORREFID!=null&&this.POSITIONFACTORREFID.Trim().Length>0)
				{
					strSql+="positionfactorrefid='"+ StringConvert.ToSqlString(this.POSITIONFACTORREFID)+"'";
				}

				// A null FACTORNAME or DESCRIPTION leaves that column unchanged, while an empty
				// string writes ''. A blank POSITIONPAY is also skipped, so Update cannot clear
				// it. The leading commas work because the id assignment is always written first.
				if(this.FACTORNAME!=null)
				{
					strSql+=",";
					strSql+="factorname='"+StringConvert.ToSqlString(this.FACTORNAME)+"'";
				}

				if(this.POSITIONPAY!=null&&this.POSITIONPAY.Trim().Length>0)
				{
					strSql+=",";
					strSql+="positionpay='"+ StringConvert.ToSqlString(this.POSITIONPAY)+"'";
				}

				if(this.DESCRIPTION!=null)
				{
					strSql+=",";
					strSql+="description='"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
				}

				strSql+=" WHERE positionfactorrefid='"+ StringConvert.ToSqlString(this.POSITIONFACTORREFID)+"'";
			
				try{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql); 
					bSuccessed=true;
				}catch(Exception e){
					this.ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				bSuccessed=Insert();
			}
			return bSuccessed;
		}
		
		/// <summary>
		/// 更新多条记录
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bSuccessed=false;

			try{
				ArrayList columns = new ArrayList();
				// Keeps only the listed columns that the view actually has, in the list's order;
				// the UPDATE and INSERT passes both use this list.
				for(int iIndex=0;iIndex<PositionFactorRefEnColumn.Columns.Length;iIndex++)
				{
					if(dv.Table.Columns[PositionFactorRefEnColumn.Columns[iIndex]]!=null)
					{
						columns.Add(PositionFactorRefEnColumn.Columns[iIndex]);
					}
				}

				
				//开始事务
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Modified rows are written first, then added rows, then deleted rows, all inside
				// the one transaction opened above.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				//先处理修改
				for(int i=0;i<dv.Count;i++)
				{
                    // A modified row with a blank id is skipped without any error.
                    if(dv[i]["positionfactorrefid"].ToString().Trim().Length>0)
				    {
						String strSql="UPDATE t_positionfactorref SET ";
						
						//形成UPDATE语句
						for(int j=0;j<columns.Count;j++)
						{	
							if (j>0) 
							{
								strSql+=",";
							}
							// A trimmed-blank value becomes SQL null; any other value is written
							// trimmed, while the INSERT passes below write values untrimmed.
							if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
							{
								strSql+=columns[j]+"=null";
							}
							else
							{
								strSql+=columns[j] + "='"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim())+ "'";
							}
						}
					
						strSql+=" WHERE positionfactorrefid='"+ StringConvert.ToSqlString(dv[i]["positionfactorrefid"].ToString()) +"'";

						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				    }
				}
		
				//再处理增加
				dv.RowStateFilter=DataViewRowState.Added;

				for(int i=0;i<dv.Count;i++)
				{
					String strSql="INSERT INTO t_positionfactorref (";

					for(int j=0;j<columns.Count;j++)
					{	
						if (j>0) 
						{
							strSql+=",";
						}
						
						strSql+=columns[j];
					}
                    strSql+=") VALUES (";
					// A blank id is filled from NewID and written back into the row, so after
					// AcceptChanges the row holds the generated id.
					if(dv[i]["positionfactorrefid"].ToString().Length==0)
						dv[i]["positionfactorrefid"]=this.NewID;
					
					for(int j=0;j<columns.Count;j++)
					{	
						if (j>0) 
						{
							strSql+=",";
						}

						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql+=  "'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString()) + "'";
						}
					}
					strSql+=")";
					
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				
				//然后处理删除
				dv.RowStateFilter=DataViewRowState.Deleted;
				
				for(int i=0;i<dv.Count;i++)
				{
					// Under the Deleted filter, rows expose their original values, so the id can
					// still be read. This also overwrites this object's own key. Delete swallows
					// its own exceptions and returns false, so the throw is what turns a failed
					// delete into a rollback.
					this.IDValue=dv[i]["positionfactorrefid"].ToString();
					if(!Delete())
						throw new Exception("删除记录失败");
				}

				//提交事务
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				//将当前记录设为已存储
				dv.Table.AcceptChanges();
				bSuccessed = true;
			}catch(Exception e){

				//回退事务
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("更新多条记录失败",e.Message);
			}
			
			// The filter is reset to CurrentRows whether or not the batch succeeded.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bSuccessed;
		}
		
		/// <summary>
		/// 插入记录
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool Insert()
		{
			// Any id set earlier is replaced here, unless it was preset through NewID.
			bool bSuccessed=false;
			
			//取得新的ID
			this.POSITIONFACTORREFID=this.NewID;
			
			String strSql="INSERT INTO t_positionfactorref(";
			String strSqlValues=") VALUES (";
			if(this.POSITIONFACTORREFID!=null&&this.POSITIONFACTORREFID.Trim().Length>0)
			{
				strSql+="positionfactorrefid";
				strSqlValues+="'"+ StringConvert.ToSqlString(this.POSITIONFACTORREFID)+"'";
			}
			
			if(this.FACTORNAME!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="factorname";
				strSqlValues+="'"+StringConvert.ToSqlString(this.FACTORNAME)+"'";
			}
			
			if(this.POSITIONPAY!=null&&this.POSITIONPAY.Trim().Length>0)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="positionpay";
				strSqlValues+="'"+ StringConvert.ToSqlString(this.POSITIONPAY)+"'";
			}
			
			if(this.DESCRIPTION!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="description";
				strSqlValues+="'"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
			}
			
			// For example, with id "7", FACTORNAME "A", POSITIONPAY " " and DESCRIPTION null, this
			// gives INSERT INTO t_positionfactorref(positionfactorrefid,factorname) VALUES
			// ('7','A'), with each value passed through StringConvert.ToSqlString.
			strSql+=strSqlValues+")";
			try{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bSuccessed=true;
			}catch(Exception e){
				this.ProcessException("插入记录失败",e.Message);
			}
			return bSuccessed;
		}
		
		/// <summary>
		/// 插入多条记录
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bSuccessed=false;

			try{
				ArrayList columns = new ArrayList();
				for(int iIndex=0;iIndex<PositionFactorRefEnColumn.Columns.Length;iIndex++)
				{
					if(dv.Table.Columns[PositionFactorRefEnColumn.Columns[iIndex]]!=null)
					{
						columns.Add(PositionFactorRefEnColumn.Columns[iIndex]);
					}
				}
				
				//开始事务
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				//处理增加
				for(int i=0;i<dv.Count;i++)
				{
					String strSql="INSERT INTO t_positionfactorref (";

					for(int j=0;j<columns.Count;j++)
					{	
						if (j>0) 
						{
							strSql+=",";
						}
						
						strSql+=columns[j];
					}
                    strSql+=") VALUES (";
					// A missing or empty id gets a value from NewID before the VALUES list is
					// built.
					if(dv[i]["positionfactorrefid"]==null || dv[i]["positionfactorrefid"].ToString().Length==0)
						dv[i]["positionfactorrefid"]=this.NewID;
					
					for(int j=0;j<columns.Count;j++)
					{	
						if (j>0) 
						{
							strSql+=",";
						}

						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql+=  "'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString()) + "'";
						}
					}
					strSql+=")";
					
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				
				//提交事务
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				//将当前记录设为已存储
				dv.Table.AcceptChanges();
				
				bSuccessed = true;
			}catch(Exception e){

				//回退事务
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("新增多条记录失败",e.Message);
			}
			return bSuccessed;
		}
		#endregion	
	}
}
