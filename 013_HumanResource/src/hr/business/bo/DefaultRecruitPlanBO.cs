/*
 * Keeps one t_recruitplan row in six string fields and builds SQL text by concatenation, running
 * it through DBAccessFactory.GetDBAccess(null). Retrieve, Insert, Update and Delete work on the
 * row keyed by recruitplanid, the field shared by RECRUITPLANID and IDValue. QueryByCondition,
 * GetCountByCondition and DeleteByCondition take a raw WHERE fragment, and InsertRows and
 * UpdateRows replay a DataView inside one transaction. Failures are caught and passed to
 * ProcessException, which raises FireBusinessError, so callers see false, null or -1 rather than
 * an exception.
 */
using System;
namespace hr.business.bo{
	public class DefaultRecruitPlanBO:hr.business.bi.DefaultRecruitPlanBI,rennenex.business.BusinessInterface,rennenex.business.common.BaseBI{
		/// <summary>
		/// A null field means "not set": Insert and Update leave null columns out of the SQL, and
		/// recruitplanid and recruityear are also left out when blank.
		/// </summary>
		private string recruitplanid;
		private string recruityear;
		private string deptid;
		private string recruitdesc;
		private string status;
		private string description;
		#region 数据成员属性

		public string RECRUITPLANID
		{
			get
			{
				return recruitplanid;
			}
			set
			{
				recruitplanid=value;
			}
		}

		public string RECRUITYEAR
		{
			get
			{
				return recruityear;
			}
			set
			{
				recruityear=value;
			}
		}

		public string DEPTID
		{
			get
			{
				return deptid;
			}
			set
			{
				deptid=value;
			}
		}

		public string RECRUITDESC
		{
			get
			{
				return recruitdesc;
			}
			set
			{
				recruitdesc=value;
			}
		}

