/*
 * Maps rows of t_transfer1 onto eight string properties and persists them by building SQL text
 * that runs through DBAccessFactory.GetDBAccess(). Retrieve, Update, Delete and Insert act on the
 * single transferid field, which TRANSFERID and IDValue share. Update hands off to Insert when no
 * id is set, and Insert takes its id from the one-shot NewID. UpdateRows and InsertRows wrap a
 * whole DataView in one transaction and accept its changes only after commit. Caught exceptions
 * are logged through ProcessException, and the method then reports false, null or -1.
 */
using humanresource.business.bi;
using rennenex.business.common;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using System.Data;
using System.Collections;

namespace humanresource.business.bo
{
	/// <summary>
	/// DefaultTransfer1BO 的摘要说明。
	/// </summary>
	public class DefaultTransfer1BO : DefaultTransfer1BI
	{
		public DefaultTransfer1BO()
		{
			// Subscribing here means FireBusinessError has a handler whenever ProcessException
			// raises it.
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		#region Public成员
		public event BusinessErrorEventHandler FireBusinessError;
		
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the message is logged; the operation description carried in the event args is
			// dropped.
			Log.AddLog(e.ErrMsg);
		}
		
		#endregion

		#region Transfer1字段
		/// <summary>
		/// These fields stay null until set or filled by Retrieve. Update and Insert leave out any
		/// column whose field is null.
		/// </summary>
		private string transferid;
		private string transferno;
		private string transfername;
		private string effectdate;
		private string status;
		private string auditor;
		private string description;
		private string submitdate;

		public string TRANSFERID
		{
			set {transferid=value;}
			get{return transferid;}
		}
		public string TRANSFERNO
		{
			set {transferno=value;}
			get{return transferno;}
		}
		public string TRANSFERNAME
		{
			set {transfername=value;}
			get{return transfername;}
		}
		public string EFFECTDATE
		{
			set {effectdate=value;}
			get{return effectdate;}
		}
		public string STATUS
		{
			set {status=value;}
			get{return status;}
		}
		public string AUDITOR
		{
			set {auditor=value;}
			get{return auditor;}
		}
		public string DESCRIPTION
		{
			set {description=value;}
			get{return description;}
		}
		public string SUBMITDATE
		{
			set {submitdate=value;}
			get{return submitdate;}
		}

		#endregion

		#region DefaultTransfer1Bl成员

		/// <summary>
		/// 异动信息
		/// </summary>
		private bool bChinese=true;

		/// <summary>
		/// 字段显示语言
		/// </summary>
		public bool IsShowChineseColumnName
		{
			set{bChinese=value;}
			get{return bChinese;}
		}
		/// <summary>
		/// 表Transfer1主键值
		/// </summary>
		public string IDValue
		{
			// This writes the same field as TRANSFERID, so setting IDValue changes what Retrieve,
			// Update and Delete target.
			set{transferid=value;}
			get{return transferid;}
		}
		/// <summary>
		/// 新ID值
		/// </summary>
		private string newid=null;
		public virtual string NewID
		{
			set{newid=value;}
			get
			{
				// A value assigned to NewID is handed out once and then cleared. Otherwise each
				// read asks the database for a new t_transfer1 id.
				if(newid==null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_transfer1");
				else
				{
					string tmp=newid;
					newid=null;

					return tmp;
				}
			}
		}
		/// <summary>
		/// 根据条件从数据库检索数据，返回DataView结果集
		/// </summary>
		/// <param name="strWhere">过滤条件</param>
		/// <returns>CommonDataView结果集引用</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dvResult=null;

			try
			{
				string strSQL="SELECT transferid,transferno,transfername,effectdate,status,auditor,description,submitdate";
				strSQL+=" FROM t_transfer1";
				if(strWhere!=null && strWhere.Length>0)
				{
					// strWhere is appended verbatim, so it must already be valid SQL. A null or
					// empty value returns every row.
					strSQL+=" WHERE "+strWhere;
				}
				
				dvResult=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"t_transfer1");
				// Only the captions change; the column names stay the English ones used by the
				// other methods.
				if(IsShowChineseColumnName)
				{
					dvResult.Table.Columns["transferid"].Caption="异动编号";
					dvResult.Table.Columns["transferno"].Caption="异动单号";
					dvResult.Table.Columns["transfername"].Caption="异动名称";
					dvResult.Table.Columns["effectdate"].Caption="生效日期";
					dvResult.Table.Columns["status"].Caption="审核状态";
					dvResult.Table.Columns["auditor"].Caption="审核人";
					dvResult.Table.Columns["description"].Caption="附加意见";
					dvResult.Table.Columns["submitdate"].Caption="提交日期";
				}
			}
			catch( System.Exception e )
			{
				ProcessException("检索数据集失败",e.Message);
			}
			
