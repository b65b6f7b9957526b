/*
 * Maps one row of the table t_item onto string properties and moves that data between the
 * properties, DataViews and the database by building SQL text and passing it to the shared
 * data-access object. Retrieve loads the row whose FItemID matches the object's key. Update writes
 * the row back, or hands off to Insert when the key is blank, and Insert takes its key from NewID.
 * UpdateRows and InsertRows apply a whole DataView inside one transaction. Failed database calls
 * are caught and raised through FireBusinessError, which the constructor wires to the log, and the
 * method then returns false, -1 or null instead of throwing.
 */
using System;
using System.Collections;
using System.Data;
using rennenex.business;
using humanresource.business.bi;
using rennenex.util;

namespace humanresource.business.bo{
	/// <summary>
	/// Business object for t_item. The key field fitemid is shared state: Retrieve, Delete and
	/// Update all read it, and Insert, UpdateRows and IDValue overwrite it.
	/// </summary>
	public class DefaultItemBO:DefaultItemBI{
		#region 属性变量
		/// <summary>
		/// Each field holds one t_item column as text. Null and blank are not the same to Update
		/// and Insert: a null value always leaves its column out, while a blank one is still
		/// written for a few columns.
		/// </summary>
		private string fitemid;
		private string fitemclassid;
		private string fexternid;
		private string fnumber;
		private string fparentid;
		private string flevel;
		private string fdetail;
		private string fname;
		private string funused;
		private string fbrno;
		private string ffullnumber;
		private string fdiff;
		private string fdeleted;
		private string fshortnumber;
		private string ffullname;
		private string uuid;
		private string fgrcommonid;
		private string fsystemtype;
		private string fusesign;
		private string fchkuserid;
		private string faccessory;
		private string fgrcontrol;
		private string fmodifytime;
		/// <summary>
		/// One-shot key override. A value set through NewID is handed out by the next read only,
		/// and later reads ask the database again.
		/// </summary>
		private String newid=null;
		#endregion

		#region 业务接口实现
		/// <summary>
		/// Raised by ProcessException with the error message and a short description of the
		/// operation that failed. Callers may add their own handlers next to the logging one.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		public DefaultItemBO(){
			// Subscribing here means the event already has a handler whenever ProcessException
			// raises it, so raising it does not hit a null delegate unless a caller removes this
			// handler.
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		// 处理异常
		protected void ProcessException(string strOperateInfo,string strErrMsg){
			// The BusinessErrorEventArgs constructor takes the message first and the operation
			// text second, which is the reverse of this method's parameters.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		// 异常处理
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e){
			// Only the message is logged; the operation description in the event args is dropped.
			Log.AddLog(e.ErrMsg);
		}

		// 表t_item各属性的读写方法

		/// <summary>
		/// 项目id;
		/// 主键
		/// 可空字段
		/// </summary>
		public string FITEMID{
			get{
				return fitemid;
			}
			set{
				fitemid=value;
			}
		}

		/// <summary>
		/// 类别ID
		/// 引用表t_itemclass.FItemClassID
		/// 可空字段
		/// </summary>
		public string FITEMCLASSID{
			get{
				return fitemclassid;
			}
			set{
				fitemclassid=value;
			}
		}

		/// <summary>
		/// 外部编码
		/// 可空字段
		/// </summary>
		public string FEXTERNID{
			get{
				return fexternid;
			}
			set{
				fexternid=value;
			}
		}

		/// <summary>
		/// 编码
		/// 可空字段
		/// </summary>
		public string FNUMBER{
			get{
				return fnumber;
			}
			set{
				fnumber=value;
			}
		}

		/// <summary>
		/// 上级代码
		/// 可空字段
		/// </summary>
		public string FPARENTID{
			get{
				return fparentid;
			}
			set{
				fparentid=value;
			}
		}

		/// <summary>
		/// 级次
		/// 可空字段
		/// </summary>
		public string FLEVEL{
			get{
				return flevel;
			}
			set{
				flevel=value;
			}
		}

		/// <summary>
		/// 明细标志
		/// 可空字段
		/// </summary>
		public string FDETAIL{
			get{
				return fdetail;
			}
			set{
				fdetail=value;
			}
		}

		/// <summary>
		/// 名称
		/// 可空字段
		/// </summary>
		public string FNAME{
			get{
				return fname;
			}
			set{
				fname=value;
			}
		}

