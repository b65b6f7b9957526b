/*
 * Stores and loads t_attendance rows through the database access object from DBAccessFactory. Each
 * row holds attendanceid, workmonth, employeeid, employeeno, sixty numbered columns att00 to
 * att59, and description. An instance acts as a single-record holder: the caller or Retrieve fills
 * its properties, and Update, Insert and Delete turn the non-null ones into parameterised
 * statements. DataView methods handle batches by matching view columns against AllColumns and
 * running inside one transaction that rolls back on an escaping exception. Failures caught around
 * statements go to ProcessException, which raises FireBusinessError and logs, so callers see only
 * false, -1, an empty string or null.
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
	/// AttendanceBO 的缺省实现
	/// </summary>
	public class DefaultAttendanceBO : DefaultAttendanceBI
	{
		/// <summary>
		/// Raised through ProcessException whenever a guarded statement fails. Handlers added
		/// outside the class receive the same arguments as the logging handler subscribed in the
		/// constructor.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName, true by default. Only QueryByCondition reads it.
		/// </summary>
		bool bChinese = true;

		public DefaultAttendanceBO()
		{
			// The handler is attached before any method can run, so the first failure is already
			// logged.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Packs the exception message and a short operation text into BusinessErrorEventArgs
			// and calls every subscribed handler.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Writes only the error message to the shared log. The operation text stays available
			// to other handlers through the event arguments.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			// Every parameter comes from the current database access object, so it matches the
			// provider that later runs the statement.
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// An empty string and null both bind DBNull.Value, e.g. Param("workmonth", "") and
			// Param("workmonth", null) each send NULL as @workmonth.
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
				// Reads only the first record and only its first column. Extra rows or columns
				// from strSql are ignored.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql, parameters);
				if (objs != null)
					return objs[0].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索数据失败", e.Message);
			}
			// Empty string covers three cases: no record, a DBNull first column, and a thrown
			// query.
			return "";
		}

		/// <summary>
		/// 检索数据集，strWhere和strOrder作用于strSql的结果集
		/// </summary>
		protected DataView QueryView(string strSql, string strWhere, string strOrder, params IDataParameter[] parameters)
		{
			try
			{
				// Wrapping the query as derived table v lets strWhere and strOrder name its output
				// columns, e.g. "SELECT workmonth FROM t_attendance" with order "workmonth"
				// becomes "SELECT * FROM (SELECT workmonth FROM t_attendance) v ORDER BY
				// workmonth".
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				// The parameters apply to the whole wrapped statement, so placeholders may appear
				// in strSql or in strWhere.
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_attendance");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			// Null is returned only after ProcessException has reported the failure.
			return null;
		}

		#region AttendanceENColumn Members

		/// <summary>
		/// Sixty-five string properties follow, one per t_attendance column. Null means not set and
		/// keeps the column out of Update and Insert; an empty string writes NULL.
		/// </summary>
		string m_attendanceid;
		public string ATTENDANCEID
		{
			get { return m_attendanceid; }
			set { m_attendanceid = value; }
		}

		string m_workmonth;
		public string WORKMONTH
		{
			get { return m_workmonth; }
			set { m_workmonth = value; }
		}

		string m_employeeid;
		public string EMPLOYEEID
		{
			get { return m_employeeid; }
			set { m_employeeid = value; }
		}

		string m_employeeno;
		public string EMPLOYEENO
		{
			get { return m_employeeno; }
			set { m_employeeno = value; }
		}

		/// <summary>
		/// ATT00 to ATT59 share one shape. Each one's position in the SELECT list and in objs is
		/// its number plus four, e.g. ATT00 is objs[4] and ATT59 is objs[63].
		/// </summary>
		string m_att00;
		public string ATT00
		{
			get { return m_att00; }
			set { m_att00 = value; }
		}

		string m_att01;
		public string ATT01
		{
			get { return m_att01; }
			set { m_att01 = value; }
		}

		string m_att02;
		public string ATT02
		{
			get { return m_att02; }
			set { m_att02 = value; }
		}

		string m_att03;
		public string ATT03
		{
			get { return m_att03; }
			set { m_att03 = value; }
		}

		string m_att04;
		public string ATT04
		{
			get { return m_att04; }
			set { m_att04 = value; }
		}

		string m_att05;
		public string ATT05
		{
			get { return m_att05; }
			set { m_att05 = value; }
		}

		string m_att06;
		public string ATT06
		{
			get { return m_att06; }
			set { m_att06 = value; }
		}

		string m_att07;
		public string ATT07
		{
			get { return m_att07; }
			set { m_att07 = value; }
		}

		string m_att08;
		public string ATT08
		{
			get { return m_att08; }
			set { m_att08 = value; }
		}

		string m_att09;
		public string ATT09
		{
			get { return m_att09; }
			set { m_att09 = value; }
		}

		string m_att10;
		public string ATT10
		{
			get { return m_att10; }
			set { m_att10 = value; }
		}

		string m_att11;
		public string ATT11
		{
			get { return m_att11; }
			set { m_att11 = value; }
		}

		string m_att12;
		public string ATT12
		{
			get { return m_att12; }
			set { m_att12 = value; }
		}

		string m_att13;
		public string ATT13
		{
			get { return m_att13; }
			set { m_att13 = value; }
		}

		string m_att14;
		public string ATT14
		{
			get { return m_att14; }
			set { m_att14 = value; }
		}

		string m_att15;
		public string ATT15
		{
			get { return m_att15; }
			set { m_att15 = value; }
		}

		string m_att16;
		public string ATT16
		{
			get { return m_att16; }
			set { m_att16 = value; }
		}

		string m_att17;
		public string ATT17
		{
			get { return m_att17; }
			set { m_att17 = value; }
		}

		string m_att18;
		public string ATT18
		{
			get { return m_att18; }
			set { m_att18 = value; }
		}

		string m_att19;
		public string ATT19
		{
			get { return m_att19; }
			set { m_att19 = value; }
		}

		string m_att20;
		public string ATT20
		{
			get { return m_att20; }
			set { m_att20 = value; }
		}

		string m_att21;
		public string ATT21
		{
			get { return m_att21; }
			set { m_att21 = value; }
		}

		string m_att22;
		public string ATT22
		{
			get { return m_att22; }
			set { m_att22 = value; }
		}

		string m_att23;
		public string ATT23
		{
			get { return m_att23; }
			set { m_att23 = value; }
		}

		string m_att24;
		public string ATT24
		{
			get { return m_att24; }
			set { m_att24 = value; }
		}

		string m_att25;
		public string ATT25
		{
			get { return m_att25; }
			set { m_att25 = value; }
		}

		string m_att26;
		public string ATT26
		{
			get { return m_att26; }
			set { m_att26 = value; }
		}

		string m_att27;
		public string ATT27
		{
			get { return m_att27; }
			set { m_att27 = value; }
		}

		string m_att28;
		public string ATT28
		{
			get { return m_att28; }
			set { m_att28 = value; }
		}

		string m_att29;
		public string ATT29
		{
			get { return m_att29; }
			set { m_att29 = value; }
		}

		string m_att30;
		public string ATT30
		{
			get { return m_att30; }
			set { m_att30 = value; }
		}

		string m_att31;
		public string ATT31
		{
			get { return m_att31; }
			set { m_att31 = value; }
		}

		string m_att32;
		public string ATT32
		{
			get { return m_att32; }
			set { m_att32 = value; }
		}

		string m_att33;
		public string ATT33
		{
			get { return m_att33; }
			set { m_att33 = value; }
		}

		string m_att34;
		public string ATT34
		{
			get { return m_att34; }
			set { m_att34 = value; }
		}

		string m_att35;
		public string ATT35
		{
			get { return m_att35; }
			set { m_att35 = value; }
		}

		string m_att36;
		public string ATT36
		{
			get { return m_att36; }
			set { m_att36 = value; }
		}

		string m_att37;
		public string ATT37
		{
			get { return m_att37; }
			set { m_att37 = value; }
		}

		string m_att38;
		public string ATT38
		{
			get { return m_att38; }
			set { m_att38 = value; }
		}

		string m_att39;
		public string ATT39
		{
			get { return m_att39; }
			set { m_att39 = value; }
		}

		string m_att40;
		public string ATT40
		{
			get { return m_att40; }
			set { m_att40 = value; }
		}

		string m_att41;
		public string ATT41
		{
			get { return m_att41; }
			set { m_att41 = value; }
		}

		string m_att42;
		public string ATT42
		{
			get { return m_att42; }
			set { m_att42 = value; }
		}

		string m_att43;
		public string ATT43
		{
			get { return m_att43; }
			set { m_att43 = value; }
		}

		string m_att44;
		public string ATT44
		{
			get { return m_att44; }
			set { m_att44 = value; }
		}

		string m_att45;
		public string ATT45
		{
			get { return m_att45; }
			set { m_att45 = value; }
		}

		string m_att46;
		public string ATT46
		{
			get { return m_att46; }
			set { m_att46 = value; }
		}

		string m_att47;
		public string ATT47
		{
			get { return m_att47; }
			set { m_att47 = value; }
		}

		string m_att48;
		public string ATT48
		{
			get { return m_att48; }
			set { m_att48 = value; }
		}

		string m_att49;
		public string ATT49
		{
			get { return m_att49; }
			set { m_att49 = value; }
		}

		string m_att50;
		public string ATT50
		{
			get { return m_att50; }
			set { m_att50 = value; }
		}

		string m_att51;
		public string ATT51
		{
			get { return m_att51; }
			set { m_att51 = value; }
		}

		string m_att52;
		public string ATT52
		{
			get { return m_att52; }
			set { m_att52 = value; }
		}

		string m_att53;
		public string ATT53
		{
			get { return m_att53; }
			set { m_att53 = value; }
		}

		string m_att54;
		public string ATT54
		{
			get { return m_att54; }
			set { m_att54 = value; }
		}

		string m_att55;
		public string ATT55
		{
			get { return m_att55; }
			set { m_att55 = value; }
		}

		string m_att56;
		public string ATT56
		{
			get { return m_att56; }
			set { m_att56 = value; }
		}

		string m_att57;
		public string ATT57
		{
			get { return m_att57; }
			set { m_att57 = value; }
		}

		string m_att58;
		public string ATT58
		{
			get { return m_att58; }
			set { m_att58 = value; }
		}

		string m_att59;
		public string ATT59
		{
			get { return m_att59; }
			set { m_att59 = value; }
		}

		string m_description;
		/// <summary>
		/// Last column, read from objs[64] by Retrieve.
		/// </summary>
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}
		#endregion

		#region AttendanceENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Reads and writes the same field as ATTENDANCEID. UpdateRows uses it to point Delete at
		/// each removed row.
		/// </summary>
		public string IDValue
		{
			get { return m_attendanceid; }
			set { m_attendanceid = value; }
		}

		string newid;
		public string NewID
		{
			// A preset id is consumed by the first read and the field is cleared. Later reads ask
			// the database access for a new id for t_attendance each time, so two reads without a
			// preset give two ids.
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_attendance");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自AttendanceEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			AttendanceEnColumn.ATTENDANCEID,
			AttendanceEnColumn.WORKMONTH,
			AttendanceEnColumn.EMPLOYEEID,
			AttendanceEnColumn.EMPLOYEENO,
			AttendanceEnColumn.ATT00,
			AttendanceEnColumn.ATT01,
			AttendanceEnColumn.ATT02,
			AttendanceEnColumn.ATT03,
			AttendanceEnColumn.ATT04,
			AttendanceEnColumn.ATT05,
			AttendanceEnColumn.ATT06,
			AttendanceEnColumn.ATT07,
			AttendanceEnColumn.ATT08,
			AttendanceEnColumn.ATT09,
			AttendanceEnColumn.ATT10,
			AttendanceEnColumn.ATT11,
			AttendanceEnColumn.ATT12,
			AttendanceEnColumn.ATT13,
			AttendanceEnColumn.ATT14,
			AttendanceEnColumn.ATT15,
			AttendanceEnColumn.ATT16,
			AttendanceEnColumn.ATT17,
			AttendanceEnColumn.ATT18,
			AttendanceEnColumn.ATT19,
			AttendanceEnColumn.ATT20,
			AttendanceEnColumn.ATT21,
			AttendanceEnColumn.ATT22,
			AttendanceEnColumn.ATT23,
			AttendanceEnColumn.ATT24,
			AttendanceEnColumn.ATT25,
			AttendanceEnColumn.ATT26,
			AttendanceEnColumn.ATT27,
			AttendanceEnColumn.ATT28,
			AttendanceEnColumn.ATT29,
			AttendanceEnColumn.ATT30,
			AttendanceEnColumn.ATT31,
			AttendanceEnColumn.ATT32,
			AttendanceEnColumn.ATT33,
			AttendanceEnColumn.ATT34,
			AttendanceEnColumn.ATT35,
			AttendanceEnColumn.ATT36,
			AttendanceEnColumn.ATT37,
			AttendanceEnColumn.ATT38,
			AttendanceEnColumn.ATT39,
			AttendanceEnColumn.ATT40,
			AttendanceEnColumn.ATT41,
			AttendanceEnColumn.ATT42,
			AttendanceEnColumn.ATT43,
			AttendanceEnColumn.ATT44,
			AttendanceEnColumn.ATT45,
			AttendanceEnColumn.ATT46,
			AttendanceEnColumn.ATT47,
			AttendanceEnColumn.ATT48,
			AttendanceEnColumn.ATT49,
			AttendanceEnColumn.ATT50,
			AttendanceEnColumn.ATT51,
			AttendanceEnColumn.ATT52,
			AttendanceEnColumn.ATT53,
			AttendanceEnColumn.ATT54,
			AttendanceEnColumn.ATT55,
			AttendanceEnColumn.ATT56,
			AttendanceEnColumn.ATT57,
			AttendanceEnColumn.ATT58,
			AttendanceEnColumn.ATT59,
			AttendanceEnColumn.DESCRIPTION
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Null after a failed query. If a caption assignment throws, the fetched view is
			// returned with only the captions set before the failure.
			DataView dv = null;
			try
			{
				string strQuery = "SELECT attendanceid,workmonth,employeeid,employeeno,att00,att01,att02,att03,att04,att05,att06,att07,att08,att09,att10,att11,att12,att13,att14,att15,att16,att17,att18,att19,att20,att21,att22,att23,att24,att25,att26,att27,att28,att29,att30,att31,att32,att33,att34,att35,att36,att37,att38,att39,att40,att41,att42,att43,att44,att45,att46,att47,att48,att49,att50,att51,att52,att53,att54,att55,att56,att57,att58,att59,description FROM t_attendance";
				// strWhere is raw SQL placed after WHERE. Null or empty returns every row.
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_attendance");
				// Captions change only display text; the column names used by GetColumns and
				// UpdateRows stay as selected.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["attendanceid"].Caption = "月考勤编号";
					dv.Table.Columns["workmonth"].Caption = "月份";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["employeeno"].Caption = "工号";
					// The att columns get their own names as captions, so only attendanceid,
					// workmonth, employeeid, employeeno and description show Chinese text.
					dv.Table.Columns["att00"].Caption = "att00";
					dv.Table.Columns["att01"].Caption = "att01";
					dv.Table.Columns["att02"].Caption = "att02";
					dv.Table.Columns["att03"].Caption = "att03";
					dv.Table.Columns["att04"].Caption = "att04";
					dv.Table.Columns["att05"].Caption = "att05";
					dv.Table.Columns["att06"].Caption = "att06";
					dv.Table.Columns["att07"].Caption = "att07";
					dv.Table.Columns["att08"].Caption = "att08";
					dv.Table.Columns["att09"].Caption = "att09";
					dv.Table.Columns["att10"].Caption = "att10";
					dv.Table.Columns["att11"].Caption = "att11";
					dv.Table.Columns["att12"].Caption = "att12";
					dv.Table.Columns["att13"].Caption = "att13";
					dv.Table.Columns["att14"].Caption = "att14";
					dv.Table.Columns["att15"].Caption = "att15";
					dv.Table.Columns["att16"].Caption = "att16";
					dv.Table.Columns["att17"].Caption = "att17";
					dv.Table.Columns["att18"].Caption = "att18";
					dv.Table.Columns["att19"].Caption = "att19";
					dv.Table.Columns["att20"].Caption = "att20";
					dv.Table.Columns["att21"].Caption = "att21";
					dv.Table.Columns["att22"].Caption = "att22";
					dv.Table.Columns["att23"].Caption = "att23";
					dv.Table.Columns["att24"].Caption = "att24";
					dv.Table.Columns["att25"].Caption = "att25";
					dv.Table.Columns["att26"].Caption = "att26";
					dv.Table.Columns["att27"].Caption = "att27";
					dv.Table.Columns["att28"].Caption = "att28";
					dv.Table.Columns["att29"].Caption = "att29";
					dv.Table.Columns["att30"].Caption = "att30";
					dv.Table.Columns["att31"].Caption = "att31";
					dv.Table.Columns["att32"].Caption = "att32";
					dv.Table.Columns["att33"].Caption = "att33";
					dv.Table.Columns["att34"].Caption = "att34";
					dv.Table.Columns["att35"].Caption = "att35";
					dv.Table.Columns["att36"].Caption = "att36";
					dv.Table.Columns["att37"].Caption = "att37";
					dv.Table.Columns["att38"].Caption = "att38";
					dv.Table.Columns["att39"].Caption = "att39";
					dv.Table.Columns["att40"].Caption = "att40";
					dv.Table.Columns["att41"].Caption = "att41";
					dv.Table.Columns["att42"].Caption = "att42";
					dv.Table.Columns["att43"].Caption = "att43";
					dv.Table.Columns["att44"].Caption = "att44";
					dv.Table.Columns["att45"].Caption = "att45";
					dv.Table.Columns["att46"].Caption = "att46";
					dv.Table.Columns["att47"].Caption = "att47";
					dv.Table.Columns["att48"].Caption = "att48";
					dv.Table.Columns["att49"].Caption = "att49";
					dv.Table.Columns["att50"].Caption = "att50";
					dv.Table.Columns["att51"].Caption = "att51";
					dv.Table.Columns["att52"].Caption = "att52";
					dv.Table.Columns["att53"].Caption = "att53";
					dv.Table.Columns["att54"].Caption = "att54";
					dv.Table.Columns["att55"].Caption = "att55";
					dv.Table.Columns["att56"].Caption = "att56";
					dv.Table.Columns["att57"].Caption = "att57";
					dv.Table.Columns["att58"].Caption = "att58";
					dv.Table.Columns["att59"].Caption = "att59";
					dv.Table.Columns["description"].Caption = "备注";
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
				string strQry = "SELECT attendanceid,workmonth,employeeid,employeeno,att00,att01,att02,att03,att04,att05,att06,att07,att08,att09,att10,att11,att12,att13,att14,att15,att16,att17,att18,att19,att20,att21,att22,att23,att24,att25,att26,att27,att28,att29,att30,att31,att32,att33,att34,att35,att36,att37,att38,att39,att40,att41,att42,att43,att44,att45,att46,att47,att48,att49,att50,att51,att52,att53,att54,att55,att56,att57,att58,att59,description FROM t_attendance WHERE attendanceid=@attendanceid";
				// Looks up by the current ATTENDANCEID. A null or empty key binds DBNull,
				// attendanceid=NULL matches nothing, and false comes back.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("attendanceid", ATTENDANCEID) });
				if (objs != null)
				{
					// Each index must match the SELECT list above, which has 65 columns ending
					// with description at objs[64]. A NULL column arrives as an empty string, so
					// after a successful Retrieve a later Update writes every column, sending
					// blank ones back as NULL.
					ATTENDANCEID = objs[0].ToString();
					WORKMONTH = objs[1].ToString();
					EMPLOYEEID = objs[2].ToString();
					EMPLOYEENO = objs[3].ToString();
					ATT00 = objs[4].ToString();
					ATT01 = objs[5].ToString();
					ATT02 = objs[6].ToString();
					ATT03 = objs[7].ToString();
					ATT04 = objs[8].ToString();
					ATT05 = objs[9].ToString();
					ATT06 = objs[10].ToString();
					ATT07 = objs[11].ToString();
					ATT08 = objs[12].ToString();
					ATT09 = objs[13].ToString();
					ATT10 = objs[14].ToString();
					ATT11 = objs[15].ToString();
					ATT12 = objs[16].ToString();
					ATT13 = objs[17].ToString();
					ATT14 = objs[18].ToString();
					ATT15 = objs[19].ToString();
					ATT16 = objs[20].ToString();
					ATT17 = objs[21].ToString();
					ATT18 = objs[22].ToString();
					ATT19 = objs[23].ToString();
					ATT20 = objs[24].ToString();
					ATT21 = objs[25].ToString();
					ATT22 = objs[26].ToString();
					ATT23 = objs[27].ToString();
					ATT24 = objs[28].ToString();
					ATT25 = objs[29].ToString();
					ATT26 = objs[30].ToString();
					ATT27 = objs[31].ToString();
					ATT28 = objs[32].ToString();
					ATT29 = objs[33].ToString();
					ATT30 = objs[34].ToString();
					ATT31 = objs[35].ToString();
					ATT32 = objs[36].ToString();
					ATT33 = objs[37].ToString();
					ATT34 = objs[38].ToString();
					ATT35 = objs[39].ToString();
					ATT36 = objs[40].ToString();
					ATT37 = objs[41].ToString();
					ATT38 = objs[42].ToString();
					ATT39 = objs[43].ToString();
					ATT40 = objs[44].ToString();
					ATT41 = objs[45].ToString();
					ATT42 = objs[46].ToString();
					ATT43 = objs[47].ToString();
					ATT44 = objs[48].ToString();
					ATT45 = objs[49].ToString();
					ATT46 = objs[50].ToString();
					ATT47 = objs[51].ToString();
					ATT48 = objs[52].ToString();
					ATT49 = objs[53].ToString();
					ATT50 = objs[54].ToString();
					ATT51 = objs[55].ToString();
					ATT52 = objs[56].ToString();
					ATT53 = objs[57].ToString();
					ATT54 = objs[58].ToString();
					ATT55 = objs[59].ToString();
					ATT56 = objs[60].ToString();
					ATT57 = objs[61].ToString();
					ATT58 = objs[62].ToString();
					ATT59 = objs[63].ToString();
					DESCRIPTION = objs[64].ToString();
					// Set only when a record was found and all 65 assignments finished.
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
				string strSQL = "SELECT COUNT(*) FROM t_attendance";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				// The count query takes no parameters, so any values in strWhere must be written
				// into the SQL text itself.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (objs != null)
					return Convert.ToInt32(objs[0].ToString());
			}
			catch (Exception e)
			{
				ProcessException("根据条件检索记录数失败", e.Message);
			}
			// Returns -1 on failure or when no record comes back, which keeps it apart from a real
			// count of 0.
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// An empty or null key skips the statement and returns false. True only means the
			// DELETE ran, even if no row had that key.
			if (ATTENDANCEID != null && ATTENDANCEID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_attendance WHERE attendanceid=@attendanceid", new IDataParameter[] { Param("attendanceid", ATTENDANCEID) });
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
				string strDel = "DELETE FROM t_attendance";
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
			// A blank or whitespace-only key sends the call to Insert, which takes a fresh key
			// from NewID.
			if (ATTENDANCEID == null || ATTENDANCEID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// Fragments start with a comma. The SET list therefore opens with the key assigned to
			// itself, which keeps it well formed when every other property is null.
			string strSet = "";
			if (WORKMONTH != null)
			{
				strSet += ",workmonth=@workmonth";
				alParam.Add(Param("workmonth", WORKMONTH));
			}
			if (EMPLOYEEID != null)
			{
				strSet += ",employeeid=@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (EMPLOYEENO != null)
			{
				strSet += ",employeeno=@employeeno";
				alParam.Add(Param("employeeno", EMPLOYEENO));
			}
			// Each att column is checked on its own, so an update can touch any subset of the
			// sixty, e.g. only ATT03 and ATT17.
			if (ATT00 != null)
			{
				strSet += ",att00=@att00";
				alParam.Add(Param("att00", ATT00));
			}
			if (ATT01 != null)
			{
				strSet += ",att01=@att01";
				alParam.Add(Param("att01", ATT01));
			}
			if (ATT02 != null)
			{
				strSet += ",att02=@att02";
				alParam.Add(Param("att02", ATT02));
			}
			if (ATT03 != null)
			{
				strSet += ",att03=@att03";
				alParam.Add(Param("att03", ATT03));
			}
			if (ATT04 != null)
			{
				strSet += ",att04=@att04";
				alParam.Add(Param("att04", ATT04));
			}
			if (ATT05 != null)
			{
				strSet += ",att05=@att05";
				alParam.Add(Param("att05", ATT05));
			}
			if (ATT06 != null)
			{
				strSet += ",att06=@att06";
				alParam.Add(Param("att06", ATT06));
			}
			if (ATT07 != null)
			{
				strSet += ",att07=@att07";
				alParam.Add(Param("att07", ATT07));
			}
			if (ATT08 != null)
			{
				strSet += ",att08=@att08";
				alParam.Add(Param("att08", ATT08));
			}
			if (ATT09 != null)
			{
				strSet += ",att09=@att09";
				alParam.Add(Param("att09", ATT09));
			}
			if (ATT10 != null)
			{
				strSet += ",att10=@att10";
				alParam.Add(Param("att10", ATT10));
			}
			if (ATT11 != null)
			{
				strSet += ",att11=@att11";
				alParam.Add(Param("att11", ATT11));
			}
			if (ATT12 != null)
			{
				strSet += ",att12=@att12";
				alParam.Add(Param("att12", ATT12));
			}
			if (ATT13 != null)
			{
				strSet += ",att13=@att13";
				alParam.Add(Param("att13", ATT13));
			}
			if (ATT14 != null)
			{
				strSet += ",att14=@att14";
				alParam.Add(Param("att14", ATT14));
			}
			if (ATT15 != null)
			{
				strSet += ",att15=@att15";
				alParam.Add(Param("att15", ATT15));
			}
			if (ATT16 != null)
			{
				strSet += ",att16=@att16";
				alParam.Add(Param("att16", ATT16));
			}
			if (ATT17 != null)
			{
				strSet += ",att17=@att17";
				alParam.Add(Param("att17", ATT17));
			}
			if (ATT18 != null)
			{
				strSet += ",att18=@att18";
				alParam.Add(Param("att18", ATT18));
			}
			if (ATT19 != null)
			{
				strSet += ",att19=@att19";
				alParam.Add(Param("att19", ATT19));
			}
			if (ATT20 != null)
			{
				strSet += ",att20=@att20";
				alParam.Add(Param("att20", ATT20));
			}
			if (ATT21 != null)
			{
				strSet += ",att21=@att21";
				alParam.Add(Param("att21", ATT21));
			}
			if (ATT22 != null)
			{
				strSet += ",att22=@att22";
				alParam.Add(Param("att22", ATT22));
			}
			if (ATT23 != null)
			{
				strSet += ",att23=@att23";
				alParam.Add(Param("att23", ATT23));
			}
			if (ATT24 != null)
			{
				strSet += ",att24=@att24";
				alParam.Add(Param("att24", ATT24));
			}
			if (ATT25 != null)
			{
				strSet += ",att25=@att25";
				alParam.Add(Param("att25", ATT25));
			}
			if (ATT26 != null)
			{
				strSet += ",att26=@att26";
				alParam.Add(Param("att26", ATT26));
			}
			if (ATT27 != null)
			{
				strSet += ",att27=@att27";
				alParam.Add(Param("att27", ATT27));
			}
			if (ATT28 != null)
			{
				strSet += ",att28=@att28";
				alParam.Add(Param("att28", ATT28));
			}
			if (ATT29 != null)
			{
				strSet += ",att29=@att29";
				alParam.Add(Param("att29", ATT29));
			}
			if (ATT30 != null)
			{
				strSet += ",att30=@att30";
				alParam.Add(Param("att30", ATT30));
			}
			if (ATT31 != null)
			{
				strSet += ",att31=@att31";
				alParam.Add(Param("att31", ATT31));
			}
			if (ATT32 != null)
			{
				strSet += ",att32=@att32";
				alParam.Add(Param("att32", ATT32));
			}
			if (ATT33 != null)
			{
				strSet += ",att33=@att33";
				alParam.Add(Param("att33", ATT33));
			}
			if (ATT34 != null)
			{
				strSet += ",att34=@att34";
				alParam.Add(Param("att34", ATT34));
			}
			if (ATT35 != null)
			{
				strSet += ",att35=@att35";
				alParam.Add(Param("att35", ATT35));
			}
			if (ATT36 != null)
			{
				strSet += ",att36=@att36";
				alParam.Add(Param("att36", ATT36));
			}
			if (ATT37 != null)
			{
				strSet += ",att37=@att37";
				alParam.Add(Param("att37", ATT37));
			}
			if (ATT38 != null)
			{
				strSet += ",att38=@att38";
				alParam.Add(Param("att38", ATT38));
			}
			if (ATT39 != null)
			{
				strSet += ",att39=@att39";
				alParam.Add(Param("att39", ATT39));
			}
			if (ATT40 != null)
			{
				strSet += ",att40=@att40";
				alParam.Add(Param("att40", ATT40));
			}
			if (ATT41 != null)
			{
				strSet += ",att41=@att41";
				alParam.Add(Param("att41", ATT41));
			}
			if (ATT42 != null)
			{
				strSet += ",att42=@att42";
				alParam.Add(Param("att42", ATT42));
			}
			if (ATT43 != null)
			{
				strSet += ",att43=@att43";
				alParam.Add(Param("att43", ATT43));
			}
			if (ATT44 != null)
			{
				strSet += ",att44=@att44";
				alParam.Add(Param("att44", ATT44));
			}
			if (ATT45 != null)
			{
				strSet += ",att45=@att45";
				alParam.Add(Param("att45", ATT45));
			}
			if (ATT46 != null)
			{
				strSet += ",att46=@att46";
				alParam.Add(Param("att46", ATT46));
			}
			if (ATT47 != null)
			{
				strSet += ",att47=@att47";
				alParam.Add(Param("att47", ATT47));
			}
			if (ATT48 != null)
			{
				strSet += ",att48=@att48";
				alParam.Add(Param("att48", ATT48));
			}
			if (ATT49 != null)
			{
				strSet += ",att49=@att49";
				alParam.Add(Param("att49", ATT49));
			}
			if (ATT50 != null)
			{
				strSet += ",att50=@att50";
				alParam.Add(Param("att50", ATT50));
			}
			if (ATT51 != null)
			{
				strSet += ",att51=@att51";
				alParam.Add(Param("att51", ATT51));
			}
			if (ATT52 != null)
			{
				strSet += ",att52=@att52";
				alParam.Add(Param("att52", ATT52));
			}
			if (ATT53 != null)
			{
				strSet += ",att53=@att53";
				alParam.Add(Param("att53", ATT53));
			}
			if (ATT54 != null)
			{
				strSet += ",att54=@att54";
				alParam.Add(Param("att54", ATT54));
			}
			if (ATT55 != null)
			{
				strSet += ",att55=@att55";
				alParam.Add(Param("att55", ATT55));
			}
			if (ATT56 != null)
			{
				strSet += ",att56=@att56";
				alParam.Add(Param("att56", ATT56));
			}
			if (ATT57 != null)
			{
				strSet += ",att57=@att57";
				alParam.Add(Param("att57", ATT57));
			}
			if (ATT58 != null)
			{
				strSet += ",att58=@att58";
				alParam.Add(Param("att58", ATT58));
			}
			if (ATT59 != null)
			{
				strSet += ",att59=@att59";
				alParam.Add(Param("att59", ATT59));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			// The key parameter is added last and once, though the statement text uses
			// @attendanceid in both SET and WHERE.
			alParam.Add(Param("attendanceid", ATTENDANCEID));
			// Example: key "12" with only WORKMONTH and ATT05 set gives UPDATE t_attendance SET
			// attendanceid=@attendanceid,workmonth=@workmonth,att05=@att05 WHERE
			// attendanceid=@attendanceid.
			string strUpdate = "UPDATE t_attendance SET attendanceid=@attendanceid" + strSet + " WHERE attendanceid=@attendanceid";
			try
			{
				// Building the text and parameters happens before this try, so only the execution
				// itself is caught and reported here.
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
			// Any key the caller put in ATTENDANCEID is replaced; a chosen key must go through
			// NewID. The new key remains in ATTENDANCEID after the call, whether or not the insert
			// succeeds.
			ATTENDANCEID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// The key column and its parameter are always present. The other columns are appended
			// only for non-null properties, in the same order to both lists.
			string strInsert = "INSERT INTO t_attendance(attendanceid";
			string strValues = ") VALUES (@attendanceid";
			alParam.Add(Param("attendanceid", ATTENDANCEID));
			// Example: WORKMONTH and EMPLOYEEID set and everything else null gives INSERT INTO
			// t_attendance(attendanceid,workmonth,employeeid) VALUES
			// (@attendanceid,@workmonth,@employeeid).
			if (WORKMONTH != null)
			{
				strInsert += ",workmonth";
				strValues += ",@workmonth";
				alParam.Add(Param("workmonth", WORKMONTH));
			}
			if (EMPLOYEEID != null)
			{
				strInsert += ",employeeid";
				strValues += ",@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (EMPLOYEENO != null)
			{
				strInsert += ",employeeno";
				strValues += ",@employeeno";
				alParam.Add(Param("employeeno", EMPLOYEENO));
			}
			if (ATT00 != null)
			{
				strInsert += ",att00";
				strValues += ",@att00";
				alParam.Add(Param("att00", ATT00));
			}
			if (ATT01 != null)
			{
				strInsert += ",att01";
				strValues += ",@att01";
				alParam.Add(Param("att01", ATT01));
			}
			if (ATT02 != null)
			{
				strInsert += ",att02";
				strValues += ",@att02";
				alParam.Add(Param("att02", ATT02));
			}
			if (ATT03 != null)
			{
				strInsert += ",att03";
				strValues += ",@att03";
				alParam.Add(Param("att03", ATT03));
			}
			if (ATT04 != null)
			{
				strInsert += ",att04";
				strValues += ",@att04";
				alParam.Add(Param("att04", ATT04));
			}
			if (ATT05 != null)
			{
				strInsert += ",att05";
				strValues += ",@att05";
				alParam.Add(Param("att05", ATT05));
			}
			if (ATT06 != null)
			{
				strInsert += ",att06";
				strValues += ",@att06";
				alParam.Add(Param("att06", ATT06));
			}
			if (ATT07 != null)
			{
				strInsert += ",att07";
				strValues += ",@att07";
				alParam.Add(Param("att07", ATT07));
			}
			if (ATT08 != null)
			{
				strInsert += ",att08";
				strValues += ",@att08";
				alParam.Add(Param("att08", ATT08));
			}
			if (ATT09 != null)
			{
				strInsert += ",att09";
				strValues += ",@att09";
				alParam.Add(Param("att09", ATT09));
			}
			if (ATT10 != null)
			{
				strInsert += ",att10";
				strValues += ",@att10";
				alParam.Add(Param("att10", ATT10));
			}
			if (ATT11 != null)
			{
				strInsert += ",att11";
				strValues += ",@att11";
				alParam.Add(Param("att11", ATT11));
			}
			if (ATT12 != null)
			{
				strInsert += ",att12";
				strValues += ",@att12";
				alParam.Add(Param("att12", ATT12));
			}
			if (ATT13 != null)
			{
				strInsert += ",att13";
				strValues += ",@att13";
				alParam.Add(Param("att13", ATT13));
			}
			if (ATT14 != null)
			{
				strInsert += ",att14";
				strValues += ",@att14";
				alParam.Add(Param("att14", ATT14));
			}
			if (ATT15 != null)
			{
				strInsert += ",att15";
				strValues += ",@att15";
				alParam.Add(Param("att15", ATT15));
			}
			if (ATT16 != null)
			{
				strInsert += ",att16";
				strValues += ",@att16";
				alParam.Add(Param("att16", ATT16));
			}
			if (ATT17 != null)
			{
				strInsert += ",att17";
				strValues += ",@att17";
				alParam.Add(Param("att17", ATT17));
			}
			if (ATT18 != null)
			{
				strInsert += ",att18";
				strValues += ",@att18";
				alParam.Add(Param("att18", ATT18));
			}
			if (ATT19 != null)
			{
				strInsert += ",att19";
				strValues += ",@att19";
				alParam.Add(Param("att19", ATT19));
			}
			if (ATT20 != null)
			{
				strInsert += ",att20";
				strValues += ",@att20";
				alParam.Add(Param("att20", ATT20));
			}
			if (ATT21 != null)
			{
				strInsert += ",att21";
				strValues += ",@att21";
				alParam.Add(Param("att21", ATT21));
			}
			if (ATT22 != null)
			{
				strInsert += ",att22";
				strValues += ",@att22";
				alParam.Add(Param("att22", ATT22));
			}
			if (ATT23 != null)
			{
				strInsert += ",att23";
				strValues += ",@att23";
				alParam.Add(Param("att23", ATT23));
			}
			if (ATT24 != null)
			{
				strInsert += ",att24";
				strValues += ",@att24";
				alParam.Add(Param("att24", ATT24));
			}
			if (ATT25 != null)
			{
				strInsert += ",att25";
				strValues += ",@att25";
				alParam.Add(Param("att25", ATT25));
			}
			if (ATT26 != null)
			{
				strInsert += ",att26";
				strValues += ",@att26";
				alParam.Add(Param("att26", ATT26));
			}
			if (ATT27 != null)
			{
				strInsert += ",att27";
				strValues += ",@att27";
				alParam.Add(Param("att27", ATT27));
			}
			if (ATT28 != null)
			{
				strInsert += ",att28";
				strValues += ",@att28";
				alParam.Add(Param("att28", ATT28));
			}
			if (ATT29 != null)
			{
				strInsert += ",att29";
				strValues += ",@att29";
				alParam.Add(Param("att29", ATT29));
			}
			if (ATT30 != null)
			{
				strInsert += ",att30";
				strValues += ",@att30";
				alParam.Add(Param("att30", ATT30));
			}
			if (ATT31 != null)
			{
				strInsert += ",att31";
				strValues += ",@att31";
				alParam.Add(Param("att31", ATT31));
			}
			if (ATT32 != null)
			{
				strInsert += ",att32";
				strValues += ",@att32";
				alParam.Add(Param("att32", ATT32));
			}
			if (ATT33 != null)
			{
				strInsert += ",att33";
				strValues += ",@att33";
				alParam.Add(Param("att33", ATT33));
			}
			if (ATT34 != null)
			{
				strInsert += ",att34";
				strValues += ",@att34";
				alParam.Add(Param("att34", ATT34));
			}
			if (ATT35 != null)
			{
				strInsert += ",att35";
				strValues += ",@att35";
				alParam.Add(Param("att35", ATT35));
			}
			if (ATT36 != null)
			{
				strInsert += ",att36";
				strValues += ",@att36";
				alParam.Add(Param("att36", ATT36));
			}
			if (ATT37 != null)
			{
				strInsert += ",att37";
				strValues += ",@att37";
				alParam.Add(Param("att37", ATT37));
			}
			if (ATT38 != null)
			{
				strInsert += ",att38";
				strValues += ",@att38";
				alParam.Add(Param("att38", ATT38));
			}
			if (ATT39 != null)
			{
				strInsert += ",att39";
				strValues += ",@att39";
				alParam.Add(Param("att39", ATT39));
			}
			if (ATT40 != null)
			{
				strInsert += ",att40";
				strValues += ",@att40";
				alParam.Add(Param("att40", ATT40));
			}
			if (ATT41 != null)
			{
				strInsert += ",att41";
				strValues += ",@att41";
				alParam.Add(Param("att41", ATT41));
			}
			if (ATT42 != null)
			{
				strInsert += ",att42";
				strValues += ",@att42";
				alParam.Add(Param("att42", ATT42));
			}
			if (ATT43 != null)
			{
				strInsert += ",att43";
				strValues += ",@att43";
				alParam.Add(Param("att43", ATT43));
			}
			if (ATT44 != null)
			{
				strInsert += ",att44";
				strValues += ",@att44";
				alParam.Add(Param("att44", ATT44));
			}
			if (ATT45 != null)
			{
				strInsert += ",att45";
				strValues += ",@att45";
				alParam.Add(Param("att45", ATT45));
			}
			if (ATT46 != null)
			{
				strInsert += ",att46";
				strValues += ",@att46";
				alParam.Add(Param("att46", ATT46));
			}
			if (ATT47 != null)
			{
				strInsert += ",att47";
				strValues += ",@att47";
				alParam.Add(Param("att47", ATT47));
			}
			if (ATT48 != null)
			{
				strInsert += ",att48";
				strValues += ",@att48";
				alParam.Add(Param("att48", ATT48));
			}
			if (ATT49 != null)
			{
				strInsert += ",att49";
				strValues += ",@att49";
				alParam.Add(Param("att49", ATT49));
			}
			if (ATT50 != null)
			{
				strInsert += ",att50";
				strValues += ",@att50";
				alParam.Add(Param("att50", ATT50));
			}
			if (ATT51 != null)
			{
				strInsert += ",att51";
				strValues += ",@att51";
				alParam.Add(Param("att51", ATT51));
			}
			if (ATT52 != null)
			{
				strInsert += ",att52";
				strValues += ",@att52";
				alParam.Add(Param("att52", ATT52));
			}
			if (ATT53 != null)
			{
				strInsert += ",att53";
				strValues += ",@att53";
				alParam.Add(Param("att53", ATT53));
			}
			if (ATT54 != null)
			{
				strInsert += ",att54";
				strValues += ",@att54";
				alParam.Add(Param("att54", ATT54));
			}
			if (ATT55 != null)
			{
				strInsert += ",att55";
				strValues += ",@att55";
				alParam.Add(Param("att55", ATT55));
			}
			if (ATT56 != null)
			{
				strInsert += ",att56";
				strValues += ",@att56";
				alParam.Add(Param("att56", ATT56));
			}
			if (ATT57 != null)
			{
				strInsert += ",att57";
				strValues += ",@att57";
				alParam.Add(Param("att57", ATT57));
			}
			if (ATT58 != null)
			{
				strInsert += ",att58";
				strValues += ",@att58";
				alParam.Add(Param("att58", ATT58));
			}
			if (ATT59 != null)
			{
				strInsert += ",att59";
				strValues += ",@att59";
				alParam.Add(Param("att59", ATT59));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			try
			{
				// The closing parenthesis is added here because strValues is left open while
				// columns are appended.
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
			// A blank or DBNull key is replaced by NewID and written into the caller's row, so the
			// view shows the assigned key after the call.
			if (row["attendanceid"] == null || row["attendanceid"].ToString().Length == 0)
				row["attendanceid"] = NewID;
			// The column list comes straight from alColumn, so the view must hold every column
			// named there. The key column is included only if the view has it.
			string strSql = "INSERT INTO t_attendance (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Each value is trimmed, and blanks go to NULL through Param. A cell holding only
				// spaces is therefore stored as NULL.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			// No catch here: an exception travels to UpdateRows or InsertRows, which roll back the
			// whole batch.
			DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + ")", parameters);
		}

		/// <summary>
		/// DataView中含有的本表字段
		/// </summary>
		protected System.Collections.ArrayList GetColumns(DataView dv)
		{
			// Result order follows AllColumns, which lists the key first, then workmonth,
			// employeeid, employeeno, att00 to att59 and description.
			System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
			for (int i = 0; i < AllColumns.Length; ++i)
			{
				// Names from AttendanceEnColumn are lowercased before use, so the SQL built from
				// this list always uses lowercase column names.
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
				// The shared column set is fixed for the whole call, so each updated or inserted
				// row writes the same columns.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				// The transaction opened here must be closed by EndTransaction on both paths. Both
				// the success branch and the catch call it.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// The view is switched between three row-state filters in turn. Updates run first,
				// inserts second, deletes last.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Modified rows with a blank key are skipped without an error.
					if (dv[i]["attendanceid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_attendance SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							// Every shared column is written, including attendanceid set to its
							// current value. For columns [attendanceid, att00] the text becomes
							// UPDATE t_attendance SET attendanceid=@attendanceid,att00=@att00.
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The extra slot at the end holds the key under the name @keyid, so it
						// does not clash with @attendanceid already used in the SET list.
						parameters[alColumn.Count] = Param("keyid", dv[i]["attendanceid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE attendanceid=@keyid", parameters);
					}
				}

				// Added rows may receive keys from InsertRow during this loop.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Deleted rows still expose their key through the view, which is enough for
				// Delete.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Writing IDValue replaces this object's ATTENDANCEID, so the single-record
					// fields change after the batch. Delete catches its own exceptions, so a
					// failed delete is reported but the transaction still commits.
					IDValue = dv[i]["attendanceid"].ToString();
					Delete();
				}

				// Reached only when none of the three passes threw.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// Rolls back every update, insert and delete already sent in this call.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Restores the default filter on both paths. Row states are not accepted, so the view
			// keeps its added, modified and deleted marks.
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
				// Every row visible under the caller's filter is inserted, whatever its state. The
				// filter is not changed or reset here.
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bInsert = true;
			}
			catch (Exception e)
			{
				// One failing row rolls back the inserts of all rows before it in this call.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return bInsert;
		}
	}
}
