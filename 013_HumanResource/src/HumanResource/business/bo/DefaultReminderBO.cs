/*
 * Maps one row of the t_reminder table onto string properties and reads, counts, inserts, updates
 * and deletes those rows with SQL text built in each method and run through
 * DBAccessFactory.GetDBAccess(). Single-row methods (Retrieve, Update, Insert, Delete) act on the
 * object's own fields, with REMINDERID as the key. Batch methods (UpdateRows, InsertRows) apply
 * DataView row changes inside one database transaction. Every failure is caught, passed through
 * ProcessException to the FireBusinessError event, and logged by the handler the constructor
 * attaches, so callers see only a false, null or -1 result.
 */
using System;
using System.Collections;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using humanresource.business.bi;
using rennenex.util;
using rennenex.db;


namespace humanresource.business.bo{
	public class DefaultReminderBO : DefaultReminderBI{
		#region fields
		/// <summary>
		/// Each field holds one t_reminder column as text; null means "not set", which Update and
		/// Insert use to leave that column out of their SQL.
		/// </summary>
		private string reminderid;
		private string userid;
		private string remindername;
		private string remindertype;
		private string reminderdate;
		private string enddate;
		private string alertdate;
		private string repeattype;
		private string associatedid;
		private string isalert;
		private string description;
		private string alerttime;
		private string islunardate;
		private string employeeid;
		#endregion
		/// <summary>
		/// One-shot override for NewID; it is cleared the first time it is read.
		/// </summary>
		private string newid=null;
		/// <summary>
		/// Default true, so QueryByCondition sets the Chinese column captions unless a caller turns
		/// this off.
		/// </summary>
		private bool bChinese=true;

        public event BusinessErrorEventHandler FireBusinessError;

		#region construction function

		/// <summary>
		/// The constructor
		/// </summary>
		public DefaultReminderBO(){
			// Subscribing here gives FireBusinessError a handler before ProcessException first
			// raises it, so every reported error is written to the log.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Called from each catch block with a short operation text and the exception message; it
		/// raises the event instead of rethrowing.
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg){
			//Trigger a event FireBusinessError
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e){
			rennenex.business.Log.AddLog(e.ErrMsg);			
		}

		#endregion


		#region properties
		public string REMINDERID{
			get{
				return this.reminderid;
			}
			set{
				this.reminderid = value;
			}
		}

		public string USERID{
			get{
				return this.userid;
			}
			set{
				this.userid = value;
			}
		}

		public string REMINDERNAME{
			get{
				return this.remindername;
			}
			set{
				this.remindername = value;
			}
		}

		public string REMINDERTYPE{
			get{
				return this.remindertype;
			}
			set{
				this.remindertype = value;
			}
		}

		public string REMINDERDATE{
			get{
				return this.reminderdate;
			}
			set{
				this.reminderdate = value;
			}
		}

		public string ENDDATE{
			get{
				return this.enddate;
			}
			set{
				this.enddate = value;
			}
		}

		public string ALERTDATE{
			get{
				return this.alertdate;
			}
			set{
				this.alertdate = value;
			}
		}

		public string REPEATTYPE{
			get{
				return this.repeattype;
			}
			set{
				this.repeattype = value;
			}
		}

		public string ASSOCIATEDID{
			get{
				return this.associatedid;
			}
			set{
				this.associatedid = value;
			}
		}

		public string ISALERT{
			get{
				return this.isalert;
			}
			set{
				this.isalert = value;
			}
		}

		public string DESCRIPTION{
			get{
				return this.description;
			}
			set{
				this.description = value;
			}
		}

		public string ALERTTIME{
			get{
				return this.alerttime;
			}
			set{
				this.alerttime = value;
			}
		}

		public string ISLUNARDATE{
			get{
				return this.islunardate;
			}
			set{
				this.islunardate = value;
			}
		}

		public string EMPLOYEEID{
			get{
				return this.employeeid;
			}
			set{
				this.employeeid = value;
			}
		}

		public bool IsShowChineseColumnName{
			get{return this.bChinese;}
			set{this.bChinese = value;}
		}

		#endregion


		#region  BusinessInterface methods

		/// <summary>
		/// Alias of REMINDERID; UpdateRows sets it to steer Delete at each deleted row.
		/// </summary>
		public string IDValue{
			get{
				return this.reminderid;
			}
			set{
				this.reminderid = value;
			}
		}