		/// <summary>
		/// 不使用
		/// 可空字段
		/// </summary>
		public string FUNUSED{
			get{
				return funused;
			}
			set{
				funused=value;
			}
		}

		/// <summary>
		/// 加权属性
		/// 可空字段
		/// </summary>
		public string FBRNO{
			get{
				return fbrno;
			}
			set{
				fbrno=value;
			}
		}

		/// <summary>
		/// 全编码
		/// 可空字段
		/// </summary>
		public string FFULLNUMBER{
			get{
				return ffullnumber;
			}
			set{
				ffullnumber=value;
			}
		}

		/// <summary>
		/// 差额
		/// 可空字段
		/// </summary>
		public string FDIFF{
			get{
				return fdiff;
			}
			set{
				fdiff=value;
			}
		}

		/// <summary>
		/// 已删除标志
		/// 可空字段
		/// </summary>
		public string FDELETED{
			get{
				return fdeleted;
			}
			set{
				fdeleted=value;
			}
		}
	
		/// <summary>
		/// 简化编码
		/// 可空字段
		/// </summary>
		public string FSHORTNUMBER{
			get{
				return fshortnumber;
			}
			set{
				fshortnumber=value;
			}
		}

		/// <summary>
		/// 全名称
		/// 可空字段
		/// </summary>
		public string FFULLNAME{
			get{
				return ffullname;
			}
			set{
				ffullname=value;
			}
		}

		/// <summary>
		/// FUUID
		/// 可空字段
		/// </summary>
		public string UUID{
			get{
				return uuid;
			}
			set{
				uuid=value;
			}
		}

		/// <summary>
		/// 公式分组ID
		/// 可空字段
		/// </summary>
		public string FGRCOMMONID{
			get{
				return fgrcommonid;
			}
			set{
				fgrcommonid=value;
			}
		}

		/// <summary>
		/// 系统字段
		/// 可空字段
		/// </summary>
		public string FSYSTEMTYPE{
			get{
				return fsystemtype;
			}
			set{
				fsystemtype=value;
			}
		}

		/// <summary>
		/// 使用标记
		/// 可空字段
		/// </summary>
		public string FUSESIGN{
			get{
				return fusesign;
			}
			set{
				fusesign=value;
			}
		}

		/// <summary>
		/// 审核
		/// 引用表t_user.FUserID
		/// 可空字段
		/// </summary>
		public string FCHKUSERID{
			get{
				return fchkuserid;
			}
			set{
				fchkuserid=value;
			}
		}

		/// <summary>
		/// FACCESSORY
		/// 可空字段
		/// </summary>
		public string FACCESSORY{
			get{
				return faccessory;
			}
			set{
				faccessory=value;
			}
		}

		/// <summary>
		/// FGrControl
		/// 可空字段
		/// </summary>
		public string FGRCONTROL{
			get{
				return fgrcontrol;
			}
			set{
				fgrcontrol=value;
			}
		}

		/// <summary>
		/// FModifyTime
		/// 可空字段
		/// </summary>
		public string FMODIFYTIME{
			get{
				return fmodifytime;
			}
			set{
				fmodifytime=value;
			}
		}

		// 表t_item的其它必须属性

		// 是否显示表t_item的中文的字段名。
		private bool bChinese=true;
		/// <summary>
		/// Read only by QueryByCondition, where true causes the column captions to be assigned.
		/// </summary>
		public bool IsShowChineseColumnName{
			get{
				return bChinese;
			}
			set{
				bChinese=value;
			}
		}

		// 获取或者设置关键值。
		public string IDValue{
			// Same storage as FITEMID, so setting IDValue changes the key that Retrieve, Delete
			// and Update use.
			get{
				return fitemid;
			}
			set{
				fitemid=value;
			}
		}

		// 获取对象产生的id。
		public virtual string NewID{
			get{
				// With no override pending, each read asks the data-access object for a new id for
				// t_item, so reading NewID twice can produce two different ids.
				if(newid==null)
					return ABusinessParams.BusinessParams.EastRiverDBAccess.GetNewId("t_item");
				else 
				{
					// Clearing newid before returning makes the preset value good for exactly one
					// read.
					String id=newid;
					newid=null;
					return id;
				}
			}
			set{
				newid = value;
			}
		}

