/*
 * Maps rows of the t_document table onto a business object whose fields are all strings, and reads
 * and writes them through SQL text built by concatenation and run on
 * DBAccessFactory.GetDBAccess(). The single-record methods Retrieve, Update, Insert and Delete act
 * on the current property values keyed by DOCUMENTID; Update turns into Insert when the key is
 * blank, and Insert takes its key from NewID. UpdateRows and InsertRows walk a DataView inside one
 * transaction and accept the table's changes only when every statement succeeded. No method
 * rethrows: each catches exceptions, reports them through ProcessException, and signals failure by
 * its return value.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.db;
using rennenex.util;
using rennenex.business;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	public class DefaultDocumentBO : DefaultDocumentBI
	{
		#region private members
		private string documentid;
		private string employeeid;
		private string documentname;
		private string documenttype;
		private string filename;
		private string iscopied;
		private string reminderdate;
		private string createdate;
		private string changedate;
		private string description;
		private string associatedid;
		private string newid;
		#endregion

		#region properties
		public string DOCUMENTID
		{
			get
			{
				return documentid;
			}
			set
			{
				documentid=value;
			}
		}
		public string EMPLOYEEID
		{
			get
			{
				return employeeid;
			}
			set
			{
				employeeid=value;
			}
		}
		public string DOCUMENTNAME
		{
			get
			{
				return documentname;
			}
			set
			{
				documentname=value;
			}
		}
		public string DOCUMENTTYPE
		{
			get
			{
				return documenttype;
			}
			set
			{
				documenttype=value;
			}
		}
		public string FILENAME
		{
			get
			{
				return filename;
			}
			set
			{
				filename=value;
			}
		}
		public string ISCOPIED
		{
			get
			{
				return iscopied;
			}
			set
			{
				iscopied=value;
			}
		}
		public string REMINDERDATE
		{
			get
			{
				return reminderdate;
			}
			set
			{
				reminderdate=value;
			}
		}
		public string CREATEDATE
		{
			get
			{
				return createdate;
			}
			set
			{
				createdate=value;
			}
		}
		public string CHANGEDATE
		{
			get
			{
				return changedate;
			}
			set
			{
				changedate=value;
			}
		}
		public string DESCRIPTION
		{
			get
			{
				return description;
			}
			set
			{
				description=value;
			}
		}
		public string ASSOCIATEDID
		{
			get
			{
				return associatedid;
			}
			set
			{
				associatedid=value;
			}
		}
		/// <summary>
		/// Defaults to true, so QueryByCondition sets the column captions unless a caller turns
		/// this off first.
		/// </summary>
		private bool bChinese=true;
		public bool IsShowChineseColumnName
		{
			get
			{
				return this.bChinese;
			}
			set
			{
				this.bChinese=value;
			}
		}

		/// <summary>
		/// Same backing field as DOCUMENTID; UpdateRows sets the key through this before calling
		/// Delete.
		/// </summary>
		public string IDValue
		{
			get
			{
				return this.documentid;
			}
			set
			{
				this.documentid=value;
			}
		}
		/// <summary>
		/// A value assigned here is handed out once: the next get returns it and clears it, so a
		/// later get asks the database again. Example: after NewID="A", the first read gives "A"
		/// and the second calls GetNewId("t_document").
		/// </summary>
		public virtual string NewID
		{
			get
			{
				if(newid!=null)
				{
					string ls_NewID=newid;
					newid=null;
					return ls_NewID;
				}
				else
				{
					return rennenex.db.DBAccessFactory.GetDBAccess().GetNewId("t_document");
				}
			}
			set
			{
				newid=value;
			}
		}
		#endregion

		#region Basic methods
		#region QueryByCondition
		/// <summary>
		/// strWhere is appended after WHERE exactly as given; null or empty returns the whole
		/// table. Returns null if the query or a caption assignment throws, after the error has
		/// been reported.
		/// </summary>
		public virtual DataView QueryByCondition(  string strWhere)
		{
			DataView ResultSet=null;

			try
			{
				string Sql = "SELECT documentid,employeeid,documentname,documenttype,filename,iscopied,reminderdate,createdate,changedate,description,associatedid FROM t_document";
				if(strWhere!=null && strWhere.Length>0)
				{
					Sql+=" WHERE " + strWhere;
				}
				ResultSet=(DBAccessFactory.GetDBAccess().QueryDataView(Sql,"t_document"));
				if(IsShowChineseColumnName)
				{
					ResultSet.Table.Columns["documentid"].Caption="关联文档编号";
					ResultSet.Table.Columns["employeeid"].Caption="员工编号";
					ResultSet.Table.Columns["documentname"].Caption="关联文档名称";
					ResultSet.Table.Columns["documenttype"].Caption="文档类型";
					ResultSet.Table.Columns["filename"].Caption="文件名";
					ResultSet.Table.Columns["iscopied"].Caption="是否拷贝";
					ResultSet.Table.Columns["reminderdate"].Caption="提醒日期";
					ResultSet.Table.Columns["createdate"].Caption="创建日期";
					ResultSet.Table.Columns["changedate"].Caption="修改日期";
					ResultSet.Table.Columns["description"].Caption="备注";
					ResultSet.Table.Columns["associatedid"].Caption="关联编号";
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}


			return ResultSet;
		}
		#endregion

		#region retrieve
		/// <summary>
		/// Looks up the row whose documentid equals the current DOCUMENTID and, when found,
		/// overwrites every property with that row's values. Returns false both when no row matches
		/// and when the query fails.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool Result=false;

			try
			{
				string Sql ="SELECT documentid,employeeid,documentname,documenttype,filename,iscopied,reminderdate,createdate,changedate,description,associatedid FROM t_document WHERE documentid='"+StringConvert.ToSqlString(DOCUMENTID)+"'";

				object[] ls_Result=DBAccessFactory.GetDBAccess().QueryOneRecord(Sql);

				if(ls_Result!=null)
				{
					// Indexes follow the SELECT column order above; ToString turns a database null
					// into an empty string, not a null property.
					DOCUMENTID=ls_Result[0].ToString();
					EMPLOYEEID=ls_Result[1].ToString();
					DOCUMENTNAME=ls_Result[2].ToString();
					DOCUMENTTYPE=ls_Result[3].ToString();
					FILENAME=ls_Result[4].ToString();
					ISCOPIED=ls_Result[5].ToString();
					REMINDERDATE=ls_Result[6].ToString();
					CREATEDATE=ls_Result[7].ToString();
					CHANGEDATE=ls_Result[8].ToString();
					DESCRIPTION=ls_Result[9].ToString();
					ASSOCIATEDID=ls_Result[10].ToString();
					Result=true;
				}

			}
			catch(Exception ex)
			{
				ProcessException("检索单条记录失败", ex.Message);
			}

			return Result;
		}
		#endregion

		#region GetCountByCondition()
		/// <summary>
		/// Returns -1 when the query fails or yields no record, so callers can tell failure from a
		/// real count of 0.
		/// </summary>
		public virtual int GetCountByCondition(  string strWhere)
		{
			int ResultCount=-1;

			try
			{
				string Sql="SELECT COUNT(*) FROM t_document";
				if(strWhere!=null && strWhere.Length>0) Sql+=" WHERE "+strWhere;


				object[] ls_Result = DBAccessFactory.GetDBAccess().QueryOneRecord(Sql);

				if(ls_Result!=null)
				{
					return Convert.ToInt32(ls_Result[0].ToString());
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件查询记录数失败", ex.Message);
			}
			return ResultCount;
		}
		#endregion

		#region delete
		/// <summary>
		/// Does nothing and returns false for a null or empty key. Returns true once the statement
		/// runs, whether or not a row matched.
		/// </summary>
		public virtual bool Delete()
		{
			bool Result=false;
			if(DOCUMENTID !=null && DOCUMENTID.Length>0)
			{
				try
				{
					string Sql="DELETE FROM t_document WHERE documentid='"+StringConvert.ToSqlString(DOCUMENTID)+"'";

					DBAccessFactory.GetDBAccess().ExecNonQuery(Sql);

					Result=true;
				}
				catch(Exception ex)
				{
					ProcessException("删除记录失败", ex.Message);
				}
			}
			return Result;
		}
		#endregion

		#region DeleteByCondition
		/// <summary>
		/// With a null or empty condition no WHERE is added and every row of t_document is deleted.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool Result = false;

			try
			{
				string Sql = "DELETE FROM t_document";
				if(strWhere !=null && strWhere.Length>0) Sql+=" WHERE " + strWhere;

				DBAccessFactory.GetDBAccess().ExecNonQuery(Sql);

				Result=true;
			}
			catch (Exception ex)
			{
				ProcessException("根据条件删除记录失败", ex.Message);
			}

			return Result;
		}
		#endregion

		#region update
		/// <summary>
		/// Writes the current properties to the row with this DOCUMENTID; a blank or
		/// whitespace-only key sends the call to Insert, which assigns a fresh key.
		/// </summary>
		public virtual bool Update()
		{
			bool Result=false;

			if (DOCUMENTID != null && DOCUMENTID.Trim().Length > 0)
			{
				string Sql = "UPDATE t_document SET ";

				// documentid is always written first, which lets every later column start with a
				// comma.
				if (DOCUMENTID != null)
				{
					Sql+="documentid='"+StringConvert.ToSqlString(DOCUMENTID)+"'";
				}

				// A null property leaves its column unchanged; an empty string is written as an
				// empty string, except for the two columns handled below.
				if (EMPLOYEEID != null)
				{
					Sql+="," ;
					Sql+="employeeid='"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
				}

				if (DOCUMENTNAME != null)
				{
					Sql+="," ;
					Sql+="documentname='"+StringConvert.ToSqlString(DOCUMENTNAME)+"'";
				}

				if (DOCUMENTTYPE != null)
				{
					Sql+="," ;
					Sql+="documenttype='"+StringConvert.ToSqlString(DOCUMENTTYPE)+"'";
				}

				if (FILENAME != null)
				{
					Sql+="," ;
					Sql+="filename='"+StringConvert.ToSqlString(FILENAME)+"'";
				}

				// A blank ISCOPIED is skipped entirely rather than written, so the stored value is
				// kept.
				if (ISCOPIED != null && ISCOPIED.Trim().Length>0)
				{
					Sql+="," ;
					Sql+="iscopied='"+StringConvert.ToSqlString(ISCOPIED)+"'";
				}

				if (REMINDERDATE != null)
				{
					Sql+="," ;
					// A blank REMINDERDATE clears the column to SQL null instead of storing an
					// empty string.
					Sql+="reminderdate="+(REMINDERDATE.Trim().Length==0?"null":"'"+StringConvert.ToSqlString(REMINDERDATE)+"'");
				}

				if (CREATEDATE != null)
				{
					Sql+="," ;
					Sql+="createdate='"+StringConvert.ToSqlString(CREATEDATE)+"'";
				}

				if (CHANGEDATE != null)
				{
					Sql+="," ;
					Sql+="changedate='"+StringConvert.ToSqlString(CHANGEDATE)+"'";
				}

				if (DESCRIPTION != null)
				{
					Sql+="," ;
					Sql+="description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}

				if (ASSOCIATEDID != null)
				{
					Sql+="," ;
					Sql+="associatedid='"+StringConvert.ToSqlString(ASSOCIATEDID)+"'";
				}


				Sql+=" WHERE documentid='"+StringConvert.ToSqlString(DOCUMENTID)+"'";


				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(Sql);

					Result=true;
				}
				catch (Exception ex)
				{
					ProcessException("更新记录失败", ex.Message);
				}
			}else
			{
				Result=Insert();
			}
			return Result;

		}
		#endregion
		#region UpdateRows
		/// <summary>
		/// Saves every pending change in the view inside one transaction, in three passes selected
		/// by RowStateFilter: modified rows become UPDATEs, added rows INSERTs, deleted rows calls
		/// to Delete.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool Result = false;

			try
			{
				ArrayList cols = new ArrayList();
				// Collects the columns of DocumentEnColumn.Columns that the view's table actually
				// has, leaving out documentid, which is handled separately as the key.
				for(int i = 0;i < DocumentEnColumn.Columns.Length; i++)
				{
					if(DocumentEnColumn.Columns[i] != "documentid")
					{
						if(dv.Table.Columns[DocumentEnColumn.Columns[i]] !=null)
						{
							cols.Add(DocumentEnColumn.Columns[i]);
						}
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					// Modified rows whose key is blank are skipped rather than updated.
					if(dv[i]["documentid"].ToString().Trim().Length > 0)
					{

							string Sql = "UPDATE t_document SET ";
							for(int j = 0; j < cols.Count; j++)
							{
								if(j>0)
								{
									Sql+=",";
								}
								// Blank cells become null; other values are trimmed before being
								// written. Example: employeeid "" and description " x " give
								// employeeid=null,description='x' after ToSqlString.
								if(dv[i][cols[j].ToString()].ToString().Trim().Length==0)
								{
									Sql+=cols[j] + "=null";
								}else
								{
									Sql+=cols[j] + "='" + StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString().Trim()) + "'";
								}
							}
							Sql +=" WHERE documentid='" + StringConvert.ToSqlString(dv[i]["documentid"].ToString()) + "'";

							DBAccessFactory.GetDBAccess().ExecNonQuery(Sql);


					}
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					string Sql = "INSERT INTO t_document (documentid";
					for(int j = 0; j<cols.Count; j++)
					{
						Sql+=",";
						Sql+=cols[j];
					}
					// A new row with no key gets one from NewID, and the key is written back into
					// the row so the caller sees it after the save.
					if(dv[i]["documentid"].ToString().Length==0)
						dv[i]["documentid"] = NewID;
					Sql+=") VALUES ('" + StringConvert.ToSqlString(dv[i]["documentid"].ToString()) + "'";
					for(int j = 0; j<cols.Count; j++)
					{
						Sql+=",";
						if(dv[i][cols[j].ToString()].ToString().Trim().Length==0)
						{
							Sql+="null";
						}else
						{
							// Unlike the UPDATE pass, non-blank values are inserted untrimmed.
							Sql+="'" + StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString()) + "'";
						}
					}
					Sql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(Sql);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
						// Delete swallows its own errors and returns false, so the throw here is
						// what reaches the catch and rolls back the whole batch; the object's
						// DOCUMENTID is left at the last deleted key.
						this.IDValue = dv[i]["documentid"].ToString();
						if(!Delete())
							throw new Exception("删除记录失败");
				}
				// AcceptChanges runs only after the commit, so on failure the row states stay
				// pending and the same view can be saved again.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();

				Result=true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// The filter is reset on both success and failure, because the passes above leave it
			// at Deleted.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return Result;
		}

		#endregion
		#region insert
		/// <summary>
		/// Always replaces DOCUMENTID with NewID before building the statement, so any key set by
		/// the caller is overwritten unless it was given through NewID.
		/// </summary>
		public virtual bool Insert()
		{
			bool Result=false;
			DOCUMENTID=NewID;

			string Sql="INSERT INTO t_document(";
			string ValuesStr=") VALUES (";

			if(DOCUMENTID !=null)
			{
                Sql+="documentid";
				ValuesStr+="'"+StringConvert.ToSqlString(DOCUMENTID)+"'";
			}

			if(EMPLOYEEID !=null)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="employeeid";
				ValuesStr+="'"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
			}

			if(DOCUMENTNAME !=null)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="documentname";
				ValuesStr+="'"+StringConvert.ToSqlString(DOCUMENTNAME)+"'";
			}

			if(DOCUMENTTYPE !=null)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="documenttype";
				ValuesStr+="'"+StringConvert.ToSqlString(DOCUMENTTYPE)+"'";
			}

			if(FILENAME !=null)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="filename";
				ValuesStr+="'"+StringConvert.ToSqlString(FILENAME)+"'";
			}

			// Null properties are left out of the column list so the database defaults apply;
			// blank ISCOPIED is left out too, and blank REMINDERDATE is inserted as null.
			if(ISCOPIED !=null && ISCOPIED.Trim().Length>0)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="iscopied";
				ValuesStr+="'"+StringConvert.ToSqlString(ISCOPIED)+"'";
			}

			if(REMINDERDATE !=null)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="reminderdate";
				ValuesStr+=(REMINDERDATE.Trim().Length==0?"null":"'"+StringConvert.ToSqlString(REMINDERDATE)+"'");
			}

			if(CREATEDATE !=null)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="createdate";
				ValuesStr+="'"+StringConvert.ToSqlString(CREATEDATE)+"'";
			}

			if(CHANGEDATE !=null)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="changedate";
				ValuesStr+="'"+StringConvert.ToSqlString(CHANGEDATE)+"'";
			}

			if(DESCRIPTION !=null)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="description";
				ValuesStr+="'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}

			if(ASSOCIATEDID !=null)
			{
				Sql+=",";
				ValuesStr+=",";
                Sql+="associatedid";
				ValuesStr+="'"+StringConvert.ToSqlString(ASSOCIATEDID)+"'";
			}


			Sql+=ValuesStr +")";

			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(Sql);

				Result=true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败", ex.Message);
			}

			return Result;
		}
		#endregion
		#region InsertRows
		/// <summary>
		/// Inserts every row the view currently shows, regardless of row state, in one transaction.
		/// Unlike UpdateRows, documentid is part of the column list when the table has it.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool Result = false;

			try
			{
				ArrayList cols = new ArrayList();
				for(int i = 0; i < DocumentEnColumn.Columns.Length; i++)
				{
					if(dv.Table.Columns[DocumentEnColumn.Columns[i]] !=null)
					{
						cols.Add(DocumentEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					string Sql = "INSERT INTO t_document (";
					for(int j = 0; j < cols.Count; j++)
					{
						if(j>0)
						{
							Sql+=",";
						}
						Sql += cols[j];
					}
					Sql +=") VALUES (";
					// The generated key is stored in the row before the values are read, so the
					// VALUES list picks it up.
					if(dv[i]["documentid"] == null || dv[i]["documentid"].ToString().Length==0)
						dv[i]["documentid"] = NewID;
					for(int j = 0; j< cols.Count; j++)
					{
						if(j>0)
						{
							Sql+=",";
						}
						if(dv[i][cols[j].ToString()].ToString().Trim().Length==0)
						{
							Sql+="null";
						}else
						{
							Sql+="'" + StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString()) + "'";
						}
					}
					Sql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(Sql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();

				Result=true;
			}
			catch (Exception ex)
			{
				// Any failed insert rolls back all rows of the batch, and the rows keep their
				// unaccepted state.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", ex.Message);
			}
			return Result;
		}
		#endregion
		#endregion
		#region MessageProcess
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Raises FireBusinessError with the exception message and a description of the failed
		/// operation; every method here calls it from its catch block instead of rethrowing.
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{

			this.FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg,  strOperateInfo));


		}
		#endregion
		#region Constructor
		/// <summary>
		/// Subscribes the logging handler so each raised error is logged, whatever other listeners
		/// callers add.
		/// </summary>
		public DefaultDocumentBO()
		{

			this.FireBusinessError +=new BusinessErrorEventHandler(OnFireBusinessError);

		}
		#endregion
		#region events handler
		/// <summary>
		/// Logs only the error message; the operation description carried in the event arguments is
		/// not written.
		/// </summary>
		protected void OnFireBusinessError(Object sender, BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		#endregion
	}
}