		public string STATUS
		{
			get
			{
				return status;
			}
			set
			{
				status=value;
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
		#endregion

		#region 构造函数

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public DefaultRecruitPlanBO()
		{
			// Subscribing here gives FireBusinessError at least one handler, so raising it in
			// ProcessException does not hit a null delegate.
			FireBusinessError+=new rennenex.business.BusinessErrorEventHandler( OnFireBusinessError );

		}

		#endregion

		#region 成员变量和成员方法

		/// <summary>
		/// Packs the message and the operation description into event args; the default handler
		/// below logs only the message.
		/// </summary>
		protected void ProcessException( string strOperateInfo, string strErrMsg ){
			FireBusinessError(this,new rennenex.business.BusinessErrorEventArgs( strErrMsg, strOperateInfo ));
		}
		protected void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
		/// off.
		/// </summary>
		private bool bChinese = true ;
		public bool	IsShowChineseColumnName{
			set{
				bChinese = value ;
			}
			get{
				return bChinese ;
			}
		}

		public event rennenex.business.BusinessErrorEventHandler FireBusinessError;

		#endregion
		#region Interface Implementation

		/// <summary>
		/// Reads and writes the same field as RECRUITPLANID, so setting either one changes the key
		/// used by Retrieve, Update and Delete.
		/// </summary>
		public string IDValue
		{
			set{recruitplanid = value;}
			get{return (recruitplanid);}
		}

		/// <summary>
		/// One-shot override: a value set here is returned by the next read of NewID and then
		/// cleared.
		/// </summary>
		private string newid = null ;
		public virtual string NewID{
			get{
				// With no preset value, every read asks the database for a fresh t_recruitplan ID;
				// for example, after NewID = "P9" the first read gives "P9" and the second gives a
				// generated ID.
				if( newid == null )
					return rennenex.db.DBAccessFactory.GetDBAccess(null).GetNewId("t_recruitplan");
				else
				{
					string id = newid ;
					newid = null ;
					return(id);
				}
			}
			set{
				newid = value ;
			}
		}
		//查询：根据查询条件，返回DataView
		public virtual System.Data.DataView QueryByCondition(string strWhere){
			System.Data.DataView dv = null ;
			try
			{

				string strSql="SELECT recruitplanid,recruityear,deptid,recruitdesc,status,description FROM t_recruitplan";
				// A null or empty condition leaves out WHERE and returns every row; otherwise the
				// fragment is appended exactly as given.
				if((strWhere!=null) && (strWhere.Length>0)){
					strSql=strSql+" WHERE "+strWhere;
				}
				dv = rennenex.db.DBAccessFactory.GetDBAccess(null).QueryDataView(strSql,"t_recruitplan");
				// Only the captions change; the column names stay the lowercase database names, so
				// code that looks up columns by name keeps working.
				if(IsShowChineseColumnName){
					dv.Table.Columns["recruitplanid"].Caption="年度用人计划编号";
					dv.Table.Columns["recruityear"].Caption="年度";
					dv.Table.Columns["deptid"].Caption="部门编号";
					dv.Table.Columns["recruitdesc"].Caption="用人说明";
					dv.Table.Columns["status"].Caption="当前状态";
					dv.Table.Columns["description"].Caption="备注";
				}

			}
			catch( Exception ex )
			{
				this.ProcessException("检索数据集失败",ex.Message);

			}
			// Null when the query or the caption step threw; the error has already been reported.
			return dv ;
		}

		public virtual bool Retrieve()
		{
			bool bRes = false ;
			try
			{
				// The key comes from RECRUITPLANID and is passed through ToSqlString before it is
				// quoted.
				string strSql="SELECT recruitplanid,recruityear,deptid,recruitdesc,status,description FROM t_recruitplan WHERE recruitplanid='"+rennenex.util.StringConvert.ToSqlString(RECRUITPLANID)+"'";
				object[] oneRow = rennenex.db.DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
				// The values are read by position, so the order must match the SELECT list; when
				// no row is found, the fields keep their old values and the result is false.
				if(oneRow!=null){
					RECRUITPLANID=oneRow[0].ToString();
					RECRUITYEAR=oneRow[1].ToString();
					DEPTID=oneRow[2].ToString();
					RECRUITDESC=oneRow[3].ToString();
					STATUS=oneRow[4].ToString();
					DESCRIPTION=oneRow[5].ToString();
					bRes = true ;
				}
			}
			catch( Exception e )
			{
				this.ProcessException("检索单条记录失败",e.Message);

			}
			return(bRes);
		}
		public virtual int GetCountByCondition(string strWhere){
			try{
				string strSql = "SELECT COUNT(*) FROM t_recruitplan";
				if( (strWhere!=null)&&(strWhere.Length>0) )
					strSql=strSql + " WHERE "+strWhere;
				object[] cnt = rennenex.db.DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
				if(cnt!=null){
					return Convert.ToInt32(cnt[0].ToString());
				}
			}
			catch(Exception ex){
				this.ProcessException( "根据条件删除记录失败" ,ex.Message );

			}
			// -1 marks a failure or a missing result, which keeps it apart from a real count of 0.
			return -1;
		}
		public virtual bool Delete(){
			bool bRes = false ;
			// With an empty key nothing runs and the result is false, with no error raised.
			if((RECRUITPLANID!=null) && (RECRUITPLANID.Length>0)){
				try{

					string strSql = "DELETE FROM t_recruitplan WHERE recruitplanid='"+rennenex.util.StringConvert.ToSqlString(RECRUITPLANID)+"'";
					rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					bRes = true ;
				}
				catch( Exception ex){
					this.ProcessException("删除记录失败",ex.Message);

				}
			}
			return bRes ;

		}
		public virtual bool DeleteByCondition(string strWhere){
			bool bRes = false ;
			try{
				string strSql = "DELETE FROM t_recruitplan";
				// A null or empty condition drops the WHERE clause, so every row in t_recruitplan
				// is deleted.
				if( (strWhere!=null)&&(strWhere.Length>0) )
					strSql=strSql + " WHERE "
					+ strWhere;
				rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				bRes = true ;
			}
			catch(Exception ex){
				this.ProcessException( "根据条件删除记录失败" ,ex.Message );

			}
			return(bRes);
		}
		public virtual bool Update(){
			bool bRes = false ;
			// A blank or null key sends the call to Insert, so Update doubles as "save".
			if((recruitplanid!=null) && (recruitplanid.Trim().Length>0)){
				string strSql = "UPDATE t_recruitplan SET ";
				// The SET list starts with the key column, so each later column can simply prefix
				// a comma.
				if( (recruitplanid!=null) && (recruitplanid.Trim().Length>0) ){
					strSql=strSql + "recruitplanid='"+rennenex.util.StringConvert.ToSqlString(RECRUITPLANID)+"'";
				}
				if( (recruityear!=null) && (recruityear.Trim().Length>0) ){
					strSql+=",";
					strSql=strSql + "recruityear='"+rennenex.util.StringConvert.ToSqlString(RECRUITYEAR)+"'";
				}
				// These columns are written whenever they are non-null, even when empty: DEPTID =
				// "" stores '' rather than leaving the column alone.
				if( deptid!=null ){
					strSql+=",";
					strSql=strSql + "deptid='"+rennenex.util.StringConvert.ToSqlString(DEPTID)+"'";
				}
				if( recruitdesc!=null ){
					strSql+=",";
					strSql=strSql + "recruitdesc='"+rennenex.util.StringConvert.ToSqlString(RECRUITDESC)+"'";
				}
				if( status!=null ){
					strSql+=",";
					strSql=strSql + "status='"+rennenex.util.StringConvert.ToSqlString(STATUS)+"'";
				}
				if( description!=null ){
					strSql+=",";
					strSql=strSql + "description='"+rennenex.util.StringConvert.ToSqlString(DESCRIPTION)+"'";
				}



				strSql = strSql + " WHERE recruitplanid='"+ rennenex.util.StringConvert.ToSqlString(RECRUITPLANID) +"'";
				try{
					rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					bRes = true ;
				}
				catch( Exception e){
					this.ProcessException("更新记录失败",e.Message);

				}
			}else{
				bRes = Insert();
			}
			return(bRes);
		}
		public virtual bool UpdateRows(System.Data.DataView dv){
			bool bRes = false ;
			try{
				System.Collections.ArrayList al = new System.Collections.ArrayList();
				// Collects the known column names that the DataView actually has; only these are
				// written, in the order RecruitPlanEnColumn.Columns gives.
				for(int i=0;i<hr.business.bi.RecruitPlanEnColumn.Columns.Length;i++){
					if( dv.Table.Columns[hr.business.bi.RecruitPlanEnColumn.Columns[i]] != null )
					{
						al.Add(hr.business.bi.RecruitPlanEnColumn.Columns[i]);
					}
				}
				// Modified rows, then added rows, then deleted rows are replayed inside one
				// transaction; any exception rolls back all three passes.
				rennenex.db.DBAccessFactory.GetDBAccess(null).BeginTransaction();
				dv.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;
				string strSql ;
				for(int i=0;i<dv.Count;i++){
					// A modified row with a blank key is skipped rather than updated.
					if(dv[i]["recruitplanid"].ToString().Trim().Length>0){

						strSql = "UPDATE t_recruitplan SET ";
						for(int j=0;j<al.Count;j++){
							if(j>0){
								strSql+=",";
							}
							// Blank cells are written as SQL null, not as empty strings.
							if(dv[i][al[j].ToString()].ToString().Trim().Length==0){
								strSql=strSql+al[j]+"=null";
							}else{
								strSql=strSql+al[j]+"='"+ rennenex.util.StringConvert.ToSqlString(dv[i][al[j].ToString()].ToString().Trim()) +"'";
							}
						}
						strSql=strSql+ " WHERE recruitplanid='"+rennenex.util.StringConvert.ToSqlString(dv[i]["recruitplanid"].ToString())+"'";
						rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					}
				}
				dv.RowStateFilter = System.Data.DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++){
					strSql = "INSERT INTO t_recruitplan (";
					for(int j=0;j<al.Count;j++){
						if(j>0){
							strSql+=",";
						}
						strSql=strSql + al[j];
					}
					strSql+= ") VALUES (";
					// The generated ID is written back into the DataView row, so after the call
					// the caller sees the new key.
					if(dv[i]["recruitplanid"].ToString().Length==0)
						dv[i]["recruitplanid"] =NewID ;
					for(int j=0;j<al.Count;j++){
						if(j>0){
							strSql+=",";
						}
						if(dv[i][al[j].ToString()].ToString().Trim().Length==0){
							strSql=strSql+"null";
						}else{
							strSql=strSql+"'"+ rennenex.util.StringConvert.ToSqlString(dv[i][al[j].ToString()].ToString()) +"'";
						}
					}
					strSql += ")";
					rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				}
				// Under the Deleted filter the row views return the deleted rows' original values,
				// which is where the key comes from.
				dv.RowStateFilter = System.Data.DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++){
					// This overwrites the object's own key, so afterwards IDValue holds the last
					// deleted row's ID.
					this.IDValue=dv[i]["recruitplanid"].ToString();
					// Delete reports its own failure and returns false; throwing here turns that
					// into a rollback of the whole batch.
					if(!this.Delete())
						throw new Exception("删除记录失败");
				}
				rennenex.db.DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				bRes = true ;
			}catch(Exception e){
				rennenex.db.DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				this.ProcessException("更新多条记录失败",e.Message);

			}
			// Runs on success and on failure alike, so the caller's view shows current rows again.
			dv.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
			return(bRes);
		}
		public virtual bool Insert(){
			bool bRes = false;
			// Any key set beforehand through RECRUITPLANID is replaced; the only way to choose the
			// ID is to set NewID before calling.
			RECRUITPLANID = NewID;
			string strNames="INSERT INTO t_recruitplan(";
			string strValues =") VALUES (" ;

			if((RECRUITPLANID!=null) && (RECRUITPLANID.Trim().Length>0)){
				strNames=strNames+"recruitplanid";
				strValues=strValues+"'"+rennenex.util.StringConvert.ToSqlString(RECRUITPLANID)+"'";
			}
			if((RECRUITYEAR!=null) && (RECRUITYEAR.Trim().Length>0)){
				strNames+=",";
				strValues+=",";
				strNames=strNames+"recruityear";
				strValues=strValues+"'"+rennenex.util.StringConvert.ToSqlString(RECRUITYEAR)+"'";
			}
			// As in Update, a non-null but empty value is inserted as ''; a null value is left out
			// and gets the column's database default.
			if(DEPTID!=null){
				strNames+=",";
				strValues+=",";
				strNames=strNames+"deptid";
				strValues=strValues+"'"+rennenex.util.StringConvert.ToSqlString(DEPTID)+"'";
			}
			if(RECRUITDESC!=null){
				strNames+=",";
				strValues+=",";
				strNames=strNames+"recruitdesc";
				strValues=strValues+"'"+rennenex.util.StringConvert.ToSqlString(RECRUITDESC)+"'";
			}
			if(STATUS!=null){
				strNames+=",";
				strValues+=",";
				strNames=strNames+"status";
				strValues=strValues+"'"+rennenex.util.StringConvert.ToSqlString(STATUS)+"'";
			}
			if(DESCRIPTION!=null){
				strNames+=",";
				strValues+=",";
				strNames=strNames+"description";
				strValues=strValues+"'"+rennenex.util.StringConvert.ToSqlString(DESCRIPTION)+"'";
			}

			// Joins the column list and the value list into one INSERT statement; for example,
			// with only the key and DEPTID set it becomes "INSERT INTO
			// t_recruitplan(recruitplanid,deptid) VALUES ('…','…')".
			strNames=strNames+strValues+")";
			try
			{
				rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strNames);
				bRes = true ;
			}
			catch( Exception e)
			{
				this.ProcessException("插入记录失败",e.Message);

			}
			return(bRes);
		}

