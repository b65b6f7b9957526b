/*
 * Maps one row of the Departs table onto string properties and builds SQL text for single-row and
 * batch reads, counts, inserts, updates and deletes, running it through the shared
 * EastRiverDBAccess object. The single-row methods read or write the property fields: Retrieve
 * fills them from the row whose depart_id equals DEPART_ID; Update and Insert write the non-null
 * ones back. The batch methods take a DataView and run one statement per row inside a transaction,
 * committing or rolling back as a whole. Every failure is caught and routed through
 * ProcessException to the FireBusinessError event, so callers see only a false, null or -1 result.
 */
using System;
using System.Data;
using humanresource.business.bi;
using HumanResource.Util;
using rennenex.util;
using rennenex.business;

namespace humanresource.business.bo
{
	/// <summary>
	/// DefaultSyrarelDepartsBO 的摘要说明。
	/// </summary>
	public class DefaultSyrarelDepartsBO : DefaultSyrarelDepartsBI
	{
		#region 业务属性和私有变量
		/// <summary>
		/// Column-backing fields: Update and Insert treat a null field as "leave this column out of
		/// the statement", while Retrieve fills every one of them from the row.
		/// </summary>
		string depart_id;
		string inside_id;
		string depart_name;
		string manager1;
		string job_id1;
		string manager2;
		string job_id2;
		string emp_prefix;
		string plan_num;			
		string linktel;
		string remark;
				
		/// <summary>
		/// One-shot id handed out by NewID; the getter clears it after it is read once.
		/// </summary>
		string newid;

		/// <summary>
		/// Read by QueryByCondition to decide whether column captions get set.
		/// </summary>
		private bool bChinese=true;
			
		/// <summary>
		/// 业务属性depart_id
		/// </summary>
		public string DEPART_ID
		{
			get{return depart_id;}
			set{depart_id = value;}
		}

		/// <summary>
		/// 业务属性inside_id
		/// </summary>
		public string INSIDE_ID
		{
			get{return inside_id;}
			set{inside_id = value;}
		}

		/// <summary>
		/// 业务属性depart_name
		/// </summary>
		public string DEPART_NAME
		{
			get{return depart_name;}
			set{depart_name = value;}
		}

		/// <summary>
		/// 业务属性manager1
		/// </summary>
		public string MANAGER1
		{
			get{return manager1;}
			set{manager1 = value;}
		}

		/// <summary>
		/// 业务属性job_id1
		/// </summary>
		public string JOB_ID1
		{
			get{return job_id1;}
			set{job_id1 = value;}
		}

		/// <summary>
		/// 业务属性manager2
		/// </summary>
		public string MANAGER2
		{
			get{return manager2;}
			set{manager2 = value;}
		}

		/// <summary>
		/// 业务属性job_id2
		/// </summary>
		public string JOB_ID2
		{
			get{return job_id2;}
			set{job_id2 = value;}
		}

		/// <summary>
		/// 业务属性emp_prefix
		/// </summary>
		public string EMP_PREFIX
		{
			get{return emp_prefix;}
			set{emp_prefix = value;}
		}

		/// <summary>
		/// 业务属性plan_num
		/// </summary>
		public string PLAN_NUM
		{
			get{return plan_num;}
			set{plan_num = value;}
		}

		/// <summary>
		/// 业务属性linktel
		/// </summary>
		public string LINKTEL
		{
			get{return linktel;}
			set{linktel = value;}
		}

		/// <summary>
		/// 业务属性remark
		/// </summary>
		public string REMARK
		{
			get{return remark;}
			set{remark = value;}
		}

		/// <summary>
		/// 是否使用字段中文名的属性
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get{return bChinese;}
			set{bChinese=value;}	
		}
		/// <summary>
		/// 主键值属性
		/// </summary>
		public string IDValue
		{
			// Alias for DEPART_ID, so the key can be set without naming the column; UpdateRows
			// uses it before calling Delete.
			get{return depart_id;}
			set{depart_id=value;}	
		}
		/// <summary>
		/// 通过DataBaseAccess类得到的一个字符串作为主键值
		/// </summary>
		public virtual string NewID 
		{
			get
			{
                // With no preset value each read asks the database layer for a fresh id, so two
                // reads can yield two different ids; a value set through the setter is returned
                // once and then dropped, and the next read goes back to the database.
                if (newid == null)
                    return ABusinessParams.BusinessParams.EastRiverDBAccess.GetNewId("Departs");
                else
                {
                    string strTemp=newid;
                    newid=null;
                    return strTemp;
                }
			}
			set{ newid=value;}
		}
		#endregion