		/// <summary>
		/// 根据条件检索记录，返回DataView
		/// </summary>
		/// <param name="strWhere">检索条件,不包括‘WHERE’</param>
		/// <returns></returns>
		public virtual DataView QueryByCondition(string strWhere){
			// Stays null if the query throws, so callers must check the result before use.
			DataView dv=null;
			try{
				string strSql="SELECT FItemID,FItemClassID,FExternID,FNumber,FParentID,FLevel,FDetail,FName,FUnUsed,FBrNo,FFullNumber,FDiff,FDeleted,FShortNumber,FFullName,UUID,FGRCommonID,FSystemType,FUseSign,FChkUserID,FAccessory,FGrControl,FModifyTime FROM t_item";
				// The condition is appended as raw SQL after " WHERE ". A null or empty condition
				// returns every row of t_item.
				if(strWhere!=null && strWhere.Length>0){
					strSql+=" WHERE "+strWhere;
				}
				dv=ABusinessParams.BusinessParams.EastRiverDBAccess.QueryDataView(strSql,"t_item");
                // Each caption is set to the column's own name, so a table fetched with the flag
                // off keeps whatever captions the data-access layer gave it.
                if (IsShowChineseColumnName) {
                    dv.Table.Columns["FItemID"].Caption = "FItemID";
                    dv.Table.Columns["FItemClassID"].Caption = "FItemClassID";
                    dv.Table.Columns["FExternID"].Caption = "FExternID";
                    dv.Table.Columns["FNumber"].Caption = "FNumber";
                    dv.Table.Columns["FParentID"].Caption = "FParentID";
                    dv.Table.Columns["FLevel"].Caption = "FLevel";
                    dv.Table.Columns["FDetail"].Caption = "FDetail";
                    dv.Table.Columns["FName"].Caption = "FName";
                    dv.Table.Columns["FUnUsed"].Caption = "FUnUsed";
                    dv.Table.Columns["FBrNo"].Caption = "FBrNo";
                    dv.Table.Columns["FFullNumber"].Caption = "FFullNumber";
                    dv.Table.Columns["FDiff"].Caption = "FDiff";
                    dv.Table.Columns["FDeleted"].Caption = "FDeleted";
                    dv.Table.Columns["FShortNumber"].Caption = "FShortNumber";
                    dv.Table.Columns["FFullName"].Caption = "FFullName";
                    dv.Table.Columns["UUID"].Caption = "UUID";
                    dv.Table.Columns["FGRCommonID"].Caption = "FGRCommonID";
                    dv.Table.Columns["FSystemType"].Caption = "FSystemType";
                    dv.Table.Columns["FUseSign"].Caption = "FUseSign";
                    dv.Table.Columns["FChkUserID"].Caption = "FChkUserID";
                    dv.Table.Columns["FAccessory"].Caption = "FAccessory";
                    dv.Table.Columns["FGrControl"].Caption = "FGrControl";
                    dv.Table.Columns["FModifyTime"].Caption = "FModifyTime";
                }
			}catch(Exception e){
				// Also catches a failure in the caption block, for example a missing column, after
				// the view was already assigned. In that case the view is still returned.
				ProcessException("检索数据集失败",e.Message);
			}
			return dv;
		}

