/*
 * Maps one row of t_recruitapply to string properties and runs SQL against that table through
 * DBAccessFactory.GetDBAccess(). Single-record work goes through the instance state. Set
 * RECRUITAPPLYID and call Retrieve or Delete, or fill the properties and call Insert or Update;
 * Update falls back to Insert when no key is set. QueryByCondition, GetCountByCondition and
 * DeleteByCondition take a raw WHERE fragment, while UpdateRows and InsertRows write a whole
 * DataView inside one transaction. Errors inside each method's try block are caught and sent
 * through ProcessException to the FireBusinessError event, which logs them by default. They are
 * reported to the caller as null, false or -1 rather than thrown.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business;
using rennenex.business.common;
using hr.business.bi;
using rennenex.db;
using rennenex.util;
namespace  hr.business.bo
{


	///<summary>
	///defaultrecruitapply对象操作类
	///目标表：t_recruitapply
	///</summary>
	public class DefaultRecruitApplyBO:DefaultRecruitApplyBI
	{
		/// <summary>
		/// Each field mirrors one column of t_recruitapply and is kept as a string, including
		/// counts, ages and dates. Retrieve fills these fields, and Insert and Update read them to
		/// build their SQL.
		/// </summary>
		private string recruitapplyid;
		private string deptpositionid;
		private string recruitcount;
		private string recruitreason;
		private string startdate;
		private string sex;
		private string marriage;
		private string agefrom;
		private string ageto;
		private string degree;
		private string major;
		private string language;
		private string languagelevel;
		private string computerlevel;
		private string experience;
		private string relatedexperience;
		private string character;
		private string technical;
		private string others;
		private string status;
		private string description;
		private string validdate;

		/// <summary>
		/// Raised by ProcessException. The constructor subscribes OnFireBusinessError, so every
		/// error is logged even when no caller listens. Callers may add their own handlers to
		/// surface the message.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// Defaults to true. While it stays true, QueryByCondition sets Chinese display captions on
		/// the returned columns; switch it off through IsShowChineseColumnName.
		/// </summary>
		private bool bChinese=true;
		public DefaultRecruitApplyBO()
		{
			FireBusinessError+=new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// Wraps the error message and a short operation description in BusinessErrorEventArgs and
		/// raises FireBusinessError. The event always has a subscriber here, because the
		/// constructor attached one.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// The default handler writes only e.ErrMsg to Log, not the operation text.
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{			
			Log.AddLog(e.ErrMsg);
		}

		#region Property Access Methods

		public string RECRUITAPPLYID
		{
			get
			{
					  return this.recruitapplyid; 
			}
			set
			{
					  this.recruitapplyid = value; 
			}
		}
		

		public string DEPTPOSITIONID
		{
			get
			{
					  return this.deptpositionid; 
			}
			set
			{
					  this.deptpositionid = value; 
			}
		}
		

		public string RECRUITCOUNT
		{
			get
			{
					  return this.recruitcount; 
			}
			set
			{
					  this.recruitcount = value; 
			}
		}
		

		public string RECRUITREASON
		{
			get
			{
					  return this.recruitreason; 
			}
			set
			{
					  this.recruitreason = value; 
			}
		}
		

		public string STARTDATE
		{
			get
			{
					  return this.startdate; 
			}
			set
			{
					  this.startdate = value; 
			}
		}
		

		public string SEX
		{
			get
			{
					  return this.sex; 
			}
			set
			{
					  this.sex = value; 
			}
		}
		

		public string MARRIAGE
		{
			get
			{
					  return this.marriage; 
			}
			set
			{
					  this.marriage = value; 
			}
		}
		

		public string AGEFROM
		{
			get
			{
					  return this.agefrom; 
			}
			set
			{
					  this.agefrom = value; 
			}
		}
		

		public string AGETO
		{
			get
			{
					  return this.ageto; 
			}
			set
			{
					  this.ageto = value; 
			}
		}
		

		public string DEGREE
		{
			get
			{
					  return this.degree; 
			}
			set
			{
					  this.degree = value; 
			}
		}
		

		public string MAJOR
		{
			get
			{
					  return this.major; 
			}
			set
			{
					  this.major = value; 
			}
		}
		

		public string LANGUAGE
		{
			get
			{
					  return this.language; 
			}
			set
			{
					  this.language = value; 
			}
		}
		

		public string LANGUAGELEVEL
		{
			get
			{
					  return this.languagelevel; 
			}
			set
			{
					  this.languagelevel = value; 
			}
		}
		

		public string COMPUTERLEVEL
		{
			get
			{
					  return this.computerlevel; 
			}
			set
			{
					  this.computerlevel = value; 
			}
		}
		

		public string EXPERIENCE
		{
			get
			{
					  return this.experience; 
			}
			set
			{
					  this.experience = value; 
			}
		}
		

		public string RELATEDEXPERIENCE
		{
			get
			{
					  return this.relatedexperience; 
			}
			set
			{
					  this.relatedexperience = value; 
			}
		}
		

		public string CHARACTER
		{
			get
			{
					  return this.character; 
			}
			set
			{
					  this.character = value; 
			}
		}
		

		public string TECHNICAL
		{
			get
			{
					  return this.technical; 
			}
			set
			{
					  this.technical = value; 
			}
		}
		

		public string OTHERS
		{
			get
			{
					  return this.others; 
			}
			set
			{
					  this.others = value; 
			}
		}
		

		public string STATUS
		{
			get
			{
					  return this.status; 
			}
			set
			{
					  this.status = value; 
			}
		}
		

		public string DESCRIPTION
		{
			get
			{
					  return this.description; 
			}
			set
			{
					  this.description = value; 
			}
		}
		

		public string VALIDDATE
		{
			get
			{
					  return this.validdate; 
			}
			set
			{
					  this.validdate = value; 
			}
		}
		
		public bool IsShowChineseColumnName
		{
			get
			{
				return this.bChinese;
			}
			set
			{
				this.bChinese = value;
			}
		}

		#endregion
		/// <summary>
		/// Alias of RECRUITAPPLYID. UpdateRows sets it for each deleted row so that Delete, which
		/// reads RECRUITAPPLYID, targets that row.
		/// </summary>
		public string IDValue
		{
			get
			{
				return recruitapplyid;
			}
			set
			{
				this.recruitapplyid=value;
			}
		}
		/// <summary>
		/// One-shot override for NewID: a value set here is handed out by the next read and then
		/// cleared.
		/// </summary>
		string newid;
		/// <summary>
		/// Example: after NewID="A1", the first read returns "A1" and the second asks
		/// GetNewId("t_recruitapply") for a fresh key. Insert, UpdateRows and InsertRows all read
		/// this property, so a preset value is used only for the first key they draw.
		/// </summary>
		public virtual string NewID
		{
			get
			{
				if(newid==null)
					return  DBAccessFactory.GetDBAccess().GetNewId("t_recruitapply");
				else
				{
					string n=newid;
					newid=null;
					return n;
				}
			}
			set
			{
				newid=value;
			}
		}

		/// <summary>
		/// 根据指定条件检索dataview
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <returns></returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query throws, so callers must check for null.
			DataView dvRet=null;
			try
			{
				// Retrieve indexes into this same column order, and the caption block looks up
				// these same names.
				string strSql="SELECT recruitapplyid,deptpositionid,recruitcount,recruitreason,startdate,sex,marriage,agefrom,ageto,degree,major,language,languagelevel,computerlevel,experience,relatedexperience,character,technical,others,status,description,validdate FROM t_recruitapply";
				if(strWhere != null && strWhere.Length > 0)
				{
					// strWhere is appended verbatim and must not contain the WHERE keyword. For
					// example, "status='1'" yields "... FROM t_recruitapply WHERE status='1'". A
					// null or empty strWhere returns every row.
					strSql = strSql + " WHERE " + strWhere;
				}	

				dvRet=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_recruitapply");

				#region 字段中文显示
				// Captions change only the display text. Column names stay the database names that
				// UpdateRows and InsertRows match against RecruitApplyEnColumn.Columns.
				if(this.IsShowChineseColumnName)
				{
					   	   				
					dvRet.Table.Columns["recruitapplyid"].Caption="招人申请编号";	   	   				
					dvRet.Table.Columns["deptpositionid"].Caption="部门岗位编号";	   	   				
					dvRet.Table.Columns["recruitcount"].Caption="增补名额";	   	   				
					dvRet.Table.Columns["recruitreason"].Caption="增补理由";	   	   				
					dvRet.Table.Columns["startdate"].Caption="希望到岗日期";	   	   				
					dvRet.Table.Columns["sex"].Caption="性别";	   	   				
					dvRet.Table.Columns["marriage"].Caption="婚姻";	   	   				
					dvRet.Table.Columns["agefrom"].Caption="年龄从";	   	   				
					dvRet.Table.Columns["ageto"].Caption="年龄到";	   	   				
					dvRet.Table.Columns["degree"].Caption="学历";	   	   				
					dvRet.Table.Columns["major"].Caption="专业";	   	   				
					dvRet.Table.Columns["language"].Caption="外文";	   	   				
					dvRet.Table.Columns["languagelevel"].Caption="外文程度";	   	   				
					dvRet.Table.Columns["computerlevel"].Caption="计算机程度";	   	   				
					dvRet.Table.Columns["experience"].Caption="一般经验";	   	   				
					dvRet.Table.Columns["relatedexperience"].Caption="相关经验";	   	   				
					dvRet.Table.Columns["character"].Caption="性格";	   	   				
					dvRet.Table.Columns["technical"].Caption="技能";	   	   				
					dvRet.Table.Columns["others"].Caption="特殊要求";	   	   				
					dvRet.Table.Columns["status"].Caption="当前状态";	   	   				
					dvRet.Table.Columns["description"].Caption="备注";	   	   				
					dvRet.Table.Columns["validdate"].Caption="有效期限";	   	   				
				}

				#endregion

			}
			catch(Exception ex)
			{
				this.ProcessException("检索数据集失败",ex.Message);
			}
			return dvRet;
		}

		/// <summary>
		/// 根据RECRUITAPPLYID检索单条数据
		/// </summary>
		/// <returns>是否检索到记录</returns>
		public virtual bool Retrieve()
		{
			bool bRet=false;
			try
			{
				// The key is read from RECRUITAPPLYID, so that property must be set before
				// calling.
				string strSql="SELECT recruitapplyid,deptpositionid,recruitcount,recruitreason,startdate,sex,marriage,agefrom,ageto,degree,major,language,languagelevel,computerlevel,experience,relatedexperience,character,technical,others,status,description,validdate FROM t_recruitapply WHERE recruitapplyid='" + StringConvert.ToSqlString(this.RECRUITAPPLYID) + "'";
				object[] info=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// A null from QueryOneRecord means no match. In that case the properties keep
				// their previous values and false is returned.
				if (info != null)
				{
					// Indexes follow the SELECT list order. ToString turns database NULLs (DBNull)
					// into empty strings, so after a successful Retrieve no property is null. A
					// later Update then writes '' for the columns it checks only for null, rather
					// than skipping them.
					RECRUITAPPLYID=info[0].ToString();
					DEPTPOSITIONID=info[1].ToString();
					RECRUITCOUNT=info[2].ToString();
					RECRUITREASON=info[3].ToString();
					STARTDATE=info[4].ToString();
					SEX=info[5].ToString();
					MARRIAGE=info[6].ToString();
					AGEFROM=info[7].ToString();
					AGETO=info[8].ToString();
					DEGREE=info[9].ToString();
					MAJOR=info[10].ToString();
					LANGUAGE=info[11].ToString();
					LANGUAGELEVEL=info[12].ToString();
					COMPUTERLEVEL=info[13].ToString();
					EXPERIENCE=info[14].ToString();
					RELATEDEXPERIENCE=info[15].ToString();
					CHARACTER=info[16].ToString();
					TECHNICAL=info[17].ToString();
					OTHERS=info[18].ToString();
					STATUS=info[19].ToString();
					DESCRIPTION=info[20].ToString();
					VALIDDATE=info[21].ToString();

					bRet = true;
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("检索单条记录失败",ex.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 返回符合条件的记录条数
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <returns></returns>
		public virtual int GetCountByCondition(string strWhere)
		{			
			try
			{
				// COUNT(*) comes back as the first field of a single record, and it is converted
				// through its string form.
				string strSql="SELECT COUNT(*) FROM t_recruitapply";
				if(strWhere != null && strWhere.Length > 0)
					strSql = strSql + " WHERE " + strWhere;

				object[] objInfo=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if (objInfo != null)
				{
					return Convert.ToInt32(objInfo[0].ToString());
				}
			}
			catch(Exception ex)
			{
				this.ProcessException("根据条件删除记录失败",ex.Message);
			}
			// -1 signals either no record or an error, which keeps it distinct from a real count
			// of 0.
			return -1;
		}

		/// <summary>
		/// 根据RECRUITAPPLYID删除记录
		/// </summary>
		/// <returns>是否删除成功</returns>
		public virtual bool Delete()
		{
			bool bRet=false;
			// A null or empty key returns false without touching the database.
			if( RECRUITAPPLYID != null && RECRUITAPPLYID.Length > 0 )
			{
				try
				{
					string strSql="DELETE FROM t_recruitapply WHERE recruitapplyid='" + StringConvert.ToSqlString(this.RECRUITAPPLYID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					// True means the statement ran without an exception, not that a row matched.
					bRet = true;
				}
				catch(Exception ex)
				{
					this.ProcessException("删除记录失败",ex.Message);
				}
			}
			return bRet;
		}

		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		/// <param name="strWhere">删除条件</param>
		/// <returns>是否删除成功</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet=false;
			try
			{
				string strSql="DELETE FROM t_recruitapply";
				// A null or empty strWhere sends DELETE with no WHERE clause, which removes every
				// row in the table.
				if(strWhere != null && strWhere.Length > 0)
					strSql = strSql + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bRet = true;
			}
			catch(Exception ex)
			{
				this.ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 根据键更新记录
		/// </summary>
		/// <returns>是否更新成功</returns>
		public virtual bool Update()
		{
			bool bRet=false;
			// A blank or missing key is treated as a new record, so the else branch calls Insert
			// instead, and Insert assigns a new key.
			if(RECRUITAPPLYID!= null && RECRUITAPPLYID.Trim().Length>0)
			{
				string strSql="UPDATE t_recruitapply SET ";
				if( RECRUITAPPLYID != null && RECRUITAPPLYID.Trim().Length > 0 )
				{
					// The key is assigned to itself so the SET list is never empty and every later
					// column can begin with a comma.
					strSql = strSql + "recruitapplyid='" + StringConvert.ToSqlString(RECRUITAPPLYID) + "'";
				}	   	   				
				// Two kinds of test follow. deptpositionid, recruitcount, agefrom and ageto are
				// skipped when null or blank, while every other column is skipped only when null,
				// so an empty string is written as ''. Example: key "5", DEPTPOSITIONID "D2",
				// STATUS "" and everything else null gives SET
				// recruitapplyid='5',deptpositionid='D2',status='' WHERE recruitapplyid='5', for
				// values that ToSqlString leaves as they are.
				if( DEPTPOSITIONID != null && DEPTPOSITIONID.Trim().Length > 0 )
				{
					strSql = strSql + ",";
					strSql = strSql + "deptpositionid='" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'";
				}	   	   				
				if( RECRUITCOUNT != null && RECRUITCOUNT.Trim().Length > 0 )
				{
					strSql = strSql + ",";
					strSql = strSql + "recruitcount='" + StringConvert.ToSqlString(RECRUITCOUNT) + "'";
				}	   	   				
				if( RECRUITREASON != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "recruitreason='" + StringConvert.ToSqlString(RECRUITREASON) + "'";
				}			   	   				
				if( STARTDATE != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "startdate='" + StringConvert.ToSqlString(STARTDATE) + "'";
				}			   	   				
				if( SEX != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "sex='" + StringConvert.ToSqlString(SEX) + "'";
				}			   	   				
				if( MARRIAGE != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "marriage='" + StringConvert.ToSqlString(MARRIAGE) + "'";
				}			   	   				
				if( AGEFROM != null && AGEFROM.Trim().Length > 0 )
				{
					strSql = strSql + ",";
					strSql = strSql + "agefrom='" + StringConvert.ToSqlString(AGEFROM) + "'";
				}	   	   				
				if( AGETO != null && AGETO.Trim().Length > 0 )
				{
					strSql = strSql + ",";
					strSql = strSql + "ageto='" + StringConvert.ToSqlString(AGETO) + "'";
				}	   	   				
				if( DEGREE != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "degree='" + StringConvert.ToSqlString(DEGREE) + "'";
				}			   	   				
				if( MAJOR != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "major='" + StringConvert.ToSqlString(MAJOR) + "'";
				}			   	   				
				if( LANGUAGE != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "language='" + StringConvert.ToSqlString(LANGUAGE) + "'";
				}			   	   				
				if( LANGUAGELEVEL != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "languagelevel='" + StringConvert.ToSqlString(LANGUAGELEVEL) + "'";
				}			   	   				
				if( COMPUTERLEVEL != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "computerlevel='" + StringConvert.ToSqlString(COMPUTERLEVEL) + "'";
				}			   	   				
				if( EXPERIENCE != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "experience='" + StringConvert.ToSqlString(EXPERIENCE) + "'";
				}			   	   				
				if( RELATEDEXPERIENCE != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "relatedexperience='" + StringConvert.ToSqlString(RELATEDEXPERIENCE) + "'";
				}			   	   				
				if( CHARACTER != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "character='" + StringConvert.ToSqlString(CHARACTER) + "'";
				}			   	   				
				if( TECHNICAL != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "technical='" + StringConvert.ToSqlString(TECHNICAL) + "'";
				}			   	   				
				if( OTHERS != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "others='" + StringConvert.ToSqlString(OTHERS) + "'";
				}			   	   				
				if( STATUS != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "status='" + StringConvert.ToSqlString(STATUS) + "'";
				}			   	   				
				if( DESCRIPTION != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
				}			   	   				
				if( VALIDDATE != null )
				{
					strSql = strSql + ",";
					strSql = strSql + "validdate='" + StringConvert.ToSqlString(VALIDDATE) + "'";
				}			
				// Columns left out of the SET list keep their stored database values.
				strSql = strSql + " WHERE recruitapplyid='" + StringConvert.ToSqlString(this.RECRUITAPPLYID) + "'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bRet = true;
				}
				catch(Exception ex)
				{

					this.ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				bRet=this.Insert();
			}
			return bRet;
		}
		
		/// <summary>
		/// 将内存dataview中修改的记录批量保存
		/// </summary>
		/// <param name="dv">源dataview</param>
		/// <returns></returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet=false;
			try
			{	   	   				   	   				
				// Only columns that are named in RecruitApplyEnColumn.Columns and also present in
				// the view's table are written, in that array's order.
				ArrayList arrColumns=new ArrayList();

				for (int i=0;i<RecruitApplyEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[RecruitApplyEnColumn.Columns[i]] != null)
					{
						arrColumns.Add(RecruitApplyEnColumn.Columns[i]);
					}
				}
				
				// Everything from here runs inside one transaction. Any throw jumps to the catch,
				// which ends the transaction with false.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				
				string strSql;

				// Pass 1 uses ModifiedCurrent, which shows the current values of edited rows. Each
				// such row becomes an UPDATE of every matched column.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank key are skipped.
					if(dv[i]["recruitapplyid"].ToString().Trim().Length>0)
					{
						strSql="UPDATE t_recruitapply SET ";
						for(int j=0;j<arrColumns.Count;j++)
						{
							if (j>0)
							{
								strSql+=",";
							}
							// A blank cell is written as null; otherwise the trimmed value is
							// quoted. Example: columns status and description holding "2" and "  "
							// give SET status='2',description=null.
							if(dv[i][arrColumns[j].ToString()].ToString().Trim().Length==0)
								strSql+=arrColumns[j] + "=null";
							else
								strSql+=arrColumns[j] + "='" + StringConvert.ToSqlString(dv[i][arrColumns[j].ToString()].ToString().Trim()) + "'";
						}
					
						// The row is located by its current key value.
						strSql+=" WHERE recruitapplyid='" + StringConvert.ToSqlString(dv[i]["recruitapplyid"].ToString()) + "'";

						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}

				// Pass 2 inserts the rows that were added to the table.
				dv.RowStateFilter=DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO t_recruitapply (";
					for(int j=0;j<arrColumns.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						strSql+=arrColumns[j];
					}
					strSql+=") VALUES (";
														   
                    // A missing key is filled from NewID and written back into the row, so the
                    // caller's view keeps the generated key. This must happen before the VALUES
                    // loop reads the columns.
                    if(dv[i]["recruitapplyid"].ToString().Length==0)
                        dv[i]["recruitapplyid"]=this.NewID;
					for(int j=0;j<arrColumns.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						// Blank cells become null. Unlike the update pass, non-blank values are
						// written untrimmed.
						if(dv[i][arrColumns[j].ToString()].ToString().Trim().Length==0)
							strSql+="null";
						else
							strSql+="'" + StringConvert.ToSqlString(dv[i][arrColumns[j].ToString()].ToString()) + "'";
					}
					strSql+=")";

					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				// Pass 3 removes deleted rows one by one through Delete, passing each row's key
				// via IDValue. This overwrites the instance's RECRUITAPPLYID.
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{	   	   				
					this.IDValue=dv[i]["recruitapplyid"].ToString();
					// Delete catches its own errors and returns false, so this throw is what
					// reaches the catch below and ends the transaction with false. A failed delete
					// is therefore reported twice: once by Delete and once by the catch.
					if(!this.Delete())
						throw new Exception("删除记录失败");
				}  				
				// The transaction is ended with true only after all three passes have run.
				DBAccessFactory.GetDBAccess().EndTransaction(true);

				bRet = true;
				
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("更新多条记录失败",ex.Message);
			}
			// Runs on both success and failure, and leaves the view on CurrentRows whatever filter
			// it had on entry.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bRet;
		}
		
		/// <summary>
		/// 根据当前实例的属性逐条插入记录
		/// </summary>
		/// <returns>是否插入成功</returns>
		public virtual bool Insert()
		{
			bool bRet=false;
						   
			// A key from NewID always replaces any RECRUITAPPLYID already set. After the call the
			// property holds the key that was used, so the caller can read it.
			RECRUITAPPLYID=this.NewID;
			string strSql="INSERT INTO t_recruitapply(";
			string strValues=") VALUES (";
			// recruitapplyid opens both lists. Every later column appends a comma to the column
			// list and the value list together, which keeps them aligned.
			if(RECRUITAPPLYID != null && RECRUITAPPLYID.Trim().Length > 0)
			{
				strSql = strSql + "recruitapplyid";
				strValues = strValues + "'" + StringConvert.ToSqlString(RECRUITAPPLYID) + "'";
			}	   	   				
			// The null rules match Update. deptpositionid, recruitcount, agefrom and ageto need a
			// non-blank value, and the other columns are included whenever they are not null, even
			// if empty. Omitted columns are simply left out of the INSERT statement.
			if(DEPTPOSITIONID != null && DEPTPOSITIONID.Trim().Length > 0)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "deptpositionid";
				strValues = strValues + "'" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'";
			}	   	   				
			if(RECRUITCOUNT != null && RECRUITCOUNT.Trim().Length > 0)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "recruitcount";
				strValues = strValues + "'" + StringConvert.ToSqlString(RECRUITCOUNT) + "'";
			}	   	   				
			if(RECRUITREASON != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "recruitreason";
				strValues = strValues + "'" + StringConvert.ToSqlString(RECRUITREASON) + "'";
			}			   	   				
			if(STARTDATE != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "startdate";
				strValues = strValues + "'" + StringConvert.ToSqlString(STARTDATE) + "'";
			}			   	   				
			if(SEX != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "sex";
				strValues = strValues + "'" + StringConvert.ToSqlString(SEX) + "'";
			}			   	   				
			if(MARRIAGE != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "marriage";
				strValues = strValues + "'" + StringConvert.ToSqlString(MARRIAGE) + "'";
			}			   	   				
			if(AGEFROM != null && AGEFROM.Trim().Length > 0)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "agefrom";
				strValues = strValues + "'" + StringConvert.ToSqlString(AGEFROM) + "'";
			}	   	   				
			if(AGETO != null && AGETO.Trim().Length > 0)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "ageto";
				strValues = strValues + "'" + StringConvert.ToSqlString(AGETO) + "'";
			}	   	   				
			if(DEGREE != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "degree";
				strValues = strValues + "'" + StringConvert.ToSqlString(DEGREE) + "'";
			}			   	   				
			if(MAJOR != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "major";
				strValues = strValues + "'" + StringConvert.ToSqlString(MAJOR) + "'";
			}			   	   				
			if(LANGUAGE != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "language";
				strValues = strValues + "'" + StringConvert.ToSqlString(LANGUAGE) + "'";
			}			   	   				
			if(LANGUAGELEVEL != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "languagelevel";
				strValues = strValues + "'" + StringConvert.ToSqlString(LANGUAGELEVEL) + "'";
			}			   	   				
			if(COMPUTERLEVEL != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "computerlevel";
				strValues = strValues + "'" + StringConvert.ToSqlString(COMPUTERLEVEL) + "'";
			}			   	   				
			if(EXPERIENCE != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "experience";
				strValues = strValues + "'" + StringConvert.ToSqlString(EXPERIENCE) + "'";
			}			   	   				
			if(RELATEDEXPERIENCE != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "relatedexperience";
				strValues = strValues + "'" + StringConvert.ToSqlString(RELATEDEXPERIENCE) + "'";
			}			   	   				
			if(CHARACTER != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "character";
				strValues = strValues + "'" + StringConvert.ToSqlString(CHARACTER) + "'";
			}			   	   				
			if(TECHNICAL != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "technical";
				strValues = strValues + "'" + StringConvert.ToSqlString(TECHNICAL) + "'";
			}			   	   				
			if(OTHERS != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "others";
				strValues = strValues + "'" + StringConvert.ToSqlString(OTHERS) + "'";
			}			   	   				
			if(STATUS != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "status";
				strValues = strValues + "'" + StringConvert.ToSqlString(STATUS) + "'";
			}			   	   				
			if(DESCRIPTION != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "description";
				strValues = strValues + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}			   	   				
			if(VALIDDATE != null)
			{
				strSql = strSql + ",";
				strValues = strValues + ",";
				strSql = strSql + "validdate";
				strValues = strValues + "'" + StringConvert.ToSqlString(VALIDDATE) + "'";
			}		
			// Example: key "9" with only SEX "M" set gives INSERT INTO
			// t_recruitapply(recruitapplyid,sex) VALUES ('9','M'), for values that ToSqlString
			// leaves unchanged.
			strSql = strSql + strValues + ")";

			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bRet = true;
			}
			catch(Exception ex)
			{
				this.ProcessException("插入记录失败",ex.Message);
			}
			return bRet;
		}
		
		/// <summary>
		/// 将dataview中的记录批量插入数据库
		/// </summary>
		/// <param name="dv">源dataview</param>
		/// <returns></returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet=false;
			try
			{	

				// Columns are selected the same way as in UpdateRows, from
				// RecruitApplyEnColumn.Columns filtered by the view's table.
				ArrayList arrColumns=new ArrayList();

				for (int i=0;i<RecruitApplyEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[RecruitApplyEnColumn.Columns[i]] != null)
					{
						arrColumns.Add(RecruitApplyEnColumn.Columns[i]);
					}
				}
				
				// All inserts share one transaction. Any throw sends control to the catch, which
				// ends the transaction with false.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				string strSql;

				// The loop iterates the view under its current RowStateFilter. Only rows that
				// filter shows are inserted, whatever their row state.
				for(int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO t_recruitapply (";
					for(int j=0;j<arrColumns.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						strSql+=arrColumns[j];
					}
					strSql+=") VALUES (";
					
                    // An empty key is replaced by NewID and stored back in the row before the
                    // values are read.
                    if(dv[i]["recruitapplyid"] == null || dv[i]["recruitapplyid"].ToString().Length == 0)
                        dv[i]["recruitapplyid"]=this.NewID;
					for(int j=0;j<arrColumns.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						// Blank cells become SQL null, and other values are written untrimmed.
						if(dv[i][arrColumns[j].ToString()].ToString().Trim().Length==0)
							strSql+="null";
						else
							strSql+="'" + StringConvert.ToSqlString(dv[i][arrColumns[j].ToString()].ToString()) + "'";
					}
					strSql+=")";

					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				
				// Reached only if every insert ran. On a throw the catch ends the transaction with
				// false instead, and keys already generated stay written in the view's rows.
				DBAccessFactory.GetDBAccess().EndTransaction(true);

				bRet = true;
				
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("新增多条记录失败",ex.Message);
			}
			return bRet;
		}
	}
}