		#region IDAO 成员

		/// <summary>
		/// strWhere is appended after WHERE as given, and a null or empty condition returns the
		/// whole table; on any failure the error event fires and null is returned.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				string strSql="SELECT depart_id,inside_id,depart_name,manager1,job_id1,manager2,job_id2,emp_prefix,plan_num,linktel,remark "
					+" FROM Departs";
				if (strWhere!=null && strWhere.Length>0)
				{
					strSql+=" WHERE "+strWhere;
				}
                dv = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryDataView(strSql, "Departs");
				// Captions are changed only when IsShowChineseColumnName is true; the column names
				// themselves stay as selected.
				if(IsShowChineseColumnName)   //修改字段名为中文列名
				   {
					   dv.Table.Columns["depart_id"].Caption="depart_id" ;
					   dv.Table.Columns["inside_id"].Caption="inside_id" ;
					   dv.Table.Columns["depart_name"].Caption="depart_name" ;
					   dv.Table.Columns["manager1"].Caption="manager1" ;
					   dv.Table.Columns["job_id1"].Caption="job_id1" ;
					   dv.Table.Columns["manager2"].Caption="manager2" ;
					   dv.Table.Columns["job_id2"].Caption="job_id2" ;
					   dv.Table.Columns["emp_prefix"].Caption="emp_prefix" ;
					   dv.Table.Columns["plan_num"].Caption="plan_num" ;
					   dv.Table.Columns["linktel"].Caption="linktel" ;
					   dv.Table.Columns["remark"].Caption="remark" ;
				   	}
			}
			catch (Exception err)
			{
				ProcessException("检索数据集失败",err.Message);
			}

			return dv;
		
		}		

		/// <summary>
		/// DEPART_ID must be set before the call because it is the lookup key; on success every
		/// property is overwritten with the row's values.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool result =false;	

			try
			{
				string strSql="SELECT depart_id,inside_id,depart_name,manager1,job_id1,manager2,job_id2,emp_prefix,plan_num,linktel,remark"
					+" FROM Departs WHERE depart_id='"+StringConvert.ToSqlString(DEPART_ID)+"'";
				object[] objValues=ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSql);
				// A null result means no matching row, which leaves the properties untouched and
				// returns false.
				if(objValues != null)
				{
					// Indexes follow the SELECT column order above, so the two must change
					// together; a database null becomes an empty string through ToString.
					DEPART_ID=objValues[0].ToString();
					INSIDE_ID=objValues[1].ToString();
					DEPART_NAME=objValues[2].ToString();
					MANAGER1=objValues[3].ToString();
					JOB_ID1=objValues[4].ToString();
					MANAGER2=objValues[5].ToString();
					JOB_ID2=objValues[6].ToString();
					EMP_PREFIX=objValues[7].ToString();
					PLAN_NUM=objValues[8].ToString();
					LINKTEL=objValues[9].ToString();
					REMARK=objValues[10].ToString();
					
					result=true;
				}
			}
			catch (Exception err)
			{
				ProcessException("检索单条记录失败",err.Message);
			}

			return result;
		}

		/// <summary>
		/// Returns -1 when the query fails or yields no row, which keeps errors apart from a real
		/// count of 0.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql="SELECT COUNT(*) FROM Departs";
				if (strWhere!=null && strWhere.Length>0)
					strSql+=" WHERE "+strWhere;
				
                object[] objValues = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSql);
				if(objValues != null)
				{
					return Convert.ToInt32(objValues[0].ToString());
				}
			}
			catch (Exception err)
			{
				ProcessException("根据条件删除记录失败",err.Message);
			}
			return -1;
		}

		/// <summary>
		/// A null or empty DEPART_ID returns false without touching the database.
		/// </summary>
		public virtual bool Delete()
		{
			bool result=false;

			if(DEPART_ID!=null && DEPART_ID.Length>0)
			{
				try
				{
					string strSql="DELETE FROM Departs WHERE depart_id='"+StringConvert.ToSqlString(DEPART_ID)+"'";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					result=true;
				}
				catch (Exception err)
				{
					ProcessException("删除记录失败",err.Message);
				}
			}

			return result;
		}

		/// <summary>
		/// With a null or empty condition the statement has no WHERE clause and removes every row
		/// of Departs.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool result=false;
			try
			{	
				string strSql="DELETE FROM Departs";
				if (strWhere!=null && strWhere.Length>0)
					strSql+=" WHERE "+strWhere;
				
                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				result=true;
			}
			catch (Exception err)
			{
				ProcessException("根据条件删除记录失败",err.Message);
			}
			return result;
		}
		public virtual bool Update()
		{
			bool result;
			decimal planNum;
			// A blank key falls through to Insert, which makes Update act as save-or-create.
			if (DEPART_ID!=null && DEPART_ID.Trim().Length>0)
			{
				string strSql="UPDATE Departs SET ";
				if(DEPART_ID != null)
				{
					// depart_id always opens the SET list, which lets every later column start
					// with a comma.
					strSql+="depart_id='"+StringConvert.ToSqlString(DEPART_ID)+"'";
					
				}

				if(INSIDE_ID != null)
				{
					strSql+=",";
					strSql+="inside_id='"+StringConvert.ToSqlString(INSIDE_ID)+"'";
					
				}

				if(DEPART_NAME != null)
				{
					strSql+=",";
					strSql+="depart_name='"+StringConvert.ToSqlString(DEPART_NAME)+"'";
					
				}

				if(MANAGER1 != null)
				{
					strSql+=",";
					strSql+="manager1='"+StringConvert.ToSqlString(MANAGER1)+"'";
					
				}

				if(JOB_ID1 != null)
				{
					strSql+=",";
					strSql+="job_id1='"+StringConvert.ToSqlString(JOB_ID1)+"'";
					
				}

				if(MANAGER2 != null)
				{
					strSql+=",";
					strSql+="manager2='"+StringConvert.ToSqlString(MANAGER2)+"'";
					
				}

				if(JOB_ID2 != null)
				{
					strSql+=",";
					strSql+="job_id2='"+StringConvert.ToSqlString(JOB_ID2)+"'";
					
				}

				if(EMP_PREFIX != null)
				{
					strSql+=",";
					strSql+="emp_prefix='"+StringConvert.ToSqlString(EMP_PREFIX)+"'";
					
				}

				// plan_num is written unquoted, so it is added only when the trimmed text parses
				// as a decimal: "12.5" gives plan_num=12.5, while "abc" or "" leaves the column as
				// it was.
				if(PLAN_NUM != null && PLAN_NUM.Trim().Length>0 && decimal.TryParse(PLAN_NUM.Trim(), out planNum))
				{
					strSql+=",";
					strSql+="plan_num="+PLAN_NUM;
						
				}

				if(LINKTEL != null)
				{
					strSql+=",";
					strSql+="linktel='"+StringConvert.ToSqlString(LINKTEL)+"'";
					
				}

				if(REMARK != null)
				{
					strSql+=",";
					strSql+="remark='"+StringConvert.ToSqlString(REMARK)+"'";
					
				}

				strSql+=" WHERE depart_id='"+StringConvert.ToSqlString(DEPART_ID)+"'";
				try
				{
                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					result=true;
				}
				catch (Exception err)
				{
					ProcessException("更新记录失败",err.Message);
					result=false;
				}
			}
			else
			{
				result=Insert();
			}
			return result;
		}
		/// <summary>
		/// Applies a DataView's pending edits in one transaction: modified rows become UPDATEs,
		/// added rows INSERTs and deleted rows DELETEs, in that order.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool result=false;
			try
			{
				//构建一个表中数据表中列名的集合
				System.Collections.ArrayList alColumnName=new System.Collections.ArrayList();
				// Only names listed in SyrarelDepartsEnColumn.Columns that also exist in the
				// view's table are written, so extra view columns are ignored.
				for(int i=0;i<SyrarelDepartsEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[SyrarelDepartsEnColumn.Columns[i]] != null)
					{
						alColumnName.Add(SyrarelDepartsEnColumn.Columns[i]);
					}
				}

                ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				// 更新已改变的记录
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSql;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank depart_id are skipped, because it is the only key
					// in the WHERE clause.
					if(dv[i]["depart_id"].ToString().Trim().Length>0)
					{
						strSql="UPDATE Departs SET ";
						for(int j=0;j<alColumnName.Count;j++)
						{
							if(j>0)
							{
								strSql+=",";
							}
							// An empty or whitespace-only cell is written as SQL null; other
							// values are trimmed before quoting.
							if(dv[i][alColumnName[j].ToString()].ToString().Trim().Length == 0)
							{
								strSql+=alColumnName[j]+"=null";
							}
							else
							{
								strSql+=alColumnName[j]+"='"+StringConvert.ToSqlString(dv[i][alColumnName[j].ToString()].ToString().Trim())+"'";
							}
						}
						strSql+=" WHERE depart_id='"+StringConvert.ToSqlString(dv[i]["depart_id"].ToString())+"'";
                        ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					}
				}
				// 插入新增的记录
				dv.RowStateFilter=DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO Departs (";
					for(int j=0;j<alColumnName.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=alColumnName[j];
					}
					strSql+=") VALUES (";
					// The id is filled into the row before the value loop reads it, so the new key
					// goes into both the statement and the DataView.
					if(dv[i]["depart_id"].ToString().Length == 0)
						dv[i]["depart_id"]=NewID;
					
					for(int j=0;j<alColumnName.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";					
						}
						if(dv[i][alColumnName[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql+="null";
						}
						else
						{
							// Unlike the UPDATE branch, inserted values keep their surrounding
							// whitespace.
							strSql+="'"+StringConvert.ToSqlString(dv[i][alColumnName[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				}
				// 删除已删除的记录
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					// Under the Deleted filter the view exposes the rows' original values, which
					// supplies the key; this also overwrites this object's DEPART_ID.
					IDValue=dv[i]["depart_id"].ToString();
					// Delete swallows its own exceptions, so its false result is turned into a
					// throw here to force the rollback below.
					if(!Delete())
						throw new Exception("删除记录失败");
				}

                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				// AcceptChanges runs only after the commit, so after a rollback the row states
				// stay pending and the same view can be submitted again.
				dv.Table.AcceptChanges();
				result=true;
			}
			catch (Exception err)
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("更新多条记录失败",err.Message);
			}

			// Runs on both success and failure, leaving the view showing current rows.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return result;
		}

		public virtual bool Insert()
		{
			bool result=false;
			decimal planNum;

			//为主键赋值
			DEPART_ID=NewID;

			string strCol="INSERT INTO Departs(";
			string strVal=") VALUES (";

			if(DEPART_ID != null)
			{
				strCol+="depart_id";
				strVal+="'"+StringConvert.ToSqlString(DEPART_ID)+"'";
				
			}

			if(INSIDE_ID != null)
			{
				strCol+=",";
				strVal+=",";
				strCol+="inside_id";
				strVal+="'"+StringConvert.ToSqlString(INSIDE_ID)+"'";
				
			}

			if(DEPART_NAME != null)
			{
				strCol+=",";
				strVal+=",";
				strCol+="depart_name";
				strVal+="'"+StringConvert.ToSqlString(DEPART_NAME)+"'";
				
			}

			if(MANAGER1 != null)
			{
				strCol+=",";
				strVal+=",";
				strCol+="manager1";
				strVal+="'"+StringConvert.ToSqlString(MANAGER1)+"'";
				
			}

			if(JOB_ID1 != null)
			{
				strCol+=",";
				strVal+=",";
				strCol+="job_id1";
				strVal+="'"+StringConvert.ToSqlString(JOB_ID1)+"'";
				
			}

			if(MANAGER2 != null)
			{
				strCol+=",";
				strVal+=",";
				strCol+="manager2";
				strVal+="'"+StringConvert.ToSqlString(MANAGER2)+"'";
				
			}

			if(JOB_ID2 != null)
			{
				strCol+=",";
				strVal+=",";
				strCol+="job_id2";
				strVal+="'"+StringConvert.ToSqlString(JOB_ID2)+"'";
				
			}

			if(EMP_PREFIX != null)
			{
				strCol+=",";
				strVal+=",";
				strCol+="emp_prefix";
				strVal+="'"+StringConvert.ToSqlString(EMP_PREFIX)+"'";
				
			}

			// Same decimal check as in Update: an unparseable plan_num is left out of the column
			// list.
			if(PLAN_NUM != null && PLAN_NUM.Trim().Length>0 && decimal.TryParse(PLAN_NUM.Trim(), out planNum))
			{
				strCol+=",";
				strVal+=",";
				strCol+="plan_num";
				strVal+=PLAN_NUM;
					
			}

			if(LINKTEL != null)
			{
				strCol+=",";
				strVal+=",";
				strCol+="linktel";
				strVal+="'"+StringConvert.ToSqlString(LINKTEL)+"'";
				
			}

			if(REMARK != null)
			{
				strCol+=",";
				strVal+=",";
				strCol+="remark";
				strVal+="'"+StringConvert.ToSqlString(REMARK)+"'";
				
			}
			// Joins the column list and the value list into one statement, e.g. "INSERT INTO
			// Departs(depart_id,depart_name) VALUES ('..','..')".
			strCol=strCol+strVal+")";
			try
			{
                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strCol);
				result=true;
			}
			catch (Exception err)
			{
				ProcessException("插入记录失败",err.Message);
			}

			return result;
		}

		/// <summary>
		/// Unlike UpdateRows, every row visible through the view's current filter is inserted,
		/// whatever its row state.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool result=false;
			try
			{
				//构建一个表中数据表中列名的集合
				System.Collections.ArrayList alColumnName=new System.Collections.ArrayList();
				for(int i=0;i<SyrarelDepartsEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[SyrarelDepartsEnColumn.Columns[i]] != null)
					{
						alColumnName.Add(SyrarelDepartsEnColumn.Columns[i]);
					}
				}
                ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				// 插入新增的记录
				string strSql;
				for(int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO Departs (";
					for(int j=0;j<alColumnName.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=alColumnName[j];
					}
					strSql+=") VALUES (";
					// Rows without a key get one from NewID before their values are read.
					if(dv[i]["depart_id"] == null || dv[i]["depart_id"].ToString().Length == 0)
						dv[i]["depart_id"]=NewID;
					
					for(int j=0;j<alColumnName.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";					
						}
						if(dv[i][alColumnName[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql+="null";
						}
						else
						{
							strSql+="'"+StringConvert.ToSqlString(dv[i][alColumnName[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				}
                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				dv.Table.AcceptChanges();
				result=true;
			}
			catch (Exception err)
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("新增多条记录失败",err.Message);
			}

			return result;
		}
		#endregion

		#region 异常处理
		//定义业务异常事件
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// 统一业务异常处理方法
		/// </summary>
		/// <param name="strOperateInfo">引发异常的业务说明</param>
		/// <param name="strErrMsg">异常原因描述</param>
		protected void ProcessException(String strOperateInfo,String strErrMsg)
		{
			// The constructor subscribes OnFireBusinessError, so the event has a handler for every
			// instance.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		/// <summary>
		/// 默认的业务异常处理方法，如果需要自己进行异常代码的处理，重写这个方法
		/// </summary>
		/// <param name="sender">引起异常的调用者</param>
		/// <param name="e">异常事件的参数</param>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
            // Only the error message is logged; the operation description passed as strOperateInfo
            // is not.
            rennenex.business.Log.AddLog(e.ErrMsg);
		}
		#endregion

		public DefaultSyrarelDepartsBO()
		{
			// Subscribing here makes logging the default reaction to every business error raised
			// by this class.
			FireBusinessError +=new BusinessErrorEventHandler(OnFireBusinessError);
		}
	}

}