			return dvResult;
		}

		/// <summary>
		/// 根据条件从数据库中检索记录，给该类中的成员变量赋值.
		/// </summary>
		/// <returns>检索成功返回true,失败返回false</returns>
		public virtual bool Retrieve()
		{
			bool bRet=false;
			
			try
			{
				// A null TRANSFERID is queried as the empty id.
				string strSQL="SELECT transferid,transferno,transfername,effectdate,status,auditor,description,submitdate FROM t_transfer1 WHERE transferid='"+StringConvert.ToSqlString(TRANSFERID ?? "")+"'";
				object[] tmp=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);

				// A null result means no row matched, and the properties then keep their earlier
				// values.
				if(tmp!=null)
				{
					TRANSFERID=tmp[0].ToString();
					TRANSFERNO=tmp[1].ToString();
					TRANSFERNAME=tmp[2].ToString();
					EFFECTDATE=tmp[3].ToString();
					STATUS=tmp[4].ToString();
					AUDITOR=tmp[5].ToString();
					DESCRIPTION=tmp[6].ToString();
					SUBMITDATE=tmp[7].ToString();
					bRet=true;
				}
			}
			catch(System.Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			
			return bRet;
		}

		/// <summary>
		/// 根据条件在数据库中查询记录数
		/// </summary>
		/// <param name="strWhere">过滤条件</param>
		/// <returns>记录数</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL="SELECT COUNT(*) FROM t_transfer1";
				if(strWhere!=null && strWhere.Length>0) strSQL+=" WHERE "+strWhere;
				object[] tmp=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);

				if(tmp!=null)
				{
					return System.Convert.ToInt32( tmp[0].ToString());
				}
			}
			catch( System.Exception e )
			{
				ProcessException("根据条件查询记录数失败",e.Message);
			}
			
			// Returning -1 for a failure or a missing row keeps it distinct from a real count of
			// 0.
			return -1;
		}

		/// <summary>
		/// 从数据库中删除指定ID的记录
		/// </summary>
		/// <returns>删除成功返回true,失败返回false</returns>
		public virtual bool Delete()
		{
			bool bRet=false;
			// With no id set, nothing is deleted and false is returned without logging.
			if(TRANSFERID!=null && TRANSFERID.Length>0)
			{
				try
				{
					string strSQL="DELETE FROM t_transfer1 WHERE transferid='"+StringConvert.ToSqlString(TRANSFERID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bRet=true;
				}
				catch( System.Exception e )
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			
			return bRet;
		}

		/// <summary>
		/// 根据指定条件从数据库中删除记录
		/// </summary>
		/// <param name="strWhere">过滤条件</param>
		/// <returns>删除成功返回true,失败返回false</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet=false;
			try
			{
				string strSQL="DELETE FROM t_transfer1";
				// Without strWhere the statement has no WHERE clause and removes every row.
				if(strWhere!=null && strWhere.Length>0) strSQL+=" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bRet=true;
			}
			catch( System.Exception e )
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			
			return bRet;
		}

		/// <summary>
		/// 更新数据库中记录，只有与数据库中内容不同的字段才会更新
		/// </summary>
		/// <returns>更新成功返回true,失败返回false</returns>
		public virtual bool Update()
		{
			bool bRet=false;
			if(TRANSFERID!=null && TRANSFERID.Trim().Length>0)
			{
				string strSQL="UPDATE t_transfer1 SET ";

				if(TRANSFERID!=null && TRANSFERID.Trim().Length>0)
				{
					// transferid always comes first in this branch, so each following field can
					// start with a comma.
					strSQL=strSQL+"transferid='"+StringConvert.ToSqlString(TRANSFERID)+"'";
				}
				// A null property leaves its column unchanged, while an empty string is stored as
				// ''.
				if(TRANSFERNO!=null)
				{
					strSQL=strSQL+",";
					strSQL=strSQL+"transferno='"+StringConvert.ToSqlString(TRANSFERNO)+"'";
				}
				if(TRANSFERNAME!=null)
				{
					strSQL=strSQL+",";
					strSQL=strSQL+"transfername='"+StringConvert.ToSqlString(TRANSFERNAME)+"'";
				}
				if(EFFECTDATE!=null)
				{
					strSQL=strSQL+",";
					strSQL=strSQL+"effectdate='"+StringConvert.ToSqlString(EFFECTDATE)+"'";
				}
				if(STATUS!=null)
				{
					strSQL=strSQL+",";
					strSQL=strSQL+"status='"+StringConvert.ToSqlString(STATUS)+"'";
				}
				if(AUDITOR!=null)
				{
					strSQL=strSQL+",";
					strSQL=strSQL+"auditor='"+StringConvert.ToSqlString(AUDITOR)+"'";
				}
				if(DESCRIPTION!=null)
				{
					strSQL=strSQL+",";
					strSQL=strSQL+"description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				if(SUBMITDATE!=null)
				{
					strSQL=strSQL+",";
					strSQL=strSQL+"submitdate='"+StringConvert.ToSqlString(SUBMITDATE)+"'";
				}

				strSQL=strSQL+" WHERE transferid='"+StringConvert.ToSqlString(TRANSFERID)+"'";
				
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bRet=true;
				}
				catch( System.Exception e )
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				bRet=Insert();
			}
	
			return bRet;
		}

		/// <summary>
		/// 更新数据库中记录，根据客户端数据集DataView中数据自动判断要更新的内容
		/// </summary>
		/// <param name="dv">客户端数据集</param>
		/// <returns>更新成功返回true,失败返回false</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet=false;
			
			try
			{
				ArrayList arrField=new ArrayList();
				// The fields are those listed in Transfer1EnColumn.Columns that also exist in the
				// view's table, except the key, which appears only in WHERE or the INSERT column
				// head.
				for(int i=0;i<Transfer1EnColumn.Columns.Length;i++)
				{
					if(Transfer1EnColumn.Columns[i]!="transferid" && dv.Table.Columns[Transfer1EnColumn.Columns[i]]!=null)
					{
						arrField.Add(Transfer1EnColumn.Columns[i]);
					}
				}
				// One transaction covers updates, inserts and deletes, so an exception in any
				// phase rolls all of them back in the catch.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Each change to RowStateFilter re-filters dv, so dv.Count and dv[i] cover only
				// rows in that state.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;

				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["transferid"].ToString().Trim().Length>0)
					{
						string strSQL="UPDATE t_transfer1 SET ";
						
						for(int j=0;j<arrField.Count;j++)
						{
							if(j>0)
							{
								strSQL+=",";
							}
							// Blank values become SQL null. Other values are trimmed, so ' 12 ' is
							// stored as '12'.
							if(dv[i][arrField[j].ToString()].ToString().Trim().Length==0)
							{
								strSQL+=arrField[j]+"=null";
							}
							else
							{
								strSQL+=arrField[j]+"='"+StringConvert.ToSqlString(dv[i][arrField[j].ToString()].ToString().Trim())+"'";
							}
						}
						strSQL+=" WHERE transferid='"+StringConvert.ToSqlString(dv[i]["transferid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					}
				}

				dv.RowStateFilter=DataViewRowState.Added;
				if(dv.Count>0)
				{
					// One id is fetched per added row, and strIDs[i] is used only when the i-th
					// added row has an empty key.
					string[] strIDs=DBAccessFactory.GetDBAccess().GetNewIds("t_transfer1",dv.Count);
					for(int i=0;i<dv.Count;i++)
					{
						string strSQL="INSERT INTO t_transfer1 (transferid";
						
						for(int j=0;j<arrField.Count;j++)
						{
							strSQL+=",";
							strSQL+=arrField[j];
						}
						if(dv[i]["transferid"].ToString().Length==0) dv[i]["transferid"]=strIDs[i];
						strSQL+=") VALUES ('"+StringConvert.ToSqlString(dv[i]["transferid"].ToString())+"'";

						for(int j=0;j<arrField.Count;j++)
						{
							strSQL+=",";
							if(dv[i][arrField[j].ToString()].ToString().Trim().Length==0)
							{
								strSQL+="null";
							}
							else
							{
								// Inserted values are tested for blankness but not trimmed.
								strSQL+="'"+StringConvert.ToSqlString(dv[i][arrField[j].ToString()].ToString())+"'";
							}
						}
						strSQL+=")";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					}
				}

				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					// Setting IDValue points Delete at this row but overwrites the object's own
					// TRANSFERID.
					IDValue=dv[i]["transferid"].ToString();
					// Delete catches and logs its own errors, so throwing here is what forces the
					// rollback.
					if(!Delete()) throw new System.Exception("删除记录失败");
				}
				
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Rows are accepted only after commit, so after a rollback the view keeps its
				// states and can be submitted again.
				dv.Table.AcceptChanges();
				
				bRet=true;
			}
			catch( System.Exception e )
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			// The default filter is restored on both paths, so the caller sees every current row.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bRet;
		}

		/// <summary>
		/// 插入一条新记录到数据库
		/// </summary>
		/// <returns>插入成功返回true,失败返回false</returns>
		public virtual bool Insert()
		{
			bool bRet=false;

			// Any existing TRANSFERID is always replaced by NewID.
			TRANSFERID=NewID;

			string strSQL="INSERT INTO t_transfer1(";
			string strValues=") VALUES (";

			if(TRANSFERID!=null && TRANSFERID.Trim().Length>0)
			{
				strSQL+="transferid";
				strValues+="'"+StringConvert.ToSqlString(TRANSFERID)+"'";
			}
			// The comma-prefixed pattern relies on transferid being first and non-empty. A null
			// property is simply left out of the INSERT.
			if(TRANSFERNO!=null)
			{
				strSQL+=",";
				strValues+=",";
				strSQL+="transferno";
				strValues=strValues+"'"+StringConvert.ToSqlString(TRANSFERNO)+"'";
			}
			if(TRANSFERNAME!=null)
			{
				strSQL+=",";
				strValues+=",";
				strSQL+="transfername";
				strValues=strValues+"'"+StringConvert.ToSqlString(TRANSFERNAME)+"'";
			}
			if(EFFECTDATE!=null)
			{
				strSQL+=",";
				strValues+=",";
				strSQL+="effectdate";
				strValues=strValues+"'"+StringConvert.ToSqlString(EFFECTDATE)+"'";
			}
			if(STATUS!=null)
			{
				strSQL+=",";
				strValues+=",";
				strSQL+="status";
				strValues=strValues+"'"+StringConvert.ToSqlString(STATUS)+"'";
			}
			if(AUDITOR!=null)
			{
				strSQL+=",";
				strValues+=",";
				strSQL+="auditor";
				strValues=strValues+"'"+StringConvert.ToSqlString(AUDITOR)+"'";
			}
			if(DESCRIPTION!=null)
			{
				strSQL+=",";
				strValues+=",";
				strSQL+="description";
				strValues=strValues+"'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			if(SUBMITDATE!=null)
			{
				strSQL+=",";
				strValues+=",";
				strSQL+="submitdate";
				strValues=strValues+"'"+StringConvert.ToSqlString(SUBMITDATE)+"'";
			}

			strSQL+=strValues+")";

			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bRet=true;
			}
			catch( System.Exception e )
			{
				ProcessException("插入记录失败",e.Message);
			}
			
			return bRet;
		}

		/// <summary>
		/// 根据客户端数据集DataView中数据将新数据插入到数据库
		/// </summary>
		/// <param name="dv">客户端数据集</param>
		/// <returns>插入成功返回true,失败返回false</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet=false;
			
			// A null or empty view returns false without logging or opening a transaction.
			if(dv==null || dv.Count==0)
			{
				return false;
			}

			try
			{
				ArrayList arrField=new ArrayList();
				// One id is fetched per row, but a row that already has a key leaves its id
				// unused.
				string[] strIDs=DBAccessFactory.GetDBAccess().GetNewIds("t_transfer1",dv.Count);
				
				for(int i=0;i<Transfer1EnColumn.Columns.Length;i++)
				{
					// Unlike UpdateRows, transferid is included here because it is part of the
					// INSERT.
					if(dv.Table.Columns[Transfer1EnColumn.Columns[i]]!=null)
					{
						arrField.Add(Transfer1EnColumn.Columns[i]);
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();

				for(int i=0;i<dv.Count;i++)
				{
					string strSQL="INSERT INTO t_transfer1 (";

					for(int j=0;j<arrField.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";
						}
						strSQL+=arrField[j];
					}
					strSQL+=") VALUES (";
					
					// A DBNull key prints as an empty string, so that row is filled with
					// strIDs[i].
					if(dv[i]["transferid"]==null || dv[i]["transferid"].ToString().Length==0) dv[i]["transferid"]=strIDs[i];

					for(int j=0;j<arrField.Count;j++)
					{
						if(j>0)
						{
							strSQL+=",";
						}
						if(dv[i][arrField[j].ToString()].ToString().Trim().Length==0)
						{
							strSQL+="null";
						}
						else
						{
							strSQL+="'"+StringConvert.ToSqlString(dv[i][arrField[j].ToString()].ToString())+"'";
						}
					}
					strSQL+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
				
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Marking the rows unchanged keeps a later UpdateRows from inserting them again.
				dv.Table.AcceptChanges();
				
				bRet=true;
			}
			catch( System.Exception e )
			{
				// This rolls back every insert made by this call, but ids already written into dv
				// stay there.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			
			return bRet;
		}
		#endregion
	}
}
