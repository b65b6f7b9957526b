/*
 * Reads and writes transfer-application rows of table t_transferapply, building SQL text by
 * concatenation and sending it through DBAccessFactory.GetDBAccess at each call. A single
 * application is held in 27 string properties, one per column. Retrieve loads them by
 * TRANSFERAPPLYID. Update writes them back, or falls through to Insert when the ID is blank, and
 * Insert takes its key from NewID. QueryByCondition, GetCountByCondition and DeleteByCondition
 * take a raw WHERE fragment, while UpdateRows and InsertRows send DataView changes inside one
 * transaction. Exceptions inside the try blocks are logged through ProcessException and the
 * FireBusinessError event instead of propagating, and the caller sees false, -1 or, when a query
 * fails, a null view.
 */
using System;
using hr.business.bi;
using System.Data;
using System.Collections;
using rennenex.business;
using rennenex.db;
using rennenex.util;
namespace hr.business.bo
{
	/// <summary>
	/// The data methods and NewID are virtual, so a subclass can replace a single operation such as
	/// key generation or Insert while keeping the rest.
	/// </summary>
	public class DefaultTransferApplyBO : DefaultTransferApplyBI
	{
		// 事件

		public event BusinessErrorEventHandler FireBusinessError;
		// 属性定义

		// 员工调动申请
		private string transferapplyid;
		// 员工编号
		private string employeeid;
		// 异动原由
		private string transfercause;
		// 异动种类
		private string transfertype;
		// 异动日期
		private string transferdate;
		// 异动前部门编号
		private string olddeptid;
		// 异动前部门名称
		private string olddeptname;
		// 异动前职务
		private string oldposition;
		// 异动前岗薪
		private string oldpositionpay;
		// 调动前岗薪系数
		private string oldpositionfactor;
		// 调动前基本工资
		private string oldbasesalary;
		// 调动前效益系数
		private string oldbasesalaryfactor;
		// 异动后部门编号
		private string newdeptid;
		// 异动后部门名称
		private string newdeptname;
		// 异动后职务
		private string newposition;
		// 异动后岗薪
		private string newpositionpay;
		// 调动后岗薪系数
		private string newpositionfactor;
		// 调动后基本工资
		private string newbasesalary;
		// 调动后效益系数
		private string newbasesalaryfactor;
		// 当前状态
		private string status;
		// 备注
		private string description;
		// 调动前类型
		private string oldemployeetype;
		// 调动前工种
		private string oldpositiontype;
		// 调动前状态
		private string oldemployeestatus;
		// 调动后类型
		private string newemployeetype;
		// 调动后工种
		private string newpositiontype;
		// 调动后状态
		private string newemployeestatus;
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions on its result columns unless
		/// a caller clears IsShowChineseColumnName first. Column names themselves are never
		/// changed.
		/// </summary>
		private bool bChinese = true;

