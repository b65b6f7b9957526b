/*
 * Reads and writes rows of the t_attdata table through the database access object that
 * DBAccessFactory returns. Single records go through the string properties: a caller sets
 * ATTDATAID or other fields, and Retrieve, Update, Insert and Delete work on whatever the object
 * holds at that moment. Batches go through a DataView: its columns are matched against AllColumns,
 * and the statements run inside one transaction. The query and command methods catch exceptions
 * around their statements and pass them to ProcessException, which raises FireBusinessError and
 * logs them. Callers then see only false, -1, an empty string or null.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// AttDataBO 的缺省实现
	/// </summary>
	public class DefaultAttDataBO : DefaultAttDataBI
	{
		/// <summary>
		/// Raised by ProcessException for each caught failure. Outside code can add handlers to
		/// learn about errors that the methods otherwise report only through their return values.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName. It starts true, so QueryByCondition sets Chinese captions
		/// unless a caller turns this off.
		/// </summary>
		bool bChinese = true;

		public DefaultAttDataBO()
		{
			// Subscribing here gives the event a handler from construction on, so ProcessException
			// raises it with at least the logging handler attached.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// Hands the error message and the operation text to every handler of FireBusinessError.
		/// The default handler logs only e.ErrMsg.
		/// </summary>
		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			// The @ prefix is added here, so callers pass the bare column name, e.g.
			// Param("emp_id", "E01") binds @emp_id to "E01".
			param.ParameterName = "@" + strName;
			// Null and empty both become DBNull.Value. A property set to "" therefore writes SQL
			// NULL, while a null property is left out of Update and Insert altogether.
			param.Value = (strValue == null || strValue.Length == 0) ? (object)DBNull.Value : strValue;
			return param;
		}

		/// <summary>
		/// 检索单个值（第一条记录的第一列），没有记录时返回空串
		/// </summary>
		protected string QueryValue(string strSql, params IDataParameter[] parameters)
		{
			try
			{
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql, parameters);
				if (objs != null)
					return objs[0].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索数据失败", e.Message);
			}
			// The same empty string is returned when no row matches, when the first column is
			// DBNull, and when the query throws, so the result alone cannot tell these apart.
			return "";
		}

		/// <summary>
		/// 检索数据集，strWhere和strOrder作用于strSql的结果集
		/// </summary>
		protected DataView QueryView(string strSql, string strWhere, string strOrder, params IDataParameter[] parameters)
		{
			try
			{
				// The caller's query becomes a derived table named v, so strWhere and strOrder
				// refer to its result columns. For example, "SELECT a FROM t" with where "a>1"
				// becomes "SELECT * FROM (SELECT a FROM t) v WHERE a>1".
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_attdata");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			// Reached only after a failure has been reported, so a null view always means an
			// error.
			return null;
		}

		#region AttDataENColumn Members

		/// <summary>
		/// Each property mirrors one t_attdata column as a string. Null means not set and makes
		/// Update and Insert skip the column; Retrieve fills every one.
		/// </summary>
		string m_attdataid;
		public string ATTDATAID
		{
			get { return m_attdataid; }
			set { m_attdataid = value; }
		}

		string m_emp_id;
		public string EMP_ID
		{
			get { return m_emp_id; }
			set { m_emp_id = value; }
		}

		string m_sign_date;
		public string SIGN_DATE
		{
			get { return m_sign_date; }
			set { m_sign_date = value; }
		}

		string m_sign_count;
		public string SIGN_COUNT
		{
			get { return m_sign_count; }
			set { m_sign_count = value; }
		}

		string m_in1;
		public string IN1
		{
			get { return m_in1; }
			set { m_in1 = value; }
		}

		string m_out1;
		public string OUT1
		{
			get { return m_out1; }
			set { m_out1 = value; }
		}

		string m_in2;
		public string IN2
		{
			get { return m_in2; }
			set { m_in2 = value; }
		}

		string m_out2;
		public string OUT2
		{
			get { return m_out2; }
			set { m_out2 = value; }
		}

		string m_in3;
		public string IN3
		{
			get { return m_in3; }
			set { m_in3 = value; }
		}

		string m_out3;
		public string OUT3
		{
			get { return m_out3; }
			set { m_out3 = value; }
		}

		string m_in4;
		public string IN4
		{
			get { return m_in4; }
			set { m_in4 = value; }
		}

		string m_out4;
		public string OUT4
		{
			get { return m_out4; }
			set { m_out4 = value; }
		}

		string m_in5;
		public string IN5
		{
			get { return m_in5; }
			set { m_in5 = value; }
		}

		string m_out5;
		public string OUT5
		{
			get { return m_out5; }
			set { m_out5 = value; }
		}

		string m_plan_days;
		public string PLAN_DAYS
		{
			get { return m_plan_days; }
			set { m_plan_days = value; }
		}

		string m_work_days;
		public string WORK_DAYS
		{
			get { return m_work_days; }
			set { m_work_days = value; }
		}

		string m_absent_days;
		public string ABSENT_DAYS
		{
			get { return m_absent_days; }
			set { m_absent_days = value; }
		}

		string m_leave_days;
		public string LEAVE_DAYS
		{
			get { return m_leave_days; }
			set { m_leave_days = value; }
		}

		string m_fact_hrs;
		public string FACT_HRS
		{
			get { return m_fact_hrs; }
			set { m_fact_hrs = value; }
		}

		string m_ot_hrs;
		public string OT_HRS
		{
			get { return m_ot_hrs; }
			set { m_ot_hrs = value; }
		}

		string m_sun_hrs;
		public string SUN_HRS
		{
			get { return m_sun_hrs; }
			set { m_sun_hrs = value; }
		}

		string m_hd_hrs;
		public string HD_HRS
		{
			get { return m_hd_hrs; }
			set { m_hd_hrs = value; }
		}

		string m_late_mins;
		public string LATE_MINS
		{
			get { return m_late_mins; }
			set { m_late_mins = value; }
		}

		string m_late_count;
		public string LATE_COUNT
		{
			get { return m_late_count; }
			set { m_late_count = value; }
		}

		string m_leave_mins;
		public string LEAVE_MINS
		{
			get { return m_leave_mins; }
			set { m_leave_mins = value; }
		}

		string m_leave_count;
		public string LEAVE_COUNT
		{
			get { return m_leave_count; }
			set { m_leave_count = value; }
		}

		string m_onwatch_hrs;
		public string ONWATCH_HRS
		{
			get { return m_onwatch_hrs; }
			set { m_onwatch_hrs = value; }
		}

		string m_notes;
		public string NOTES
		{
			get { return m_notes; }
			set { m_notes = value; }
		}
		#endregion

		#region AttDataENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Second name for the ATTDATAID field. UpdateRows sets it before calling Delete, which
		/// reads ATTDATAID.
		/// </summary>
		public string IDValue
		{
			get { return m_attdataid; }
			set { m_attdataid = value; }
		}

		string newid;
		public string NewID
		{
			// An assigned value is handed out once: the next read returns it and clears the field.
			// Any read without a preset asks the database access for a fresh id for t_attdata.
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_attdata");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自AttDataEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			"attdataid",
			"emp_id",
			"sign_date",
			"sign_count",
			"in1",
			"out1",
			"in2",
			"out2",
			"in3",
			"out3",
			"in4",
			"out4",
			"in5",
			"out5",
			"plan_days",
			"work_days",
			"absent_days",
			"leave_days",
			"fact_hrs",
			"ot_hrs",
			"sun_hrs",
			"hd_hrs",
			"late_mins",
			"late_count",
			"leave_mins",
			"leave_count",
			"onwatch_hrs",
			"notes"
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query throws. If a caption step throws instead, the already
			// fetched view is still returned with only the earlier captions set.
			DataView dv = null;
			try
			{
				string strQuery = "SELECT attdataid,emp_id,sign_date,sign_count,in1,out1,in2,out2,in3,out3,in4,out4,in5,out5,plan_days,work_days,absent_days,leave_days,fact_hrs,ot_hrs,sun_hrs,hd_hrs,late_mins,late_count,leave_mins,leave_count,onwatch_hrs,notes FROM t_attdata";
				// strWhere is raw SQL placed after WHERE. Null or empty returns the whole table.
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_attdata");
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["attdataid"].Caption = "编号";
					dv.Table.Columns["emp_id"].Caption = "工号";
					dv.Table.Columns["sign_date"].Caption = "考勤日期";
					dv.Table.Columns["sign_count"].Caption = "打卡次数";
					dv.Table.Columns["in1"].Caption = "上班1";
					dv.Table.Columns["out1"].Caption = "下班1";
					dv.Table.Columns["in2"].Caption = "上班2";
					dv.Table.Columns["out2"].Caption = "下班2";
					dv.Table.Columns["in3"].Caption = "上班3";
					dv.Table.Columns["out3"].Caption = "下班3";
					dv.Table.Columns["in4"].Caption = "上班4";
					dv.Table.Columns["out4"].Caption = "下班4";
					dv.Table.Columns["in5"].Caption = "上班5";
					dv.Table.Columns["out5"].Caption = "下班5";
					dv.Table.Columns["plan_days"].Caption = "应出勤天数";
					dv.Table.Columns["work_days"].Caption = "实勤天数";
					dv.Table.Columns["absent_days"].Caption = "旷工天数";
					dv.Table.Columns["leave_days"].Caption = "请假天数";
					dv.Table.Columns["fact_hrs"].Caption = "工时";
					dv.Table.Columns["ot_hrs"].Caption = "普通加班时数";
					dv.Table.Columns["sun_hrs"].Caption = "周日加班时数";
					dv.Table.Columns["hd_hrs"].Caption = "假日加班时数";
					dv.Table.Columns["late_mins"].Caption = "迟到分数";
					dv.Table.Columns["late_count"].Caption = "迟到次数";
					dv.Table.Columns["leave_mins"].Caption = "早退分数";
					dv.Table.Columns["leave_count"].Caption = "早退次数";
					dv.Table.Columns["onwatch_hrs"].Caption = "旷工时数";
					dv.Table.Columns["notes"].Caption = "记事";
				}
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return dv;
		}

		/// <summary>
		/// 检索出单条记录
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bRetrieve = false;
			try
			{
				string strQry = "SELECT attdataid,emp_id,sign_date,sign_count,in1,out1,in2,out2,in3,out3,in4,out4,in5,out5,plan_days,work_days,absent_days,leave_days,fact_hrs,ot_hrs,sun_hrs,hd_hrs,late_mins,late_count,leave_mins,leave_count,onwatch_hrs,notes FROM t_attdata WHERE attdataid=@attdataid";
				// The key is bound from the current ATTDATAID. A null or empty key is sent as
				// DBNull, and attdataid=NULL matches no row, so the method returns false.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("attdataid", ATTDATAID) });
				if (objs != null)
				{
					// Positions follow the SELECT list above, from objs[0] attdataid to objs[27]
					// notes, so adding a column means changing both. A database NULL arrives as an
					// empty string, which Param turns back into DBNull if the object is later
					// saved.
					ATTDATAID = objs[0].ToString();
					EMP_ID = objs[1].ToString();
					SIGN_DATE = objs[2].ToString();
					SIGN_COUNT = objs[3].ToString();
					IN1 = objs[4].ToString();
					OUT1 = objs[5].ToString();
					IN2 = objs[6].ToString();
					OUT2 = objs[7].ToString();
					IN3 = objs[8].ToString();
					OUT3 = objs[9].ToString();
					IN4 = objs[10].ToString();
					OUT4 = objs[11].ToString();
					IN5 = objs[12].ToString();
					OUT5 = objs[13].ToString();
					PLAN_DAYS = objs[14].ToString();
					WORK_DAYS = objs[15].ToString();
					ABSENT_DAYS = objs[16].ToString();
					LEAVE_DAYS = objs[17].ToString();
					FACT_HRS = objs[18].ToString();
					OT_HRS = objs[19].ToString();
					SUN_HRS = objs[20].ToString();
					HD_HRS = objs[21].ToString();
					LATE_MINS = objs[22].ToString();
					LATE_COUNT = objs[23].ToString();
					LEAVE_MINS = objs[24].ToString();
					LEAVE_COUNT = objs[25].ToString();
					ONWATCH_HRS = objs[26].ToString();
					NOTES = objs[27].ToString();
					bRetrieve = true;
				}
			}
			catch (Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return bRetrieve;
		}

		/// <summary>
		/// 根据条件检索记录数
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM t_attdata";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// Returns -1 both on failure and when no record comes back, so 0 is a real empty
				// count.
				if (objs != null)
					return Convert.ToInt32(objs[0].ToString());
			}
			catch (Exception e)
			{
				ProcessException("根据条件检索记录数失败", e.Message);
			}
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// Without a key nothing runs and false is returned. With a key, true means the
			// statement ran, not that a matching row existed.
			if (ATTDATAID != null && ATTDATAID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_attdata WHERE attdataid=@attdataid", new IDataParameter[] { Param("attdataid", ATTDATAID) });
					bDelete = true;
				}
				catch (Exception e)
				{
					ProcessException("删除记录失败", e.Message);
				}
			}
			return bDelete;
		}

		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bDelete = false;
			try
			{
				string strDel = "DELETE FROM t_attdata";
				// With a null or empty strWhere no WHERE clause is added, and every row of
				// t_attdata is removed.
				if (strWhere != null && strWhere.Length > 0)
					strDel = strDel + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strDel);
				bDelete = true;
			}
			catch (Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return bDelete;
		}

		//
		// 更新一条记录，没有编号时插入
		//
		public virtual bool Update()
		{
			// A null, empty or whitespace-only key goes to Insert, which assigns a new key instead
			// of updating.
			if (ATTDATAID == null || ATTDATAID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// Every fragment starts with a comma, so the SET list opens with attdataid=@attdataid,
			// the key assigned to itself. This gives those commas something to follow and keeps
			// the statement valid when all other properties are null.
			string strSet = "";
			if (EMP_ID != null)
			{
				strSet += ",emp_id=@emp_id";
				alParam.Add(Param("emp_id", EMP_ID));
			}
			if (SIGN_DATE != null)
			{
				strSet += ",sign_date=@sign_date";
				alParam.Add(Param("sign_date", SIGN_DATE));
			}
			if (SIGN_COUNT != null)
			{
				strSet += ",sign_count=@sign_count";
				alParam.Add(Param("sign_count", SIGN_COUNT));
			}
			if (IN1 != null)
			{
				strSet += ",in1=@in1";
				alParam.Add(Param("in1", IN1));
			}
			if (OUT1 != null)
			{
				strSet += ",out1=@out1";
				alParam.Add(Param("out1", OUT1));
			}
			if (IN2 != null)
			{
				strSet += ",in2=@in2";
				alParam.Add(Param("in2", IN2));
			}
			if (OUT2 != null)
			{
				strSet += ",out2=@out2";
				alParam.Add(Param("out2", OUT2));
			}
			if (IN3 != null)
			{
				strSet += ",in3=@in3";
				alParam.Add(Param("in3", IN3));
			}
			if (OUT3 != null)
			{
				strSet += ",out3=@out3";
				alParam.Add(Param("out3", OUT3));
			}
			if (IN4 != null)
			{
				strSet += ",in4=@in4";
				alParam.Add(Param("in4", IN4));
			}
			if (OUT4 != null)
			{
				strSet += ",out4=@out4";
				alParam.Add(Param("out4", OUT4));
			}
			if (IN5 != null)
			{
				strSet += ",in5=@in5";
				alParam.Add(Param("in5", IN5));
			}
			if (OUT5 != null)
			{
				strSet += ",out5=@out5";
				alParam.Add(Param("out5", OUT5));
			}
			if (PLAN_DAYS != null)
			{
				strSet += ",plan_days=@plan_days";
				alParam.Add(Param("plan_days", PLAN_DAYS));
			}
			if (WORK_DAYS != null)
			{
				strSet += ",work_days=@work_days";
				alParam.Add(Param("work_days", WORK_DAYS));
			}
			if (ABSENT_DAYS != null)
			{
				strSet += ",absent_days=@absent_days";
				alParam.Add(Param("absent_days", ABSENT_DAYS));
			}
			if (LEAVE_DAYS != null)
			{
				strSet += ",leave_days=@leave_days";
				alParam.Add(Param("leave_days", LEAVE_DAYS));
			}
			if (FACT_HRS != null)
			{
				strSet += ",fact_hrs=@fact_hrs";
				alParam.Add(Param("fact_hrs", FACT_HRS));
			}
			if (OT_HRS != null)
			{
				strSet += ",ot_hrs=@ot_hrs";
				alParam.Add(Param("ot_hrs", OT_HRS));
			}
			if (SUN_HRS != null)
			{
				strSet += ",sun_hrs=@sun_hrs";
				alParam.Add(Param("sun_hrs", SUN_HRS));
			}
			if (HD_HRS != null)
			{
				strSet += ",hd_hrs=@hd_hrs";
				alParam.Add(Param("hd_hrs", HD_HRS));
			}
			if (LATE_MINS != null)
			{
				strSet += ",late_mins=@late_mins";
				alParam.Add(Param("late_mins", LATE_MINS));
			}
			if (LATE_COUNT != null)
			{
				strSet += ",late_count=@late_count";
				alParam.Add(Param("late_count", LATE_COUNT));
			}
			if (LEAVE_MINS != null)
			{
				strSet += ",leave_mins=@leave_mins";
				alParam.Add(Param("leave_mins", LEAVE_MINS));
			}
			if (LEAVE_COUNT != null)
			{
				strSet += ",leave_count=@leave_count";
				alParam.Add(Param("leave_count", LEAVE_COUNT));
			}
			if (ONWATCH_HRS != null)
			{
				strSet += ",onwatch_hrs=@onwatch_hrs";
				alParam.Add(Param("onwatch_hrs", ONWATCH_HRS));
			}
			if (NOTES != null)
			{
				strSet += ",notes=@notes";
				alParam.Add(Param("notes", NOTES));
			}
			alParam.Add(Param("attdataid", ATTDATAID));
			// Example: key "7" with only EMP_ID and NOTES set gives UPDATE t_attdata SET
			// attdataid=@attdataid,emp_id=@emp_id,notes=@notes WHERE attdataid=@attdataid, with
			// parameters @emp_id, @notes and @attdataid. The key parameter is added once even
			// though the text uses it twice.
			string strUpdate = "UPDATE t_attdata SET attdataid=@attdataid" + strSet + " WHERE attdataid=@attdataid";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strUpdate, (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				bUpdate = true;
			}
			catch (Exception e)
			{
				ProcessException("更新记录失败", e.Message);
			}
			return bUpdate;
		}

		//
		// 插入一条记录
		//
		public virtual bool Insert()
		{
			bool bInsert = false;
			// Any key already in ATTDATAID is replaced. To insert under a chosen key, assign it to
			// NewID before the call. The new key stays in ATTDATAID even if the insert fails.
			ATTDATAID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// The column list and the VALUES list grow in step: each included property adds one
			// name, one placeholder and one parameter.
			string strInsert = "INSERT INTO t_attdata(attdataid";
			string strValues = ") VALUES (@attdataid";
			alParam.Add(Param("attdataid", ATTDATAID));
			if (EMP_ID != null)
			{
				strInsert += ",emp_id";
				strValues += ",@emp_id";
				alParam.Add(Param("emp_id", EMP_ID));
			}
			if (SIGN_DATE != null)
			{
				strInsert += ",sign_date";
				strValues += ",@sign_date";
				alParam.Add(Param("sign_date", SIGN_DATE));
			}
			if (SIGN_COUNT != null)
			{
				strInsert += ",sign_count";
				strValues += ",@sign_count";
				alParam.Add(Param("sign_count", SIGN_COUNT));
			}
			if (IN1 != null)
			{
				strInsert += ",in1";
				strValues += ",@in1";
				alParam.Add(Param("in1", IN1));
			}
			if (OUT1 != null)
			{
				strInsert += ",out1";
				strValues += ",@out1";
				alParam.Add(Param("out1", OUT1));
			}
			if (IN2 != null)
			{
				strInsert += ",in2";
				strValues += ",@in2";
				alParam.Add(Param("in2", IN2));
			}
			if (OUT2 != null)
			{
				strInsert += ",out2";
				strValues += ",@out2";
				alParam.Add(Param("out2", OUT2));
			}
			if (IN3 != null)
			{
				strInsert += ",in3";
				strValues += ",@in3";
				alParam.Add(Param("in3", IN3));
			}
			if (OUT3 != null)
			{
				strInsert += ",out3";
				strValues += ",@out3";
				alParam.Add(Param("out3", OUT3));
			}
			if (IN4 != null)
			{
				strInsert += ",in4";
				strValues += ",@in4";
				alParam.Add(Param("in4", IN4));
			}
			if (OUT4 != null)
			{
				strInsert += ",out4";
				strValues += ",@out4";
				alParam.Add(Param("out4", OUT4));
			}
			if (IN5 != null)
			{
				strInsert += ",in5";
				strValues += ",@in5";
				alParam.Add(Param("in5", IN5));
			}
			if (OUT5 != null)
			{
				strInsert += ",out5";
				strValues += ",@out5";
				alParam.Add(Param("out5", OUT5));
			}
			if (PLAN_DAYS != null)
			{
				strInsert += ",plan_days";
				strValues += ",@plan_days";
				alParam.Add(Param("plan_days", PLAN_DAYS));
			}
			if (WORK_DAYS != null)
			{
				strInsert += ",work_days";
				strValues += ",@work_days";
				alParam.Add(Param("work_days", WORK_DAYS));
			}
			if (ABSENT_DAYS != null)
			{
				strInsert += ",absent_days";
				strValues += ",@absent_days";
				alParam.Add(Param("absent_days", ABSENT_DAYS));
			}
			if (LEAVE_DAYS != null)
			{
				strInsert += ",leave_days";
				strValues += ",@leave_days";
				alParam.Add(Param("leave_days", LEAVE_DAYS));
			}
			if (FACT_HRS != null)
			{
				strInsert += ",fact_hrs";
				strValues += ",@fact_hrs";
				alParam.Add(Param("fact_hrs", FACT_HRS));
			}
			if (OT_HRS != null)
			{
				strInsert += ",ot_hrs";
				strValues += ",@ot_hrs";
				alParam.Add(Param("ot_hrs", OT_HRS));
			}
			if (SUN_HRS != null)
			{
				strInsert += ",sun_hrs";
				strValues += ",@sun_hrs";
				alParam.Add(Param("sun_hrs", SUN_HRS));
			}
			if (HD_HRS != null)
			{
				strInsert += ",hd_hrs";
				strValues += ",@hd_hrs";
				alParam.Add(Param("hd_hrs", HD_HRS));
			}
			if (LATE_MINS != null)
			{
				strInsert += ",late_mins";
				strValues += ",@late_mins";
				alParam.Add(Param("late_mins", LATE_MINS));
			}
			if (LATE_COUNT != null)
			{
				strInsert += ",late_count";
				strValues += ",@late_count";
				alParam.Add(Param("late_count", LATE_COUNT));
			}
			if (LEAVE_MINS != null)
			{
				strInsert += ",leave_mins";
				strValues += ",@leave_mins";
				alParam.Add(Param("leave_mins", LEAVE_MINS));
			}
			if (LEAVE_COUNT != null)
			{
				strInsert += ",leave_count";
				strValues += ",@leave_count";
				alParam.Add(Param("leave_count", LEAVE_COUNT));
			}
			if (ONWATCH_HRS != null)
			{
				strInsert += ",onwatch_hrs";
				strValues += ",@onwatch_hrs";
				alParam.Add(Param("onwatch_hrs", ONWATCH_HRS));
			}
			if (NOTES != null)
			{
				strInsert += ",notes";
				strValues += ",@notes";
				alParam.Add(Param("notes", NOTES));
			}
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strInsert + strValues + ")", (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				bInsert = true;
			}
			catch (Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}
			return bInsert;
		}

		/// <summary>
		/// 按DataView中的行生成插入语句和参数
		/// </summary>
		protected void InsertRow(DataRowView row, System.Collections.ArrayList alColumn)
		{
			// A row without a key gets one from NewID, written back into the caller's row. A
			// DBNull key converts to an empty string, so the length test catches it.
			if (row["attdataid"] == null || row["attdataid"].ToString().Length == 0)
				row["attdataid"] = NewID;
			// Every column in alColumn is written, e.g. [attdataid, emp_id] gives INSERT INTO
			// t_attdata (attdataid,emp_id) VALUES (@attdataid,@emp_id).
			string strSql = "INSERT INTO t_attdata (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Values are trimmed, and blank ones are stored as NULL through Param.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			// Nothing here catches exceptions, so a failure reaches the transaction in UpdateRows
			// or InsertRows and rolls it back.
			DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + ")", parameters);
		}

		/// <summary>
		/// DataView中含有的本表字段
		/// </summary>
		protected System.Collections.ArrayList GetColumns(DataView dv)
		{
			System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
			for (int i = 0; i < AllColumns.Length; ++i)
			{
				// Keeps the AllColumns order, lowercases the names and skips columns the view
				// lacks. The Columns indexer returns null for a missing name.
				if (dv.Table.Columns[AllColumns[i]] != null)
					alColumn.Add(AllColumns[i].ToLower());
			}
			return alColumn;
		}

		//
		// 更新多条记录, 包括插入和修改
		//
		public virtual bool UpdateRows(DataView dv)
		{
			bool bUpdate = false;
			try
			{
				// The column list is computed once, so every update and insert in this call writes
				// the same set of columns.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// The passes run in a fixed order: modified rows are updated, then added rows are
				// inserted, then deleted rows are removed, all in one transaction.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Modified rows with a blank key are skipped. Every shared column is written,
					// including attdataid set to its current value, so the WHERE clause uses a
					// separate @keyid parameter carrying that key.
					if (dv[i]["attdataid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_attdata SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						parameters[alColumn.Count] = Param("keyid", dv[i]["attdataid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE attdataid=@keyid", parameters);
					}
				}

				// InsertRow may write a new key into an added row while this filter is active.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Setting IDValue overwrites this object's ATTDATAID, so the single-record
					// state has changed after the call. Delete catches its own errors, so a failed
					// delete is reported but does not roll back the transaction.
					IDValue = dv[i]["attdataid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// Any exception that escapes the three passes rolls back every statement of this
				// call.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Resets the filter whether or not the call succeeded. Row states are not accepted
			// here, so rows still show as added, modified or deleted afterwards.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdate;
		}

		//
		// 插入多条记录
		//
		public virtual bool InsertRows(DataView dv)
		{
			bool bInsert = false;
			try
			{
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Inserts every row the view currently shows, whatever its row state, and leaves
				// the view's filter as the caller set it.
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bInsert = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return bInsert;
		}
	}
}
