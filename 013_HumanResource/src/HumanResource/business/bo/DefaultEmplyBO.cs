/*
 * Maps one row of the emply table onto public string fields and builds SQL by string concatenation
 * for query, count, retrieve, delete, update, insert and batch changes, all through
 * BusinessParams.EastRiverDBAccess. Each method catches its own exceptions and passes the message
 * to ProcessException, which raises FireBusinessError so the handler wired in the constructor
 * writes it to Log. Failures surface only as false, null or -1. Update turns into Insert when 人员ID
 * is blank, and Insert takes its key from NewID. The batch methods work on the columns of
 * EmplyEnColumn.Columns that the DataView has, and run inside one transaction.
 */
using System;
using System.Collections;
using System.Data;
using humanresource.business.bi;
using rennenex.business;
using rennenex.util;

namespace humanresource.business.bo
{
	using static humanresource.business.ABusinessParams;
	#region 实体 人员表
	/// <summary>
	/// EmplyBO 的摘要说明。
	/// </summary>
	/// 
	public class DefaultEmplyBO : DefaultEmplyBI
	{
		/// <summary>
		/// Fields follow the SELECT column order, and Retrieve fills them by index 0 to 19. In
		/// Update and Insert a null field leaves its column out of the statement.
		/// </summary>
		public String 人员id;   	   //人员ID
		public String 员工号;   	   //员工号
		public String 姓名;   	   //姓名
		public String 性别;   	   //性别
		public String 工号牌;   	   //工号牌
		public String 部门;   	   //部门
		public String 职务;   	   //职务
		public String 岗位;   	   //岗位
		public String 人员状态;   	   //人员状态
		public String 卡id;   	   //卡ID
		public String 卡印刷号;   	   //卡印刷号
		public String 卡序列号;   	   //卡序列号
		public String 卡状态;   	   //卡状态
		public String 刷卡区域;   	   //刷卡区域
		public String 组编号;   	   //组编号
		public String 出生日期;   	   //出生日期
		public String 身份证;   	   //身份证
		public String 电话;   	   //电话
		public String 入职日期;   	   //入职日期
		public String 离职日期;   	   //离职日期
		/// <summary>
		/// The constructor subscribes OnFireBusinessError, so ProcessException always has at least
		/// this handler when it invokes the event.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		#region Constructor
		public DefaultEmplyBO() 
		{
			this.FireBusinessError +=new BusinessErrorEventHandler(OnFireBusinessError);
		}
		protected void ProcessException(String strOperateInfo,String strErrMsg)
		{
			// The event args take the error message first and the operation text second, the
			// reverse of this method's parameter order.
			this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		#endregion Constructor

		#region Properties
			/// <summary>
			/// Defaults to true. Only QueryByCondition reads it.
			/// </summary>
			private bool bChinese = true;
			public  bool IsShowChineseColumnName
			{
			    set{this.bChinese = value;}
				get{return this.bChinese;}
			}
		//[description]实体的ID
		public String 人员ID
		{
			set{人员id = value;}
			get{return 人员id;}
		}
		public String 卡ID
		{
			set{卡id = value;}
			get{return 卡id;}
		}
		
		//[description]实体的ID
		public String IDValue
		{
			set{this.人员ID=value;}
			get{return this.人员ID;}
		}
		/// <summary>
		/// One-shot override for NewID, consumed by the next read.
		/// </summary>
		private string newid;	
		public virtual String NewID
		{
			get
			{
			    // For example, after NewID = "5" the first read returns "5" and clears the
			    // override, and the next read asks the database access for a fresh id for "emply".
			    if (newid!=null) {
			        string tmp = newid;
			        newid=null;
			        return tmp;
			    }
				return ABusinessParams.BusinessParams.EastRiverDBAccess.GetNewId("emply");
			}
			set{this.newid=value;}
		}
		#endregion Properties

		#region Members
		/// <summary>
		/// 按条件检索人员表的数据
		/// </summary>
		public virtual DataView QueryByCondition(String strWhere)
		{
			DataView tmpDataView=null;
			try
			{
				String strwhere_base="SELECT 人员ID,员工号,姓名,性别,工号牌,部门,职务,岗位,人员状态,卡ID,卡印刷号,卡序列号,卡状态,刷卡区域,组编号,出生日期,身份证,电话,入职日期,离职日期 FROM emply";	    
				if(strWhere!=null && strWhere.Length>0)
				{
					strwhere_base = strwhere_base + " WHERE " + strWhere;    
				}	
				tmpDataView = BusinessParams.EastRiverDBAccess.QueryDataView(strwhere_base,"emply");
			    // When the flag is true, each caption is set to its column name. When it is false,
			    // the captions stay as the data access produced them.
			    if (this.IsShowChineseColumnName){
				    tmpDataView.Table.Columns["人员ID"].Caption="人员ID";
				    tmpDataView.Table.Columns["员工号"].Caption="员工号";
				    tmpDataView.Table.Columns["姓名"].Caption="姓名";
				    tmpDataView.Table.Columns["性别"].Caption="性别";
				    tmpDataView.Table.Columns["工号牌"].Caption="工号牌";
				    tmpDataView.Table.Columns["部门"].Caption="部门";
				    tmpDataView.Table.Columns["职务"].Caption="职务";
				    tmpDataView.Table.Columns["岗位"].Caption="岗位";
				    tmpDataView.Table.Columns["人员状态"].Caption="人员状态";
				    tmpDataView.Table.Columns["卡ID"].Caption="卡ID";
				    tmpDataView.Table.Columns["卡印刷号"].Caption="卡印刷号";
				    tmpDataView.Table.Columns["卡序列号"].Caption="卡序列号";
				    tmpDataView.Table.Columns["卡状态"].Caption="卡状态";
				    tmpDataView.Table.Columns["刷卡区域"].Caption="刷卡区域";
				    tmpDataView.Table.Columns["组编号"].Caption="组编号";
				    tmpDataView.Table.Columns["出生日期"].Caption="出生日期";
				    tmpDataView.Table.Columns["身份证"].Caption="身份证";
				    tmpDataView.Table.Columns["电话"].Caption="电话";
				    tmpDataView.Table.Columns["入职日期"].Caption="入职日期";
				    tmpDataView.Table.Columns["离职日期"].Caption="离职日期";
				}
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
			}
			return tmpDataView;
		}
		/// <summary>
		/// 检索单条记录
		/// </summary>
		public virtual bool Retrieve()
		{
			bool retvalue=false;
			try
			{
				String strSearchSql="SELECT 人员ID,员工号,姓名,性别,工号牌,部门,职务,岗位,人员状态,卡ID,卡印刷号,卡序列号,卡状态,刷卡区域,组编号,出生日期,身份证,电话,入职日期,离职日期 FROM emply WHERE 人员ID="+this.人员ID;
				object[] objArr = BusinessParams.EastRiverDBAccess.QueryOneRecord(strSearchSql);
			    if(objArr!=null)
				{
					this.人员ID=objArr[0].ToString();
					this.员工号=objArr[1].ToString();
					this.姓名=objArr[2].ToString();
					this.性别=objArr[3].ToString();
					this.工号牌=objArr[4].ToString();
					this.部门=objArr[5].ToString();
					this.职务=objArr[6].ToString();
					this.岗位=objArr[7].ToString();
					this.人员状态=objArr[8].ToString();
					this.卡ID=objArr[9].ToString();
					this.卡印刷号=objArr[10].ToString();
					this.卡序列号=objArr[11].ToString();
					this.卡状态=objArr[12].ToString();
					this.刷卡区域=objArr[13].ToString();
					this.组编号=objArr[14].ToString();
					this.出生日期=objArr[15].ToString();
					this.身份证=objArr[16].ToString();
					this.电话=objArr[17].ToString();
					this.入职日期=objArr[18].ToString();
					this.离职日期=objArr[19].ToString();
					retvalue=true;
			    }
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return retvalue;
		}

		/// <summary>
		/// 按条件得到资料的条数
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strCountSql="SELECT COUNT(*) FROM emply";
				if(strWhere!=null && strWhere.Length>0)
					strCountSql = strCountSql + " WHERE " + strWhere;
			    object[] objArr =BusinessParams.EastRiverDBAccess.QueryOneRecord(strCountSql);
			    if(objArr!=null)
				{
			        return Convert.ToInt32(objArr[0].ToString());
			    }
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return -1;
		}


		/// <summary>
		/// 删除记录
		/// </summary>
		public virtual bool Delete()
		{
			bool retvalue=false;
			if(this.人员ID!=null && this.人员ID.Length>0)
			{
				try
				{
					String strDeleteSql = "DELETE FROM emply WHERE 人员ID="+this.人员ID;
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strDeleteSql);
					retvalue=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return retvalue;
		}
		
		/// <summary>
		/// 按条件删除一批记录
		/// </summary>
		public virtual bool DeleteByCondition(String strWhere)
		{
			bool retvalue=false;
			try
			{
				String sql = "DELETE FROM emply";
				if(strWhere!=null && strWhere.Length>0)
					sql = sql + " WHERE " + strWhere;
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
				retvalue=true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return retvalue;
		}
		/// <summary>
		/// 更新记录
		/// </summary>
		public virtual bool Update()
		{
			bool retvalue=false;
			if(this.人员ID!=null && this.人员ID.Trim().Length>0)
			{
				String strUpdateSql = "UPDATE emply SET ";
			if(this.人员ID!=null && this.人员ID.Trim().Length>0)
				{
					strUpdateSql = strUpdateSql + "人员ID="+this.人员ID;
				}
				if(this.员工号!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"员工号='"+StringConvert.ToSqlString(this.员工号)+"'";
				}
				if(this.姓名!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"姓名='"+StringConvert.ToSqlString(this.姓名)+"'";
				}
				if(this.性别!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"性别='"+StringConvert.ToSqlString(this.性别)+"'";
				}
				if(this.工号牌!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"工号牌='"+StringConvert.ToSqlString(this.工号牌)+"'";
				}
				if(this.部门!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"部门='"+StringConvert.ToSqlString(this.部门)+"'";
				}
				if(this.职务!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"职务='"+StringConvert.ToSqlString(this.职务)+"'";
				}
				if(this.岗位!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"岗位='"+StringConvert.ToSqlString(this.岗位)+"'";
				}
				if(this.人员状态!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"人员状态='"+StringConvert.ToSqlString(this.人员状态)+"'";
				}
				if(this.卡ID!=null && this.卡ID.Trim().Length>0)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql + "卡ID='"+StringConvert.ToSqlString(this.卡ID)+"'";
				}
				if(this.卡印刷号!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"卡印刷号='"+StringConvert.ToSqlString(this.卡印刷号)+"'";
				}
				if(this.卡序列号!=null && this.卡序列号.Trim().Length>0)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql + "卡序列号='"+StringConvert.ToSqlString(this.卡序列号)+"'";
				}
				if(this.卡状态!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"卡状态='"+StringConvert.ToSqlString(this.卡状态)+"'";
				}
				if(this.刷卡区域!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"刷卡区域='"+StringConvert.ToSqlString(this.刷卡区域)+"'";
				}
				if(this.组编号!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"组编号='"+StringConvert.ToSqlString(this.组编号)+"'";
				}
				if(this.出生日期!=null && this.出生日期.Trim().Length>0)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql + "出生日期='"+StringConvert.ToSqlString(this.出生日期)+"'";
				}
				if(this.身份证!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"身份证='"+StringConvert.ToSqlString(this.身份证)+"'";
				}
				if(this.电话!=null)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql+"电话='"+StringConvert.ToSqlString(this.电话)+"'";
				}
				if(this.入职日期!=null && this.入职日期.Trim().Length>0)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql + "入职日期='"+StringConvert.ToSqlString(this.入职日期)+"'";
				}
				if(this.离职日期!=null && this.离职日期.Trim().Length>0)
				{
					strUpdateSql = strUpdateSql + ",";
					strUpdateSql = strUpdateSql + "离职日期='"+StringConvert.ToSqlString(this.离职日期)+"'";
				}
				strUpdateSql = strUpdateSql + " WHERE 人员ID=" + this.人员ID;
				try
				{
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strUpdateSql);
					retvalue=true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
			    // A blank id means the record is new. Insert assigns the id itself.
			    retvalue=this.Insert();
			}
			return retvalue;
		}
		
		/// <summary>
		/// Writes the view's pending changes in three passes, switching RowStateFilter between
		/// them: modified rows as UPDATE, added rows as INSERT, then deleted rows through Delete.
		/// All three run in one transaction. Any exception rolls back with EndTransaction(false)
		/// and leaves the table's row states untouched, so the same view can be submitted again.
		/// The filter is reset to CurrentRows on both paths.
		/// </summary>
		public virtual bool UpdateRows(System.Data.DataView dv)
		{
			bool retvalue=false;
			try
			{
				// Keeps the EmplyEnColumn.Columns order but drops names the view's table lacks, so
				// the view may carry any subset.
				ArrayList columns = new ArrayList();
				for(int i=0;i<EmplyEnColumn.Columns.Length;i++){
					if(dv.Table.Columns[EmplyEnColumn.Columns[i]]!=null){
						columns.Add(EmplyEnColumn.Columns[i]);
					}
				}
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank 人员ID are skipped without error.
					if(dv[i]["人员ID"].ToString().Trim().Length>0){
					    String StrSQL = "UPDATE emply SET ";
						for(int j=0;j<columns.Count;j++){
						    if(j>0){
							    StrSQL +=",";
						    }
						    // Trimmed blank values become SQL null. Other values are trimmed
						    // before quoting.
						    if(dv[i][columns[j].ToString()].ToString().Trim().Length==0){
						        StrSQL+=columns[j]+"=null";
						    }else{
						        StrSQL +=columns[j]+"='"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim())+"'";
							}
						}
						// Here the id is quoted, unlike the single-row methods.
						StrSQL +=" WHERE 人员ID='"+dv[i]["人员ID"]+"'";
				        ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(StrSQL);
					}
				}
				dv.RowStateFilter=DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++){
				    String StrSQL = "INSERT INTO emply (";
				    for(int j=0;j<columns.Count;j++){
				        if(j>0){
					        StrSQL +=",";
				        }
				        StrSQL +=columns[j];
				    }
				    StrSQL +=") VALUES (";
				    // A missing id is written back into the row before the values are read, so the
				    // generated id reaches the INSERT whenever 人员ID is among the columns.
				    if(dv[i]["人员ID"].ToString().Length==0)
				        dv[i]["人员ID"]=this.NewID;
    				for(int j=0;j<columns.Count;j++){
				        if(j>0){
					        StrSQL +=",";
				        }
				        if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
				        {
				            StrSQL +="null";
				        }else{
                            // Unlike the update pass, inserted values are quoted untrimmed,
                            // although the blank test trims.
                            StrSQL +="'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
				        }
				    }
                    StrSQL +=")";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(StrSQL);
				}
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++){
					// The deleted row's id is read through the view's original version. This
					// overwrites the object's own 人员ID.
					this.IDValue=dv[i]["人员ID"].ToString();
					// Delete swallows its own exception and returns false, so this throw is what
					// reaches the catch block and triggers the rollback.
					if(!this.Delete()) throw new Exception("删除记录失败");
				} 
				// AcceptChanges runs only after the commit, which keeps the view's row states in
				// line with the database.
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				dv.Table.AcceptChanges();
				retvalue=true;
			}
			catch(Exception e)
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return retvalue;
		}
		
		/// <summary>
		/// Overwrites 人员ID with NewID first, so an id set directly on the field is discarded. Use
		/// the NewID setter to choose the key. The id opens both the column list and the value
		/// list, unquoted, and later columns prepend commas just as in Update. Null fields are
		/// omitted, and blank 卡ID, 卡序列号 and dates are omitted too.
		/// </summary>
		public virtual bool Insert()
		{
			bool retvalue=false;
			this.人员ID=this.NewID;
			String strInsertSql = "INSERT INTO emply("; 
			String strInsertSql2 = ") VALUES (";
			if(this.人员ID!=null && this.人员ID.Trim().Length>0)
			{
				strInsertSql = strInsertSql+"人员ID";
				strInsertSql2 = strInsertSql2+this.人员ID;
			}
			if(this.员工号!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"员工号";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.员工号)+"'";

			}
			if(this.姓名!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"姓名";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.姓名)+"'";

			}
			if(this.性别!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"性别";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.性别)+"'";

			}
			if(this.工号牌!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"工号牌";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.工号牌)+"'";

			}
			if(this.部门!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"部门";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.部门)+"'";

			}
			if(this.职务!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"职务";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.职务)+"'";

			}
			if(this.岗位!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"岗位";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.岗位)+"'";

			}
			if(this.人员状态!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"人员状态";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.人员状态)+"'";

			}
			if(this.卡ID!=null && this.卡ID.Trim().Length>0)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"卡ID";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.卡ID)+"'";
			}
			if(this.卡印刷号!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"卡印刷号";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.卡印刷号)+"'";
			}
			if(this.卡序列号!=null && this.卡序列号.Trim().Length>0)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"卡序列号";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.卡序列号)+"'";
			}
			if(this.卡状态!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"卡状态";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.卡状态)+"'";

			}
			if(this.刷卡区域!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"刷卡区域";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.刷卡区域)+"'";

			}
			if(this.组编号!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"组编号";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.组编号)+"'";

			}
			if(this.出生日期!=null && this.出生日期.Trim().Length>0)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"出生日期";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.出生日期)+"'";
			}
			if(this.身份证!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"身份证";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.身份证)+"'";
			}
			if(this.电话!=null)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"电话";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.电话)+"'";
			}
			if(this.入职日期!=null && this.入职日期.Trim().Length>0)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"入职日期";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.入职日期)+"'";
			}
			if(this.离职日期!=null && this.离职日期.Trim().Length>0)
			{
				strInsertSql = strInsertSql + ",";
				strInsertSql2 = strInsertSql2 + ",";
				strInsertSql = strInsertSql+"离职日期";
				strInsertSql2 = strInsertSql2+"'"+StringConvert.ToSqlString(this.离职日期)+"'";
			}
			// The two halves join into INSERT INTO emply(cols) VALUES (vals).
			strInsertSql = strInsertSql+strInsertSql2+")";
			try
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strInsertSql);
				retvalue=true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return retvalue;
		}
		

		/// <summary>
		/// Inserts every row the view currently shows, whatever its row state, with the same column
		/// and null rules as the added pass of UpdateRows. Either all rows are committed or the
		/// whole batch is rolled back.
		/// </summary>
		public virtual bool InsertRows(System.Data.DataView dv)
		{
			bool retvalue=false;
			try
			{
				ArrayList columns = new ArrayList();
				for(int i=0;i<EmplyEnColumn.Columns.Length;i++){
					if(dv.Table.Columns[EmplyEnColumn.Columns[i]]!=null){
						columns.Add(EmplyEnColumn.Columns[i]);
					}
				}
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				for(int i=0;i<dv.Count;i++){
				    String StrSQL = "INSERT INTO emply (";
				    for(int j=0;j<columns.Count;j++){
				        if(j>0){
					        StrSQL +=",";
				        }
				        StrSQL +=columns[j];
				    }
				    StrSQL +=") VALUES (";
				    if(dv[i]["人员ID"]==null || dv[i]["人员ID"].ToString().Length==0)
				        dv[i]["人员ID"]=this.NewID;
    				for(int j=0;j<columns.Count;j++){
				        if(j>0){
					        StrSQL +=",";
				        }
				        if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
				        {
				            StrSQL +="null";
				        }else{
                            StrSQL +="'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
				        }
				    }
                    StrSQL +=")";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(StrSQL);
				}
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				dv.Table.AcceptChanges();
				retvalue=true;
			}
			catch(Exception e)
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return retvalue;
		}
		#endregion Members
	}
	#endregion
}