		/// <summary>
		/// 根据主键的值检索记录到对象的属性中，按主键来识别唯一的记录
		/// </summary>
		/// <returns></returns>
		public virtual bool Retrieve(){
			bool bln=false;
			try{
				// The column order in this SELECT is what the index-based mapping below relies on;
				// reordering one without the other shifts values into the wrong properties.
				string strSelect="SELECT FItemID,FItemClassID,FExternID,FNumber,FParentID,FLevel,FDetail,FName,FUnUsed,FBrNo,FFullNumber,FDiff,FDeleted,FShortNumber,FFullName,UUID,FGRCommonID,FSystemType,FUseSign,FChkUserID,FAccessory,FGrControl,FModifyTime FROM t_item WHERE FItemID='"+StringConvert.ToSqlString(FITEMID)+"'";
				object[] objs=ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSelect);
				// A null result means no matching row. The properties keep their previous values
				// and the method returns false.
				if(objs!=null){
					// Every property is overwritten by ToString. A DBNull value, if that is how
					// the row reports a database null, becomes an empty string, not null.
					FITEMID=objs[0].ToString();
					FITEMCLASSID=objs[1].ToString();
					FEXTERNID=objs[2].ToString();
					FNUMBER=objs[3].ToString();
					FPARENTID=objs[4].ToString();
					FLEVEL=objs[5].ToString();
					FDETAIL=objs[6].ToString();
					FNAME=objs[7].ToString();
					FUNUSED=objs[8].ToString();
					FBRNO=objs[9].ToString();
					FFULLNUMBER=objs[10].ToString();
					FDIFF=objs[11].ToString();
					FDELETED=objs[12].ToString();
					FSHORTNUMBER=objs[13].ToString();
					FFULLNAME=objs[14].ToString();
					UUID=objs[15].ToString();
					FGRCOMMONID=objs[16].ToString();
					FSYSTEMTYPE=objs[17].ToString();
					FUSESIGN=objs[18].ToString();
					FCHKUSERID=objs[19].ToString();
					FACCESSORY=objs[20].ToString();
					FGRCONTROL=objs[21].ToString();
					FMODIFYTIME=objs[22].ToString();
					bln=true;
				}
			}catch(Exception e){
				ProcessException("检索单条记录失败",e.Message);
			}
			// True only when a row was found and every column was copied without an exception.
			return bln;
		}