		public virtual string NewID{
			get{
				// With no override, asks the database for a fresh t_reminder id on every read;
				// with an override, returns it once, so a second read goes back to the database.
				if(newid==null) return DBAccessFactory.GetDBAccess().GetNewId("t_reminder");
				else{
					string id=newid;
					newid=null;
					return id;
				}
			}
			set{
				newid=value;
			}
		}

		/// <summary>
		/// Appends strWhere as raw SQL after WHERE only when it is non-empty, so null or "" returns
		/// the whole table. Returns null if the query or captioning fails.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere){
			DataView dv=null;
			try{
				string sql="SELECT reminderid,userid,remindername,remindertype,reminderdate,enddate,alertdate,repeattype,associatedid,isalert,description,alerttime,islunardate,employeeid FROM t_reminder";
				if(strWhere!=null && strWhere.Length>0){
					sql +=" WHERE " + strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_reminder");
				if(IsShowChineseColumnName){
					dv.Table.Columns["reminderid"].Caption="提醒编号";
					dv.Table.Columns["userid"].Caption="用户编号";
					dv.Table.Columns["remindername"].Caption="事件名称";
					dv.Table.Columns["remindertype"].Caption="事件类型";
					dv.Table.Columns["reminderdate"].Caption="事件日期";
					dv.Table.Columns["enddate"].Caption="结束日期";
					dv.Table.Columns["alertdate"].Caption="警告日期";
					dv.Table.Columns["repeattype"].Caption="重复类型";
					dv.Table.Columns["associatedid"].Caption="相关编号";
					dv.Table.Columns["isalert"].Caption="是否提醒";
					dv.Table.Columns["description"].Caption="描述";
					dv.Table.Columns["alerttime"].Caption="警告时间";
					dv.Table.Columns["islunardate"].Caption="是否阴历";
					dv.Table.Columns["employeeid"].Caption="员工编号";
				}
			}
			catch(Exception ex){
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}

		public virtual bool Retrieve(){
			bool bResult=false;
			try{
				// Appending "" turns a null REMINDERID into an empty string before it is quoted.
				string sql="SELECT reminderid,userid,remindername,remindertype,reminderdate,enddate,alertdate,repeattype,associatedid,isalert,description,alerttime,islunardate,employeeid FROM t_reminder WHERE reminderid='"+StringConvert.ToSqlString(REMINDERID+"")+"'";
				object[] objRecord=DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				// When no row matches, the method returns false and leaves every field as it was.
				if(objRecord!=null){
					// Column order here must match the SELECT list; NULL columns come back as
					// empty strings through DBNull.ToString, not as null.
					this.REMINDERID=objRecord[0].ToString();
					this.USERID=objRecord[1].ToString();
					this.REMINDERNAME=objRecord[2].ToString();
					this.REMINDERTYPE=objRecord[3].ToString();
					this.REMINDERDATE=objRecord[4].ToString();
					this.ENDDATE=objRecord[5].ToString();
					this.ALERTDATE=objRecord[6].ToString();
					this.REPEATTYPE=objRecord[7].ToString();
					this.ASSOCIATEDID=objRecord[8].ToString();
					this.ISALERT=objRecord[9].ToString();
					this.DESCRIPTION=objRecord[10].ToString();
					this.ALERTTIME=objRecord[11].ToString();
					this.ISLUNARDATE=objRecord[12].ToString();
					this.EMPLOYEEID=objRecord[13].ToString();
					bResult=true;
				}
			}
			catch(Exception ex){
				ProcessException("检索单条记录失败",ex.Message);
			}
			return bResult;
		}

		///<summary>
		///Get row count for special sql condition
		///</summary>
		///<param name="strWhere">SQL where condition</param>
		///<returns>row count number</returns>
		public virtual int GetCountByCondition(string strWhere){
			// Returns the COUNT(*) value, or -1 when the query fails or returns no record, so a
			// real count of zero stays distinguishable from an error.
			try{
				string sql="SELECT COUNT(*) FROM t_reminder";
				if(strWhere!=null && strWhere.Length>0)
					sql +=" WHERE " + strWhere;
				object[] objRecord=DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if(objRecord!=null){
					return Convert.ToInt32(objRecord[0].ToString());
				}
			}
			catch(Exception ex){
				ProcessException("根据条件查询记录数失败",ex.Message);
			}
			return -1;		
		}

		public virtual bool Delete(){
			bool bResult=false;
			// An empty or null key skips the DELETE and returns false without raising an error.
			if(this.REMINDERID!=null && this.REMINDERID.Length>0){
				try{
					string sql="DELETE FROM t_reminder WHERE reminderid='"+StringConvert.ToSqlString(REMINDERID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					bResult=true;
				}
				catch(Exception ex){
					ProcessException("删除记录失败",ex.Message);
				}				
			}
			return bResult;
		}

		///<summary>
		///Delete data by condition
		///</summary>
		///<param name="strWhere">SQL where condition</param>
		///<returns>true for successing</returns>
		public virtual bool DeleteByCondition(string strWhere){
			// A null or empty strWhere produces DELETE with no WHERE, which removes every row in
			// t_reminder.
			bool bResult=false;
			try{
				string sql="DELETE FROM t_reminder";
				if(strWhere!=null && strWhere.Length>0)
					sql +=" WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				bResult=true;
			}
			catch(Exception ex){
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bResult;
		}

		public virtual bool Update(){
			bool bResult=false;
			// A blank or whitespace-only key sends the call to Insert, so Update acts as a save
			// that creates the row when no id is set.
			if(this.REMINDERID!=null && this.REMINDERID.Trim().Length>0){
				string sql="UPDATE t_reminder SET ";
				// reminderid is always written first, which lets each later column start with a
				// comma; null properties are skipped and keep their stored values.
				if(REMINDERID!=null){
					sql += "reminderid='" + StringConvert.ToSqlString(REMINDERID)+"'";
				}
				if(USERID!=null){
					sql += ",";
					sql += "userid='" + StringConvert.ToSqlString(USERID)+"'";
				}
				if(REMINDERNAME!=null){
					sql += ",";
					sql += "remindername='" + StringConvert.ToSqlString(REMINDERNAME)+"'";
				}
				if(REMINDERTYPE!=null){
					sql += ",";
					sql += "remindertype='" + StringConvert.ToSqlString(REMINDERTYPE)+"'";
				}
				if(REMINDERDATE!=null){
					sql += ",";
					sql += "reminderdate='" + StringConvert.ToSqlString(REMINDERDATE)+"'";
				}
				if(ENDDATE!=null){
					sql += ",";
					sql += "enddate='" + StringConvert.ToSqlString(ENDDATE)+"'";
				}
				if(ALERTDATE!=null){
					sql += ",";
					sql += "alertdate='" + StringConvert.ToSqlString(ALERTDATE)+"'";
				}
				if(REPEATTYPE!=null){
					sql += ",";
					sql += "repeattype='" + StringConvert.ToSqlString(REPEATTYPE)+"'";
				}
				if(ASSOCIATEDID!=null){
					sql += ",";
					sql += "associatedid='" + StringConvert.ToSqlString(ASSOCIATEDID)+"'";
				}
				if(ISALERT!=null){
					sql += ",";
					sql += "isalert='" + StringConvert.ToSqlString(ISALERT)+"'";
				}
				if(DESCRIPTION!=null){
					sql += ",";
					sql += "description='" + StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				if(ALERTTIME!=null){
					sql += ",";
					sql += "alerttime='" + StringConvert.ToSqlString(ALERTTIME)+"'";
				}
				if(ISLUNARDATE!=null){
					sql += ",";
					sql += "islunardate='" + StringConvert.ToSqlString(ISLUNARDATE)+"'";
				}
				if(EMPLOYEEID!=null){
					sql += ",";
					sql += "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID)+"'";
				}

				// The key also appears in the SET list, so the row is rewritten with its own id.
				sql+=" WHERE reminderid='"+StringConvert.ToSqlString(REMINDERID)+"'";

				try{
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					bResult=true;
				}
				catch(Exception ex){
					ProcessException("更新记录失败",ex.Message);
				}
			}
			else{
				bResult=Insert();
			}
			return bResult;
		}

		public virtual bool UpdateRows(DataView dv){
			bool bResult=false;
			try{
				//Compute how many fields in a table
				ArrayList arrColumn=new ArrayList();
				// Builds the list of ReminderEnColumn columns that also exist in the view, leaving
				// out reminderid, which the UPDATE uses as key and the INSERT writes separately.
				for(int k=0; k<ReminderEnColumn.Columns.Length; k++){
					if((ReminderEnColumn.Columns[k]!="reminderid") && (dv.Table.Columns[ReminderEnColumn.Columns[k]]!=null)){
						arrColumn.Add(ReminderEnColumn.Columns[k]);
					}
				}
				// Everything from here to EndTransaction runs in one transaction; any exception
				// below rolls back all updates, inserts and deletes together.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				//Update rows
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string sql;
				for(int i=0;i<dv.Count;i++){
					if(dv[i]["reminderid"].ToString().Trim().Length>0){
						sql="UPDATE t_reminder SET ";
						for(int j=0;j<arrColumn.Count;j++){
							if(j>0){
								sql +=",";
							}
							// Values that are empty after trimming are stored as SQL null; others
							// are stored trimmed, so "  x " is written as "x".
							if(dv[i][arrColumn[j].ToString()].ToString().Trim().Length==0){
								sql += arrColumn[j] + "=null";
							}
							else{
								sql += arrColumn[j] + "='" + StringConvert.ToSqlString(dv[i][arrColumn[j].ToString()].ToString().Trim()) + "'";
							}
						}
						sql += " WHERE reminderid='" + StringConvert.ToSqlString(dv[i]["reminderid"].ToString()) + "'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					}
				}
				//Insert rows
				dv.RowStateFilter=DataViewRowState.Added;
				if(dv.Count>0){
					string[] arrNewId;
					// Fetches one id per added row up front; row i uses arrNewId[i] only when its
					// own reminderid is empty. For example, with 3 added rows where only row 1 has
					// no id, 3 ids are fetched and row 1 gets arrNewId[1].
					arrNewId=DBAccessFactory.GetDBAccess().GetNewIds("t_reminder",dv.Count);
					for(int i=0;i<dv.Count;i++){
						sql="INSERT INTO t_reminder (reminderid";
						for(int j=0;j<arrColumn.Count;j++){
							sql +=",";
							sql +=arrColumn[j];
						}
						if(dv[i]["reminderid"].ToString().Length==0)dv[i]["reminderid"]=arrNewId[i];
						sql += ") VALUES ('" + StringConvert.ToSqlString(dv[i]["reminderid"].ToString()) + "'";
						for(int j=0;j<arrColumn.Count;j++){
							sql +=",";
							// Unlike the update loop, non-blank values are written untrimmed here;
							// whitespace-only values still become null.
							if(dv[i][arrColumn[j].ToString()].ToString().Trim().Length==0){
								sql +="null";
							}
							else{
								sql += "'" + StringConvert.ToSqlString(dv[i][arrColumn[j].ToString()].ToString()) + "'";
							}
						}
						sql +=")";
						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					}
				}
				//Delete rows
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++){
					// Routes each deleted row through Delete by overwriting this object's
					// REMINDERID, so the object's key is left at the last deleted id.
					IDValue=dv[i]["reminderid"].ToString();
					// Delete swallows its own errors and returns false, so this throw is what
					// turns a failed delete into a rollback of the whole batch.
					if(!this.Delete()) throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after commit, so after a rollback the view keeps its
				// pending row states and the batch can be retried.
				dv.Table.AcceptChanges();
				bResult=true;
			}
			catch(Exception ex){
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			// Runs on success and failure alike, returning the view to showing current rows after
			// the filters used above.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bResult;
		}

		public virtual bool Insert(){
			bool bResult=false;
			// Any id already on the object is replaced by NewID, which is either the one-shot
			// override or a database-generated id.
			this.REMINDERID = this.NewID;
			string sql="INSERT INTO t_reminder(";
			string strValue=") VALUES (";
			// reminderid is written first with no leading comma; each later column adds a comma to
			// both the column list and the value list, so the two stay aligned.
			if(REMINDERID!=null){
				sql += "reminderid";
				strValue += "'"+StringConvert.ToSqlString(REMINDERID)+"'";
			}
			if(USERID!=null){
				sql += ",";
				strValue += ",";
				sql += "userid";
				strValue += "'"+StringConvert.ToSqlString(USERID)+"'";
			}
			if(REMINDERNAME!=null){
				sql += ",";
				strValue += ",";
				sql += "remindername";
				strValue += "'"+StringConvert.ToSqlString(REMINDERNAME)+"'";
			}
			if(REMINDERTYPE!=null){
				sql += ",";
				strValue += ",";
				sql += "remindertype";
				strValue += "'"+StringConvert.ToSqlString(REMINDERTYPE)+"'";
			}
			if(REMINDERDATE!=null){
				sql += ",";
				strValue += ",";
				sql += "reminderdate";
				strValue += "'"+StringConvert.ToSqlString(REMINDERDATE)+"'";
			}
			if(ENDDATE!=null){
				sql += ",";
				strValue += ",";
				sql += "enddate";
				strValue += "'"+StringConvert.ToSqlString(ENDDATE)+"'";
			}
			if(ALERTDATE!=null){
				sql += ",";
				strValue += ",";
				sql += "alertdate";
				strValue += "'"+StringConvert.ToSqlString(ALERTDATE)+"'";
			}
			if(REPEATTYPE!=null){
				sql += ",";
				strValue += ",";
				sql += "repeattype";
				strValue += "'"+StringConvert.ToSqlString(REPEATTYPE)+"'";
			}
			if(ASSOCIATEDID!=null){
				sql += ",";
				strValue += ",";
				sql += "associatedid";
				strValue += "'"+StringConvert.ToSqlString(ASSOCIATEDID)+"'";
			}
			if(ISALERT!=null){
				sql += ",";
				strValue += ",";
				sql += "isalert";
				strValue += "'"+StringConvert.ToSqlString(ISALERT)+"'";
			}
			if(DESCRIPTION!=null){
				sql += ",";
				strValue += ",";
				sql += "description";
				strValue += "'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			if(ALERTTIME!=null){
				sql += ",";
				strValue += ",";
				sql += "alerttime";
				strValue += "'"+StringConvert.ToSqlString(ALERTTIME)+"'";
			}
			if(ISLUNARDATE!=null){
				sql += ",";
				strValue += ",";
				sql += "islunardate";
				strValue += "'"+StringConvert.ToSqlString(ISLUNARDATE)+"'";
			}
			if(EMPLOYEEID!=null){
				sql += ",";
				strValue += ",";
				sql += "employeeid";
				strValue += "'"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
			}

			// The value list begins with ") VALUES (", which closes the column list as the two
			// strings are joined.
			sql += strValue + ")";
			try{
				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				bResult=true;
			}
			catch(Exception ex){
				ProcessException("插入记录失败",ex.Message);
			}
			return bResult;
		}

		///<summary>
		///Insert rows into database
		///</summary>
		///<param name="dv">The source data that insert into database</param>
		///<returns>true for successing</returns>
		public virtual bool InsertRows(DataView dv){
			bool bResult=false;
			// An empty or null view returns false at once, before any id is requested or
			// transaction opened.
			if(dv==null || dv.Count==0)return false;
			try{
				ArrayList arrColumn=new ArrayList();
				// One new id per row is fetched before the transaction begins, even for rows that
				// already carry their own reminderid.
				string[] arrNewId=DBAccessFactory.GetDBAccess().GetNewIds("t_reminder",dv.Count);
				for(int i=0;i<ReminderEnColumn.Columns.Length;i++){
					// Unlike UpdateRows, reminderid is kept in this list when the view has that
					// column, so it is written in its column order alongside the others.
					if(dv.Table.Columns[ReminderEnColumn.Columns[i]] != null){
						arrColumn.Add(ReminderEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for(int i=0;i<dv.Count;i++){
					string sql="INSERT INTO t_reminder (";
					for(int j=0;j<arrColumn.Count;j++){
						if(j>0){
							sql +=",";
						}
						sql +=arrColumn[j];
					}
					sql +=") VALUES (";
					// Fills a missing id in the view itself, so after commit the caller's rows
					// show the ids that were stored.
					if(dv[i]["reminderid"]==null || dv[i]["reminderid"].ToString().Length==0) dv[i]["reminderid"]=arrNewId[i];
					for(int j=0;j<arrColumn.Count;j++){
						if(j>0){
							sql +=",";
						}
						// Whitespace-only values become SQL null; other values are stored as-is
						// without trimming.
						if(dv[i][arrColumn[j].ToString()].ToString().Trim().Length==0){
							sql +="null";
						}
						else{
							sql += "'" + StringConvert.ToSqlString(dv[i][arrColumn[j].ToString()].ToString()) + "'";
						}
					}
					sql +=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bResult=true;
			}
			catch(Exception ex){
				// Any failed row rolls back every insert in the batch and leaves the view's row
				// states unaccepted.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return bResult;
		}
		#endregion
	}
}
