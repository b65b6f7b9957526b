/*
 * Maps rows of t_salary to string properties of one object and back. The 118 columns are salaryid,
 * employeeid, accountid, salarydate, col00 to col99, total, status, description, deptid and
 * salarytext00 to salarytext09. Single-record Retrieve, Insert, Update and Delete work on the
 * instance's properties, keyed by salaryid. QueryByCondition, GetCountByCondition and
 * DeleteByCondition take a raw WHERE fragment. UpdateRows and InsertRows write a whole DataView in
 * one transaction, using only the columns that view carries. Every caught exception goes through
 * ProcessException, so results signal failure by false, -1, null or an empty string rather than by
 * throwing.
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
	/// SalaryBO 的缺省实现
	/// </summary>
	public class DefaultSalaryBO : DefaultSalaryBI
	{
		/// <summary>
		/// Raised by ProcessException for every failure caught in this class. Extra subscribers run
		/// next to the built-in logger.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backing field for IsShowChineseColumnName. It is true by default, so QueryByCondition
		/// sets captions unless a caller turns this off.
		/// </summary>
		bool bChinese = true;

		public DefaultSalaryBO()
		{
			// Wiring the logger here means the event always has a subscriber when ProcessException
			// invokes it.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The error message is passed first and the operation description second.
			// OnFireBusinessError writes only e.ErrMsg to Log.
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
			param.ParameterName = "@" + strName;
			// A null or empty string becomes DBNull, so an empty salary field is stored as NULL.
			// Values such as "0" or " " are passed on as they are.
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
				// Only element 0 of the first record is read. A DBNull there turns into "" through
				// ToString.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql, parameters);
				if (objs != null)
					return objs[0].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索数据失败", e.Message);
			}
			// No row, a NULL first column and a caught error all produce "".
			return "";
		}

		/// <summary>
		/// 检索数据集，strWhere和strOrder作用于strSql的结果集
		/// </summary>
		protected DataView QueryView(string strSql, string strWhere, string strOrder, params IDataParameter[] parameters)
		{
			try
			{
				// The caller's query is wrapped as derived table v, so the filter and sort refer
				// to its output columns. For example, "SELECT employeeid,total FROM t_salary",
				// "total>0" and "total" become "SELECT * FROM (SELECT employeeid,total FROM
				// t_salary) v WHERE total>0 ORDER BY total".
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				// Unlike strWhere, strOrder is appended whenever it is not null, even when empty.
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				// The resulting table is named t_salary. A failure is reported and null is
				// returned.
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_salary");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region SalaryENColumn Members

		/// <summary>
		/// Each column is held as a string, whatever its database type. Retrieve fills these
		/// properties from ToString of each value, and Insert and Update bind them through Param.
		/// </summary>
		string m_salaryid;
		public string SALARYID
		{
			get { return m_salaryid; }
			set { m_salaryid = value; }
		}

		string m_employeeid;
		public string EMPLOYEEID
		{
			get { return m_employeeid; }
			set { m_employeeid = value; }
		}

		string m_accountid;
		public string ACCOUNTID
		{
			get { return m_accountid; }
			set { m_accountid = value; }
		}

		/// <summary>
		/// SALARYDATE is stored and sent exactly as given. On Retrieve it takes the text ToString
		/// produces for the stored value.
		/// </summary>
		string m_salarydate;
		public string SALARYDATE
		{
			get { return m_salarydate; }
			set { m_salarydate = value; }
		}

		/// <summary>
		/// COL00 to COL99 map one-to-one to col00 to col99 and occupy positions 4 to 103 of
		/// Retrieve's result, so COLnn is objs[nn+4].
		/// </summary>
		string m_col00;
		public string COL00
		{
			get { return m_col00; }
			set { m_col00 = value; }
		}

		string m_col01;
		public string COL01
		{
			get { return m_col01; }
			set { m_col01 = value; }
		}

		string m_col02;
		public string COL02
		{
			get { return m_col02; }
			set { m_col02 = value; }
		}

		string m_col03;
		public string COL03
		{
			get { return m_col03; }
			set { m_col03 = value; }
		}

		string m_col04;
		public string COL04
		{
			get { return m_col04; }
			set { m_col04 = value; }
		}

		string m_col05;
		public string COL05
		{
			get { return m_col05; }
			set { m_col05 = value; }
		}

		string m_col06;
		public string COL06
		{
			get { return m_col06; }
			set { m_col06 = value; }
		}

		string m_col07;
		public string COL07
		{
			get { return m_col07; }
			set { m_col07 = value; }
		}

		string m_col08;
		public string COL08
		{
			get { return m_col08; }
			set { m_col08 = value; }
		}

		string m_col09;
		public string COL09
		{
			get { return m_col09; }
			set { m_col09 = value; }
		}

		string m_col10;
		public string COL10
		{
			get { return m_col10; }
			set { m_col10 = value; }
		}

		string m_col11;
		public string COL11
		{
			get { return m_col11; }
			set { m_col11 = value; }
		}

		string m_col12;
		public string COL12
		{
			get { return m_col12; }
			set { m_col12 = value; }
		}

		string m_col13;
		public string COL13
		{
			get { return m_col13; }
			set { m_col13 = value; }
		}

		string m_col14;
		public string COL14
		{
			get { return m_col14; }
			set { m_col14 = value; }
		}

		string m_col15;
		public string COL15
		{
			get { return m_col15; }
			set { m_col15 = value; }
		}

		string m_col16;
		public string COL16
		{
			get { return m_col16; }
			set { m_col16 = value; }
		}

		string m_col17;
		public string COL17
		{
			get { return m_col17; }
			set { m_col17 = value; }
		}

		string m_col18;
		public string COL18
		{
			get { return m_col18; }
			set { m_col18 = value; }
		}

		string m_col19;
		public string COL19
		{
			get { return m_col19; }
			set { m_col19 = value; }
		}

		string m_col20;
		public string COL20
		{
			get { return m_col20; }
			set { m_col20 = value; }
		}

		string m_col21;
		public string COL21
		{
			get { return m_col21; }
			set { m_col21 = value; }
		}

		string m_col22;
		public string COL22
		{
			get { return m_col22; }
			set { m_col22 = value; }
		}

		string m_col23;
		public string COL23
		{
			get { return m_col23; }
			set { m_col23 = value; }
		}

		string m_col24;
		public string COL24
		{
			get { return m_col24; }
			set { m_col24 = value; }
		}

		string m_col25;
		public string COL25
		{
			get { return m_col25; }
			set { m_col25 = value; }
		}

		string m_col26;
		public string COL26
		{
			get { return m_col26; }
			set { m_col26 = value; }
		}

		string m_col27;
		public string COL27
		{
			get { return m_col27; }
			set { m_col27 = value; }
		}

		string m_col28;
		public string COL28
		{
			get { return m_col28; }
			set { m_col28 = value; }
		}

		string m_col29;
		public string COL29
		{
			get { return m_col29; }
			set { m_col29 = value; }
		}

		string m_col30;
		public string COL30
		{
			get { return m_col30; }
			set { m_col30 = value; }
		}

		string m_col31;
		public string COL31
		{
			get { return m_col31; }
			set { m_col31 = value; }
		}

		string m_col32;
		public string COL32
		{
			get { return m_col32; }
			set { m_col32 = value; }
		}

		string m_col33;
		public string COL33
		{
			get { return m_col33; }
			set { m_col33 = value; }
		}

		string m_col34;
		public string COL34
		{
			get { return m_col34; }
			set { m_col34 = value; }
		}

		string m_col35;
		public string COL35
		{
			get { return m_col35; }
			set { m_col35 = value; }
		}

		string m_col36;
		public string COL36
		{
			get { return m_col36; }
			set { m_col36 = value; }
		}

		string m_col37;
		public string COL37
		{
			get { return m_col37; }
			set { m_col37 = value; }
		}

		string m_col38;
		public string COL38
		{
			get { return m_col38; }
			set { m_col38 = value; }
		}

		string m_col39;
		public string COL39
		{
			get { return m_col39; }
			set { m_col39 = value; }
		}

		string m_col40;
		public string COL40
		{
			get { return m_col40; }
			set { m_col40 = value; }
		}

		string m_col41;
		public string COL41
		{
			get { return m_col41; }
			set { m_col41 = value; }
		}

		string m_col42;
		public string COL42
		{
			get { return m_col42; }
			set { m_col42 = value; }
		}

		string m_col43;
		public string COL43
		{
			get { return m_col43; }
			set { m_col43 = value; }
		}

		string m_col44;
		public string COL44
		{
			get { return m_col44; }
			set { m_col44 = value; }
		}

		string m_col45;
		public string COL45
		{
			get { return m_col45; }
			set { m_col45 = value; }
		}

		string m_col46;
		public string COL46
		{
			get { return m_col46; }
			set { m_col46 = value; }
		}

		string m_col47;
		public string COL47
		{
			get { return m_col47; }
			set { m_col47 = value; }
		}

		string m_col48;
		public string COL48
		{
			get { return m_col48; }
			set { m_col48 = value; }
		}

		string m_col49;
		public string COL49
		{
			get { return m_col49; }
			set { m_col49 = value; }
		}

		string m_col50;
		public string COL50
		{
			get { return m_col50; }
			set { m_col50 = value; }
		}

		string m_col51;
		public string COL51
		{
			get { return m_col51; }
			set { m_col51 = value; }
		}

		string m_col52;
		public string COL52
		{
			get { return m_col52; }
			set { m_col52 = value; }
		}

		string m_col53;
		public string COL53
		{
			get { return m_col53; }
			set { m_col53 = value; }
		}

		string m_col54;
		public string COL54
		{
			get { return m_col54; }
			set { m_col54 = value; }
		}

		string m_col55;
		public string COL55
		{
			get { return m_col55; }
			set { m_col55 = value; }
		}

		string m_col56;
		public string COL56
		{
			get { return m_col56; }
			set { m_col56 = value; }
		}

		string m_col57;
		public string COL57
		{
			get { return m_col57; }
			set { m_col57 = value; }
		}

		string m_col58;
		public string COL58
		{
			get { return m_col58; }
			set { m_col58 = value; }
		}

		string m_col59;
		public string COL59
		{
			get { return m_col59; }
			set { m_col59 = value; }
		}

		string m_col60;
		public string COL60
		{
			get { return m_col60; }
			set { m_col60 = value; }
		}

		string m_col61;
		public string COL61
		{
			get { return m_col61; }
			set { m_col61 = value; }
		}

		string m_col62;
		public string COL62
		{
			get { return m_col62; }
			set { m_col62 = value; }
		}

		string m_col63;
		public string COL63
		{
			get { return m_col63; }
			set { m_col63 = value; }
		}

		string m_col64;
		public string COL64
		{
			get { return m_col64; }
			set { m_col64 = value; }
		}

		string m_col65;
		public string COL65
		{
			get { return m_col65; }
			set { m_col65 = value; }
		}

		string m_col66;
		public string COL66
		{
			get { return m_col66; }
			set { m_col66 = value; }
		}

		string m_col67;
		public string COL67
		{
			get { return m_col67; }
			set { m_col67 = value; }
		}

		string m_col68;
		public string COL68
		{
			get { return m_col68; }
			set { m_col68 = value; }
		}

		string m_col69;
		public string COL69
		{
			get { return m_col69; }
			set { m_col69 = value; }
		}

		string m_col70;
		public string COL70
		{
			get { return m_col70; }
			set { m_col70 = value; }
		}

		string m_col71;
		public string COL71
		{
			get { return m_col71; }
			set { m_col71 = value; }
		}

		string m_col72;
		public string COL72
		{
			get { return m_col72; }
			set { m_col72 = value; }
		}

		string m_col73;
		public string COL73
		{
			get { return m_col73; }
			set { m_col73 = value; }
		}

		string m_col74;
		public string COL74
		{
			get { return m_col74; }
			set { m_col74 = value; }
		}

		string m_col75;
		public string COL75
		{
			get { return m_col75; }
			set { m_col75 = value; }
		}

		string m_col76;
		public string COL76
		{
			get { return m_col76; }
			set { m_col76 = value; }
		}

		string m_col77;
		public string COL77
		{
			get { return m_col77; }
			set { m_col77 = value; }
		}

		string m_col78;
		public string COL78
		{
			get { return m_col78; }
			set { m_col78 = value; }
		}

		string m_col79;
		public string COL79
		{
			get { return m_col79; }
			set { m_col79 = value; }
		}

		string m_col80;
		public string COL80
		{
			get { return m_col80; }
			set { m_col80 = value; }
		}

		string m_col81;
		public string COL81
		{
			get { return m_col81; }
			set { m_col81 = value; }
		}

		string m_col82;
		public string COL82
		{
			get { return m_col82; }
			set { m_col82 = value; }
		}

		string m_col83;
		public string COL83
		{
			get { return m_col83; }
			set { m_col83 = value; }
		}

		string m_col84;
		public string COL84
		{
			get { return m_col84; }
			set { m_col84 = value; }
		}

		string m_col85;
		public string COL85
		{
			get { return m_col85; }
			set { m_col85 = value; }
		}

		string m_col86;
		public string COL86
		{
			get { return m_col86; }
			set { m_col86 = value; }
		}

		string m_col87;
		public string COL87
		{
			get { return m_col87; }
			set { m_col87 = value; }
		}

		string m_col88;
		public string COL88
		{
			get { return m_col88; }
			set { m_col88 = value; }
		}

		string m_col89;
		public string COL89
		{
			get { return m_col89; }
			set { m_col89 = value; }
		}

		string m_col90;
		public string COL90
		{
			get { return m_col90; }
			set { m_col90 = value; }
		}

		string m_col91;
		public string COL91
		{
			get { return m_col91; }
			set { m_col91 = value; }
		}

		string m_col92;
		public string COL92
		{
			get { return m_col92; }
			set { m_col92 = value; }
		}

		string m_col93;
		public string COL93
		{
			get { return m_col93; }
			set { m_col93 = value; }
		}

		string m_col94;
		public string COL94
		{
			get { return m_col94; }
			set { m_col94 = value; }
		}

		string m_col95;
		public string COL95
		{
			get { return m_col95; }
			set { m_col95 = value; }
		}

		string m_col96;
		public string COL96
		{
			get { return m_col96; }
			set { m_col96 = value; }
		}

		string m_col97;
		public string COL97
		{
			get { return m_col97; }
			set { m_col97 = value; }
		}

		string m_col98;
		public string COL98
		{
			get { return m_col98; }
			set { m_col98 = value; }
		}

		string m_col99;
		public string COL99
		{
			get { return m_col99; }
			set { m_col99 = value; }
		}

		/// <summary>
		/// TOTAL, STATUS, DESCRIPTION and DEPTID follow the numbered columns at positions 104 to
		/// 107 in Retrieve.
		/// </summary>
		string m_total;
		public string TOTAL
		{
			get { return m_total; }
			set { m_total = value; }
		}

		string m_status;
		public string STATUS
		{
			get { return m_status; }
			set { m_status = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}

		string m_deptid;
		public string DEPTID
		{
			get { return m_deptid; }
			set { m_deptid = value; }
		}

		/// <summary>
		/// SALARYTEXT00 to SALARYTEXT09 are the last ten columns, positions 108 to 117.
		/// SALARYTEXTnn is objs[nn+108].
		/// </summary>
		string m_salarytext00;
		public string SALARYTEXT00
		{
			get { return m_salarytext00; }
			set { m_salarytext00 = value; }
		}

		string m_salarytext01;
		public string SALARYTEXT01
		{
			get { return m_salarytext01; }
			set { m_salarytext01 = value; }
		}

		string m_salarytext02;
		public string SALARYTEXT02
		{
			get { return m_salarytext02; }
			set { m_salarytext02 = value; }
		}

		string m_salarytext03;
		public string SALARYTEXT03
		{
			get { return m_salarytext03; }
			set { m_salarytext03 = value; }
		}

		string m_salarytext04;
		public string SALARYTEXT04
		{
			get { return m_salarytext04; }
			set { m_salarytext04 = value; }
		}

		string m_salarytext05;
		public string SALARYTEXT05
		{
			get { return m_salarytext05; }
			set { m_salarytext05 = value; }
		}

		string m_salarytext06;
		public string SALARYTEXT06
		{
			get { return m_salarytext06; }
			set { m_salarytext06 = value; }
		}

		string m_salarytext07;
		public string SALARYTEXT07
		{
			get { return m_salarytext07; }
			set { m_salarytext07 = value; }
		}

		string m_salarytext08;
		public string SALARYTEXT08
		{
			get { return m_salarytext08; }
			set { m_salarytext08 = value; }
		}

		string m_salarytext09;
		public string SALARYTEXT09
		{
			get { return m_salarytext09; }
			set { m_salarytext09 = value; }
		}
		#endregion

		#region SalaryENValue Members

		/// <summary>
		/// When true, QueryByCondition gives eight columns Chinese captions and sets each numbered
		/// or text column's caption to its own name.
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// An alias for SALARYID: both read and write m_salaryid. Setting IDValue before Retrieve
		/// or Delete selects the record, as UpdateRows does for deleted rows.
		/// </summary>
		public string IDValue
		{
			get { return m_salaryid; }
			set { m_salaryid = value; }
		}

		/// <summary>
		/// An id preset for the next read of NewID. It is consumed by that read.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				// With nothing preset, every read asks the access layer for a new id for t_salary.
				// Setting NewID = "S9" makes the next Insert use "S9"; the Insert after that gets
				// a generated id again.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_salary");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自SalaryEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			SalaryEnColumn.SALARYID,
			SalaryEnColumn.EMPLOYEEID,
			SalaryEnColumn.ACCOUNTID,
			SalaryEnColumn.SALARYDATE,
			SalaryEnColumn.COL00,
			SalaryEnColumn.COL01,
			SalaryEnColumn.COL02,
			SalaryEnColumn.COL03,
			SalaryEnColumn.COL04,
			SalaryEnColumn.COL05,
			SalaryEnColumn.COL06,
			SalaryEnColumn.COL07,
			SalaryEnColumn.COL08,
			SalaryEnColumn.COL09,
			SalaryEnColumn.COL10,
			SalaryEnColumn.COL11,
			SalaryEnColumn.COL12,
			SalaryEnColumn.COL13,
			SalaryEnColumn.COL14,
			SalaryEnColumn.COL15,
			SalaryEnColumn.COL16,
			SalaryEnColumn.COL17,
			SalaryEnColumn.COL18,
			SalaryEnColumn.COL19,
			SalaryEnColumn.COL20,
			SalaryEnColumn.COL21,
			SalaryEnColumn.COL22,
			SalaryEnColumn.COL23,
			SalaryEnColumn.COL24,
			SalaryEnColumn.COL25,
			SalaryEnColumn.COL26,
			SalaryEnColumn.COL27,
			SalaryEnColumn.COL28,
			SalaryEnColumn.COL29,
			SalaryEnColumn.COL30,
			SalaryEnColumn.COL31,
			SalaryEnColumn.COL32,
			SalaryEnColumn.COL33,
			SalaryEnColumn.COL34,
			SalaryEnColumn.COL35,
			SalaryEnColumn.COL36,
			SalaryEnColumn.COL37,
			SalaryEnColumn.COL38,
			SalaryEnColumn.COL39,
			SalaryEnColumn.COL40,
			SalaryEnColumn.COL41,
			SalaryEnColumn.COL42,
			SalaryEnColumn.COL43,
			SalaryEnColumn.COL44,
			SalaryEnColumn.COL45,
			SalaryEnColumn.COL46,
			SalaryEnColumn.COL47,
			SalaryEnColumn.COL48,
			SalaryEnColumn.COL49,
			SalaryEnColumn.COL50,
			SalaryEnColumn.COL51,
			SalaryEnColumn.COL52,
			SalaryEnColumn.COL53,
			SalaryEnColumn.COL54,
			SalaryEnColumn.COL55,
			SalaryEnColumn.COL56,
			SalaryEnColumn.COL57,
			SalaryEnColumn.COL58,
			SalaryEnColumn.COL59,
			SalaryEnColumn.COL60,
			SalaryEnColumn.COL61,
			SalaryEnColumn.COL62,
			SalaryEnColumn.COL63,
			SalaryEnColumn.COL64,
			SalaryEnColumn.COL65,
			SalaryEnColumn.COL66,
			SalaryEnColumn.COL67,
			SalaryEnColumn.COL68,
			SalaryEnColumn.COL69,
			SalaryEnColumn.COL70,
			SalaryEnColumn.COL71,
			SalaryEnColumn.COL72,
			SalaryEnColumn.COL73,
			SalaryEnColumn.COL74,
			SalaryEnColumn.COL75,
			SalaryEnColumn.COL76,
			SalaryEnColumn.COL77,
			SalaryEnColumn.COL78,
			SalaryEnColumn.COL79,
			SalaryEnColumn.COL80,
			SalaryEnColumn.COL81,
			SalaryEnColumn.COL82,
			SalaryEnColumn.COL83,
			SalaryEnColumn.COL84,
			SalaryEnColumn.COL85,
			SalaryEnColumn.COL86,
			SalaryEnColumn.COL87,
			SalaryEnColumn.COL88,
			SalaryEnColumn.COL89,
			SalaryEnColumn.COL90,
			SalaryEnColumn.COL91,
			SalaryEnColumn.COL92,
			SalaryEnColumn.COL93,
			SalaryEnColumn.COL94,
			SalaryEnColumn.COL95,
			SalaryEnColumn.COL96,
			SalaryEnColumn.COL97,
			SalaryEnColumn.COL98,
			SalaryEnColumn.COL99,
			SalaryEnColumn.TOTAL,
			SalaryEnColumn.STATUS,
			SalaryEnColumn.DESCRIPTION,
			SalaryEnColumn.DEPTID,
			SalaryEnColumn.SALARYTEXT00,
			SalaryEnColumn.SALARYTEXT01,
			SalaryEnColumn.SALARYTEXT02,
			SalaryEnColumn.SALARYTEXT03,
			SalaryEnColumn.SALARYTEXT04,
			SalaryEnColumn.SALARYTEXT05,
			SalaryEnColumn.SALARYTEXT06,
			SalaryEnColumn.SALARYTEXT07,
			SalaryEnColumn.SALARYTEXT08,
			SalaryEnColumn.SALARYTEXT09
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// dv stays null if the query throws, and callers receive that null as the failure
			// signal.
			DataView dv = null;
			try
			{
				// The column order here matches the order Retrieve reads by index and the order of
				// AllColumns.
				string strQuery = "SELECT salaryid,employeeid,accountid,salarydate,col00,col01,col02,col03,col04,col05,col06,col07,col08,col09,col10,col11,col12,col13,col14,col15,col16,col17,col18,col19,col20,col21,col22,col23,col24,col25,col26,col27,col28,col29,col30,col31,col32,col33,col34,col35,col36,col37,col38,col39,col40,col41,col42,col43,col44,col45,col46,col47,col48,col49,col50,col51,col52,col53,col54,col55,col56,col57,col58,col59,col60,col61,col62,col63,col64,col65,col66,col67,col68,col69,col70,col71,col72,col73,col74,col75,col76,col77,col78,col79,col80,col81,col82,col83,col84,col85,col86,col87,col88,col89,col90,col91,col92,col93,col94,col95,col96,col97,col98,col99,total,status,description,deptid,salarytext00,salarytext01,salarytext02,salarytext03,salarytext04,salarytext05,salarytext06,salarytext07,salarytext08,salarytext09 FROM t_salary";
				// The condition text is appended verbatim. A null or empty condition returns the
				// whole table.
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_salary");
				// Only Caption values change. Column names stay lower-case, so later lookups such
				// as dv.Table.Columns["total"] still work.
				if (IsShowChineseColumnName)
				{
					// The first four columns get Chinese labels for salary id, employee id,
					// account set id and salary month.
					dv.Table.Columns["salaryid"].Caption = "工资编号";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["accountid"].Caption = "帐套编号";
					dv.Table.Columns["salarydate"].Caption = "工资月份";
					// This class gives the numbered columns no fixed meaning, so each caption is
					// just the column name.
					dv.Table.Columns["col00"].Caption = "col00";
					dv.Table.Columns["col01"].Caption = "col01";
					dv.Table.Columns["col02"].Caption = "col02";
					dv.Table.Columns["col03"].Caption = "col03";
					dv.Table.Columns["col04"].Caption = "col04";
					dv.Table.Columns["col05"].Caption = "col05";
					dv.Table.Columns["col06"].Caption = "col06";
					dv.Table.Columns["col07"].Caption = "col07";
					dv.Table.Columns["col08"].Caption = "col08";
					dv.Table.Columns["col09"].Caption = "col09";
					dv.Table.Columns["col10"].Caption = "col10";
					dv.Table.Columns["col11"].Caption = "col11";
					dv.Table.Columns["col12"].Caption = "col12";
					dv.Table.Columns["col13"].Caption = "col13";
					dv.Table.Columns["col14"].Caption = "col14";
					dv.Table.Columns["col15"].Caption = "col15";
					dv.Table.Columns["col16"].Caption = "col16";
					dv.Table.Columns["col17"].Caption = "col17";
					dv.Table.Columns["col18"].Caption = "col18";
					dv.Table.Columns["col19"].Caption = "col19";
					dv.Table.Columns["col20"].Caption = "col20";
					dv.Table.Columns["col21"].Caption = "col21";
					dv.Table.Columns["col22"].Caption = "col22";
					dv.Table.Columns["col23"].Caption = "col23";
					dv.Table.Columns["col24"].Caption = "col24";
					dv.Table.Columns["col25"].Caption = "col25";
					dv.Table.Columns["col26"].Caption = "col26";
					dv.Table.Columns["col27"].Caption = "col27";
					dv.Table.Columns["col28"].Caption = "col28";
					dv.Table.Columns["col29"].Caption = "col29";
					dv.Table.Columns["col30"].Caption = "col30";
					dv.Table.Columns["col31"].Caption = "col31";
					dv.Table.Columns["col32"].Caption = "col32";
					dv.Table.Columns["col33"].Caption = "col33";
					dv.Table.Columns["col34"].Caption = "col34";
					dv.Table.Columns["col35"].Caption = "col35";
					dv.Table.Columns["col36"].Caption = "col36";
					dv.Table.Columns["col37"].Caption = "col37";
					dv.Table.Columns["col38"].Caption = "col38";
					dv.Table.Columns["col39"].Caption = "col39";
					dv.Table.Columns["col40"].Caption = "col40";
					dv.Table.Columns["col41"].Caption = "col41";
					dv.Table.Columns["col42"].Caption = "col42";
					dv.Table.Columns["col43"].Caption = "col43";
					dv.Table.Columns["col44"].Caption = "col44";
					dv.Table.Columns["col45"].Caption = "col45";
					dv.Table.Columns["col46"].Caption = "col46";
					dv.Table.Columns["col47"].Caption = "col47";
					dv.Table.Columns["col48"].Caption = "col48";
					dv.Table.Columns["col49"].Caption = "col49";
					dv.Table.Columns["col50"].Caption = "col50";
					dv.Table.Columns["col51"].Caption = "col51";
					dv.Table.Columns["col52"].Caption = "col52";
					dv.Table.Columns["col53"].Caption = "col53";
					dv.Table.Columns["col54"].Caption = "col54";
					dv.Table.Columns["col55"].Caption = "col55";
					dv.Table.Columns["col56"].Caption = "col56";
					dv.Table.Columns["col57"].Caption = "col57";
					dv.Table.Columns["col58"].Caption = "col58";
					dv.Table.Columns["col59"].Caption = "col59";
					dv.Table.Columns["col60"].Caption = "col60";
					dv.Table.Columns["col61"].Caption = "col61";
					dv.Table.Columns["col62"].Caption = "col62";
					dv.Table.Columns["col63"].Caption = "col63";
					dv.Table.Columns["col64"].Caption = "col64";
					dv.Table.Columns["col65"].Caption = "col65";
					dv.Table.Columns["col66"].Caption = "col66";
					dv.Table.Columns["col67"].Caption = "col67";
					dv.Table.Columns["col68"].Caption = "col68";
					dv.Table.Columns["col69"].Caption = "col69";
					dv.Table.Columns["col70"].Caption = "col70";
					dv.Table.Columns["col71"].Caption = "col71";
					dv.Table.Columns["col72"].Caption = "col72";
					dv.Table.Columns["col73"].Caption = "col73";
					dv.Table.Columns["col74"].Caption = "col74";
					dv.Table.Columns["col75"].Caption = "col75";
					dv.Table.Columns["col76"].Caption = "col76";
					dv.Table.Columns["col77"].Caption = "col77";
					dv.Table.Columns["col78"].Caption = "col78";
					dv.Table.Columns["col79"].Caption = "col79";
					dv.Table.Columns["col80"].Caption = "col80";
					dv.Table.Columns["col81"].Caption = "col81";
					dv.Table.Columns["col82"].Caption = "col82";
					dv.Table.Columns["col83"].Caption = "col83";
					dv.Table.Columns["col84"].Caption = "col84";
					dv.Table.Columns["col85"].Caption = "col85";
					dv.Table.Columns["col86"].Caption = "col86";
					dv.Table.Columns["col87"].Caption = "col87";
					dv.Table.Columns["col88"].Caption = "col88";
					dv.Table.Columns["col89"].Caption = "col89";
					dv.Table.Columns["col90"].Caption = "col90";
					dv.Table.Columns["col91"].Caption = "col91";
					dv.Table.Columns["col92"].Caption = "col92";
					dv.Table.Columns["col93"].Caption = "col93";
					dv.Table.Columns["col94"].Caption = "col94";
					dv.Table.Columns["col95"].Caption = "col95";
					dv.Table.Columns["col96"].Caption = "col96";
					dv.Table.Columns["col97"].Caption = "col97";
					dv.Table.Columns["col98"].Caption = "col98";
					dv.Table.Columns["col99"].Caption = "col99";
					// total is labelled as salary paid; status, description and deptid get labels
					// for status, description and department id.
					dv.Table.Columns["total"].Caption = "已发工资";
					dv.Table.Columns["status"].Caption = "状态";
					dv.Table.Columns["description"].Caption = "描述";
					dv.Table.Columns["deptid"].Caption = "部门编号";
					// The text columns are likewise captioned with their own names.
					dv.Table.Columns["salarytext00"].Caption = "salarytext00";
					dv.Table.Columns["salarytext01"].Caption = "salarytext01";
					dv.Table.Columns["salarytext02"].Caption = "salarytext02";
					dv.Table.Columns["salarytext03"].Caption = "salarytext03";
					dv.Table.Columns["salarytext04"].Caption = "salarytext04";
					dv.Table.Columns["salarytext05"].Caption = "salarytext05";
					dv.Table.Columns["salarytext06"].Caption = "salarytext06";
					dv.Table.Columns["salarytext07"].Caption = "salarytext07";
					dv.Table.Columns["salarytext08"].Caption = "salarytext08";
					dv.Table.Columns["salarytext09"].Caption = "salarytext09";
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
			// false is kept unless a row is found and every property is filled.
			bool bRetrieve = false;
			try
			{
				string strQry = "SELECT salaryid,employeeid,accountid,salarydate,col00,col01,col02,col03,col04,col05,col06,col07,col08,col09,col10,col11,col12,col13,col14,col15,col16,col17,col18,col19,col20,col21,col22,col23,col24,col25,col26,col27,col28,col29,col30,col31,col32,col33,col34,col35,col36,col37,col38,col39,col40,col41,col42,col43,col44,col45,col46,col47,col48,col49,col50,col51,col52,col53,col54,col55,col56,col57,col58,col59,col60,col61,col62,col63,col64,col65,col66,col67,col68,col69,col70,col71,col72,col73,col74,col75,col76,col77,col78,col79,col80,col81,col82,col83,col84,col85,col86,col87,col88,col89,col90,col91,col92,col93,col94,col95,col96,col97,col98,col99,total,status,description,deptid,salarytext00,salarytext01,salarytext02,salarytext03,salarytext04,salarytext05,salarytext06,salarytext07,salarytext08,salarytext09 FROM t_salary WHERE salaryid=@salaryid";
				// The key comes from SALARYID, so set it or IDValue first. An empty id is bound as
				// NULL through Param.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("salaryid", SALARYID) });
				if (objs != null)
				{
					// objs is indexed by SELECT position. Reading objs[0] back into SALARYID
					// replaces the caller's id with the stored value.
					SALARYID = objs[0].ToString();
					EMPLOYEEID = objs[1].ToString();
					ACCOUNTID = objs[2].ToString();
					SALARYDATE = objs[3].ToString();
					// COLnn is always objs[nn+4]; for example, COL37 comes from objs[41] and COL99
					// from objs[103].
					COL00 = objs[4].ToString();
					COL01 = objs[5].ToString();
					COL02 = objs[6].ToString();
					COL03 = objs[7].ToString();
					COL04 = objs[8].ToString();
					COL05 = objs[9].ToString();
					COL06 = objs[10].ToString();
					COL07 = objs[11].ToString();
					COL08 = objs[12].ToString();
					COL09 = objs[13].ToString();
					COL10 = objs[14].ToString();
					COL11 = objs[15].ToString();
					COL12 = objs[16].ToString();
					COL13 = objs[17].ToString();
					COL14 = objs[18].ToString();
					COL15 = objs[19].ToString();
					COL16 = objs[20].ToString();
					COL17 = objs[21].ToString();
					COL18 = objs[22].ToString();
					COL19 = objs[23].ToString();
					COL20 = objs[24].ToString();
					COL21 = objs[25].ToString();
					COL22 = objs[26].ToString();
					COL23 = objs[27].ToString();
					COL24 = objs[28].ToString();
					COL25 = objs[29].ToString();
					COL26 = objs[30].ToString();
					COL27 = objs[31].ToString();
					COL28 = objs[32].ToString();
					COL29 = objs[33].ToString();
					COL30 = objs[34].ToString();
					COL31 = objs[35].ToString();
					COL32 = objs[36].ToString();
					COL33 = objs[37].ToString();
					COL34 = objs[38].ToString();
					COL35 = objs[39].ToString();
					COL36 = objs[40].ToString();
					COL37 = objs[41].ToString();
					COL38 = objs[42].ToString();
					COL39 = objs[43].ToString();
					COL40 = objs[44].ToString();
					COL41 = objs[45].ToString();
					COL42 = objs[46].ToString();
					COL43 = objs[47].ToString();
					COL44 = objs[48].ToString();
					COL45 = objs[49].ToString();
					COL46 = objs[50].ToString();
					COL47 = objs[51].ToString();
					COL48 = objs[52].ToString();
					COL49 = objs[53].ToString();
					COL50 = objs[54].ToString();
					COL51 = objs[55].ToString();
					COL52 = objs[56].ToString();
					COL53 = objs[57].ToString();
					COL54 = objs[58].ToString();
					COL55 = objs[59].ToString();
					COL56 = objs[60].ToString();
					COL57 = objs[61].ToString();
					COL58 = objs[62].ToString();
					COL59 = objs[63].ToString();
					COL60 = objs[64].ToString();
					COL61 = objs[65].ToString();
					COL62 = objs[66].ToString();
					COL63 = objs[67].ToString();
					COL64 = objs[68].ToString();
					COL65 = objs[69].ToString();
					COL66 = objs[70].ToString();
					COL67 = objs[71].ToString();
					COL68 = objs[72].ToString();
					COL69 = objs[73].ToString();
					COL70 = objs[74].ToString();
					COL71 = objs[75].ToString();
					COL72 = objs[76].ToString();
					COL73 = objs[77].ToString();
					COL74 = objs[78].ToString();
					COL75 = objs[79].ToString();
					COL76 = objs[80].ToString();
					COL77 = objs[81].ToString();
					COL78 = objs[82].ToString();
					COL79 = objs[83].ToString();
					COL80 = objs[84].ToString();
					COL81 = objs[85].ToString();
					COL82 = objs[86].ToString();
					COL83 = objs[87].ToString();
					COL84 = objs[88].ToString();
					COL85 = objs[89].ToString();
					COL86 = objs[90].ToString();
					COL87 = objs[91].ToString();
					COL88 = objs[92].ToString();
					COL89 = objs[93].ToString();
					COL90 = objs[94].ToString();
					COL91 = objs[95].ToString();
					COL92 = objs[96].ToString();
					COL93 = objs[97].ToString();
					COL94 = objs[98].ToString();
					COL95 = objs[99].ToString();
					COL96 = objs[100].ToString();
					COL97 = objs[101].ToString();
					COL98 = objs[102].ToString();
					COL99 = objs[103].ToString();
					// The four named columns after the numbered block sit at 104 to 107. TOTAL is
					// objs[104] and DEPTID is objs[107].
					TOTAL = objs[104].ToString();
					STATUS = objs[105].ToString();
					DESCRIPTION = objs[106].ToString();
					DEPTID = objs[107].ToString();
					// SALARYTEXTnn is objs[nn+108], so SALARYTEXT09 comes from objs[117], the
					// 118th and last column.
					SALARYTEXT00 = objs[108].ToString();
					SALARYTEXT01 = objs[109].ToString();
					SALARYTEXT02 = objs[110].ToString();
					SALARYTEXT03 = objs[111].ToString();
					SALARYTEXT04 = objs[112].ToString();
					SALARYTEXT05 = objs[113].ToString();
					SALARYTEXT06 = objs[114].ToString();
					SALARYTEXT07 = objs[115].ToString();
					SALARYTEXT08 = objs[116].ToString();
					SALARYTEXT09 = objs[117].ToString();
					// Because ToString turns database values, DBNull included, into strings, a
					// successful Retrieve leaves all 118 properties non-null.
					bRetrieve = true;
				}
			}
			catch (Exception e)
			{
				// Any failure, including a record with fewer columns than read, is reported here
				// and false is returned.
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
				string strSQL = "SELECT COUNT(*) FROM t_salary";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				// No parameters are bound; the whole condition travels in the SQL text.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// The count is parsed from its string form, so any numeric type the database
				// returns is converted to int.
				if (objs != null)
					return Convert.ToInt32(objs[0].ToString());
			}
			catch (Exception e)
			{
				ProcessException("根据条件检索记录数失败", e.Message);
			}
			// -1 means a failed query or no record, which keeps it distinct from a real count of
			// 0.
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// Without an id nothing is executed and false is returned.
			if (SALARYID != null && SALARYID.Length > 0)
			{
				try
				{
					// Only the t_salary row with this key is targeted. The object's properties are
					// left as they are.
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_salary WHERE salaryid=@salaryid", new IDataParameter[] { Param("salaryid", SALARYID) });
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
				string strDel = "DELETE FROM t_salary";
				// With a null or empty strWhere no WHERE is added, so every row of t_salary is
				// deleted.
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
			// A null, empty or whitespace-only id switches to Insert, which assigns a new id.
			// Update then returns Insert's result.
			if (SALARYID == null || SALARYID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// Each ",column=@column" fragment added to strSet is paired with a parameter of the
			// same name in alParam. When a column is added, both must be extended together.
			string strSet = "";
			// Null means leave the column as it is. After Retrieve every property is non-null, so
			// a following Update writes back all 117 non-key columns.
			if (EMPLOYEEID != null)
			{
				strSet += ",employeeid=@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (ACCOUNTID != null)
			{
				strSet += ",accountid=@accountid";
				alParam.Add(Param("accountid", ACCOUNTID));
			}
			if (SALARYDATE != null)
			{
				strSet += ",salarydate=@salarydate";
				alParam.Add(Param("salarydate", SALARYDATE));
			}
			// The numbered columns follow the same null-skip rule. Suppose SALARYID is "S1" and
			// only COL05 = "100" is set. The statement is then "UPDATE t_salary SET
			// salaryid=@salaryid,col05=@col05 WHERE salaryid=@salaryid".
			if (COL00 != null)
			{
				strSet += ",col00=@col00";
				alParam.Add(Param("col00", COL00));
			}
			if (COL01 != null)
			{
				strSet += ",col01=@col01";
				alParam.Add(Param("col01", COL01));
			}
			if (COL02 != null)
			{
				strSet += ",col02=@col02";
				alParam.Add(Param("col02", COL02));
			}
			if (COL03 != null)
			{
				strSet += ",col03=@col03";
				alParam.Add(Param("col03", COL03));
			}
			if (COL04 != null)
			{
				strSet += ",col04=@col04";
				alParam.Add(Param("col04", COL04));
			}
			if (COL05 != null)
			{
				strSet += ",col05=@col05";
				alParam.Add(Param("col05", COL05));
			}
			if (COL06 != null)
			{
				strSet += ",col06=@col06";
				alParam.Add(Param("col06", COL06));
			}
			if (COL07 != null)
			{
				strSet += ",col07=@col07";
				alParam.Add(Param("col07", COL07));
			}
			if (COL08 != null)
			{
				strSet += ",col08=@col08";
				alParam.Add(Param("col08", COL08));
			}
			if (COL09 != null)
			{
				strSet += ",col09=@col09";
				alParam.Add(Param("col09", COL09));
			}
			if (COL10 != null)
			{
				strSet += ",col10=@col10";
				alParam.Add(Param("col10", COL10));
			}
			if (COL11 != null)
			{
				strSet += ",col11=@col11";
				alParam.Add(Param("col11", COL11));
			}
			if (COL12 != null)
			{
				strSet += ",col12=@col12";
				alParam.Add(Param("col12", COL12));
			}
			if (COL13 != null)
			{
				strSet += ",col13=@col13";
				alParam.Add(Param("col13", COL13));
			}
			if (COL14 != null)
			{
				strSet += ",col14=@col14";
				alParam.Add(Param("col14", COL14));
			}
			if (COL15 != null)
			{
				strSet += ",col15=@col15";
				alParam.Add(Param("col15", COL15));
			}
			if (COL16 != null)
			{
				strSet += ",col16=@col16";
				alParam.Add(Param("col16", COL16));
			}
			if (COL17 != null)
			{
				strSet += ",col17=@col17";
				alParam.Add(Param("col17", COL17));
			}
			if (COL18 != null)
			{
				strSet += ",col18=@col18";
				alParam.Add(Param("col18", COL18));
			}
			if (COL19 != null)
			{
				strSet += ",col19=@col19";
				alParam.Add(Param("col19", COL19));
			}
			if (COL20 != null)
			{
				strSet += ",col20=@col20";
				alParam.Add(Param("col20", COL20));
			}
			if (COL21 != null)
			{
				strSet += ",col21=@col21";
				alParam.Add(Param("col21", COL21));
			}
			if (COL22 != null)
			{
				strSet += ",col22=@col22";
				alParam.Add(Param("col22", COL22));
			}
			if (COL23 != null)
			{
				strSet += ",col23=@col23";
				alParam.Add(Param("col23", COL23));
			}
			if (COL24 != null)
			{
				strSet += ",col24=@col24";
				alParam.Add(Param("col24", COL24));
			}
			if (COL25 != null)
			{
				strSet += ",col25=@col25";
				alParam.Add(Param("col25", COL25));
			}
			if (COL26 != null)
			{
				strSet += ",col26=@col26";
				alParam.Add(Param("col26", COL26));
			}
			if (COL27 != null)
			{
				strSet += ",col27=@col27";
				alParam.Add(Param("col27", COL27));
			}
			if (COL28 != null)
			{
				strSet += ",col28=@col28";
				alParam.Add(Param("col28", COL28));
			}
			if (COL29 != null)
			{
				strSet += ",col29=@col29";
				alParam.Add(Param("col29", COL29));
			}
			if (COL30 != null)
			{
				strSet += ",col30=@col30";
				alParam.Add(Param("col30", COL30));
			}
			if (COL31 != null)
			{
				strSet += ",col31=@col31";
				alParam.Add(Param("col31", COL31));
			}
			if (COL32 != null)
			{
				strSet += ",col32=@col32";
				alParam.Add(Param("col32", COL32));
			}
			if (COL33 != null)
			{
				strSet += ",col33=@col33";
				alParam.Add(Param("col33", COL33));
			}
			if (COL34 != null)
			{
				strSet += ",col34=@col34";
				alParam.Add(Param("col34", COL34));
			}
			if (COL35 != null)
			{
				strSet += ",col35=@col35";
				alParam.Add(Param("col35", COL35));
			}
			if (COL36 != null)
			{
				strSet += ",col36=@col36";
				alParam.Add(Param("col36", COL36));
			}
			if (COL37 != null)
			{
				strSet += ",col37=@col37";
				alParam.Add(Param("col37", COL37));
			}
			if (COL38 != null)
			{
				strSet += ",col38=@col38";
				alParam.Add(Param("col38", COL38));
			}
			if (COL39 != null)
			{
				strSet += ",col39=@col39";
				alParam.Add(Param("col39", COL39));
			}
			if (COL40 != null)
			{
				strSet += ",col40=@col40";
				alParam.Add(Param("col40", COL40));
			}
			if (COL41 != null)
			{
				strSet += ",col41=@col41";
				alParam.Add(Param("col41", COL41));
			}
			if (COL42 != null)
			{
				strSet += ",col42=@col42";
				alParam.Add(Param("col42", COL42));
			}
			if (COL43 != null)
			{
				strSet += ",col43=@col43";
				alParam.Add(Param("col43", COL43));
			}
			if (COL44 != null)
			{
				strSet += ",col44=@col44";
				alParam.Add(Param("col44", COL44));
			}
			if (COL45 != null)
			{
				strSet += ",col45=@col45";
				alParam.Add(Param("col45", COL45));
			}
			if (COL46 != null)
			{
				strSet += ",col46=@col46";
				alParam.Add(Param("col46", COL46));
			}
			if (COL47 != null)
			{
				strSet += ",col47=@col47";
				alParam.Add(Param("col47", COL47));
			}
			if (COL48 != null)
			{
				strSet += ",col48=@col48";
				alParam.Add(Param("col48", COL48));
			}
			if (COL49 != null)
			{
				strSet += ",col49=@col49";
				alParam.Add(Param("col49", COL49));
			}
			if (COL50 != null)
			{
				strSet += ",col50=@col50";
				alParam.Add(Param("col50", COL50));
			}
			if (COL51 != null)
			{
				strSet += ",col51=@col51";
				alParam.Add(Param("col51", COL51));
			}
			if (COL52 != null)
			{
				strSet += ",col52=@col52";
				alParam.Add(Param("col52", COL52));
			}
			if (COL53 != null)
			{
				strSet += ",col53=@col53";
				alParam.Add(Param("col53", COL53));
			}
			if (COL54 != null)
			{
				strSet += ",col54=@col54";
				alParam.Add(Param("col54", COL54));
			}
			if (COL55 != null)
			{
				strSet += ",col55=@col55";
				alParam.Add(Param("col55", COL55));
			}
			if (COL56 != null)
			{
				strSet += ",col56=@col56";
				alParam.Add(Param("col56", COL56));
			}
			if (COL57 != null)
			{
				strSet += ",col57=@col57";
				alParam.Add(Param("col57", COL57));
			}
			if (COL58 != null)
			{
				strSet += ",col58=@col58";
				alParam.Add(Param("col58", COL58));
			}
			if (COL59 != null)
			{
				strSet += ",col59=@col59";
				alParam.Add(Param("col59", COL59));
			}
			if (COL60 != null)
			{
				strSet += ",col60=@col60";
				alParam.Add(Param("col60", COL60));
			}
			if (COL61 != null)
			{
				strSet += ",col61=@col61";
				alParam.Add(Param("col61", COL61));
			}
			if (COL62 != null)
			{
				strSet += ",col62=@col62";
				alParam.Add(Param("col62", COL62));
			}
			if (COL63 != null)
			{
				strSet += ",col63=@col63";
				alParam.Add(Param("col63", COL63));
			}
			if (COL64 != null)
			{
				strSet += ",col64=@col64";
				alParam.Add(Param("col64", COL64));
			}
			if (COL65 != null)
			{
				strSet += ",col65=@col65";
				alParam.Add(Param("col65", COL65));
			}
			if (COL66 != null)
			{
				strSet += ",col66=@col66";
				alParam.Add(Param("col66", COL66));
			}
			if (COL67 != null)
			{
				strSet += ",col67=@col67";
				alParam.Add(Param("col67", COL67));
			}
			if (COL68 != null)
			{
				strSet += ",col68=@col68";
				alParam.Add(Param("col68", COL68));
			}
			if (COL69 != null)
			{
				strSet += ",col69=@col69";
				alParam.Add(Param("col69", COL69));
			}
			if (COL70 != null)
			{
				strSet += ",col70=@col70";
				alParam.Add(Param("col70", COL70));
			}
			if (COL71 != null)
			{
				strSet += ",col71=@col71";
				alParam.Add(Param("col71", COL71));
			}
			if (COL72 != null)
			{
				strSet += ",col72=@col72";
				alParam.Add(Param("col72", COL72));
			}
			if (COL73 != null)
			{
				strSet += ",col73=@col73";
				alParam.Add(Param("col73", COL73));
			}
			if (COL74 != null)
			{
				strSet += ",col74=@col74";
				alParam.Add(Param("col74", COL74));
			}
			if (COL75 != null)
			{
				strSet += ",col75=@col75";
				alParam.Add(Param("col75", COL75));
			}
			if (COL76 != null)
			{
				strSet += ",col76=@col76";
				alParam.Add(Param("col76", COL76));
			}
			if (COL77 != null)
			{
				strSet += ",col77=@col77";
				alParam.Add(Param("col77", COL77));
			}
			if (COL78 != null)
			{
				strSet += ",col78=@col78";
				alParam.Add(Param("col78", COL78));
			}
			if (COL79 != null)
			{
				strSet += ",col79=@col79";
				alParam.Add(Param("col79", COL79));
			}
			if (COL80 != null)
			{
				strSet += ",col80=@col80";
				alParam.Add(Param("col80", COL80));
			}
			if (COL81 != null)
			{
				strSet += ",col81=@col81";
				alParam.Add(Param("col81", COL81));
			}
			if (COL82 != null)
			{
				strSet += ",col82=@col82";
				alParam.Add(Param("col82", COL82));
			}
			if (COL83 != null)
			{
				strSet += ",col83=@col83";
				alParam.Add(Param("col83", COL83));
			}
			if (COL84 != null)
			{
				strSet += ",col84=@col84";
				alParam.Add(Param("col84", COL84));
			}
			if (COL85 != null)
			{
				strSet += ",col85=@col85";
				alParam.Add(Param("col85", COL85));
			}
			if (COL86 != null)
			{
				strSet += ",col86=@col86";
				alParam.Add(Param("col86", COL86));
			}
			if (COL87 != null)
			{
				strSet += ",col87=@col87";
				alParam.Add(Param("col87", COL87));
			}
			if (COL88 != null)
			{
				strSet += ",col88=@col88";
				alParam.Add(Param("col88", COL88));
			}
			if (COL89 != null)
			{
				strSet += ",col89=@col89";
				alParam.Add(Param("col89", COL89));
			}
			if (COL90 != null)
			{
				strSet += ",col90=@col90";
				alParam.Add(Param("col90", COL90));
			}
			if (COL91 != null)
			{
				strSet += ",col91=@col91";
				alParam.Add(Param("col91", COL91));
			}
			if (COL92 != null)
			{
				strSet += ",col92=@col92";
				alParam.Add(Param("col92", COL92));
			}
			if (COL93 != null)
			{
				strSet += ",col93=@col93";
				alParam.Add(Param("col93", COL93));
			}
			if (COL94 != null)
			{
				strSet += ",col94=@col94";
				alParam.Add(Param("col94", COL94));
			}
			if (COL95 != null)
			{
				strSet += ",col95=@col95";
				alParam.Add(Param("col95", COL95));
			}
			if (COL96 != null)
			{
				strSet += ",col96=@col96";
				alParam.Add(Param("col96", COL96));
			}
			if (COL97 != null)
			{
				strSet += ",col97=@col97";
				alParam.Add(Param("col97", COL97));
			}
			if (COL98 != null)
			{
				strSet += ",col98=@col98";
				alParam.Add(Param("col98", COL98));
			}
			if (COL99 != null)
			{
				strSet += ",col99=@col99";
				alParam.Add(Param("col99", COL99));
			}
			// The named columns after the numbered block use the same rule. An empty TOTAL is sent
			// as NULL, while a null TOTAL leaves the stored value.
			if (TOTAL != null)
			{
				strSet += ",total=@total";
				alParam.Add(Param("total", TOTAL));
			}
			if (STATUS != null)
			{
				strSet += ",status=@status";
				alParam.Add(Param("status", STATUS));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (DEPTID != null)
			{
				strSet += ",deptid=@deptid";
				alParam.Add(Param("deptid", DEPTID));
			}
			// The ten text columns close the SET list in the same way.
			if (SALARYTEXT00 != null)
			{
				strSet += ",salarytext00=@salarytext00";
				alParam.Add(Param("salarytext00", SALARYTEXT00));
			}
			if (SALARYTEXT01 != null)
			{
				strSet += ",salarytext01=@salarytext01";
				alParam.Add(Param("salarytext01", SALARYTEXT01));
			}
			if (SALARYTEXT02 != null)
			{
				strSet += ",salarytext02=@salarytext02";
				alParam.Add(Param("salarytext02", SALARYTEXT02));
			}
			if (SALARYTEXT03 != null)
			{
				strSet += ",salarytext03=@salarytext03";
				alParam.Add(Param("salarytext03", SALARYTEXT03));
			}
			if (SALARYTEXT04 != null)
			{
				strSet += ",salarytext04=@salarytext04";
				alParam.Add(Param("salarytext04", SALARYTEXT04));
			}
			if (SALARYTEXT05 != null)
			{
				strSet += ",salarytext05=@salarytext05";
				alParam.Add(Param("salarytext05", SALARYTEXT05));
			}
			if (SALARYTEXT06 != null)
			{
				strSet += ",salarytext06=@salarytext06";
				alParam.Add(Param("salarytext06", SALARYTEXT06));
			}
			if (SALARYTEXT07 != null)
			{
				strSet += ",salarytext07=@salarytext07";
				alParam.Add(Param("salarytext07", SALARYTEXT07));
			}
			if (SALARYTEXT08 != null)
			{
				strSet += ",salarytext08=@salarytext08";
				alParam.Add(Param("salarytext08", SALARYTEXT08));
			}
			if (SALARYTEXT09 != null)
			{
				strSet += ",salarytext09=@salarytext09";
				alParam.Add(Param("salarytext09", SALARYTEXT09));
			}
			// The key parameter is added last. Its single @salaryid name serves both the SET
			// self-assignment and the WHERE clause.
			alParam.Add(Param("salaryid", SALARYID));
			// The key assigned to itself keeps the SET list non-empty even when every other
			// property is null, and lets each fragment start with a comma.
			string strUpdate = "UPDATE t_salary SET salaryid=@salaryid" + strSet + " WHERE salaryid=@salaryid";
			try
			{
				// The ArrayList is copied into an IDataParameter[] for ExecNonQuery. Failures are
				// reported and false is returned.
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
			// Any existing SALARYID is replaced, so after the call the property holds the id that
			// was sent with the INSERT.
			SALARYID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// The column list and the VALUES list are built in parallel and joined when the
			// statement runs.
			string strInsert = "INSERT INTO t_salary(salaryid";
			string strValues = ") VALUES (@salaryid";
			// The key is always the first column and first parameter.
			alParam.Add(Param("salaryid", SALARYID));
			// A null property adds nothing to either list, so the column list, placeholders and
			// parameters stay aligned.
			if (EMPLOYEEID != null)
			{
				strInsert += ",employeeid";
				strValues += ",@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (ACCOUNTID != null)
			{
				strInsert += ",accountid";
				strValues += ",@accountid";
				alParam.Add(Param("accountid", ACCOUNTID));
			}
			if (SALARYDATE != null)
			{
				strInsert += ",salarydate";
				strValues += ",@salarydate";
				alParam.Add(Param("salarydate", SALARYDATE));
			}
			// Suppose EMPLOYEEID is "E1", COL00 is "10" and everything else is null. The statement
			// is then "INSERT INTO t_salary(salaryid,employeeid,col00) VALUES
			// (@salaryid,@employeeid,@col00)".
			if (COL00 != null)
			{
				strInsert += ",col00";
				strValues += ",@col00";
				alParam.Add(Param("col00", COL00));
			}
			if (COL01 != null)
			{
				strInsert += ",col01";
				strValues += ",@col01";
				alParam.Add(Param("col01", COL01));
			}
			if (COL02 != null)
			{
				strInsert += ",col02";
				strValues += ",@col02";
				alParam.Add(Param("col02", COL02));
			}
			if (COL03 != null)
			{
				strInsert += ",col03";
				strValues += ",@col03";
				alParam.Add(Param("col03", COL03));
			}
			if (COL04 != null)
			{
				strInsert += ",col04";
				strValues += ",@col04";
				alParam.Add(Param("col04", COL04));
			}
			if (COL05 != null)
			{
				strInsert += ",col05";
				strValues += ",@col05";
				alParam.Add(Param("col05", COL05));
			}
			if (COL06 != null)
			{
				strInsert += ",col06";
				strValues += ",@col06";
				alParam.Add(Param("col06", COL06));
			}
			if (COL07 != null)
			{
				strInsert += ",col07";
				strValues += ",@col07";
				alParam.Add(Param("col07", COL07));
			}
			if (COL08 != null)
			{
				strInsert += ",col08";
				strValues += ",@col08";
				alParam.Add(Param("col08", COL08));
			}
			if (COL09 != null)
			{
				strInsert += ",col09";
				strValues += ",@col09";
				alParam.Add(Param("col09", COL09));
			}
			if (COL10 != null)
			{
				strInsert += ",col10";
				strValues += ",@col10";
				alParam.Add(Param("col10", COL10));
			}
			if (COL11 != null)
			{
				strInsert += ",col11";
				strValues += ",@col11";
				alParam.Add(Param("col11", COL11));
			}
			if (COL12 != null)
			{
				strInsert += ",col12";
				strValues += ",@col12";
				alParam.Add(Param("col12", COL12));
			}
			if (COL13 != null)
			{
				strInsert += ",col13";
				strValues += ",@col13";
				alParam.Add(Param("col13", COL13));
			}
			if (COL14 != null)
			{
				strInsert += ",col14";
				strValues += ",@col14";
				alParam.Add(Param("col14", COL14));
			}
			if (COL15 != null)
			{
				strInsert += ",col15";
				strValues += ",@col15";
				alParam.Add(Param("col15", COL15));
			}
			if (COL16 != null)
			{
				strInsert += ",col16";
				strValues += ",@col16";
				alParam.Add(Param("col16", COL16));
			}
			if (COL17 != null)
			{
				strInsert += ",col17";
				strValues += ",@col17";
				alParam.Add(Param("col17", COL17));
			}
			if (COL18 != null)
			{
				strInsert += ",col18";
				strValues += ",@col18";
				alParam.Add(Param("col18", COL18));
			}
			if (COL19 != null)
			{
				strInsert += ",col19";
				strValues += ",@col19";
				alParam.Add(Param("col19", COL19));
			}
			if (COL20 != null)
			{
				strInsert += ",col20";
				strValues += ",@col20";
				alParam.Add(Param("col20", COL20));
			}
			if (COL21 != null)
			{
				strInsert += ",col21";
				strValues += ",@col21";
				alParam.Add(Param("col21", COL21));
			}
			if (COL22 != null)
			{
				strInsert += ",col22";
				strValues += ",@col22";
				alParam.Add(Param("col22", COL22));
			}
			if (COL23 != null)
			{
				strInsert += ",col23";
				strValues += ",@col23";
				alParam.Add(Param("col23", COL23));
			}
			if (COL24 != null)
			{
				strInsert += ",col24";
				strValues += ",@col24";
				alParam.Add(Param("col24", COL24));
			}
			if (COL25 != null)
			{
				strInsert += ",col25";
				strValues += ",@col25";
				alParam.Add(Param("col25", COL25));
			}
			if (COL26 != null)
			{
				strInsert += ",col26";
				strValues += ",@col26";
				alParam.Add(Param("col26", COL26));
			}
			if (COL27 != null)
			{
				strInsert += ",col27";
				strValues += ",@col27";
				alParam.Add(Param("col27", COL27));
			}
			if (COL28 != null)
			{
				strInsert += ",col28";
				strValues += ",@col28";
				alParam.Add(Param("col28", COL28));
			}
			if (COL29 != null)
			{
				strInsert += ",col29";
				strValues += ",@col29";
				alParam.Add(Param("col29", COL29));
			}
			if (COL30 != null)
			{
				strInsert += ",col30";
				strValues += ",@col30";
				alParam.Add(Param("col30", COL30));
			}
			if (COL31 != null)
			{
				strInsert += ",col31";
				strValues += ",@col31";
				alParam.Add(Param("col31", COL31));
			}
			if (COL32 != null)
			{
				strInsert += ",col32";
				strValues += ",@col32";
				alParam.Add(Param("col32", COL32));
			}
			if (COL33 != null)
			{
				strInsert += ",col33";
				strValues += ",@col33";
				alParam.Add(Param("col33", COL33));
			}
			if (COL34 != null)
			{
				strInsert += ",col34";
				strValues += ",@col34";
				alParam.Add(Param("col34", COL34));
			}
			if (COL35 != null)
			{
				strInsert += ",col35";
				strValues += ",@col35";
				alParam.Add(Param("col35", COL35));
			}
			if (COL36 != null)
			{
				strInsert += ",col36";
				strValues += ",@col36";
				alParam.Add(Param("col36", COL36));
			}
			if (COL37 != null)
			{
				strInsert += ",col37";
				strValues += ",@col37";
				alParam.Add(Param("col37", COL37));
			}
			if (COL38 != null)
			{
				strInsert += ",col38";
				strValues += ",@col38";
				alParam.Add(Param("col38", COL38));
			}
			if (COL39 != null)
			{
				strInsert += ",col39";
				strValues += ",@col39";
				alParam.Add(Param("col39", COL39));
			}
			if (COL40 != null)
			{
				strInsert += ",col40";
				strValues += ",@col40";
				alParam.Add(Param("col40", COL40));
			}
			if (COL41 != null)
			{
				strInsert += ",col41";
				strValues += ",@col41";
				alParam.Add(Param("col41", COL41));
			}
			if (COL42 != null)
			{
				strInsert += ",col42";
				strValues += ",@col42";
				alParam.Add(Param("col42", COL42));
			}
			if (COL43 != null)
			{
				strInsert += ",col43";
				strValues += ",@col43";
				alParam.Add(Param("col43", COL43));
			}
			if (COL44 != null)
			{
				strInsert += ",col44";
				strValues += ",@col44";
				alParam.Add(Param("col44", COL44));
			}
			if (COL45 != null)
			{
				strInsert += ",col45";
				strValues += ",@col45";
				alParam.Add(Param("col45", COL45));
			}
			if (COL46 != null)
			{
				strInsert += ",col46";
				strValues += ",@col46";
				alParam.Add(Param("col46", COL46));
			}
			if (COL47 != null)
			{
				strInsert += ",col47";
				strValues += ",@col47";
				alParam.Add(Param("col47", COL47));
			}
			if (COL48 != null)
			{
				strInsert += ",col48";
				strValues += ",@col48";
				alParam.Add(Param("col48", COL48));
			}
			if (COL49 != null)
			{
				strInsert += ",col49";
				strValues += ",@col49";
				alParam.Add(Param("col49", COL49));
			}
			if (COL50 != null)
			{
				strInsert += ",col50";
				strValues += ",@col50";
				alParam.Add(Param("col50", COL50));
			}
			if (COL51 != null)
			{
				strInsert += ",col51";
				strValues += ",@col51";
				alParam.Add(Param("col51", COL51));
			}
			if (COL52 != null)
			{
				strInsert += ",col52";
				strValues += ",@col52";
				alParam.Add(Param("col52", COL52));
			}
			if (COL53 != null)
			{
				strInsert += ",col53";
				strValues += ",@col53";
				alParam.Add(Param("col53", COL53));
			}
			if (COL54 != null)
			{
				strInsert += ",col54";
				strValues += ",@col54";
				alParam.Add(Param("col54", COL54));
			}
			if (COL55 != null)
			{
				strInsert += ",col55";
				strValues += ",@col55";
				alParam.Add(Param("col55", COL55));
			}
			if (COL56 != null)
			{
				strInsert += ",col56";
				strValues += ",@col56";
				alParam.Add(Param("col56", COL56));
			}
			if (COL57 != null)
			{
				strInsert += ",col57";
				strValues += ",@col57";
				alParam.Add(Param("col57", COL57));
			}
			if (COL58 != null)
			{
				strInsert += ",col58";
				strValues += ",@col58";
				alParam.Add(Param("col58", COL58));
			}
			if (COL59 != null)
			{
				strInsert += ",col59";
				strValues += ",@col59";
				alParam.Add(Param("col59", COL59));
			}
			if (COL60 != null)
			{
				strInsert += ",col60";
				strValues += ",@col60";
				alParam.Add(Param("col60", COL60));
			}
			if (COL61 != null)
			{
				strInsert += ",col61";
				strValues += ",@col61";
				alParam.Add(Param("col61", COL61));
			}
			if (COL62 != null)
			{
				strInsert += ",col62";
				strValues += ",@col62";
				alParam.Add(Param("col62", COL62));
			}
			if (COL63 != null)
			{
				strInsert += ",col63";
				strValues += ",@col63";
				alParam.Add(Param("col63", COL63));
			}
			if (COL64 != null)
			{
				strInsert += ",col64";
				strValues += ",@col64";
				alParam.Add(Param("col64", COL64));
			}
			if (COL65 != null)
			{
				strInsert += ",col65";
				strValues += ",@col65";
				alParam.Add(Param("col65", COL65));
			}
			if (COL66 != null)
			{
				strInsert += ",col66";
				strValues += ",@col66";
				alParam.Add(Param("col66", COL66));
			}
			if (COL67 != null)
			{
				strInsert += ",col67";
				strValues += ",@col67";
				alParam.Add(Param("col67", COL67));
			}
			if (COL68 != null)
			{
				strInsert += ",col68";
				strValues += ",@col68";
				alParam.Add(Param("col68", COL68));
			}
			if (COL69 != null)
			{
				strInsert += ",col69";
				strValues += ",@col69";
				alParam.Add(Param("col69", COL69));
			}
			if (COL70 != null)
			{
				strInsert += ",col70";
				strValues += ",@col70";
				alParam.Add(Param("col70", COL70));
			}
			if (COL71 != null)
			{
				strInsert += ",col71";
				strValues += ",@col71";
				alParam.Add(Param("col71", COL71));
			}
			if (COL72 != null)
			{
				strInsert += ",col72";
				strValues += ",@col72";
				alParam.Add(Param("col72", COL72));
			}
			if (COL73 != null)
			{
				strInsert += ",col73";
				strValues += ",@col73";
				alParam.Add(Param("col73", COL73));
			}
			if (COL74 != null)
			{
				strInsert += ",col74";
				strValues += ",@col74";
				alParam.Add(Param("col74", COL74));
			}
			if (COL75 != null)
			{
				strInsert += ",col75";
				strValues += ",@col75";
				alParam.Add(Param("col75", COL75));
			}
			if (COL76 != null)
			{
				strInsert += ",col76";
				strValues += ",@col76";
				alParam.Add(Param("col76", COL76));
			}
			if (COL77 != null)
			{
				strInsert += ",col77";
				strValues += ",@col77";
				alParam.Add(Param("col77", COL77));
			}
			if (COL78 != null)
			{
				strInsert += ",col78";
				strValues += ",@col78";
				alParam.Add(Param("col78", COL78));
			}
			if (COL79 != null)
			{
				strInsert += ",col79";
				strValues += ",@col79";
				alParam.Add(Param("col79", COL79));
			}
			if (COL80 != null)
			{
				strInsert += ",col80";
				strValues += ",@col80";
				alParam.Add(Param("col80", COL80));
			}
			if (COL81 != null)
			{
				strInsert += ",col81";
				strValues += ",@col81";
				alParam.Add(Param("col81", COL81));
			}
			if (COL82 != null)
			{
				strInsert += ",col82";
				strValues += ",@col82";
				alParam.Add(Param("col82", COL82));
			}
			if (COL83 != null)
			{
				strInsert += ",col83";
				strValues += ",@col83";
				alParam.Add(Param("col83", COL83));
			}
			if (COL84 != null)
			{
				strInsert += ",col84";
				strValues += ",@col84";
				alParam.Add(Param("col84", COL84));
			}
			if (COL85 != null)
			{
				strInsert += ",col85";
				strValues += ",@col85";
				alParam.Add(Param("col85", COL85));
			}
			if (COL86 != null)
			{
				strInsert += ",col86";
				strValues += ",@col86";
				alParam.Add(Param("col86", COL86));
			}
			if (COL87 != null)
			{
				strInsert += ",col87";
				strValues += ",@col87";
				alParam.Add(Param("col87", COL87));
			}
			if (COL88 != null)
			{
				strInsert += ",col88";
				strValues += ",@col88";
				alParam.Add(Param("col88", COL88));
			}
			if (COL89 != null)
			{
				strInsert += ",col89";
				strValues += ",@col89";
				alParam.Add(Param("col89", COL89));
			}
			if (COL90 != null)
			{
				strInsert += ",col90";
				strValues += ",@col90";
				alParam.Add(Param("col90", COL90));
			}
			if (COL91 != null)
			{
				strInsert += ",col91";
				strValues += ",@col91";
				alParam.Add(Param("col91", COL91));
			}
			if (COL92 != null)
			{
				strInsert += ",col92";
				strValues += ",@col92";
				alParam.Add(Param("col92", COL92));
			}
			if (COL93 != null)
			{
				strInsert += ",col93";
				strValues += ",@col93";
				alParam.Add(Param("col93", COL93));
			}
			if (COL94 != null)
			{
				strInsert += ",col94";
				strValues += ",@col94";
				alParam.Add(Param("col94", COL94));
			}
			if (COL95 != null)
			{
				strInsert += ",col95";
				strValues += ",@col95";
				alParam.Add(Param("col95", COL95));
			}
			if (COL96 != null)
			{
				strInsert += ",col96";
				strValues += ",@col96";
				alParam.Add(Param("col96", COL96));
			}
			if (COL97 != null)
			{
				strInsert += ",col97";
				strValues += ",@col97";
				alParam.Add(Param("col97", COL97));
			}
			if (COL98 != null)
			{
				strInsert += ",col98";
				strValues += ",@col98";
				alParam.Add(Param("col98", COL98));
			}
			if (COL99 != null)
			{
				strInsert += ",col99";
				strValues += ",@col99";
				alParam.Add(Param("col99", COL99));
			}
			// total, status, description and deptid are added only when their properties are
			// non-null.
			if (TOTAL != null)
			{
				strInsert += ",total";
				strValues += ",@total";
				alParam.Add(Param("total", TOTAL));
			}
			if (STATUS != null)
			{
				strInsert += ",status";
				strValues += ",@status";
				alParam.Add(Param("status", STATUS));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (DEPTID != null)
			{
				strInsert += ",deptid";
				strValues += ",@deptid";
				alParam.Add(Param("deptid", DEPTID));
			}
			// The text columns come last, after deptid, in the same way.
			if (SALARYTEXT00 != null)
			{
				strInsert += ",salarytext00";
				strValues += ",@salarytext00";
				alParam.Add(Param("salarytext00", SALARYTEXT00));
			}
			if (SALARYTEXT01 != null)
			{
				strInsert += ",salarytext01";
				strValues += ",@salarytext01";
				alParam.Add(Param("salarytext01", SALARYTEXT01));
			}
			if (SALARYTEXT02 != null)
			{
				strInsert += ",salarytext02";
				strValues += ",@salarytext02";
				alParam.Add(Param("salarytext02", SALARYTEXT02));
			}
			if (SALARYTEXT03 != null)
			{
				strInsert += ",salarytext03";
				strValues += ",@salarytext03";
				alParam.Add(Param("salarytext03", SALARYTEXT03));
			}
			if (SALARYTEXT04 != null)
			{
				strInsert += ",salarytext04";
				strValues += ",@salarytext04";
				alParam.Add(Param("salarytext04", SALARYTEXT04));
			}
			if (SALARYTEXT05 != null)
			{
				strInsert += ",salarytext05";
				strValues += ",@salarytext05";
				alParam.Add(Param("salarytext05", SALARYTEXT05));
			}
			if (SALARYTEXT06 != null)
			{
				strInsert += ",salarytext06";
				strValues += ",@salarytext06";
				alParam.Add(Param("salarytext06", SALARYTEXT06));
			}
			if (SALARYTEXT07 != null)
			{
				strInsert += ",salarytext07";
				strValues += ",@salarytext07";
				alParam.Add(Param("salarytext07", SALARYTEXT07));
			}
			if (SALARYTEXT08 != null)
			{
				strInsert += ",salarytext08";
				strValues += ",@salarytext08";
				alParam.Add(Param("salarytext08", SALARYTEXT08));
			}
			if (SALARYTEXT09 != null)
			{
				strInsert += ",salarytext09";
				strValues += ",@salarytext09";
				alParam.Add(Param("salarytext09", SALARYTEXT09));
			}
			try
			{
				// The closing parenthesis is added here, completing the VALUES list started with
				// ") VALUES (".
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
			// A missing id is filled from NewID directly in the caller's row, so the view shows
			// the new key afterwards. A DBNull cell also counts as missing, because its ToString
			// is "".
			if (row["salaryid"] == null || row["salaryid"].ToString().Length == 0)
				row["salaryid"] = NewID;
			// The column list is alColumn joined with commas, and each placeholder reuses the
			// column name. With alColumn ["salaryid","employeeid"] the statement is "INSERT INTO
			// t_salary (salaryid,employeeid) VALUES (@salaryid,@employeeid)".
			string strSql = "INSERT INTO t_salary (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Cell values are trimmed, so a blank cell becomes NULL. Exceptions are not caught
				// here; they reach the calling batch method, which ends its transaction.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + ")", parameters);
		}

		/// <summary>
		/// DataView中含有的本表字段
		/// </summary>
		protected System.Collections.ArrayList GetColumns(DataView dv)
		{
			// Walks all 118 entries of AllColumns.
			System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
			for (int i = 0; i < AllColumns.Length; ++i)
			{
				// Only columns the view's table actually has are kept, lower-cased and in
				// AllColumns order. A view holding just salaryid, employeeid and total yields
				// statements that touch those three columns only.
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
				// The column set is fixed before the transaction begins and reused by the update
				// and insert passes.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// ModifiedCurrent shows the current values of edited rows. Rows with a blank
				// salaryid are skipped.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					if (dv[i]["salaryid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_salary SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							// Every column in alColumn is set, salaryid included when present, so
							// the row image in the view overwrites the stored record.
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The key is bound as @keyid so it cannot collide with @salaryid in the
						// SET list.
						parameters[alColumn.Count] = Param("keyid", dv[i]["salaryid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE salaryid=@keyid", parameters);
					}
				}

				// Added rows go through InsertRow, which also gives blank-id rows a new key.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Under the Deleted filter each row view exposes original values, so the removed
				// row's salaryid is still readable. Delete catches and reports its own errors, so
				// a failed delete does not reach this method's catch block.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// IDValue writes the same field as SALARYID, so after this loop the object
					// holds the last deleted id.
					IDValue = dv[i]["salaryid"].ToString();
					Delete();
				}

				// Reached only when the update and insert passes finished without an exception.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// An exception from either the update or insert pass ends the transaction with
				// false.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Runs on both paths, so the caller's view goes back to showing current rows.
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
				// Every row visible under the view's current RowStateFilter is inserted, whatever
				// its row state.
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bInsert = true;
			}
			catch (Exception e)
			{
				// Rows that InsertRow already gave new ids keep them in the view even when the
				// batch ends with false.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return bInsert;
		}
	}
}