		/// <summary>
		/// 根据条件检索记录数
		/// </summary>
		/// <param name="strWhere">检索条件,不包括‘WHERE’</param>
		/// <returns></returns>
		public virtual int GetCountByCondition(string strWhere){
			try{
				// The same raw-condition rule applies as in QueryByCondition: an empty condition
				// counts the whole table.
				string strSelect="SELECT COUNT(*) FROM t_item";
				if (strWhere!=null && strWhere.Length>0)
					strSelect+=" WHERE "+strWhere;
				object[] objs=ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSelect);
				if(objs!=null){
					// The first column of the single result row holds the count, which is
					// converted through its text form.
					return Convert.ToInt32(objs[0].ToString());
				}
			}catch(Exception e){
				ProcessException("根据条件查询记录数失败",e.Message);
			}
			// -1 marks both a failed query and a null result, so it can be told apart from a real
			// count of 0.
			return -1;
		}

		/// <summary>
		/// 根据主键的值进行记录的删除
		/// </summary>
		/// <returns></returns>
		public virtual bool Delete(){
			bool bln=false;
			// A null or empty key returns false without touching the database.
			if(FITEMID!=null && FITEMID.Length>0){
				try{
					// The key is quoted as text after ToSqlString is applied, so the match against
					// FItemID is done in string form.
					string strSql="DELETE FROM t_item WHERE FItemID='"+StringConvert.ToSqlString(FITEMID)+"'";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					bln=true;
				}catch(Exception e){
					// The exception is swallowed here, so callers such as UpdateRows see only the
					// false return.
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bln;
		}

		/// <summary>
		/// 根据条件进行记录的删除
		/// </summary>
		/// <param name="strWhere">检索条件,不包括‘WHERE’</param>
		/// <returns></returns>
		public virtual bool DeleteByCondition(string strWhere){
			bool bln=false;
			try{
				string strSql="DELETE FROM t_item";
				// With no condition the statement has no WHERE clause and removes every row of
				// t_item.
				if (strWhere!=null && strWhere.Length>0)
					strSql+=" WHERE "+strWhere;
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				bln=true;
			}catch(Exception e){
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return bln;
		}

		/// <summary>
		/// 如果对象的主键的值不为null,则更新表中主键的值与对象的主键相同的那条记录,否则将对象的数据插入到表中
		/// </summary>
		/// <returns></returns>
		public virtual bool Update(){
			bool bln=false;
			// A blank or whitespace-only key means the row is treated as new, and Insert produces
			// the result instead.
			if(FITEMID!=null && FITEMID.Trim().Length!=0){
				string strSql="UPDATE t_item SET ";
				// 项目id,主键,可空
				if(FITEMID!=null && FITEMID.Trim().Length!=0){
					strSql+="FItemID='"+StringConvert.ToSqlString(FITEMID)+"'";
				}
				// 类别ID,引用表t_itemclass.FItemClassID,可空
				if(FITEMCLASSID!=null && FITEMCLASSID.Trim().Length!=0){
					// Most columns are skipped when null or blank, which leaves their stored value
					// unchanged. FNumber, FName, FBrNo, FFullNumber, FShortNumber and FFullName
					// are skipped only when null, so setting one of them to "" writes an empty
					// string.
					strSql+=",";
					strSql+="FItemClassID='"+StringConvert.ToSqlString(FITEMCLASSID)+"'";
				}
				// 外部编码,可空
				if(FEXTERNID!=null && FEXTERNID.Trim().Length!=0){
					strSql+=",";
					strSql+="FExternID='"+StringConvert.ToSqlString(FEXTERNID)+"'";
				}
				// 编码,可空
				if(FNUMBER!=null){
					strSql+=",";
					strSql+="FNumber='"+StringConvert.ToSqlString(FNUMBER)+"'";
				}
				// 上级代码,可空
				if(FPARENTID!=null && FPARENTID.Trim().Length!=0){
					strSql+=",";
					strSql+="FParentID='"+StringConvert.ToSqlString(FPARENTID)+"'";
				}
				// 级次,可空
				if(FLEVEL!=null && FLEVEL.Trim().Length!=0){
					strSql+=",";
					strSql+="FLevel='"+StringConvert.ToSqlString(FLEVEL)+"'";
				}
				// 明细标志,可空
				if(FDETAIL!=null && FDETAIL.Trim().Length!=0){
					strSql+=",";
					strSql+="FDetail='"+StringConvert.ToSqlString(FDETAIL)+"'";
				}
				// 名称,可空
				if(FNAME!=null){
					strSql+=",";
					strSql+="FName='"+StringConvert.ToSqlString(FNAME)+"'";
				}
				// 不使用,可空
				if(FUNUSED!=null && FUNUSED.Trim().Length!=0){
					strSql+=",";
					strSql+="FUnUsed='"+StringConvert.ToSqlString(FUNUSED)+"'";
				}
				// 加权属性,可空
				if(FBRNO!=null){
					strSql+=",";
					strSql+="FBrNo='"+StringConvert.ToSqlString(FBRNO)+"'";
				}
				// 全编码,可空
				if(FFULLNUMBER!=null){
					strSql+=",";
					strSql+="FFullNumber='"+StringConvert.ToSqlString(FFULLNUMBER)+"'";
				}
				// 差额,可空
				if(FDIFF!=null && FDIFF.Trim().Length!=0){
					strSql+=",";
					strSql+="FDiff='"+StringConvert.ToSqlString(FDIFF)+"'";
				}
				// 已删除标志,可空
				if(FDELETED!=null && FDELETED.Trim().Length!=0){
					strSql+=",";
					strSql+="FDeleted='"+StringConvert.ToSqlString(FDELETED)+"'";
				}
				// 简化编码,可空
				if(FSHORTNUMBER!=null){
					strSql+=",";
					strSql+="FShortNumber='"+StringConvert.ToSqlString(FSHORTNUMBER)+"'";
				}
				// 全名称,可空
				if(FFULLNAME!=null){
					strSql+=",";
					strSql+="FFullName='"+StringConvert.ToSqlString(FFULLNAME)+"'";
				}
				// FUUID,可空
				if(UUID!=null && UUID.Trim().Length!=0){
					strSql+=",";
					strSql+="UUID='"+StringConvert.ToSqlString(UUID)+"'";
				}
				// 公式分组ID,可空
				if(FGRCOMMONID!=null && FGRCOMMONID.Trim().Length!=0){
					strSql+=",";
					strSql+="FGRCommonID='"+StringConvert.ToSqlString(FGRCOMMONID)+"'";
				}
				// 系统字段,可空
				if(FSYSTEMTYPE!=null && FSYSTEMTYPE.Trim().Length!=0){
					strSql+=",";
					strSql+="FSystemType='"+StringConvert.ToSqlString(FSYSTEMTYPE)+"'";
				}
				// 使用标记,可空
				if(FUSESIGN!=null && FUSESIGN.Trim().Length!=0){
					strSql+=",";
					strSql+="FUseSign='"+StringConvert.ToSqlString(FUSESIGN)+"'";
				}
				// 审核,引用表t_user.FUserID,可空
				if(FCHKUSERID!=null && FCHKUSERID.Trim().Length!=0){
					strSql+=",";
					strSql+="FChkUserID='"+StringConvert.ToSqlString(FCHKUSERID)+"'";
				}
				// FACCESSORY,可空
				if(FACCESSORY!=null && FACCESSORY.Trim().Length!=0){
					strSql+=",";
					strSql+="FAccessory='"+StringConvert.ToSqlString(FACCESSORY)+"'";
				}
				// FGrControl,可空
				if(FGRCONTROL!=null && FGRCONTROL.Trim().Length!=0){
					strSql+=",";
					strSql+="FGrControl='"+StringConvert.ToSqlString(FGRCONTROL)+"'";
				}
				// FModifyTime,可空
				if(FMODIFYTIME!=null && FMODIFYTIME.Trim().Length!=0){
					strSql+=",";
					strSql+="FModifyTime='"+StringConvert.ToSqlString(FMODIFYTIME)+"'";
				}
				// Because SET and WHERE use the same key, the statement rewrites FItemID to its
				// own value. With only FNAME set to "Tom", the SQL has the shape UPDATE t_item SET
				// FItemID='…',FName='Tom' WHERE FItemID='…'.
				strSql+=" WHERE FItemID='"+StringConvert.ToSqlString(FITEMID)+"'";
				try{
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					bln=true;
				}catch(Exception e){
					ProcessException("更新记录失败",e.Message);
				}
			}else {
				// 主键值为空
				bln=Insert();
			}
			// True once the UPDATE runs without an exception, even if no row matched the key, or
			// the result of Insert when the key was blank.
			return bln;
		}
		/// <summary>
		/// 更新多条记录
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public virtual bool UpdateRows(DataView dv){
			bool bln=false;
			try{
				// Builds the list of columns to write: names from ItemEnColumn.Columns that exist
				// in the view's table, leaving out FItemID, which is handled separately as the
				// key.
				ArrayList columns=new ArrayList();
				for(int i=0;i<ItemEnColumn.Columns.Length;i++){
					// DataColumnCollection returns null for an unknown name, so columns missing
					// from the view are skipped instead of failing.
					if(ItemEnColumn.Columns[i]!="FItemID" && dv.Table.Columns[ItemEnColumn.Columns[i]]!=null){
						columns.Add(ItemEnColumn.Columns[i]);
					}
				}
				// 开始事务
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				// 更新修改行
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				// The three passes below (modified, added, deleted) all run inside the transaction
				// opened above, and the row filter is switched before each pass to pick that group
				// of rows.
				string strSql;
				for(int i=0;i<dv.Count;i++){
					// Modified rows whose key is blank are skipped silently and are not inserted.
					if(dv[i]["FItemID"].ToString().Trim().Length!=0){
						strSql="UPDATE t_item SET ";
						for(int j=0;j<columns.Count;j++){
							if(j>0){
								strSql+=",";
							}	
							// A blank value is written as SQL null, not as an empty string.
							// Non-blank values are trimmed before they are quoted.
							if(dv[i][columns[j].ToString()].ToString().Trim().Length==0){
								strSql+=columns[j]+"=null";
							}else{
								strSql+=columns[j]+"='"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim())+"'";
							}	
						}
						strSql+=" WHERE FItemID='"+StringConvert.ToSqlString(dv[i]["FItemID"].ToString())+"'";
						ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
					}
				}
				// 插入新增行
				dv.RowStateFilter=DataViewRowState.Added;
				// Added rows go into the key column plus every listed column. Unlike the update
				// pass, values here are quoted untrimmed, although blank values still become null.
				for(int i=0;i<dv.Count;i++){
					strSql="INSERT INTO t_item (FItemID";
					for(int j=0;j<columns.Count;j++){
						strSql+=",";
						strSql+=columns[j];
					}
					// A missing key is filled from NewID and written back into the row, so the
					// caller's table holds the generated id after the call.
					if (dv[i]["FItemID"].ToString().Length==0)
                        dv[i]["FItemID"]=NewID;
					strSql+=") VALUES ('"+StringConvert.ToSqlString(dv[i]["FItemID"].ToString())+"'";
					for(int j=0;j<columns.Count;j++){
						strSql+=",";
						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0){
							strSql+="null";
						}else{
							strSql+="'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
						}	
					}
					strSql+=")";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				}
				// 删除删除行
				dv.RowStateFilter=DataViewRowState.Deleted;
				// Each deleted row is removed through Delete, which reuses this object's key, so
				// IDValue ends up holding the key of the last deleted row.
				for(int i=0;i<dv.Count;i++){
					IDValue=dv[i]["FItemID"].ToString();
					// Delete reports its own errors and returns false. Throwing here turns that
					// into a rollback, but a row with a blank key is let through.
					if(!Delete() && IDValue.Length>0)
						throw new Exception("删除记录失败");
				}
				// 提交事务
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				// The changes are accepted only after the commit, so after a failure the row
				// states stay as they were and the same view can be applied again.
				dv.Table.AcceptChanges();
				bln=true;
			}catch(Exception e){
				// Rolls back all three passes together, so a single failing statement undoes every
				// row applied before it.
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			// Runs on both success and failure, restoring the normal view of current rows.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bln;
		}

		// 插入新记录
		/// <summary>
		/// 将对象属性中的数据插入到表中。
		/// </summary>
		/// <returns></returns>
		public virtual bool Insert(){
			bool bln=false;
			// The key always comes from NewID, so any FITEMID set earlier is overwritten unless a
			// one-shot value was preset through NewID.
			FITEMID=NewID;
			string strSqlA="INSERT INTO t_item("; 
			string strSqlB=") VALUES (";
			// 项目id,主键,可空
			if(FITEMID!=null && FITEMID.Trim().Length!=0){
				strSqlA+="FItemID";
				strSqlB+="'"+StringConvert.ToSqlString(FITEMID)+"'";
			}
			// 类别ID,引用表t_itemclass.FItemClassID,可空
			if(FITEMCLASSID!=null && FITEMCLASSID.Trim().Length!=0){
				// The same skip rules as in Update apply: FNumber, FName, FBrNo, FFullNumber,
				// FShortNumber and FFullName are included when non-null, and the rest only when
				// non-blank. Omitted columns receive whatever the table defines for them.
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FItemClassID";
				strSqlB+="'"+StringConvert.ToSqlString(FITEMCLASSID)+"'";
			}
			// 外部编码,可空
			if(FEXTERNID!=null && FEXTERNID.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FExternID";
				strSqlB+="'"+StringConvert.ToSqlString(FEXTERNID)+"'";
			}
			// 编码,可空
			if(FNUMBER!=null){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FNumber";
				strSqlB+="'"+StringConvert.ToSqlString(FNUMBER)+"'";
			}
			// 上级代码,可空
			if(FPARENTID!=null && FPARENTID.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FParentID";
				strSqlB+="'"+StringConvert.ToSqlString(FPARENTID)+"'";
			}
			// 级次,可空
			if(FLEVEL!=null && FLEVEL.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FLevel";
				strSqlB+="'"+StringConvert.ToSqlString(FLEVEL)+"'";
			}
			// 明细标志,可空
			if(FDETAIL!=null && FDETAIL.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FDetail";
				strSqlB+="'"+StringConvert.ToSqlString(FDETAIL)+"'";
			}
			// 名称,可空
			if(FNAME!=null){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FName";
				strSqlB+="'"+StringConvert.ToSqlString(FNAME)+"'";
			}
			// 不使用,可空
			if(FUNUSED!=null && FUNUSED.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FUnUsed";
				strSqlB+="'"+StringConvert.ToSqlString(FUNUSED)+"'";
			}
			// 加权属性,可空
			if(FBRNO!=null){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FBrNo";
				strSqlB+="'"+StringConvert.ToSqlString(FBRNO)+"'";
			}
			// 全编码,可空
			if(FFULLNUMBER!=null){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FFullNumber";
				strSqlB+="'"+StringConvert.ToSqlString(FFULLNUMBER)+"'";
			}
			// 差额,可空
			if(FDIFF!=null && FDIFF.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FDiff";
				strSqlB+="'"+StringConvert.ToSqlString(FDIFF)+"'";
			}
			// 已删除标志,可空
			if(FDELETED!=null && FDELETED.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FDeleted";
				strSqlB+="'"+StringConvert.ToSqlString(FDELETED)+"'";
			}
			// 简化编码,可空
			if(FSHORTNUMBER!=null){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FShortNumber";
				strSqlB+="'"+StringConvert.ToSqlString(FSHORTNUMBER)+"'";
			}
			// 全名称,可空
			if(FFULLNAME!=null){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FFullName";
				strSqlB+="'"+StringConvert.ToSqlString(FFULLNAME)+"'";
			}
			// FUUID,可空
			if(UUID!=null && UUID.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="UUID";
				strSqlB+="'"+StringConvert.ToSqlString(UUID)+"'";
			}
			// 公式分组ID,可空
			if(FGRCOMMONID!=null && FGRCOMMONID.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FGRCommonID";
				strSqlB+="'"+StringConvert.ToSqlString(FGRCOMMONID)+"'";
			}
			// 系统字段,可空
			if(FSYSTEMTYPE!=null && FSYSTEMTYPE.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FSystemType";
				strSqlB+="'"+StringConvert.ToSqlString(FSYSTEMTYPE)+"'";
			}
			// 使用标记,可空
			if(FUSESIGN!=null && FUSESIGN.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FUseSign";
				strSqlB+="'"+StringConvert.ToSqlString(FUSESIGN)+"'";
			}
			// 审核,引用表t_user.FUserID,可空
			if(FCHKUSERID!=null && FCHKUSERID.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FChkUserID";
				strSqlB+="'"+StringConvert.ToSqlString(FCHKUSERID)+"'";
			}
			// FACCESSORY,可空
			if(FACCESSORY!=null && FACCESSORY.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FAccessory";
				strSqlB+="'"+StringConvert.ToSqlString(FACCESSORY)+"'";
			}
			// FGrControl,可空
			if(FGRCONTROL!=null && FGRCONTROL.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FGrControl";
				strSqlB+="'"+StringConvert.ToSqlString(FGRCONTROL)+"'";
			}
			// FModifyTime,可空
			if(FMODIFYTIME!=null && FMODIFYTIME.Trim().Length!=0){
				strSqlA+=",";
				strSqlB+=",";
				strSqlA+="FModifyTime";
				strSqlB+="'"+StringConvert.ToSqlString(FMODIFYTIME)+"'";
			}
			// Joins the column list and the value list, for example INSERT INTO
			// t_item(FItemID,FName) VALUES ('…','…').
			string strSql=strSqlA+strSqlB+")";
			try{
			    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				bln=true;
			}catch(Exception e){
				// On failure FITEMID still holds the id that was drawn for this attempt.
				ProcessException("插入记录失败",e.Message);
			}
			return bln;
		}
		/// <summary>
		/// 新增多条记录
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public virtual bool InsertRows(DataView dv){
			bool bln=false;
			try{
				// Unlike UpdateRows, the list keeps FItemID when the view has that column, in the
				// order ItemEnColumn.Columns gives.
				ArrayList columns=new ArrayList();
				for(int i=0;i<ItemEnColumn.Columns.Length;i++){
					if(dv.Table.Columns[ItemEnColumn.Columns[i]]!=null){
						columns.Add(ItemEnColumn.Columns[i]);
					}
				}
				// 开始事务
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				string strSql;
				// Every row visible under the view's current filter is inserted, whatever its row
				// state.
				for(int i=0;i<dv.Count;i++){
					strSql="INSERT INTO t_item (";
					for(int j=0;j<columns.Count;j++){
						if(j>0){
							strSql+=",";
						}
						strSql+=columns[j];
					}
					strSql+=") VALUES (";    
					// A DBNull key also counts as missing, because its text form is empty. The id
					// is written into the row before the values are read, so the generated id is
					// the one inserted.
					if (dv[i]["FItemID"]==null || dv[i]["FItemID"].ToString().Length==0)
                        dv[i]["FItemID"]=NewID;
					for(int j=0;j<columns.Count;j++){
						if(j>0){
							strSql+=",";
						}
						// Blank values become SQL null. Non-blank ones are quoted untrimmed.
						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0){
							strSql+="null";
						}else{
							strSql+="'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
				}
				// 提交事务
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				// Marks all rows of the underlying table as unchanged, including rows outside this
				// view's filter.
				dv.Table.AcceptChanges();
				bln=true;
			}catch(Exception e){
				// Rolls back every row inserted in this call, and the row states are left
				// unaccepted.
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return bln;
		}
		#endregion
	}
}
