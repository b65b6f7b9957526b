/*
 * Maps one training record of table t_training onto 24 string properties and turns them into SQL
 * statements built by string concatenation and run through DBAccessFactory.GetDBAccess().
 * Retrieve, Update and Delete work on the row keyed by TRAININGID, so callers set the id before
 * calling them. Update hands over to Insert when the id is blank, and Insert takes its id from
 * NewID. UpdateRows and InsertRows take a DataView and replay its rows inside one transaction.
 * Exceptions caught inside the try blocks become a false, null or -1 result and go to
 * ProcessException. The handler attached in the constructor then writes the message to Log.
 */
using System;
using System.Data;
using System.Collections;

using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;

using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	///  培训记录业务表达类，封装对数据表t_training进行操作的属性和方法
	/// </summary>
	public class DefaultTrainingBO:  DefaultTrainingBI, BusinessInterface, BaseBI
	{
		//数据属性定义
		private string trainingid;             //培训记录编号
		private string employeeid;             //员工编号
		private string trainingplanid;             //培训计划编号
		private string startdate;             //开始日期
		private string enddate;             //结束日期
		private string starttime;             //开始时间
		private string endtime;             //结束时间
		private string coursename;             //课程名称
		private string trainingtype;             //培训类型
		private string trainingmode;             //培训形式
		private string trainingorg;             //培训机构
		private string teacher;             //培训导师
		private string trainingplace;             //地址
		private string purpose;             //培训目的
		private string description;             //培训内容
		private string trainingfees;             //培训费用
		private string companypaid;             //公司支付
		private string result;             //培训成绩
		private string ispassed;             //是否通过
		private string comment;             //导师评语
		private string certification;             //证书
		private string selfpaid;             //自己支付
		private string isstay;             //需要服务
		private string staydate;             //服务期限

		/// <summary>
		/// One-shot id for the next insert. When it is set, NewID returns it once and resets it to
		/// null, so the following read asks the database layer again.
		/// </summary>
		private string newid = null;

		/// <summary>
		/// 错误事件
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// Defaults to true, so QueryByCondition sets the Chinese captions unless a caller turns
		/// IsShowChineseColumnName off.
		/// </summary>
		private bool bChinese = true;
		/// <summary>
		/// 缺省构造函数
		/// </summary>
		public DefaultTrainingBO()
		{
			// Attaching the logger here means each error raised through ProcessException reaches
			// Log.AddLog, along with any handlers that callers add to FireBusinessError.
			FireBusinessError+= new BusinessErrorEventHandler(this.OnFireBusinessError);
		}
		/// <summary>
		///内部使用方法,用于异常处理
		/// <param name="strOperateInfo">操作信息</param>
		/// <param name="strErrMsg">错误信息</param>
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The error text is passed first and the operation label second. Handlers receive
			// both, but the built-in handler below logs only ErrMsg.
			this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));    
		}
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		/// <summary>
		/// 培训记录编号属性
		/// <summary>
		public string TRAININGID
		{
			get
			{
				return trainingid;
			}

			set
			{
				trainingid = value;
			}
		}
		/// <summary>
		/// 员工编号属性
		/// <summary>
		public string EMPLOYEEID
		{
			get
			{
				return employeeid;
			}

			set
			{
				employeeid = value;
			}
		}
		/// <summary>
		/// 培训计划编号属性
		/// <summary>
		public string TRAININGPLANID
		{
			get
			{
				return trainingplanid;
			}

			set
			{
				trainingplanid = value;
			}
		}
		/// <summary>
		/// 开始日期属性
		/// <summary>
		public string STARTDATE
		{
			get
			{
				return startdate;
			}

			set
			{
				startdate = value;
			}
		}
		/// <summary>
		/// 结束日期属性
		/// <summary>
		public string ENDDATE
		{
			get
			{
				return enddate;
			}

			set
			{
				enddate = value;
			}
		}
		/// <summary>
		/// 开始时间属性
		/// <summary>
		public string STARTTIME
		{
			get
			{
				return starttime;
			}

			set
			{
				starttime = value;
			}
		}
		/// <summary>
		/// 结束时间属性
		/// <summary>
		public string ENDTIME
		{
			get
			{
				return endtime;
			}

			set
			{
				endtime = value;
			}
		}
		/// <summary>
		/// 课程名称属性
		/// <summary>
		public string COURSENAME
		{
			get
			{
				return coursename;
			}

			set
			{
				coursename = value;
			}
		}
		/// <summary>
		/// 培训类型属性
		/// <summary>
		public string TRAININGTYPE
		{
			get
			{
				return trainingtype;
			}

			set
			{
				trainingtype = value;
			}
		}
		/// <summary>
		/// 培训形式属性
		/// <summary>
		public string TRAININGMODE
		{
			get
			{
				return trainingmode;
			}

			set
			{
				trainingmode = value;
			}
		}
		/// <summary>
		/// 培训机构属性
		/// <summary>
		public string TRAININGORG
		{
			get
			{
				return trainingorg;
			}

			set
			{
				trainingorg = value;
			}
		}
		/// <summary>
		/// 培训导师属性
		/// <summary>
		public string TEACHER
		{
			get
			{
				return teacher;
			}

			set
			{
				teacher = value;
			}
		}
		/// <summary>
		/// 地址属性
		/// <summary>
		public string TRAININGPLACE
		{
			get
			{
				return trainingplace;
			}

			set
			{
				trainingplace = value;
			}
		}
		/// <summary>
		/// 培训目的属性
		/// <summary>
		public string PURPOSE
		{
			get
			{
				return purpose;
			}

			set
			{
				purpose = value;
			}
		}
		/// <summary>
		/// 培训内容属性
		/// <summary>
		public string DESCRIPTION
		{
			get
			{
				return description;
			}

			set
			{
				description = value;
			}
		}
		/// <summary>
		/// 培训费用属性
		/// <summary>
		public string TRAININGFEES
		{
			get
			{
				return trainingfees;
			}

			set
			{
				trainingfees = value;
			}
		}
		/// <summary>
		/// 公司支付属性
		/// <summary>
		public string COMPANYPAID
		{
			get
			{
				return companypaid;
			}

			set
			{
				companypaid = value;
			}
		}
		/// <summary>
		/// 培训成绩属性
		/// <summary>
		public string RESULT
		{
			get
			{
				return result;
			}

			set
			{
				result = value;
			}
		}
		/// <summary>
		/// 是否通过属性
		/// <summary>
		public string ISPASSED
		{
			get
			{
				return ispassed;
			}

			set
			{
				ispassed = value;
			}
		}
		/// <summary>
		/// 导师评语属性
		/// <summary>
		public string COMMENT
		{
			get
			{
				return comment;
			}

			set
			{
				comment = value;
			}
		}
		/// <summary>
		/// 证书属性
		/// <summary>
		public string CERTIFICATION
		{
			get
			{
				return certification;
			}

			set
			{
				certification = value;
			}
		}
		/// <summary>
		/// 自己支付属性
		/// <summary>
		public string SELFPAID
		{
			get
			{
				return selfpaid;
			}

			set
			{
				selfpaid = value;
			}
		}
		/// <summary>
		/// 需要服务属性
		/// <summary>
		public string ISSTAY
		{
			get
			{
				return isstay;
			}

			set
			{
				isstay = value;
			}
		}
		/// <summary>
		/// 服务期限属性
		/// <summary>
		public string STAYDATE
		{
			get
			{
				return staydate;
			}

			set
			{
				staydate = value;
			}
		}
		/// <summary>
		/// Read only by QueryByCondition. It changes column captions, not column names, so code
		/// that indexes the returned table by name works either way.
		/// </summary>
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
		/// <summary>
		/// Alias for TRAININGID. UpdateRows sets it before each Delete call, which leaves this
		/// object holding the id of the last row it deleted.
		/// </summary>
		public string IDValue
		{
			get
			{
				return trainingid;
			}
			set
			{
				this.trainingid = value;
			}
		}

		/// <summary>Get the Id for inserting.</summary>
		public virtual string NewID
		{
			get
			{
				// A preset id from the setter wins and is used up. Otherwise each read calls
				// GetNewId for t_training again, because nothing is cached here.
				if(newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_training");
				string strId = newid;
				newid = null;
				return strId;
			}
			set
			{ newid = value; }
		}

		/// <summary>
		/// 依据指定的查询条件返回查询速记集合
		/// <param name="strWhere">查询条件,where语句后的查询条件,不含where，为空则为全部查询</param>
		/// <returns>数据集对象</returns>
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// The SELECT lists the same columns that get captions below. strWhere is appended
				// as written after WHERE, so callers write it in SQL; a null or empty string
				// selects every row.
				string strSQL="SELECT trainingid,employeeid,trainingplanid,startdate,enddate,starttime,endtime,coursename,trainingtype,trainingmode,trainingorg,teacher,trainingplace,purpose,description,trainingfees,companypaid,result,ispassed,comment,certification,selfpaid,isstay,staydate FROM t_training";
				if(strWhere!=null && strWhere.Length>0)
				{
					strSQL += " WHERE "+strWhere;
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"t_training");
				// Captions are set on the DataTable behind the view, so other views of that same
				// table show them as well.
				if(this.IsShowChineseColumnName)
                {
                    dv.Table.Columns["trainingid"].Caption="培训记录编号";
                    dv.Table.Columns["employeeid"].Caption="员工编号";
                    dv.Table.Columns["trainingplanid"].Caption="培训计划编号";
                    dv.Table.Columns["startdate"].Caption="开始日期";
                    dv.Table.Columns["enddate"].Caption="结束日期";
                    dv.Table.Columns["starttime"].Caption="开始时间";
                    dv.Table.Columns["endtime"].Caption="结束时间";
                    dv.Table.Columns["coursename"].Caption="课程名称";
                    dv.Table.Columns["trainingtype"].Caption="培训类型";
                    dv.Table.Columns["trainingmode"].Caption="培训形式";
                    dv.Table.Columns["trainingorg"].Caption="培训机构";
                    dv.Table.Columns["teacher"].Caption="培训导师";
                    dv.Table.Columns["trainingplace"].Caption="地址";
                    dv.Table.Columns["purpose"].Caption="培训目的";
                    dv.Table.Columns["description"].Caption="培训内容";
                    dv.Table.Columns["trainingfees"].Caption="培训费用";
                    dv.Table.Columns["companypaid"].Caption="公司支付";
                    dv.Table.Columns["result"].Caption="培训成绩";
                    dv.Table.Columns["ispassed"].Caption="是否通过";
                    dv.Table.Columns["comment"].Caption="导师评语";
                    dv.Table.Columns["certification"].Caption="证书";
                    dv.Table.Columns["selfpaid"].Caption="自己支付";
                    dv.Table.Columns["isstay"].Caption="需要服务";
                    dv.Table.Columns["staydate"].Caption="服务期限";
                }

			}
			catch(Exception Ex)
			{
				// dv is still null when the query itself threw, so callers must check for null.
				// The reason is available only through the event and the log.
				ProcessException("检索数据集失败", Ex.Message);
			}

			return dv;

		}
		/// <summary>
		/// 根据记录的主键检索出一条记录
		/// <returns>执行结果。true：成功；false：失败。失败时可以从FireBusinessError事件的BusinessException参数中获得失败的原因及与错我</returns>
		///</summary>
		public virtual bool Retrieve()
		{
			bool bRet=false;
			try
			{
				// Looks up the row by the current TRAININGID, which must be set first. The column
				// order in this SELECT is the order the indexes below read the values.
				string strSQL="SELECT trainingid,employeeid,trainingplanid,startdate,enddate,starttime,endtime,coursename,trainingtype,trainingmode,trainingorg,teacher,trainingplace,purpose,description,trainingfees,companypaid,result,ispassed,comment,certification,selfpaid,isstay,staydate FROM t_training WHERE trainingid='" + StringConvert.ToSqlString(this.TRAININGID) + "'";
				object[] objArr=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// A null array means no matching row. The properties are then left untouched and
				// false is returned.
				if(objArr!=null)
				{
					// ToString on a database NULL (DBNull) gives an empty string, so missing
					// values arrive as "" rather than null. A later Update writes those back as ''
					// for the columns whose checks skip only null.
					this.TRAININGID =objArr[0].ToString();
					this.EMPLOYEEID =objArr[1].ToString();
					this.TRAININGPLANID =objArr[2].ToString();
					this.STARTDATE =objArr[3].ToString();
					this.ENDDATE =objArr[4].ToString();
					this.STARTTIME =objArr[5].ToString();
					this.ENDTIME =objArr[6].ToString();
					this.COURSENAME =objArr[7].ToString();
					this.TRAININGTYPE =objArr[8].ToString();
					this.TRAININGMODE =objArr[9].ToString();
					this.TRAININGORG =objArr[10].ToString();
					this.TEACHER =objArr[11].ToString();
					this.TRAININGPLACE =objArr[12].ToString();
					this.PURPOSE =objArr[13].ToString();
					this.DESCRIPTION =objArr[14].ToString();
					this.TRAININGFEES =objArr[15].ToString();
					this.COMPANYPAID =objArr[16].ToString();
					this.RESULT =objArr[17].ToString();
					this.ISPASSED =objArr[18].ToString();
					this.COMMENT =objArr[19].ToString();
					this.CERTIFICATION =objArr[20].ToString();
					this.SELFPAID =objArr[21].ToString();
					this.ISSTAY =objArr[22].ToString();
					this.STAYDATE =objArr[23].ToString();
					bRet=true;
				}
			}
			catch(Exception objException)
			{
				ProcessException("检索单条记录失败",objException.Message);
			}
			return bRet;
		}

		/// <summary>
		///	依据指定的查询条件以及主键返回查询记录的数量
		/// <param name="strWhere">指定的查询条件,where语句后的查询条件,不含where，为空则为全部查询</param>
		/// <returns>记录数</returns>
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL="SELECT COUNT(*) FROM t_training";
				if(strWhere!=null && strWhere.Length>0) strSQL += " WHERE "+strWhere;
				object[] objArr=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if(objArr!=null)
				{
					// The count arrives as the first cell of the single result row and is
					// converted through its string form. For example, 12 matching rows give
					// objArr[0] = 12 and a return value of 12.
					return Convert.ToInt32(objArr[0].ToString());
				}
			}
			catch(Exception Ex)
			{
				ProcessException("根据条件删除记录失败",Ex.Message);
			}
			// -1 means either a caught error or a query that returned no row, which keeps it apart
			// from a real count of 0.
			return -1;
		}

		/// <summary>
		/// 依据记录的主键删除对应的一条记录
		/// <returns>执行结果。true：成功；false：失败。失败时可以从FireBusinessError事件的BusinessException参数中获得失败的原因及与错我</returns>
		///</summary>
		public virtual bool Delete()
		{
			bool bRet=false;
			// Without a non-empty id nothing runs and false is returned. The id is not trimmed
			// here, so an id of spaces still issues the DELETE.
			if(this.TRAININGID!=null && this.TRAININGID.Length>0)
			{
				try
				{
					string strSQL="DELETE FROM t_training WHERE trainingid='" + StringConvert.ToSqlString(this.TRAININGID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					// True means the statement ran, not that a row matched. Deleting an id that
					// does not exist also returns true.
					bRet=true;
				}
				catch(Exception Ex)
				{
					ProcessException("删除记录失败",Ex.Message);
				}
			}
			return bRet;
		}
		/// <summary>
		/// 依据指定的删除条件删除一条或者多条记录
		/// <returns>执行结果。true：成功；false：失败。失败时可以从FireBusinessError事件的BusinessException参数中获得失败的原因及与错我</returns>
		///</summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet=false;
			try
			{
				string strSQL="DELETE FROM t_training";
				// A null or empty strWhere drops the WHERE clause, and the statement then deletes
				// every row in t_training.
				if(strWhere!=null && strWhere.Length>0) strSQL += " WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bRet=true;
			}
			catch(Exception Ex)
			{
				ProcessException("根据条件删除记录失败",Ex.Message);
			}
			return bRet;
		}
		/// <summary>
		/// 更新一条记录.根据当前的对象属性更新主键对应的记录
		/// <returns>执行结果。true：成功；false：失败。失败时可以从FireBusinessError事件的BusinessException参数中获得失败的原因及与错我</returns>
		///</summary>
		public virtual bool Update()
		{
			bool bRet=false;
			// A null or blank id goes to Insert instead, so Update also works as a save for new
			// records.
			if(this.TRAININGID!=null && this.TRAININGID.Trim().Length!=0)
			{
				string strSQL="UPDATE t_training SET ";
				if(this.TRAININGID!=null && this.TRAININGID.Trim().Length>0)
				{
					// trainingid comes first with no leading comma, which lets each later clause
					// start with one. The outer check guarantees this branch runs.
					strSQL+="trainingid='" + StringConvert.ToSqlString(this.TRAININGID) + "'";
				}
				// A null property leaves its column out of the SET list, so the stored value
				// stays. An empty string is written as ''. For example, EMPLOYEEID = null keeps
				// the old employee, while EMPLOYEEID = "" sets employeeid to ''.
				if(this.EMPLOYEEID!=null)
				{
					strSQL+=",";
					strSQL+="employeeid='"+StringConvert.ToSqlString(this.EMPLOYEEID)+"'";
				}
				// trainingplanid, like trainingfees, companypaid and selfpaid below, is also
				// skipped when it is empty or only whitespace. Update therefore never writes a
				// blank into these four columns.
				if(this.TRAININGPLANID!=null && this.TRAININGPLANID.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="trainingplanid='" + StringConvert.ToSqlString(this.TRAININGPLANID) + "'";
				}
				if(this.STARTDATE!=null)
				{
					strSQL+=",";
					strSQL+="startdate='"+StringConvert.ToSqlString(this.STARTDATE)+"'";
				}
				if(this.ENDDATE!=null)
				{
					strSQL+=",";
					strSQL+="enddate='"+StringConvert.ToSqlString(this.ENDDATE)+"'";
				}
				if(this.STARTTIME!=null)
				{
					strSQL+=",";
					strSQL+="starttime='"+StringConvert.ToSqlString(this.STARTTIME)+"'";
				}
				if(this.ENDTIME!=null)
				{
					strSQL+=",";
					strSQL+="endtime='"+StringConvert.ToSqlString(this.ENDTIME)+"'";
				}
				if(this.COURSENAME!=null)
				{
					strSQL+=",";
					strSQL+="coursename='"+StringConvert.ToSqlString(this.COURSENAME)+"'";
				}
				if(this.TRAININGTYPE!=null)
				{
					strSQL+=",";
					strSQL+="trainingtype='"+StringConvert.ToSqlString(this.TRAININGTYPE)+"'";
				}
				if(this.TRAININGMODE!=null)
				{
					strSQL+=",";
					strSQL+="trainingmode='"+StringConvert.ToSqlString(this.TRAININGMODE)+"'";
				}
				if(this.TRAININGORG!=null)
				{
					strSQL+=",";
					strSQL+="trainingorg='"+StringConvert.ToSqlString(this.TRAININGORG)+"'";
				}
				if(this.TEACHER!=null)
				{
					strSQL+=",";
					strSQL+="teacher='"+StringConvert.ToSqlString(this.TEACHER)+"'";
				}
				if(this.TRAININGPLACE!=null)
				{
					strSQL+=",";
					strSQL+="trainingplace='"+StringConvert.ToSqlString(this.TRAININGPLACE)+"'";
				}
				if(this.PURPOSE!=null)
				{
					strSQL+=",";
					strSQL+="purpose='"+StringConvert.ToSqlString(this.PURPOSE)+"'";
				}
				if(this.DESCRIPTION!=null)
				{
					strSQL+=",";
					strSQL+="description='"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
				}
				if(this.TRAININGFEES!=null && this.TRAININGFEES.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="trainingfees='" + StringConvert.ToSqlString(this.TRAININGFEES) + "'";
				}
				if(this.COMPANYPAID!=null && this.COMPANYPAID.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="companypaid='" + StringConvert.ToSqlString(this.COMPANYPAID) + "'";
				}
				if(this.RESULT!=null)
				{
					strSQL+=",";
					strSQL+="result='"+StringConvert.ToSqlString(this.RESULT)+"'";
				}
				if(this.ISPASSED!=null)
				{
					strSQL+=",";
					strSQL+="ispassed='"+StringConvert.ToSqlString(this.ISPASSED)+"'";
				}
				if(this.COMMENT!=null)
				{
					strSQL+=",";
					strSQL+="comment='"+StringConvert.ToSqlString(this.COMMENT)+"'";
				}
				if(this.CERTIFICATION!=null)
				{
					strSQL+=",";
					strSQL+="certification='"+StringConvert.ToSqlString(this.CERTIFICATION)+"'";
				}
				if(this.SELFPAID!=null && this.SELFPAID.Trim().Length>0)
				{
					strSQL+=",";
					strSQL+="selfpaid='" + StringConvert.ToSqlString(this.SELFPAID) + "'";
				}
				if(this.ISSTAY!=null)
				{
					strSQL+=",";
					strSQL+="isstay='"+StringConvert.ToSqlString(this.ISSTAY)+"'";
				}
				if(this.STAYDATE!=null)
				{
					strSQL+=",";
					strSQL+="staydate='"+StringConvert.ToSqlString(this.STAYDATE)+"'";
				}
				// The row is matched on the same id that was written into trainingid, so this
				// statement leaves the key itself unchanged.
				strSQL+=" WHERE trainingid='" + StringConvert.ToSqlString(this.TRAININGID) + "'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bRet=true;
				}
				catch(Exception objException)
				{
					ProcessException("更新记录失败",objException.Message);
				}
			}
			else
				bRet = this.Insert();
			return bRet;
		}

		/// <summary>
		/// 批量更新多条记录.根据放在DataView中的修改记录更新库中对应的记录
		/// <param name="dv">DataView对象.包含要更新的数据集.数据集中的字段名和数据库字段要一致.列表头的名字任意</param>
		/// <returns>执行结果。true：成功；false：失败。失败时可以从FireBusinessError事件的BusinessException参数中获得失败的原因及与错我</returns>
		///</summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet=false;
			try
			{
				// al keeps the names from TrainingEnColumn.Columns that exist in the view's table.
				// DataColumnCollection's string indexer returns null for an unknown name, so other
				// view columns are ignored and columns missing from the view are never written.
				ArrayList al=new ArrayList();
				for(int ii=0;ii<TrainingEnColumn.Columns.Length;ii++)
				{
					if(dv.Table.Columns[TrainingEnColumn.Columns[ii]]!=null)
					{
						al.Add(TrainingEnColumn.Columns[ii]);
					}
				}

				// The three passes below share one transaction. Any exception, including the one
				// thrown when a Delete fails, reaches the catch and ends the transaction with
				// false.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				//先处理被更改的
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string strSQL;
				// ModifiedCurrent shows edited rows with their new values. Edited rows whose
				// trainingid is blank are skipped here rather than inserted.
				for(int j=0;j<dv.Count;j++)
				{
					if(dv[j]["trainingid"].ToString().Trim().Length!=0)
					{
						strSQL="UPDATE t_training SET ";
						for(int i=0;i<al.Count;i++)
						{
							if(i>0)
							{
								strSQL+=",";
							}
							// Every listed column is written, trainingid included. A blank or
							// whitespace cell becomes SQL null, and other values are trimmed
							// before they are quoted.
							if(dv[j][al[i].ToString()].ToString().Trim().Length==0)
							{strSQL+=al[i]+"=null";}
							else
							{strSQL+=al[i]+"='"+StringConvert.ToSqlString(dv[j][al[i].ToString()].ToString().Trim())+"'";}
						}
						// The WHERE clause uses the current trainingid value of the edited row, so
						// an edited key sends the statement to the new id.
						strSQL+=" WHERE trainingid='"+StringConvert.ToSqlString(dv[j]["trainingid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					}
				}
				//处理被新增的
				dv.RowStateFilter = DataViewRowState.Added;
				// Added rows become INSERTs with the same column list. A row without an id gets
				// one from NewID, which is written back into the row so the caller can see it.
				for(int j=0;j<dv.Count;j++)
				{
					strSQL="INSERT INTO t_training (";
					for(int i=0;i<al.Count;i++)
					{
						if(i>0)
						{
							strSQL+=",";
						}
						strSQL+=al[i];
					}
					strSQL+=") VALUES (";
					if(dv[j]["trainingid"].ToString().Length == 0)
						dv[j]["trainingid"]=this.NewID;
					for(int i=0;i<al.Count;i++)
					{
						if(i>0)
						{
							strSQL+=",";
						}
						// Blank cells become null here too, but non-blank values are inserted
						// untrimmed, unlike in the UPDATE pass above.
						if(dv[j][al[i].ToString()].ToString().Trim().Length==0)
						{
							strSQL+="null";
						}
						else
						{
							strSQL=strSQL+"'"+StringConvert.ToSqlString(dv[j][al[i].ToString()].ToString())+"'";
						}
					}
					strSQL+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
				//处理被删除的
				dv.RowStateFilter = DataViewRowState.Deleted;
				// With the Deleted filter the view reads each row's original values, so the id of
				// a removed row can still be read.
				for(int j=0;j<dv.Count;j++)
				{
					this.IDValue=dv[j]["trainingid"].ToString();
					// Delete catches its own exception and returns false, so this throw is what
					// moves the batch onto the rollback path.
					if(!this.Delete()) throw new Exception("删除记录失败");
				}
				// AcceptChanges runs only after EndTransaction(true). It marks the remaining rows
				// Unchanged and drops the deleted ones, so calling UpdateRows again with the same
				// view sends nothing.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bRet=true;
			}
			catch(Exception Ex)
			{
				// Row states are not accepted on this path, so the view still holds its pending
				// changes after the failure.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",Ex.Message);
			}
			// The filter is reset on both paths so the caller's view shows its current rows again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bRet;
		}

		/// <summary>
		/// 插入一条记录,根据当前的对象属性插入记录
		/// <returns>执行结果。true：成功；false：失败。失败时可以从FireBusinessError事件的BusinessException参数中获得失败的原因及与错我</returns>
		///</summary>
		public virtual bool Insert()
		{
			bool bRet=false;
			// The id is always replaced from NewID before the statement is built, so a TRAININGID
			// set earlier is overwritten. To choose the id, set NewID before calling.
			TRAININGID=this.NewID;
			string strSQL="INSERT INTO t_training(";
				// Column names and values are built in two parallel strings and joined at the end.
				// Each optional column adds a comma to both, which keeps their positions aligned.
				string strValues=") VALUES (";
				if(this.TRAININGID!=null && this.TRAININGID.Trim().Length>0)
				{
					strSQL+="trainingid";
					strValues+="'"+StringConvert.ToSqlString(this.TRAININGID)+"'";
				}
				// As in Update, a null property leaves the column out of the INSERT while an empty
				// string inserts ''. trainingplanid, trainingfees, companypaid and selfpaid are
				// also left out when blank.
				if(this.EMPLOYEEID!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="employeeid";
					strValues+="'"+StringConvert.ToSqlString(this.EMPLOYEEID)+"'";
				}
				if(this.TRAININGPLANID!=null && this.TRAININGPLANID.Trim().Length>0)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="trainingplanid";
					strValues+="'"+StringConvert.ToSqlString(this.TRAININGPLANID)+"'";
				}
				if(this.STARTDATE!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="startdate";
					strValues+="'"+StringConvert.ToSqlString(this.STARTDATE)+"'";
				}
				if(this.ENDDATE!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="enddate";
					strValues+="'"+StringConvert.ToSqlString(this.ENDDATE)+"'";
				}
				if(this.STARTTIME!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="starttime";
					strValues+="'"+StringConvert.ToSqlString(this.STARTTIME)+"'";
				}
				if(this.ENDTIME!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="endtime";
					strValues+="'"+StringConvert.ToSqlString(this.ENDTIME)+"'";
				}
				if(this.COURSENAME!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="coursename";
					strValues+="'"+StringConvert.ToSqlString(this.COURSENAME)+"'";
				}
				if(this.TRAININGTYPE!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="trainingtype";
					strValues+="'"+StringConvert.ToSqlString(this.TRAININGTYPE)+"'";
				}
				if(this.TRAININGMODE!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="trainingmode";
					strValues+="'"+StringConvert.ToSqlString(this.TRAININGMODE)+"'";
				}
				if(this.TRAININGORG!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="trainingorg";
					strValues+="'"+StringConvert.ToSqlString(this.TRAININGORG)+"'";
				}
				if(this.TEACHER!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="teacher";
					strValues+="'"+StringConvert.ToSqlString(this.TEACHER)+"'";
				}
				if(this.TRAININGPLACE!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="trainingplace";
					strValues+="'"+StringConvert.ToSqlString(this.TRAININGPLACE)+"'";
				}
				if(this.PURPOSE!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="purpose";
					strValues+="'"+StringConvert.ToSqlString(this.PURPOSE)+"'";
				}
				if(this.DESCRIPTION!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="description";
					strValues+="'"+StringConvert.ToSqlString(this.DESCRIPTION)+"'";
				}
				if(this.TRAININGFEES!=null && this.TRAININGFEES.Trim().Length>0)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="trainingfees";
					strValues+="'"+StringConvert.ToSqlString(this.TRAININGFEES)+"'";
				}
				if(this.COMPANYPAID!=null && this.COMPANYPAID.Trim().Length>0)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="companypaid";
					strValues+="'"+StringConvert.ToSqlString(this.COMPANYPAID)+"'";
				}
				if(this.RESULT!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="result";
					strValues+="'"+StringConvert.ToSqlString(this.RESULT)+"'";
				}
				if(this.ISPASSED!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="ispassed";
					strValues+="'"+StringConvert.ToSqlString(this.ISPASSED)+"'";
				}
				if(this.COMMENT!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="comment";
					strValues+="'"+StringConvert.ToSqlString(this.COMMENT)+"'";
				}
				if(this.CERTIFICATION!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="certification";
					strValues+="'"+StringConvert.ToSqlString(this.CERTIFICATION)+"'";
				}
				if(this.SELFPAID!=null && this.SELFPAID.Trim().Length>0)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="selfpaid";
					strValues+="'"+StringConvert.ToSqlString(this.SELFPAID)+"'";
				}
				if(this.ISSTAY!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="isstay";
					strValues+="'"+StringConvert.ToSqlString(this.ISSTAY)+"'";
				}
				if(this.STAYDATE!=null)
				{
					strSQL+=",";
					strValues+=",";
					strSQL+="staydate";
					strValues+="'"+StringConvert.ToSqlString(this.STAYDATE)+"'";
				}
				// Example: with only the id, EMPLOYEEID and COURSENAME set, the statement becomes
				// INSERT INTO t_training(trainingid,employeeid,coursename) VALUES
				// ('id','emp','course'), each value having passed through
				// StringConvert.ToSqlString.
				strSQL += strValues + ")";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bRet=true;
				}
				catch(Exception objException)
				{
					// After a failure TRAININGID still holds the id taken from NewID.
					ProcessException("插入记录失败",objException.Message);
				}
			return bRet;
		}

		/// <summary>
		/// 批量插入多条记录.根据放在DataView中的新增记录插入库中
		/// 在这个函数中并不会修改原有数据集的状态.即数据集中的记录依然为新增状态
		/// <param name="dv">DataView对象.包含要新增的数据集.数据集中的字段名和数据库字段要一致.列表头的名字任意</param>
		/// <returns>执行结果。true：成功；false：失败。失败时可以从FireBusinessError事件的BusinessException参数中获得失败的原因及与错我</returns>
		///</summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet=false;
			try
			{
				ArrayList al=new ArrayList();
				// Uses the same column filter as UpdateRows: only names from
				// TrainingEnColumn.Columns that the view's table contains are inserted.
				for(int ii=0;ii<TrainingEnColumn.Columns.Length;ii++)
				{
					if(dv.Table.Columns[TrainingEnColumn.Columns[ii]]!=null)
					{
						al.Add(TrainingEnColumn.Columns[ii]);
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();

				string strSQL;

				// Every row visible through the view's current RowStateFilter is inserted,
				// whatever its row state, so the caller picks the rows by setting the filter.
				for(int i=0;i<dv.Count;i++)
				{
					strSQL="INSERT INTO t_training (";
					for(int ii=0;ii<al.Count;ii++)
					{
						if(ii>0)
						{
							strSQL+=",";
						}
						strSQL+=al[ii];
					}
					strSQL+=") VALUES (";
					// A DBNull cell is not null, but its ToString is empty, so the length test
					// catches it and a new id from NewID is written into the row.
					if(dv[i]["trainingid"]==null || dv[i]["trainingid"].ToString().Length == 0)
						dv[i]["trainingid"]=this.NewID;
					for(int ii=0;ii<al.Count;ii++)
					{
						if(ii>0)
						{
							strSQL+=",";
						}
						if(dv[i][al[ii].ToString()].ToString().Trim().Length==0)
						{
							strSQL+="null";
						}
						else
						{
							// Non-blank values are quoted untrimmed, while blank or whitespace
							// cells were written as SQL null above.
							strSQL=strSQL+"'"+StringConvert.ToSqlString(dv[i][al[ii].ToString()].ToString())+"'";
						}
					}
					strSQL+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// On success AcceptChanges runs after the commit and marks the inserted rows
				// Unchanged.
				dv.Table.AcceptChanges();
				bRet=true;
			}
			catch(Exception Ex)
			{
				// On failure no row state is accepted, so the view keeps the rows as they were,
				// including any ids already written into them from NewID.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",Ex.Message);
			}
			return bRet;
		}
	}
}
