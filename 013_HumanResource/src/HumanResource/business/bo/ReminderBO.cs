/*
 * Manages reminder records in t_reminder: it creates one from a date and a configured lead time,
 * cancels a reminder or rolls a repeating one forward into a new record, bulk-updates the
 * reminders tied to a business record, and queries due or current reminders. Most writes go
 * through the inherited Insert, Update and Delete on the current record's properties, so callers
 * set fields such as REMINDERID before calling. ChangIsAlert instead runs direct SQL keyed by
 * associated ID. Dates are written as yyyy-MM-dd strings, and the queries compare against strings
 * in the same format.
 */
using System;
using System.Data;
using humanresource.business.bi;
using rennenex.business;
using rennenex.business.bo;
using rennenex.db;
using rennenex.util;
using rennenex.util.tools;

namespace humanresource.business.bo
{
	/// <summary>
	/// No description was provided for the model 'Reminder'
	/// </summary>
	/// <remarks>
	/// This class overrides some small methods in the DefaultReminderBO architecture. 
	/// 
	/// This class will not be overwritten, so you can extend or
	/// change your business logic here. The DefaultReminderBO is 
	/// generated from a template file only. If you wish to modify the 
	/// business logic of BOs change the DefaultBO template file
	/// in the BO path.
	/// </remarks>
	public class ReminderBO : DefaultReminderBO, ReminderBI
	{
	
		/// <summary>
		/// Created through the business factory when the object is built; GetOperID uses it to look
		/// up the logged-in user's record.
		/// </summary>
		private rennenex.business.bi.UserBI userBI = rennenex.business.ABusinessFactory.BusinessFactory.CreateUserBI();
		/// <summary>
		/// Supplies the logged-in user ID that GetOperID reads.
		/// </summary>
		private rennenex.business.bi.LoginBI loginBI = rennenex.business.ABusinessFactory.BusinessFactory.CreateAppLoginBI();
		public ReminderBO ()
		{

		}