		/// <summary>
		/// Inserts every row the DataView currently shows, whatever its row state, all in one
		/// transaction that is rolled back on the first exception.
		/// </summary>
		public virtual bool InsertRows(System.Data.DataView dv){
			bool bRes = false ;
			try{
				System.Collections.ArrayList al = new System.Collections.ArrayList();
				for(int i=0;i<hr.business.bi.RecruitPlanEnColumn.Columns.Length;i++){
					if( dv.Table.Columns[hr.business.bi.RecruitPlanEnColumn.Columns[i]] != null )
					{
						al.Add(hr.business.bi.RecruitPlanEnColumn.Columns[i]);
					}
				}
				rennenex.db.DBAccessFactory.GetDBAccess(null).BeginTransaction();
				string strSql ;

				for(int i=0;i<dv.Count;i++){
					strSql = "INSERT INTO t_recruitplan (";
					for(int j=0;j<al.Count;j++){
						if(j>0){
							strSql+=",";
						}
						strSql=strSql + al[j];
					}
					strSql+= ") VALUES (";
					// A DBNull key turns into "" through ToString, so both DBNull and empty keys
					// get a NewID, which is also written back to the row.
					if((dv[i]["recruitplanid"]==null) || dv[i]["recruitplanid"].ToString().Length==0)
						dv[i]["recruitplanid"] =NewID ;
					for(int j=0;j<al.Count;j++){
						if(j>0){
							strSql+=",";
						}
						// Blank or whitespace-only cells become SQL null; other values are written
						// untrimmed, unlike the update pass in UpdateRows, which trims them.
						if(dv[i][al[j].ToString()].ToString().Trim().Length==0){
							strSql=strSql+"null";
						}else{
							strSql=strSql+"'"+ rennenex.util.StringConvert.ToSqlString(dv[i][al[j].ToString()].ToString()) +"'";
						}
					}
					strSql += ")";
					rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				}

				rennenex.db.DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				bRes = true ;
			}catch(Exception e){
				rennenex.db.DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				this.ProcessException("新增多条记录失败",e.Message);

			}
			return(bRes);
		}
		#endregion
	}
}