		public DefaultTransferApplyBO()
		{
			// Subscribing the logging handler here means raising FireBusinessError in
			// ProcessException has a handler to call. Invoking an event with no subscribers would
			// throw NullReferenceException.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		/// <summary>
		/// 异常处理方法
		/// </summary>
		/// <param name="strOperateInfo">操作信息</param>
		/// <param name="strErrMsg">错误信息</param>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// Handlers run synchronously in subscription order, including the default logger,
			// before the failing method goes on to return its false, -1 or null result.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		/// <summary>
		/// 默认事件处理方法
		/// </summary>
		protected void OnFireBusinessError(Object sender,BusinessErrorEventArgs e)
		{
			// Only the exception message reaches the log. The operation description passed to
			// ProcessException is not written by this default handler.
			Log.AddLog(e.ErrMsg);
		}

		public string TRANSFERAPPLYID
		{
			get
			{
				return transferapplyid;
			}
			set
			{
				transferapplyid = value ;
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
				employeeid = value ;
			}
		}
		public string TRANSFERCAUSE
		{
			get
			{
				return transfercause;
			}
			set
			{
				transfercause = value ;
			}
		}
		public string TRANSFERTYPE
		{
			get
			{
				return transfertype;
			}
			set
			{
				transfertype = value ;
			}
		}
		public string TRANSFERDATE
		{
			get
			{
				return transferdate;
			}
			set
			{
				transferdate = value ;
			}
		}
		public string OLDDEPTID
		{
			get
			{
				return olddeptid;
			}
			set
			{
				olddeptid = value ;
			}
		}
		public string OLDDEPTNAME
		{
			get
			{
				return olddeptname;
			}
			set
			{
				olddeptname = value ;
			}
		}
		public string OLDPOSITION
		{
			get
			{
				return oldposition;
			}
			set
			{
				oldposition = value ;
			}
		}
		public string OLDPOSITIONPAY
		{
			get
			{
				return oldpositionpay;
			}
			set
			{
				oldpositionpay = value ;
			}
		}
		public string OLDPOSITIONFACTOR
		{
			get
			{
				return oldpositionfactor;
			}
			set
			{
				oldpositionfactor = value ;
			}
		}
		public string OLDBASESALARY
		{
			get
			{
				return oldbasesalary;
			}
			set
			{
				oldbasesalary = value ;
			}
		}
		public string OLDBASESALARYFACTOR
		{
			get
			{
				return oldbasesalaryfactor;
			}
			set
			{
				oldbasesalaryfactor = value ;
			}
		}
		public string NEWDEPTID
		{
			get
			{
				return newdeptid;
			}
			set
			{
				newdeptid = value ;
			}
		}
		public string NEWDEPTNAME
		{
			get
			{
				return newdeptname;
			}
			set
			{
				newdeptname = value ;
			}
		}
		public string NEWPOSITION
		{
			get
			{
				return newposition;
			}
			set
			{
				newposition = value ;
			}
		}
		public string NEWPOSITIONPAY
		{
			get
			{
				return newpositionpay;
			}
			set
			{
				newpositionpay = value ;
			}
		}
		public string NEWPOSITIONFACTOR
		{
			get
			{
				return newpositionfactor;
			}
			set
			{
				newpositionfactor = value ;
			}
		}
		public string NEWBASESALARY
		{
			get
			{
				return newbasesalary;
			}
			set
			{
				newbasesalary = value ;
			}
		}
		public string NEWBASESALARYFACTOR
		{
			get
			{
				return newbasesalaryfactor;
			}
			set
			{
				newbasesalaryfactor = value ;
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
				status = value ;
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
				description = value ;
			}
		}
		public string OLDEMPLOYEETYPE
		{
			get
			{
				return oldemployeetype;
			}
			set
			{
				oldemployeetype = value ;
			}
		}
		public string OLDPOSITIONTYPE
		{
			get
			{
				return oldpositiontype;
			}
			set
			{
				oldpositiontype = value ;
			}
		}
		public string OLDEMPLOYEESTATUS
		{
			get
			{
				return oldemployeestatus;
			}
			set
			{
				oldemployeestatus = value ;
			}
		}
		public string NEWEMPLOYEETYPE
		{
			get
			{
				return newemployeetype;
			}
			set
			{
				newemployeetype = value ;
			}
		}
		public string NEWPOSITIONTYPE
		{
			get
			{
				return newpositiontype;
			}
			set
			{
				newpositiontype = value ;
			}
		}
		public string NEWEMPLOYEESTATUS
		{
			get
			{
				return newemployeestatus;
			}
			set
			{
				newemployeestatus = value ;
			}
		}
		public bool IsShowChineseColumnName
		{
			get
			{
				return bChinese;
			}
			set
			{
				bChinese=value;
			}
		}
		/// <summary>
		/// 方法
		/// </summary>
		public string IDValue
		{
			// Second name for TRANSFERAPPLYID, backed by the same field. UpdateRows sets it before
			// each Delete call, so that also overwrites the key of whatever record this object
			// held.
			get
			{
				return transferapplyid;
			}
			set
			{
				transferapplyid=value;
			}
		}
		/// <summary>
		/// One-shot preset key. When it is set through NewID, the next read of NewID returns it and
		/// clears it, so only one record can use it.
		/// </summary>
		string newid = null;
		public virtual string NewID
		{
			get
			{
				// With no preset, each read makes a new GetNewId call for t_transferapply. Callers
				// that need the same key again must store the result, as Insert does in
				// TRANSFERAPPLYID.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_transferapply");
				else
				{
					string ret=(string)newid;
					// Clearing before returning makes the preset single-use, so a second read goes
					// back to GetNewId.
					newid=null;
					return ret;
				}
			}
			set
			{
				newid=value;
			}
		}
		/// <summary>
		/// 根据条件查询
		/// </summary>
		/// <param name="strWhere">if="" get All records</param>
		/// <returns>DataView</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				string strSql="SELECT transferapplyid,employeeid,transfercause,transfertype,transferdate,olddeptid,olddeptname,oldposition,oldpositionpay,oldpositionfactor,oldbasesalary,oldbasesalaryfactor,newdeptid,newdeptname,newposition,newpositionpay,newpositionfactor,newbasesalary,newbasesalaryfactor,status,description,oldemployeetype,oldpositiontype,oldemployeestatus,newemployeetype,newpositiontype,newemployeestatus "
					+"FROM t_transferapply";
				// A null or empty strWhere returns every row. Otherwise the fragment is appended
				// verbatim after WHERE, so it must be valid SQL for this table, for example
				// employeeid='E9'.
				if (strWhere!=null && strWhere.Length>0)
				{
					strSql+=" WHERE "+strWhere;
				}
				// The view's table carries the column names of the SELECT list, which the caption
				// lookups below address by name.
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_transferapply");
				// Captions are metadata only. Rows and column names stay the same, so callers can
				// still address columns by their English names.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["transferapplyid"].Caption="员工调动申请";
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["transfercause"].Caption="异动原由";
					dv.Table.Columns["transfertype"].Caption="异动种类";
					dv.Table.Columns["transferdate"].Caption="异动日期";
					dv.Table.Columns["olddeptid"].Caption="异动前部门编号";
					dv.Table.Columns["olddeptname"].Caption="异动前部门名称";
					dv.Table.Columns["oldposition"].Caption="异动前职务";
					dv.Table.Columns["oldpositionpay"].Caption="异动前岗薪";
					dv.Table.Columns["oldpositionfactor"].Caption="调动前岗薪系数";
					dv.Table.Columns["oldbasesalary"].Caption="调动前基本工资";
					dv.Table.Columns["oldbasesalaryfactor"].Caption="调动前效益系数";
					dv.Table.Columns["newdeptid"].Caption="异动后部门编号";
					dv.Table.Columns["newdeptname"].Caption="异动后部门名称";
					dv.Table.Columns["newposition"].Caption="异动后职务";
					dv.Table.Columns["newpositionpay"].Caption="异动后岗薪";
					dv.Table.Columns["newpositionfactor"].Caption="调动后岗薪系数";
					dv.Table.Columns["newbasesalary"].Caption="调动后基本工资";
					dv.Table.Columns["newbasesalaryfactor"].Caption="调动后效益系数";
					dv.Table.Columns["status"].Caption="当前状态";
					dv.Table.Columns["description"].Caption="备注";
					dv.Table.Columns["oldemployeetype"].Caption="调动前类型";
					dv.Table.Columns["oldpositiontype"].Caption="调动前工种";
					dv.Table.Columns["oldemployeestatus"].Caption="调动前状态";
					dv.Table.Columns["newemployeetype"].Caption="调动后类型";
					dv.Table.Columns["newpositiontype"].Caption="调动后工种";
					dv.Table.Columns["newemployeestatus"].Caption="调动后状态";
				}
			}
			catch(Exception e)
			{
				// If the query throws, dv is still null when returned. If a caption lookup throws,
				// the already-loaded view is returned with some captions unset.
				ProcessException("检索数据集失败",e.Message);
			}
			return dv;
		}
		/// <summary>
		/// 检索某条记录
		/// </summary>
		/// <returns>成功返回true, 不成功返回false</returns>
		public virtual bool Retrieve()
		{
			bool bSuccess=false;
			try
			{
				// TRANSFERAPPLYID must be set beforehand, directly or via IDValue. The 27 columns
				// are read back below by position, so this list and the assignments must stay in
				// the same order.
				string strSql="SELECT transferapplyid,employeeid,transfercause,transfertype,transferdate,olddeptid,olddeptname,oldposition,oldpositionpay,oldpositionfactor,oldbasesalary,oldbasesalaryfactor,newdeptid,newdeptname,newposition,newpositionpay,newpositionfactor,newbasesalary,newbasesalaryfactor,status,description,oldemployeetype,oldpositiontype,oldemployeestatus,newemployeetype,newpositiontype,newemployeestatus "
					+"FROM t_transferapply WHERE transferapplyid='"+StringConvert.ToSqlString(TRANSFERAPPLYID)+"'";
				object[] obj=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// A null result means no row matched: every property stays unchanged and false is
				// returned.
				if (obj!=null)
				{
					// ToString turns database NULLs (DBNull) into empty strings, so after a
					// successful load no property is null. A later Update then writes '' to text
					// columns but skips the blank pay, factor and salary columns, which keep their
					// stored values.
					TRANSFERAPPLYID = obj[0].ToString();
					EMPLOYEEID = obj[1].ToString();
					TRANSFERCAUSE = obj[2].ToString();
					TRANSFERTYPE = obj[3].ToString();
					TRANSFERDATE = obj[4].ToString();
					OLDDEPTID = obj[5].ToString();
					OLDDEPTNAME = obj[6].ToString();
					OLDPOSITION = obj[7].ToString();
					OLDPOSITIONPAY = obj[8].ToString();
					OLDPOSITIONFACTOR = obj[9].ToString();
					OLDBASESALARY = obj[10].ToString();
					OLDBASESALARYFACTOR = obj[11].ToString();
					NEWDEPTID = obj[12].ToString();
					NEWDEPTNAME = obj[13].ToString();
					NEWPOSITION = obj[14].ToString();
					NEWPOSITIONPAY = obj[15].ToString();
					NEWPOSITIONFACTOR = obj[16].ToString();
					NEWBASESALARY = obj[17].ToString();
					NEWBASESALARYFACTOR = obj[18].ToString();
					STATUS = obj[19].ToString();
					DESCRIPTION = obj[20].ToString();
					OLDEMPLOYEETYPE = obj[21].ToString();
					OLDPOSITIONTYPE = obj[22].ToString();
					OLDEMPLOYEESTATUS = obj[23].ToString();
					NEWEMPLOYEETYPE = obj[24].ToString();
					NEWPOSITIONTYPE = obj[25].ToString();
					NEWEMPLOYEESTATUS = obj[26].ToString();
					bSuccess = true;
				}
			}
			catch(Exception e)
			{
				// Properties assigned before the exception keep their new values, so a failed
				// Retrieve can leave the object partly loaded.
				ProcessException("检索单条记录失败",e.Message);
			}
			return bSuccess;
		}
		/// <summary>
		/// 根据条件统计记录个数
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <returns>返回符合条件的记录数，-1表示失败</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql="SELECT COUNT(*) FROM t_transferapply";
				if (strWhere!=null && strWhere.Length>0)
					strSql=strSql+" WHERE "+strWhere;
				object[] obj=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(obj!=null)
				{
					// COUNT(*) arrives as the first field of one record and is converted through
					// its string form: a count of 12 is read as "12" and parsed to 12.
					return Convert.ToInt32(obj[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			// Reached when the query fails or returns no record. The -1 lets callers tell failure
			// apart from a count of 0.
			return -1;
		}
		/// <summary>
		/// 删除此对象
		/// </summary>
		/// <returns>成功返回true, 不成功返回false</returns>
		public virtual bool Delete()
		{
			bool bSuccess=false;
			// Without a non-empty key nothing is executed and false is returned, so this method
			// never issues an unconditioned DELETE.
			if (TRANSFERAPPLYID!=null && TRANSFERAPPLYID.Length>0)
			{
				try
				{
					string strSql="DELETE FROM t_transferapply WHERE transferapplyid='"+StringConvert.ToSqlString(TRANSFERAPPLYID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					// True means the statement ran without an exception, not that a row existed.
					// Deleting an unknown key also returns true.
					bSuccess=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bSuccess;
		}
		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		/// <param name="strWhere">只有满足此条件（Where）才被删除,如果strWhere==null表示删除整个表</param>
		/// <returns>成功返回true, 不成功返回false</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bSuccess=false;
			try
			{
				string strSql="DELETE FROM t_transferapply";
				// A null or empty strWhere leaves the statement unconditioned and removes every
				// row of t_transferapply. Any other value is appended verbatim.
				if (strWhere!=null && strWhere.Length>0)
					strSql=strSql+" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bSuccess=true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return bSuccess;
		}
		/// <summary>
		/// update record.如果是新记录则做插入操作，如果是旧记录则做修改操作
		/// </summary>
		/// <returns>成功返回true, 不成功返回false</returns>
		public virtual bool Update()
		{
			bool bSuccess=false;
			// The branch depends only on whether TRANSFERAPPLYID is set, not on whether such a row
			// exists. A set key always produces an UPDATE, which changes nothing if no row has
			// that key, and a blank key goes to Insert.
			if (TRANSFERAPPLYID!=null && TRANSFERAPPLYID.Trim().Length>0)
			{
				string strSql="UPDATE t_transferapply SET ";
				// The key is written first, without a leading comma, so each later column can
				// prepend one. With key A1 and only EMPLOYEEID E9 set, the result is UPDATE
				// t_transferapply SET transferapplyid='A1',employeeid='E9' WHERE
				// transferapplyid='A1'.
				if (TRANSFERAPPLYID!=null && TRANSFERAPPLYID.Trim().Length>0)
				{
					// Every value in this statement passes through StringConvert.ToSqlString and
					// is enclosed in single quotes.
					strSql+="transferapplyid='"+StringConvert.ToSqlString(TRANSFERAPPLYID)+"'";
				}
				// Text columns are written whenever the property is non-null, so an empty string
				// overwrites the stored value with ''. A null property leaves the column
				// untouched.
				if(EMPLOYEEID!=null)
				{
					strSql+=",";
					strSql+="employeeid='"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
				}
				if(TRANSFERCAUSE!=null)
				{
					strSql+=",";
					strSql+="transfercause='"+StringConvert.ToSqlString(TRANSFERCAUSE)+"'";
				}
				if(TRANSFERTYPE!=null)
				{
					strSql+=",";
					strSql+="transfertype='"+StringConvert.ToSqlString(TRANSFERTYPE)+"'";
				}
				if(TRANSFERDATE!=null)
				{
					strSql+=",";
					strSql+="transferdate='"+StringConvert.ToSqlString(TRANSFERDATE)+"'";
				}
				if(OLDDEPTID!=null)
				{
					strSql+=",";
					strSql+="olddeptid='"+StringConvert.ToSqlString(OLDDEPTID)+"'";
				}
				if(OLDDEPTNAME!=null)
				{
					strSql+=",";
					strSql+="olddeptname='"+StringConvert.ToSqlString(OLDDEPTNAME)+"'";
				}
				if(OLDPOSITION!=null)
				{
					strSql+=",";
					strSql+="oldposition='"+StringConvert.ToSqlString(OLDPOSITION)+"'";
				}
				// Pay, factor and salary columns are skipped when blank after trimming, so they
				// keep their stored values instead of receiving an empty string.
				if(OLDPOSITIONPAY!=null && OLDPOSITIONPAY.Trim().Length>0)
				{
					strSql+=",";
					strSql+="oldpositionpay='"+StringConvert.ToSqlString(OLDPOSITIONPAY)+"'";
				}
				if(OLDPOSITIONFACTOR!=null && OLDPOSITIONFACTOR.Trim().Length>0)
				{
					strSql+=",";
					strSql+="oldpositionfactor='"+StringConvert.ToSqlString(OLDPOSITIONFACTOR)+"'";
				}
				if(OLDBASESALARY!=null && OLDBASESALARY.Trim().Length>0)
				{
					strSql+=",";
					strSql+="oldbasesalary='"+StringConvert.ToSqlString(OLDBASESALARY)+"'";
				}
				if(OLDBASESALARYFACTOR!=null && OLDBASESALARYFACTOR.Trim().Length>0)
				{
					strSql+=",";
					strSql+="oldbasesalaryfactor='"+StringConvert.ToSqlString(OLDBASESALARYFACTOR)+"'";
				}
				if(NEWDEPTID!=null)
				{
					strSql+=",";
					strSql+="newdeptid='"+StringConvert.ToSqlString(NEWDEPTID)+"'";
				}
				if(NEWDEPTNAME!=null)
				{
					strSql+=",";
					strSql+="newdeptname='"+StringConvert.ToSqlString(NEWDEPTNAME)+"'";
				}
				if(NEWPOSITION!=null)
				{
					strSql+=",";
					strSql+="newposition='"+StringConvert.ToSqlString(NEWPOSITION)+"'";
				}
				if(NEWPOSITIONPAY!=null && NEWPOSITIONPAY.Trim().Length>0)
				{
					strSql+=",";
					strSql+="newpositionpay='"+StringConvert.ToSqlString(NEWPOSITIONPAY)+"'";
				}
				if(NEWPOSITIONFACTOR!=null && NEWPOSITIONFACTOR.Trim().Length>0)
				{
					strSql+=",";
					strSql+="newpositionfactor='"+StringConvert.ToSqlString(NEWPOSITIONFACTOR)+"'";
				}
				if(NEWBASESALARY!=null && NEWBASESALARY.Trim().Length>0)
				{
					strSql+=",";
					strSql+="newbasesalary='"+StringConvert.ToSqlString(NEWBASESALARY)+"'";
				}
				if(NEWBASESALARYFACTOR!=null && NEWBASESALARYFACTOR.Trim().Length>0)
				{
					strSql+=",";
					strSql+="newbasesalaryfactor='"+StringConvert.ToSqlString(NEWBASESALARYFACTOR)+"'";
				}
				if(STATUS!=null)
				{
					strSql+=",";
					strSql+="status='"+StringConvert.ToSqlString(STATUS)+"'";
				}
				if(DESCRIPTION!=null)
				{
					strSql+=",";
					strSql+="description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				if(OLDEMPLOYEETYPE!=null)
				{
					strSql+=",";
					strSql+="oldemployeetype='"+StringConvert.ToSqlString(OLDEMPLOYEETYPE)+"'";
				}
				if(OLDPOSITIONTYPE!=null)
				{
					strSql+=",";
					strSql+="oldpositiontype='"+StringConvert.ToSqlString(OLDPOSITIONTYPE)+"'";
				}
				if(OLDEMPLOYEESTATUS!=null)
				{
					strSql+=",";
					strSql+="oldemployeestatus='"+StringConvert.ToSqlString(OLDEMPLOYEESTATUS)+"'";
				}
				if(NEWEMPLOYEETYPE!=null)
				{
					strSql+=",";
					strSql+="newemployeetype='"+StringConvert.ToSqlString(NEWEMPLOYEETYPE)+"'";
				}
				if(NEWPOSITIONTYPE!=null)
				{
					strSql+=",";
					strSql+="newpositiontype='"+StringConvert.ToSqlString(NEWPOSITIONTYPE)+"'";
				}
				if(NEWEMPLOYEESTATUS!=null)
				{
					strSql+=",";
					strSql+="newemployeestatus='"+StringConvert.ToSqlString(NEWEMPLOYEESTATUS)+"'";
				}
				strSql+=" WHERE transferapplyid='"+StringConvert.ToSqlString(TRANSFERAPPLYID)+"'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bSuccess=true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				// Insert assigns the key from NewID, so after this call TRANSFERAPPLYID holds the
				// key used for the INSERT, whether or not the insert succeeded.
				bSuccess=Insert();
			}
			return bSuccess;
		}

		/// <summary>
		/// update records in table with transaction
		/// </summary>
		/// <param name="dv">update records</param>
		/// <returns>成功返回true, 不成功返回false</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bSuccess = false;
			try 
			{
				// Only names from TransferApplyEnColumn.Columns that also exist in the view's
				// table are used, in that list's order. Columns the table lacks are left out of
				// every statement.
				ArrayList formatColumns=new ArrayList();
				for (int i=0;i<TransferApplyEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[TransferApplyEnColumn.Columns[i]]!=null)
					{
						formatColumns.Add(TransferApplyEnColumn.Columns[i]);
					}
				}
				// All statements below run in one transaction. Any exception jumps to the catch,
				// which ends the transaction with false.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// First pass: rows edited since the last AcceptChanges, read with their current
				// values.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				for (int i = 0;i < dv.Count ; i++) 
				{
					// Modified rows with a blank key are skipped without error.
					if (dv[i]["transferapplyid"].ToString().Trim().Length>0)
					{
						string strSql="UPDATE t_transferapply SET ";
						// Unlike Update, every listed column is written. A blank or whitespace
						// value, including DBNull, becomes SQL null, and other values are stored
						// trimmed, so a cleared cell clears the column.
						for (int j=0;j<formatColumns.Count;j++)
						{
							if (j>0)
							{
								strSql+=",";
							}
							if (dv[i][((string)formatColumns[j])].ToString().Trim().Length==0)
							{
								strSql+=formatColumns[j]+"=null";
							}
							else
							{
								strSql+=formatColumns[j]+"='"+StringConvert.ToSqlString(dv[i][((string)formatColumns[j])].ToString().Trim())+"'";
							}
						}
						strSql+=" WHERE transferapplyid='"+StringConvert.ToSqlString(dv[i]["transferapplyid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}
				// Second pass: newly added rows, inserted with the same column list.
				dv.RowStateFilter=DataViewRowState.Added;
				for (int i = 0;i < dv.Count ; i++) 
				{
					string strSql="INSERT INTO t_transferapply (";
					for (int j=0;j<formatColumns.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						strSql+=formatColumns[j];
					}
					strSql+=") VALUES (";
					// A row without a key gets one from NewID, written back into the row so the
					// caller can see it after the save. A preset NewID value is used only by the
					// first such row.
					if(dv[i]["transferapplyid"].ToString().Length==0)
						dv[i]["transferapplyid"]=NewID;
					for (int j=0;j<formatColumns.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						// Non-blank values here keep any surrounding whitespace, because only the
						// emptiness test trims, unlike the update pass.
						if (dv[i][((string)formatColumns[j])].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql+="'"+StringConvert.ToSqlString(dv[i][((string)formatColumns[j])].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				// Third pass: deleted rows. The view exposes their original version, so the key
				// read here is the one each row had before deletion.
				dv.RowStateFilter=DataViewRowState.Deleted;
				for (int i = 0;i < dv.Count ; i++) 
				{
					// Setting IDValue changes this object's own key, so after UpdateRows the
					// object no longer refers to the record it held before.
					IDValue=dv[i]["transferapplyid"].ToString();
					// Delete reports failure by logging and returning false, so the exception is
					// thrown here to abort the batch and end the transaction with false. A blank
					// key also makes Delete return false, but that case passes without throwing.
					if (!Delete() && IDValue.Length>0)
						throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after the commit and resets every row state, so the same
				// edits are not sent again by a later call. On failure the rows keep their states.
				dv.Table.AcceptChanges();
				bSuccess = true;
			}
			catch(Exception e) 
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			// Runs on success and failure alike, and restores the current-rows filter that the
			// three passes changed.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bSuccess;
		}

		/// <summary>
		/// insert a record
		/// </summary>
		/// <returns>成功返回true, 不成功返回false</returns>
		public virtual bool Insert()
		{
			bool bSuccess=false;
			// Any key set beforehand is replaced by NewID, either a preset NewID value or a fresh
			// GetNewId result, so a key cannot be chosen through TRANSFERAPPLYID.
			TRANSFERAPPLYID=NewID;
			string strSql="INSERT INTO t_transferapply(";
			// Column names and values are built in two parallel strings that gain a comma
			// together, so the k-th name always lines up with the k-th value.
			string strValues=") VALUES (";
			if(TRANSFERAPPLYID!=null && TRANSFERAPPLYID.Trim().Length>0)
			{
				strSql+="transferapplyid";
				strValues+="'"+StringConvert.ToSqlString(TRANSFERAPPLYID)+"'";
			}
			// Same inclusion rules as Update: text fields are written whenever non-null, and pay,
			// factor and salary fields only when non-blank. Omitted columns get whatever the table
			// defines for them.
			if(EMPLOYEEID!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="employeeid";
				strValues+="'"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
			}
			if(TRANSFERCAUSE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="transfercause";
				strValues+="'"+StringConvert.ToSqlString(TRANSFERCAUSE)+"'";
			}
			if(TRANSFERTYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="transfertype";
				strValues+="'"+StringConvert.ToSqlString(TRANSFERTYPE)+"'";
			}
			if(TRANSFERDATE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="transferdate";
				strValues+="'"+StringConvert.ToSqlString(TRANSFERDATE)+"'";
			}
			if(OLDDEPTID!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="olddeptid";
				strValues+="'"+StringConvert.ToSqlString(OLDDEPTID)+"'";
			}
			if(OLDDEPTNAME!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="olddeptname";
				strValues+="'"+StringConvert.ToSqlString(OLDDEPTNAME)+"'";
			}
			if(OLDPOSITION!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldposition";
				strValues+="'"+StringConvert.ToSqlString(OLDPOSITION)+"'";
			}
			if(OLDPOSITIONPAY!=null && OLDPOSITIONPAY.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldpositionpay";
				strValues+="'"+StringConvert.ToSqlString(OLDPOSITIONPAY)+"'";
			}
			if(OLDPOSITIONFACTOR!=null && OLDPOSITIONFACTOR.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldpositionfactor";
				strValues+="'"+StringConvert.ToSqlString(OLDPOSITIONFACTOR)+"'";
			}
			if(OLDBASESALARY!=null && OLDBASESALARY.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldbasesalary";
				strValues+="'"+StringConvert.ToSqlString(OLDBASESALARY)+"'";
			}
			if(OLDBASESALARYFACTOR!=null && OLDBASESALARYFACTOR.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldbasesalaryfactor";
				strValues+="'"+StringConvert.ToSqlString(OLDBASESALARYFACTOR)+"'";
			}
			if(NEWDEPTID!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newdeptid";
				strValues+="'"+StringConvert.ToSqlString(NEWDEPTID)+"'";
			}
			if(NEWDEPTNAME!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newdeptname";
				strValues+="'"+StringConvert.ToSqlString(NEWDEPTNAME)+"'";
			}
			if(NEWPOSITION!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newposition";
				strValues+="'"+StringConvert.ToSqlString(NEWPOSITION)+"'";
			}
			if(NEWPOSITIONPAY!=null && NEWPOSITIONPAY.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newpositionpay";
				strValues+="'"+StringConvert.ToSqlString(NEWPOSITIONPAY)+"'";
			}
			if(NEWPOSITIONFACTOR!=null && NEWPOSITIONFACTOR.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newpositionfactor";
				strValues+="'"+StringConvert.ToSqlString(NEWPOSITIONFACTOR)+"'";
			}
			if(NEWBASESALARY!=null && NEWBASESALARY.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newbasesalary";
				strValues+="'"+StringConvert.ToSqlString(NEWBASESALARY)+"'";
			}
			if(NEWBASESALARYFACTOR!=null && NEWBASESALARYFACTOR.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newbasesalaryfactor";
				strValues+="'"+StringConvert.ToSqlString(NEWBASESALARYFACTOR)+"'";
			}
			if(STATUS!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="status";
				strValues+="'"+StringConvert.ToSqlString(STATUS)+"'";
			}
			if(DESCRIPTION!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="description";
				strValues+="'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			if(OLDEMPLOYEETYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldemployeetype";
				strValues+="'"+StringConvert.ToSqlString(OLDEMPLOYEETYPE)+"'";
			}
			if(OLDPOSITIONTYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldpositiontype";
				strValues+="'"+StringConvert.ToSqlString(OLDPOSITIONTYPE)+"'";
			}
			if(OLDEMPLOYEESTATUS!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="oldemployeestatus";
				strValues+="'"+StringConvert.ToSqlString(OLDEMPLOYEESTATUS)+"'";
			}
			if(NEWEMPLOYEETYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newemployeetype";
				strValues+="'"+StringConvert.ToSqlString(NEWEMPLOYEETYPE)+"'";
			}
			if(NEWPOSITIONTYPE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newpositiontype";
				strValues+="'"+StringConvert.ToSqlString(NEWPOSITIONTYPE)+"'";
			}
			if(NEWEMPLOYEESTATUS!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="newemployeestatus";
				strValues+="'"+StringConvert.ToSqlString(NEWEMPLOYEESTATUS)+"'";
			}
			// The value string starts with ") VALUES (", so joining the two closes the column
			// list. With key A1 and only STATUS 1 set, this gives INSERT INTO
			// t_transferapply(transferapplyid,status) VALUES ('A1','1').
			strSql+=strValues+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bSuccess=true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bSuccess;
		}
		/// <summary>
		/// insert rows in table with transaction
		/// </summary>
		/// <param name="dv">rows</param>
		/// <returns>成功返回true, 不成功返回false</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bSuccess = false;
			try 
			{
				// The column list is derived as in UpdateRows: names from
				// TransferApplyEnColumn.Columns present in the table.
				ArrayList formatColumns=new ArrayList();
				for (int i=0;i<TransferApplyEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[TransferApplyEnColumn.Columns[i]]!=null)
					{
						formatColumns.Add(TransferApplyEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Every row visible through the view's current RowStateFilter is inserted,
				// whatever its row state. The filter is not changed here, so the caller decides
				// which rows are sent.
				for (int i = 0;i < dv.Count ; i++) 
				{
					string strSql="INSERT INTO t_transferapply (";
					for (int j=0;j<formatColumns.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						strSql+=formatColumns[j];
					}
					strSql+=") VALUES (";
					// A row whose key is empty, which includes DBNull since it prints as empty,
					// receives one from NewID, stored back into the row before its values are read
					// below.
					if(dv[i]["transferapplyid"]==null || dv[i]["transferapplyid"].ToString().Length==0)
						dv[i]["transferapplyid"]=NewID;
					for (int j=0;j<formatColumns.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						// Blank values become SQL null. Other values are quoted without trimming.
						if (dv[i][((string)formatColumns[j])].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql+="'"+StringConvert.ToSqlString(dv[i][((string)formatColumns[j])].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges acts on the whole table, so after the commit all rows are marked
				// unchanged, including rows the filter hid.
				dv.Table.AcceptChanges();
				bSuccess = true;
			}
			catch(Exception e) 
			{
				// Ending the transaction with false covers the rows inserted so far, but keys
				// already written into rows from NewID stay in the DataView.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return bSuccess;
		}



	}
}