		/// <summary>
		/// Doubles single quotes so free-text values can be embedded in quoted SQL literals; null
		/// is returned as null.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 1.对重复提醒，则开启下一次提醒，更新当前记录，将是否提醒置否，保存该记录，据此提醒类型，重新设定下次故定日期，均不在改变其提醒状态
		/// 2.对不重复项，则直接取消提醒
		/// </summary>
		/// <returns></returns>
		public bool CancelAlert()
		{
			string repatType="";
			// An empty ID, or a record that cannot be retrieved, skips cancelling and goes to
			// Delete on the current record.
			if (REMINDERID!=null && REMINDERID.Length>0 && Retrieve())
			{
				if (REPEATTYPE=="不重复")
				{//对不重复项，则直接取消提醒
					ISALERT = "否";
					return Update();
                 
				}
				else
				{//对重复项，则开启下一次提醒
					//备份旧日期
					//必须创建新的时期对象，否则后面的改变会连带影响到旧的日期变量
					DateTime reminderdate = DateTime.Parse(REMINDERDATE);
					DateTime enddate = DateTime.Parse(ENDDATE);
					DateTime alertdate = DateTime.Parse(ALERTDATE);
					repatType = REPEATTYPE;
					//将当前记录存档
					ISALERT = "否";
					// The current row is saved as a finished, non-repeating entry so it stops
					// alerting; its dates were parsed beforehand because these properties are
					// about to be overwritten for the next occurrence.
					REPEATTYPE = "不重复";
					Update();
					//开启下一次提醒
					REPEATTYPE = repatType;                  
					ISALERT = "是";
					// The ID is cleared before Insert, so the archived row keeps its own ID and
					// the next occurrence is written separately with the restored repeat type and
					// alert flag.
					REMINDERID = string.Empty;

					if (REPEATTYPE=="每年")
					{
						if (ISLUNARDATE=="是")
						{
							//先将农历转换为阳历
							reminderdate = DateTime.Parse(DateChange.GetCalendarDate(REMINDERDATE,DateChange.转换方式.农历转阳历));
							enddate =  DateTime.Parse(DateChange.GetCalendarDate(ENDDATE,DateChange.转换方式.农历转阳历));
							alertdate =  DateTime.Parse(DateChange.GetCalendarDate(ALERTDATE,DateChange.转换方式.农历转阳历));
							//对年改变日期
							DateTime dtReminderdate = reminderdate.AddYears(1);
							
							// The date is moved a year in solar terms and converted back with the
							// 阳历转农历 mode, so the stored strings stay in lunar form.
							REMINDERDATE = DateChange.GetCalendarDate(dtReminderdate.ToString("yyyy-MM-dd"),DateChange.转换方式.阳历转农历);
							DateTime dtEnddate = enddate.AddYears(1);
							ENDDATE = DateChange.GetCalendarDate(dtEnddate.ToString("yyyy-MM-dd"),DateChange.转换方式.阳历转农历);
							DateTime dtalertdate = alertdate.AddYears(1);
							ALERTDATE = DateChange.GetCalendarDate(dtalertdate.ToString("yyyy-MM-dd"),DateChange.转换方式.阳历转农历);
						}
						else
						{
							DateTime dtReminderdate = reminderdate.AddYears(1);
							REMINDERDATE = dtReminderdate.ToString("yyyy-MM-dd");
							DateTime dtEnddate = enddate.AddYears(1);
							ENDDATE = dtEnddate.ToString("yyyy-MM-dd");
							DateTime dtalertdate = alertdate.AddYears(1);
							ALERTDATE = dtalertdate.ToString("yyyy-MM-dd");
						}
						// Each repeating branch ends in Insert; a repeat type matching none of the
						// three branches returns false after the archive Update has already run.
						return Insert();
					}
					if (REPEATTYPE=="每月")
					{
						TimeSpan ts = alertdate.Date - reminderdate.Date;
						// The gap between the alert and reminder dates is kept in days and is
						// usually negative; for example, a reminder on 2024-01-31 with an alert on
						// 2024-01-28 gives -3.
						int alertDay = Convert.ToInt16(ts.Days);


						DateTime dtReminderDate = reminderdate.AddMonths(1);
						REMINDERDATE = dtReminderDate.ToString("yyyy-MM-dd");
						
						
						DateTime dtendDate = enddate.AddMonths(1);
						ENDDATE = dtendDate.ToString("yyyy-MM-dd");
						// The alert is rebuilt from the shifted reminder date plus the gap, so
						// month-end clamping keeps the gap: 2024-01-31 becomes 2024-02-29, and the
						// alert becomes 2024-02-26.
						DateTime dtalertdate = reminderdate.AddMonths(1);
						dtalertdate=dtalertdate.AddDays(alertDay);
						ALERTDATE =dtalertdate.ToString("yyyy-MM-dd");
						return Insert();

					}
					if (REPEATTYPE=="每周")
					{

						// Weekly repeats move all three dates forward by exactly seven days.
						DateTime dtReminderDate = reminderdate.AddDays(7);
						REMINDERDATE = dtReminderDate.ToString("yyyy-MM-dd");
						
						DateTime dtendDate = enddate.AddDays(7);
						ENDDATE = dtendDate.ToString("yyyy-MM-dd");
						DateTime dtalertdate = alertdate.AddDays(7);
						ALERTDATE =dtalertdate.ToString("yyyy-MM-dd");
						return Insert();
					}

				}
			}
			else
			{
				return Delete();
			}
			return false;
		}
		/// <summary>
		/// 获取所有的提醒记录,包括自动产生的部份,以及已提醒的部份   
		/// </summary>
		/// <returns>返回匹配结果数据集</returns>
		public DataView GetAllAlerts()
		{        
			string condition;
			string curentDate = DateTime.Now.ToString("yyyy-MM-dd");

			// Returns every active reminder whose alert date has been reached, for all users, with
			// today formatted as yyyy-MM-dd to match the stored dates.
			condition = "alertdate<='"+curentDate+"' and  isalert='是'";

			return QueryByCondition(condition);
		}
        public DataView GetAllAlerts(string userid)
        {
            string condition;
            string curentDate = DateTime.Now.ToString("yyyy-MM-dd");
            // The ORDER BY clause travels inside the condition string handed to QueryByCondition.
            condition = "alertdate<='" + curentDate + "' and  userid='" + EscapeSqlValue(userid) + "'  and  isalert='是' order by reminderdate";
            return QueryByCondition(condition);
        }
		/// <summary>
		/// 设置当前操作人员
		/// </summary>
		private string currentoper;
		public string CurrentOper
		{
			get{return currentoper;}
			set{currentoper=value;}
		}
        /// <summary>
        /// Creates a new reminder for the given date from the current record's other fields. With
        /// reminderdate 2024-03-10 and a 提醒提前天数 value of 3, the alert date is 2024-03-07 and the
        /// end date is 2024-03-11.
        /// </summary>
        public bool SetAlert(DateTime reminderdate)
        {
			try
			{
				rennenex.business.bo.SystemParamBO bobj = new rennenex.business.bo.SystemParamBO();
				double diffday = Convert.ToDouble(bobj.QueryValueByName("提醒提前天数"));
				//计算提醒日期
                ALERTDATE = reminderdate.AddDays(-diffday).ToString("yyyy-MM-dd");
                REMINDERDATE = reminderdate.ToString("yyyy-MM-dd");
                ENDDATE = reminderdate.AddDays(1).ToString("yyyy-MM-dd");
                return Insert();
			}
			catch(Exception e)
			{
                // A lead-time value that cannot be converted to a number throws and ends here with
                // false.
                ProcessException("设置提醒失败", e.Message);
				return false;
			}

        }
		/// <summary>
		/// 改变是否提醒以及提醒日期和说明
		/// 对于员工生日、离职日期等可以改变的日期
		/// 从序列工龄调取序列日期改变部分项目集变
		/// </summary>
		/// <param name="associateid">业务表关联编号</param>
		/// <param name="isalert">是否提醒</param>
		/// <param name="detpion">说明</param>
		/// <param name="reminderdate">提醒日期</param>
		/// <returns></returns>
		public bool ChangIsAlert(string associateid,bool isalert,string detpion,DateTime reminderdate)
		{
			try
			{

				// Rejected up front because the UPDATE below selects rows by associatedid alone.
				if (associateid==null || associateid.Length==0)
				{
					ProcessException("改变是否提醒失败","关联编号不能为空");
					return false;
				}

				string strIsAlert="";//是否提醒
				if (isalert)
				{
					strIsAlert = "是";
				}
				else
				{
					strIsAlert = "否";
				}
				
				rennenex.business.bo.SystemParamBO bobj = new rennenex.business.bo.SystemParamBO();
				double diffday = Convert.ToDouble(bobj.QueryValueByName("提醒提前天数"));
				//计算提醒日期
				string alertdate = reminderdate.AddDays(-diffday).ToString("yyyy-MM-dd");
				string reminderdates = reminderdate.ToString("yyyy-MM-dd");
				string enddate = reminderdate.AddDays(1).ToString("yyyy-MM-dd");

				// The date values come from DateTime formatting; only the description and the
				// associated ID are caller text, and those go through EscapeSqlValue.
				string strdates = ",alertdate='"+alertdate+"', reminderdate='"+reminderdates+"',enddate='"+enddate+"'"; 
				string strsql = "update t_reminder set isalert ='"+strIsAlert+"',description='"+EscapeSqlValue(detpion)+"'"+strdates+" where associatedid='"+EscapeSqlValue(associateid)+"'";
				// Every reminder sharing the associated ID is updated, and true is returned
				// whether or not any row matched.
				DBAccessFactory.GetDBAccess().ExecNonQuery(strsql);
				return true;
			}
			catch(Exception e)
			{
				ProcessException("改变是否提醒失败",e.Message);
				return false;
			}
		}

	
		/// <summary>
		/// 对日期类型进行优化处理
		/// </summary>
		/// <param name="strWhere">查询条件串</param>
		/// <returns>返回匹配结果数据集</returns>
		public DataSet GetDataSet(string strWhere)
		{
			try
			{
				DataSet ds = new DataSet();


				string query = "SELECT * from t_reminder ";
				// strWhere is appended after WHERE as raw SQL, so callers must quote its values
				// themselves.
				if (strWhere!=null && strWhere.Length>0)
				{
					query +=" WHERE " + strWhere;  
				}
                DataView dv = DBAccessFactory.GetDBAccess().QueryDataView(query, "t_reminder");
              

			
				if (dv ==null)
				{
					return null;
				}
				// Clone copies only the schema, so the three date columns can be retyped to
				// DateTime while the table is still empty; the loop below then imports the rows
				// into the retyped columns.
				DataTable dt =dv.Table.Clone();
			
				if (dt==null)
				{
					return null;
				}
				else
				{
					foreach(DataColumn dc in dt.Columns)
					{
						if (dc.ColumnName =="enddate" || dc.ColumnName =="reminderdate" || dc.ColumnName =="alertdate")
						{
							dc.DataType = System.Type.GetType("System.DateTime");
						}

					}
					ds.Tables.Add(dt);

				}
				foreach(DataRowView drv in dv)
				{
					dt.ImportRow(drv.Row);
				}

				return ds;

			}
			catch(Exception e)
			{
				ProcessException("返回数据集失败!",e.Message);
				return null;
			}
			
		}
		/// <summary>
		/// 根据用户名返回操作人员编号
		/// </summary>
		/// <returns></returns>
		private string GetOperID()
		{
			// Returns the DESCRIPTION of the logged-in user's record as the operator ID. It
			// returns an empty string when no one is logged in or the user is not found, and null
			// when the lookup throws.
			try
			{
				string userName = loginBI.Userid;
				if (userName!=null && userName.Length>0)
				{
					userBI.USERID = userName;
					if (userBI.Retrieve())
					{
						return userBI.DESCRIPTION;
					}
					else
					{
						return string.Empty;
					}
				}
				else
				{  
					return string.Empty;
				}
			}
			catch(Exception e)
			{
				ProcessException("返回编号失败!",e.Message);
				return null;
			}

		}
		/// <summary>
		/// 按条件查询提醒记录
		/// </summary>
		/// <param name="strWhere">查询条件串</param>
		/// <returns>返回匹配结果数据集</returns>
		public DataView ScheduleSearch(string strWhere)
		{
			// Passes the condition straight to the inherited QueryByCondition.
			return QueryByCondition(strWhere);
		}

        /// <summary>
        /// 查询当前提醒项目
        /// </summary>
        /// <param name="userid">用户名编号</param>
        /// <param name="intervalMinute">接着执行查询的时间间隔</param>
        /// <returns></returns>
        public DataView GetCurrentReminder(string userid, int intervalMinute)
        {
            DataView data = null;
            try
            {
                string curdate = DateTime.Now.ToString("yyyy-MM-dd");
                // Looks ahead by intervalMinute with the seconds zeroed; at 09:58:40 with an
                // interval of 5 the bound is 10:03:00, so reminders due before the next poll are
                // returned now.
                string nowtime = DateTime.Now.AddMinutes(intervalMinute).ToString("HH:mm:00");
                string strWhere = "reminderdate='" + curdate + "' and  userid='" + EscapeSqlValue(userid) + "' and isalert='是' and  alerttime<='" + nowtime + "'";
                data = QueryByCondition(strWhere);


            }
            catch (Exception e)
            {
                ProcessException("查询当前提醒项目失败", e.Message);
                // Failures are reported through ProcessException and return null.
                return null;
            }
            return data;
        }

	}
}
