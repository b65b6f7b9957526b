/*
 * Maps rows of the t_endtryoutapply table to and from a business object whose sixteen string
 * properties mirror the table's columns. Each SQL statement is built by string concatenation and
 * sent through the data-access object from DBAccessFactory. Retrieve, Update, Insert and Delete
 * work on the object's own properties, keyed by ENDTRYOUTAPPLYID. QueryByCondition,
 * GetCountByCondition and DeleteByCondition take a raw WHERE fragment, while UpdateRows and
 * InsertRows push a DataView's rows inside one transaction. Errors from executing statements are
 * caught and passed through ProcessException to the FireBusinessError event, so callers see
 * failures only as false, null or -1 results. New keys come from NewID, which hands out a preset
 * value once and otherwise asks the database for one.
 */
using System;
using hr.business.bi;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using System.Data;
using rennenex.util;
using System.Collections;

namespace hr.business.bo
{
	/// <summary>
	/// 默认的BO类，实现了其对应的BI接口。提供单个对象的增删改查以及多个对象的集合查询等基本函数
	/// 表，视图，存储过程为"t_endtryoutapply"的BO类
	/// </summary>
	public class DefaultEndTryoutApplyBO : DefaultEndTryoutApplyBI
	{
		#region 构造函数 
		/// <summary>
		/// 出错事件
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Subscribes the default logging handler, so FireBusinessError has a subscriber when
		/// ProcessException raises it without a null check; with no subscriber the event field is
		/// null and raising it would throw NullReferenceException.
		/// </summary>
		public DefaultEndTryoutApplyBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError); 
		}

		/// <summary>
		/// 封装处理异常的函数
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg) 
		{
			// Any handlers that callers add to FireBusinessError run alongside the logging
			// handler; the arguments pass the message first and the operation description second.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		/// <summary>
		/// 对数据操作过程中出现异常的默认处理函数，简单的记录出错信息
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e) 
		{
			// Only the error message is logged; the operation description carried in e is not
			// written.
			Log.AddLog(e.ErrMsg);
		}
		
			
		#endregion
		// Beign Add





		#region  属性 



		private string endtryoutapplyid;
		/// <summary>
		/// Every column is held as a string, including dates, scores and salaries; Retrieve fills
		/// them with ToString(), so a database NULL comes back as an empty string rather than null.
		/// </summary>
		private string employeeid;
		private string startdate;
		private string enddate;
		private string traininglist;
		private string evaluation;
		private string endtryouttype;
		private string newenddate;
		private string disagreereason;
		private string trainingmark;
		private string basesalary;
		private string basesalaryfactor;
		private string positionsalary;
		private string positionfactor;
		private string status;
		private string description;
		/// <summary>
		/// One-shot override for the next key that NewID hands out; null means the database
		/// generates the key.
		/// </summary>
		private string newid;
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
		/// off.
		/// </summary>
		private bool bChinese = true;






		/// <summary>
		/// 采用中文列名
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get { return bChinese;}
			set { bChinese = value;}
		}



		/// <summary>
		/// 主键
		/// </summary>	
		public string IDValue
		{
			// Shares its backing field with ENDTRYOUTAPPLYID, so setting either one sets the key
			// used by Retrieve, Delete and Update.
			get { return endtryoutapplyid; }
			set { endtryoutapplyid = value; }
		}

		/// <summary>
		/// 新的ID
		/// </summary>	
		public virtual string NewID
		{
			get
			{
				// Example: after NewID = "A1", the next read returns "A1" and clears the field, so
				// the read after that asks GetNewId for a fresh key; every read with no preset
				// value makes a database call.
				if (newid == null)
					return rennenex.db.DBAccessFactory.GetDBAccess().GetNewId("t_endtryoutapply");
				else
				{
					string id = newid;
					newid = null;	// must set so when not Empty
					return id;
				}
			}
			set{newid = value;}
		}



		/// <summary>结束试用申请编号(主键)
		/// </summary>
		public string ENDTRYOUTAPPLYID
		{
			get { return endtryoutapplyid;}
			set { endtryoutapplyid=value;}
		}

		/// <summary>员工编号
		/// </summary>
		public string EMPLOYEEID
		{
			get { return employeeid;}
			set { employeeid=value;}
		}

		/// <summary>开始试用日期
		/// </summary>
		public string STARTDATE
		{
			get { return startdate;}
			set { startdate=value;}
		}

		/// <summary>结束试用日期
		/// </summary>
		public string ENDDATE
		{
			get { return enddate;}
			set { enddate=value;}
		}

		/// <summary>培训工作
		/// </summary>
		public string TRAININGLIST
		{
			get { return traininglist;}
			set { traininglist=value;}
		}

		/// <summary>考核评语
		/// </summary>
		public string EVALUATION
		{
			get { return evaluation;}
			set { evaluation=value;}
		}

		/// <summary>部门主管评定
		/// </summary>
		public string ENDTRYOUTTYPE
		{
			get { return endtryouttype;}
			set { endtryouttype=value;}
		}

		/// <summary>继续试用日期
		/// </summary>
		public string NEWENDDATE
		{
			get { return newenddate;}
			set { newenddate=value;}
		}

		/// <summary>人力资源部评语
		/// </summary>
		public string DISAGREEREASON
		{
			get { return disagreereason;}
			set { disagreereason=value;}
		}

		/// <summary>培训考核分
		/// </summary>
		public string TRAININGMARK
		{
			get { return trainingmark;}
			set { trainingmark=value;}
		}

		/// <summary>基本工资
		/// </summary>
		public string BASESALARY
		{
			get { return basesalary;}
			set { basesalary=value;}
		}

		/// <summary>效益系数
		/// </summary>
		public string BASESALARYFACTOR
		{
			get { return basesalaryfactor;}
			set { basesalaryfactor=value;}
		}

		/// <summary>职务工资
		/// </summary>
		public string POSITIONSALARY
		{
			get { return positionsalary;}
			set { positionsalary=value;}
		}

		/// <summary>职务工资系数
		/// </summary>
		public string POSITIONFACTOR
		{
			get { return positionfactor;}
			set { positionfactor=value;}
		}

		/// <summary>当前状态
		/// </summary>
		public string STATUS
		{
			get { return status;}
			set { status=value;}
		}

		/// <summary>备注
		/// </summary>
		public string DESCRIPTION
		{
			get { return description;}
			set { description=value;}
		}





		#endregion

		// End Add
		# region 接口实现 BusinessInterface (不可以修改）
		
		/// <summary>
		/// 根据条件查询多个对象
		/// </summary>	
		public virtual DataView QueryByCondition(string strWhere) 
		{
			DataView dataView1 = null;

			try 
			{
				// strWhere is appended verbatim after WHERE, so it must already be valid SQL with
				// its values quoted; a null or empty strWhere returns every row.
				string strExec = @"SELECT endtryoutapplyid,employeeid,startdate,enddate,traininglist,evaluation,endtryouttype,newenddate,disagreereason,trainingmark,basesalary,basesalaryfactor,positionsalary,positionfactor,status,description FROM t_endtryoutapply";
				if(strWhere !=null && strWhere.Length>0) 
				{
					strExec += " WHERE " + strWhere;
				}

				dataView1 = DBAccessFactory.GetDBAccess().QueryDataView(strExec, "t_endtryoutapply");	
				// Only Caption changes; ColumnName keeps the English field name, which UpdateRows
				// and InsertRows match against.
				if (IsShowChineseColumnName) 
				{
				// 取对象对应额字段中文名作为列名
					dataView1.Table.Columns["endtryoutapplyid"].Caption = "结束试用申请编号";
					dataView1.Table.Columns["employeeid"].Caption = "员工编号";
					dataView1.Table.Columns["startdate"].Caption = "开始试用日期";
					dataView1.Table.Columns["enddate"].Caption = "结束试用日期";
					dataView1.Table.Columns["traininglist"].Caption = "培训工作";
					dataView1.Table.Columns["evaluation"].Caption = "考核评语";
					dataView1.Table.Columns["endtryouttype"].Caption = "部门主管评定";
					dataView1.Table.Columns["newenddate"].Caption = "继续试用日期";
					dataView1.Table.Columns["disagreereason"].Caption = "人力资源部评语";
					dataView1.Table.Columns["trainingmark"].Caption = "培训考核分";
					dataView1.Table.Columns["basesalary"].Caption = "基本工资";
					dataView1.Table.Columns["basesalaryfactor"].Caption = "效益系数";
					dataView1.Table.Columns["positionsalary"].Caption = "职务工资";
					dataView1.Table.Columns["positionfactor"].Caption = "职务工资系数";
					dataView1.Table.Columns["status"].Caption = "当前状态";
					dataView1.Table.Columns["description"].Caption = "备注";
				}
			}
			catch(Exception e) 
			{
				ProcessException("检索数据集失败", e.Message);
			}
	
			// The view is null when the query threw, so callers must check it before use.
			return dataView1;

		}			

		/// <summary>
		/// 根据默认主键检索一个对象
		/// </summary>	
		public virtual bool Retrieve() 
		{
			bool result = false;
	
			try 
			{
				// The indexes 0 to 15 below follow this column list, so adding or reordering a
				// column here means renumbering the assignments.
				string strExec = @"SELECT endtryoutapplyid,employeeid,startdate,enddate,traininglist,evaluation,endtryouttype,newenddate,disagreereason,trainingmark,basesalary,basesalaryfactor,positionsalary,positionfactor,status,description FROM t_endtryoutapply WHERE endtryoutapplyid='" + StringConvert.ToSqlString(ENDTRYOUTAPPLYID) + "'";

				object[] objects = DBAccessFactory.GetDBAccess().QueryOneRecord(strExec);	
				// Null means no row matched; the properties then keep their previous values and
				// the method returns false.
				if (objects != null) 
				{
					ENDTRYOUTAPPLYID = objects[0].ToString();
					EMPLOYEEID = objects[1].ToString();
					STARTDATE = objects[2].ToString();
					ENDDATE = objects[3].ToString();
					TRAININGLIST = objects[4].ToString();
					EVALUATION = objects[5].ToString();
					ENDTRYOUTTYPE = objects[6].ToString();
					NEWENDDATE = objects[7].ToString();
					DISAGREEREASON = objects[8].ToString();
					TRAININGMARK = objects[9].ToString();
					BASESALARY = objects[10].ToString();
					BASESALARYFACTOR = objects[11].ToString();
					POSITIONSALARY = objects[12].ToString();
					POSITIONFACTOR = objects[13].ToString();
					STATUS = objects[14].ToString();
					DESCRIPTION = objects[15].ToString();

					result = true;
				}
			}
			catch(Exception e) 
			{
				ProcessException("检索单条记录失败", e.Message);
			}
	
			return result;
		}

		/// <summary>
		/// 根据条件查询满足条件的对象个数
		/// </summary>	
		public virtual int GetCountByCondition(string strWhere) 
		{
			try 
			{
				string strExec = "SELECT COUNT(*) FROM t_endtryoutapply";
				if(strWhere !=null && strWhere.Length>0) 
					strExec += " WHERE " + strWhere;

				object[] objects = DBAccessFactory.GetDBAccess().QueryOneRecord(strExec);
				if (objects != null) 
				{
					// The count is parsed from its text form; the -1 below means either a failed
					// query or no row returned, never a real count.
					return Convert.ToInt32(objects[0].ToString());
				}
			}
			catch(Exception e) 
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}

			return -1;
		}

		/// <summary>
		/// 根据默认主键删除一个对象
		/// </summary>	
		public virtual bool Delete() 
		{
			bool result = false;
			// Without a key nothing is sent and false is returned; the key is not trimmed here,
			// unlike in Update.
			if (ENDTRYOUTAPPLYID != null && ENDTRYOUTAPPLYID.Length > 0) 
			{
				try 
				{
					// 生成操作数据库表的sql语句
					// 在拼sql语句的过程中要小心注意字段类型是否需要加上单引号
					string strExec = @"DELETE FROM t_endtryoutapply WHERE endtryoutapplyid='" + StringConvert.ToSqlString(ENDTRYOUTAPPLYID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strExec);
					// True means the statement ran without an exception, not that a matching row
					// existed.
					result = true;  // 删除成功
				}
				catch(Exception e) 
				{
					ProcessException("删除记录失败", e.Message);
				}
			}
			return result;
		}

		/// <summary>
		/// 根据条件删除一个或多个对象对象
		/// </summary>	
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool result = false;
			try 
			{
				// 生成操作数据库表的sql语句
				// 在拼sql语句的过程中要小心注意字段类型是否需要加上单引号
				string strExec = @"DELETE FROM t_endtryoutapply";
				// With a null or empty strWhere the statement has no WHERE clause and removes
				// every row in the table.
				if (strWhere != null && strWhere.Length > 0)
					strExec += " WHERE " + strWhere;

				DBAccessFactory.GetDBAccess().ExecNonQuery(strExec);
				result = true;  // 删除成功
			}
			catch (Exception e) 
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return result;
		}

		/// <summary>
		/// 按对象更新数据库中当前DefaultEndTryoutApplyBO对象所表示的记录或者插入一个新的记录到数据库，
		/// 如果当前对象的主键存在则更新原来的记录，否则插入一个新的记录
		/// </summary>	
		public virtual bool Update() 
		{
			bool result = false;

			// 检查对象是否存在，存在则更新
			if (ENDTRYOUTAPPLYID != null && ENDTRYOUTAPPLYID.Trim().Length >0) 
			{
				string strExec = @"UPDATE t_endtryoutapply SET ";

				if (ENDTRYOUTAPPLYID != null && ENDTRYOUTAPPLYID.Trim().Length>0) 
				{
					// The key is always written first, which lets every following column prefix
					// its own comma.
					strExec = strExec + "endtryoutapplyid='" + StringConvert.ToSqlString(ENDTRYOUTAPPLYID) + "'";
				}

				// A null property leaves its column untouched, while an empty string is written as
				// ''. Because Retrieve turns NULL into empty strings, retrieving and then updating
				// writes '' into columns that were NULL.
				if (EMPLOYEEID != null) 
				{
					strExec += ",";
					strExec = strExec + "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
				}

				if (STARTDATE != null) 
				{
					strExec += ",";
					strExec = strExec + "startdate='" + StringConvert.ToSqlString(STARTDATE) + "'";
				}

				if (ENDDATE != null) 
				{
					strExec += ",";
					strExec = strExec + "enddate='" + StringConvert.ToSqlString(ENDDATE) + "'";
				}

				if (TRAININGLIST != null) 
				{
					strExec += ",";
					strExec = strExec + "traininglist='" + StringConvert.ToSqlString(TRAININGLIST) + "'";
				}

				if (EVALUATION != null) 
				{
					strExec += ",";
					strExec = strExec + "evaluation='" + StringConvert.ToSqlString(EVALUATION) + "'";
				}

				if (ENDTRYOUTTYPE != null) 
				{
					strExec += ",";
					strExec = strExec + "endtryouttype='" + StringConvert.ToSqlString(ENDTRYOUTTYPE) + "'";
				}

				if (NEWENDDATE != null) 
				{
					strExec += ",";
					strExec = strExec + "newenddate='" + StringConvert.ToSqlString(NEWENDDATE) + "'";
				}

				if (DISAGREEREASON != null) 
				{
					strExec += ",";
					strExec = strExec + "disagreereason='" + StringConvert.ToSqlString(DISAGREEREASON) + "'";
				}

				if (TRAININGMARK != null) 
				{
					strExec += ",";
					strExec = strExec + "trainingmark='" + StringConvert.ToSqlString(TRAININGMARK) + "'";
				}

				// The four salary fields are also skipped when blank or whitespace, so Update
				// cannot clear them; for example, BASESALARY = " " leaves basesalary as it was.
				if (BASESALARY != null && BASESALARY.Trim().Length>0) 
				{
					strExec += ",";
					strExec = strExec + "basesalary='" + StringConvert.ToSqlString(BASESALARY) + "'";
				}

				if (BASESALARYFACTOR != null && BASESALARYFACTOR.Trim().Length>0) 
				{
					strExec += ",";
					strExec = strExec + "basesalaryfactor='" + StringConvert.ToSqlString(BASESALARYFACTOR) + "'";
				}

				if (POSITIONSALARY != null && POSITIONSALARY.Trim().Length>0) 
				{
					strExec += ",";
					strExec = strExec + "positionsalary='" + StringConvert.ToSqlString(POSITIONSALARY) + "'";
				}

				if (POSITIONFACTOR != null && POSITIONFACTOR.Trim().Length>0) 
				{
					strExec += ",";
					strExec = strExec + "positionfactor='" + StringConvert.ToSqlString(POSITIONFACTOR) + "'";
				}

				if (STATUS != null) 
				{
					strExec += ",";
					strExec = strExec + "status='" + StringConvert.ToSqlString(STATUS) + "'";
				}

				if (DESCRIPTION != null) 
				{
					strExec += ",";
					strExec = strExec + "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
				}

				strExec = strExec + " WHERE endtryoutapplyid='" + StringConvert.ToSqlString(ENDTRYOUTAPPLYID) + "'";

				try 
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strExec);	
					result = true;  // 更新成功
					
				}
				catch(Exception e) 
				{
					ProcessException("更新记录失败", e.Message);
				}
			}
			else 
			{
				// 不存在，执行插入动作
				result = Insert();
			}

			return  result;
		}

		/// <summary>
		/// 按对象集分行更新数据库中所有的DefaultEndTryoutApplyBO对象所表示的记录，
		/// 主要操作dataview中的行包括：
		/// 新增行、修改行和需要删除的行，
		/// 特别注意在调用这个方法前一定要将参数dv状态筛选调整到
		/// CurrentRows，不然会破坏原有数据
		/// </summary>	
		public virtual bool UpdateRows(DataView dv) 
		{
			// 一定要将参数dv状态筛选调整到CurrentRows
			// 不然会破坏原有数据
			bool result = false;

			try 
			{
				// 取对象属性数组，用于组织动态sql语句中的"列名"，
				// EndTryoutApplyEnColumn为对象属性名字符串数组
				ArrayList propsList = new ArrayList();
				// Only names from EndTryoutApplyEnColumn.Columns that also exist in the view's
				// table are used, because the DataColumnCollection indexer returns null for a
				// missing name; extra view columns are ignored, and absent ones are neither read
				// nor written.
				for(int i = 0; i < EndTryoutApplyEnColumn.Columns.Length; i++) 
				{
					if (dv.Table.Columns[EndTryoutApplyEnColumn.Columns[i]] != null) 
					{
						propsList.Add(EndTryoutApplyEnColumn.Columns[i]);	
					}
				}

				// 启用事务
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				// 循环更新修改过行
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string strExec;
				int j;
				// Changing RowStateFilter re-filters the same view, so dv.Count and dv[i] here
				// cover only modified rows; a modified row with a blank key is skipped without
				// error.
				for(int i = 0; i < dv.Count; i++) 
				{
					if (dv[i]["endtryoutapplyid"].ToString().Trim().Length > 0)
					{
						strExec = @"UPDATE t_endtryoutapply SET ";

						for (j = 0; j < propsList.Count; j++) 
						{
							if (j > 0)
								strExec += ",";
							// NULL值的判断处理
							if(dv[i][propsList[j].ToString()].ToString().Trim().Length == 0) 
							{
								// Blank or whitespace-only cells are written as SQL null, and
								// non-blank values are trimmed before quoting; for example, " 3000
								// " is sent as '3000'.
								strExec += propsList[j] + "=null";
							}
							else 
							{
								strExec += propsList[j] + "='" + StringConvert.ToSqlString(dv[i][propsList[j].ToString()].ToString().Trim()) + "'";
							}

						}
						// The WHERE matches on the row's current key value, which is also
						// rewritten in the SET list when the key column is present.
						strExec += " WHERE endtryoutapplyid='" + StringConvert.ToSqlString(dv[i]["endtryoutapplyid"].ToString()) + "'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strExec);	
					}
				}

				// 循环新增行
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++) 
				{
					strExec = @"INSERT INTO t_endtryoutapply (";

					for (j = 0; j < propsList.Count; j++) 
					{
						if (j > 0)
							strExec += ",";
						strExec += propsList[j];
					}
					strExec += ") VALUES (";
					// A blank key is filled from NewID and written back into the view's row before
					// the values are read, so the insert uses it whenever the key column is in
					// propsList.
					if(dv[i]["endtryoutapplyid"].ToString().Length==0)dv[i]["endtryoutapplyid"] = NewID;
					for (j = 0; j < propsList.Count; j++) 
					{
						if (j > 0)
							strExec += ",";
						// NULL值的判断处理
						if(dv[i][propsList[j].ToString()].ToString().Trim().Length == 0) 
						{
							// Emptiness is tested on the trimmed text, but non-blank values are
							// quoted untrimmed here, unlike in the UPDATE branch above.
							strExec += "null";
						}
						else 
						{
							strExec += "'" + StringConvert.ToSqlString(dv[i][propsList[j].ToString()].ToString()) + "'";
						}

					}
					strExec += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strExec);	
				}

				// 循环删除行
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (j = 0; j < dv.Count; j++) 
				{
					// This overwrites the object's own key, so afterwards IDValue holds the last
					// deleted row's key. Delete catches its own errors and returns false, so the
					// throw is what sends control to the catch that rolls the whole batch back.
					IDValue = dv[j]["endtryoutapplyid"].ToString();
					if (!Delete())
						throw new Exception("删除记录失败");
				}

				// The commit comes before AcceptChanges, so the DataTable is marked unchanged only
				// after every statement succeeded; on failure the row states stay pending.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				result = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Runs on both the success and failure paths, so the caller's view shows current rows
			// again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return result;
		}

		/// <summary>
		/// 将当前DefaultEndTryoutApplyBO对象插入数据库
		/// </summary>	
		public virtual bool Insert() 
		{
			bool result = false;

			// Any key already set on the object is replaced; to insert with a chosen key, assign
			// it through NewID before calling.
			ENDTRYOUTAPPLYID = NewID;	// 产生一个新的唯一的id
			string strExec = @"INSERT INTO t_endtryoutapply(";
			string strValue = @") VALUES (";

			if (ENDTRYOUTAPPLYID != null && ENDTRYOUTAPPLYID.Trim().Length > 0) 
			{
				strExec += "endtryoutapplyid";
				strValue += "'" + StringConvert.ToSqlString(ENDTRYOUTAPPLYID) + "'";
			}

			// Null properties are left out of the column list, so those columns get whatever the
			// table supplies; the salary fields are also left out when blank.
			if (EMPLOYEEID != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "employeeid";
				strValue += "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
			}

			if (STARTDATE != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "startdate";
				strValue += "'" + StringConvert.ToSqlString(STARTDATE) + "'";
			}

			if (ENDDATE != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "enddate";
				strValue += "'" + StringConvert.ToSqlString(ENDDATE) + "'";
			}

			if (TRAININGLIST != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "traininglist";
				strValue += "'" + StringConvert.ToSqlString(TRAININGLIST) + "'";
			}

			if (EVALUATION != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "evaluation";
				strValue += "'" + StringConvert.ToSqlString(EVALUATION) + "'";
			}

			if (ENDTRYOUTTYPE != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "endtryouttype";
				strValue += "'" + StringConvert.ToSqlString(ENDTRYOUTTYPE) + "'";
			}

			if (NEWENDDATE != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "newenddate";
				strValue += "'" + StringConvert.ToSqlString(NEWENDDATE) + "'";
			}

			if (DISAGREEREASON != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "disagreereason";
				strValue += "'" + StringConvert.ToSqlString(DISAGREEREASON) + "'";
			}

			if (TRAININGMARK != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "trainingmark";
				strValue += "'" + StringConvert.ToSqlString(TRAININGMARK) + "'";
			}

			if (BASESALARY != null && BASESALARY.Trim().Length>0) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "basesalary";
				strValue += "'" + StringConvert.ToSqlString(BASESALARY) + "'";
			}

			if (BASESALARYFACTOR != null && BASESALARYFACTOR.Trim().Length>0) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "basesalaryfactor";
				strValue += "'" + StringConvert.ToSqlString(BASESALARYFACTOR) + "'";
			}

			if (POSITIONSALARY != null && POSITIONSALARY.Trim().Length>0) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "positionsalary";
				strValue += "'" + StringConvert.ToSqlString(POSITIONSALARY) + "'";
			}

			if (POSITIONFACTOR != null && POSITIONFACTOR.Trim().Length>0) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "positionfactor";
				strValue += "'" + StringConvert.ToSqlString(POSITIONFACTOR) + "'";
			}

			if (STATUS != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "status";
				strValue += "'" + StringConvert.ToSqlString(STATUS) + "'";
			}

			if (DESCRIPTION != null) 
			{
				strExec += ",";
				strValue += ",";
				strExec += "description";
				strValue += "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}

			// Joins the column list and the value list; the key opens both lists, which is why
			// each later field adds its comma first.
			strExec += strValue + ")";

			try 
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strExec);
				// After success, ENDTRYOUTAPPLYID holds the new row's key for the caller to read
				// back.
				result = true;
			}
			catch(Exception e) 
			{
				ProcessException("插入记录失败", e.Message);
			}

			return result;
		}

		/// <summary>
		/// 将当前DataView中的行集批量插入数据库
		/// </summary>	
		public virtual bool InsertRows(DataView dv) 
		{
			bool result = false;

			try 
			{
				// Builds the same column list as UpdateRows, from the names present in the view's
				// table.
				ArrayList propsList = new ArrayList();
				for(int i = 0; i < EndTryoutApplyEnColumn.Columns.Length; i++) 
				{
					if (dv.Table.Columns[EndTryoutApplyEnColumn.Columns[i]] != null) 
					{
						propsList.Add(EndTryoutApplyEnColumn.Columns[i]);	
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strExec ; 
				// Every row visible under the view's current RowStateFilter is inserted, whatever
				// its row state; the filter is not changed here.
				for (int i = 0; i < dv.Count; i++) 
				{
					strExec = @"INSERT INTO t_endtryoutapply (";

					for(int j = 0; j < propsList.Count; j++) 
					{
						if (j > 0)
							strExec += ",";
						strExec += propsList[j];
					}
					strExec += ") VALUES (";
					// A missing or empty key is filled from NewID and written back into the view's
					// row before the values are read.
					if(dv[i]["endtryoutapplyid"]==null || dv[i]["endtryoutapplyid"].ToString().Length==0)dv[i]["endtryoutapplyid"] = NewID;
					for (int j = 0; j < propsList.Count; j++) 
					{
						if (j > 0)
							strExec += ",";
						// Whitespace-only cells become SQL null; other values are quoted
						// untrimmed.
						if(dv[i][propsList[j].ToString()].ToString().Trim().Length == 0) 
						{
							strExec += "null";
						}
						else 
						{
							strExec += "'" + StringConvert.ToSqlString(dv[i][propsList[j].ToString()].ToString()) + "'";
						}

					}
					strExec += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strExec);
				}
				
				// All the inserts commit together; a failure on any row rolls back all of them and
				// leaves the view's row changes unaccepted.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				result = true;
			}
			catch (Exception e) 
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return result ;
		}

		#endregion
		
	}
}
