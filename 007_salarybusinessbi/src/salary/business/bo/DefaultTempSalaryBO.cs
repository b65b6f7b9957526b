/*
 * Maps one row of t_tempsalary onto string properties and moves it to and from the database
 * through the accessor from DBAccessFactory.GetDBAccess(). The row has an id, employee, account
 * and salary date, then sixty numbered value columns col00 to col59, then total, status,
 * description and deptid. Retrieve fills the properties by the key in TEMPSALARYID, Update sends
 * the non-null ones or falls through to Insert when the key is blank, and Insert draws its key
 * from NewID. For grids, GetColumns picks the table columns a DataView carries, and UpdateRows and
 * InsertRows write its rows inside one transaction, UpdateRows reusing Delete through the shared
 * key field. Caught failures are logged through ProcessException and turned into false, -1, "" or
 * null.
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
	/// TempSalaryBO 的缺省实现
	/// </summary>
	public class DefaultTempSalaryBO : DefaultTempSalaryBI
	{
		/// <summary>
		/// Raised by ProcessException; the handler attached in the constructor writes each report
		/// to the log.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName and starts true, so QueryByCondition sets captions unless
		/// a caller clears the flag before querying.
		/// </summary>
		bool bChinese = true;

		public DefaultTempSalaryBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The event arguments take the error text first and the operation text second,
			// opposite to this method's parameters; only the error text is logged by
			// OnFireBusinessError.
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
			// Null and "" both bind as DBNull, so nothing written through these methods stores an
			// empty string; e.g. Param("col05", "") binds @col05 to NULL.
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
				// No record and a caught exception both give "", so callers cannot tell those
				// cases from an empty or DBNull first column.
				if (objs != null)
					return objs[0].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索数据失败", e.Message);
			}
			return "";
		}

		/// <summary>
		/// 检索数据集，strWhere和strOrder作用于strSql的结果集
		/// </summary>
		protected DataView QueryView(string strSql, string strWhere, string strOrder, params IDataParameter[] parameters)
		{
			try
			{
				// The caller's SQL becomes a derived table named v, so strWhere and strOrder refer
				// to its result columns rather than to base tables.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_tempsalary");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region TempSalaryENColumn Members

		/// <summary>
		/// Shared by TEMPSALARYID and IDValue; Retrieve, Delete and Update use it as the row key
		/// and Insert replaces it.
		/// </summary>
		string m_tempsalaryid;
		public string TEMPSALARYID
		{
			get { return m_tempsalaryid; }
			set { m_tempsalaryid = value; }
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

		string m_salarydate;
		public string SALARYDATE
		{
			get { return m_salarydate; }
			set { m_salarydate = value; }
		}

		/// <summary>
		/// Each of the sixty numbered columns col00 to col59 has a field and property like this
		/// one; Retrieve reads colNN from index NN+4, e.g. col00 from objs[4] and col59 from
		/// objs[63].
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

		/// <summary>
		/// TOTAL, STATUS, DESCRIPTION and DEPTID follow the numbered columns, at indexes 64 to 67
		/// of the select list that Retrieve reads.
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
		#endregion

		#region TempSalaryENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Same field as TEMPSALARYID; UpdateRows writes each deleted row's key here so that Delete
		/// removes that row.
		/// </summary>
		public string IDValue
		{
			get { return m_tempsalaryid; }
			set { m_tempsalaryid = value; }
		}

		string newid;
		public string NewID
		{
			get
			{
				// A preset key is returned once and then cleared, so the next get goes back to
				// GetNewId; each get without a preset calls GetNewId again.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_tempsalary");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自TempSalaryEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			TempSalaryEnColumn.TEMPSALARYID,
			TempSalaryEnColumn.EMPLOYEEID,
			TempSalaryEnColumn.ACCOUNTID,
			TempSalaryEnColumn.SALARYDATE,
			TempSalaryEnColumn.COL00,
			TempSalaryEnColumn.COL01,
			TempSalaryEnColumn.COL02,
			TempSalaryEnColumn.COL03,
			TempSalaryEnColumn.COL04,
			TempSalaryEnColumn.COL05,
			TempSalaryEnColumn.COL06,
			TempSalaryEnColumn.COL07,
			TempSalaryEnColumn.COL08,
			TempSalaryEnColumn.COL09,
			TempSalaryEnColumn.COL10,
			TempSalaryEnColumn.COL11,
			TempSalaryEnColumn.COL12,
			TempSalaryEnColumn.COL13,
			TempSalaryEnColumn.COL14,
			TempSalaryEnColumn.COL15,
			TempSalaryEnColumn.COL16,
			TempSalaryEnColumn.COL17,
			TempSalaryEnColumn.COL18,
			TempSalaryEnColumn.COL19,
			TempSalaryEnColumn.COL20,
			TempSalaryEnColumn.COL21,
			TempSalaryEnColumn.COL22,
			TempSalaryEnColumn.COL23,
			TempSalaryEnColumn.COL24,
			TempSalaryEnColumn.COL25,
			TempSalaryEnColumn.COL26,
			TempSalaryEnColumn.COL27,
			TempSalaryEnColumn.COL28,
			TempSalaryEnColumn.COL29,
			TempSalaryEnColumn.COL30,
			TempSalaryEnColumn.COL31,
			TempSalaryEnColumn.COL32,
			TempSalaryEnColumn.COL33,
			TempSalaryEnColumn.COL34,
			TempSalaryEnColumn.COL35,
			TempSalaryEnColumn.COL36,
			TempSalaryEnColumn.COL37,
			TempSalaryEnColumn.COL38,
			TempSalaryEnColumn.COL39,
			TempSalaryEnColumn.COL40,
			TempSalaryEnColumn.COL41,
			TempSalaryEnColumn.COL42,
			TempSalaryEnColumn.COL43,
			TempSalaryEnColumn.COL44,
			TempSalaryEnColumn.COL45,
			TempSalaryEnColumn.COL46,
			TempSalaryEnColumn.COL47,
			TempSalaryEnColumn.COL48,
			TempSalaryEnColumn.COL49,
			TempSalaryEnColumn.COL50,
			TempSalaryEnColumn.COL51,
			TempSalaryEnColumn.COL52,
			TempSalaryEnColumn.COL53,
			TempSalaryEnColumn.COL54,
			TempSalaryEnColumn.COL55,
			TempSalaryEnColumn.COL56,
			TempSalaryEnColumn.COL57,
			TempSalaryEnColumn.COL58,
			TempSalaryEnColumn.COL59,
			TempSalaryEnColumn.TOTAL,
			TempSalaryEnColumn.STATUS,
			TempSalaryEnColumn.DESCRIPTION,
			TempSalaryEnColumn.DEPTID
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// The select list order fixes the indexes Retrieve uses and the names the caption
				// block looks up; adding or moving a column means changing all three.
				string strQuery = "SELECT tempsalaryid,employeeid,accountid,salarydate,col00,col01,col02,col03,col04,col05,col06,col07,col08,col09,col10,col11,col12,col13,col14,col15,col16,col17,col18,col19,col20,col21,col22,col23,col24,col25,col26,col27,col28,col29,col30,col31,col32,col33,col34,col35,col36,col37,col38,col39,col40,col41,col42,col43,col44,col45,col46,col47,col48,col49,col50,col51,col52,col53,col54,col55,col56,col57,col58,col59,total,status,description,deptid FROM t_tempsalary";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_tempsalary");
				// Each caption is set to the column's own name; a name missing from the result
				// makes the indexer yield null and the line throw, which the catch reports while
				// dv is still returned.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["tempsalaryid"].Caption = "tempsalaryid";
					dv.Table.Columns["employeeid"].Caption = "employeeid";
					dv.Table.Columns["accountid"].Caption = "accountid";
					dv.Table.Columns["salarydate"].Caption = "salarydate";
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
					dv.Table.Columns["total"].Caption = "total";
					dv.Table.Columns["status"].Caption = "status";
					dv.Table.Columns["description"].Caption = "description";
					dv.Table.Columns["deptid"].Caption = "deptid";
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
				string strQry = "SELECT tempsalaryid,employeeid,accountid,salarydate,col00,col01,col02,col03,col04,col05,col06,col07,col08,col09,col10,col11,col12,col13,col14,col15,col16,col17,col18,col19,col20,col21,col22,col23,col24,col25,col26,col27,col28,col29,col30,col31,col32,col33,col34,col35,col36,col37,col38,col39,col40,col41,col42,col43,col44,col45,col46,col47,col48,col49,col50,col51,col52,col53,col54,col55,col56,col57,col58,col59,total,status,description,deptid FROM t_tempsalary WHERE tempsalaryid=@tempsalaryid";
				// A null or empty key binds as NULL, which tempsalaryid=NULL never matches, so
				// Retrieve returns false and keeps the current property values.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("tempsalaryid", TEMPSALARYID) });
				if (objs != null)
				{
					// DBNull turns into "" through ToString, so every property is non-null
					// afterwards and a later Update sends all 68 columns, the empty ones as NULL.
					TEMPSALARYID = objs[0].ToString();
					EMPLOYEEID = objs[1].ToString();
					ACCOUNTID = objs[2].ToString();
					SALARYDATE = objs[3].ToString();
					// The numbered columns start at index 4, after the id, employee, account and
					// date; e.g. COL10 reads objs[14].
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
					// Index 64 is the first column after col59; a column inserted into the select
					// list shifts every index from there on.
					TOTAL = objs[64].ToString();
					STATUS = objs[65].ToString();
					DESCRIPTION = objs[66].ToString();
					DEPTID = objs[67].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_tempsalary";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				// No WHERE clause is added for a null or empty strWhere, so the count then covers
				// the whole table.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// Convert.ToInt32 on the text form of the count; a failure there is caught and
				// also gives -1.
				if (objs != null)
					return Convert.ToInt32(objs[0].ToString());
			}
			catch (Exception e)
			{
				ProcessException("根据条件检索记录数失败", e.Message);
			}
			// -1 marks a failed query or a missing record, never a real count.
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// With a null or empty key no statement runs and false is returned without any report.
			if (TEMPSALARYID != null && TEMPSALARYID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_tempsalary WHERE tempsalaryid=@tempsalaryid", new IDataParameter[] { Param("tempsalaryid", TEMPSALARYID) });
					// True only says the statement ran; a key that matches no row still returns
					// true.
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
				// A null or empty strWhere leaves the statement without WHERE, so every row of
				// t_tempsalary is removed.
				string strDel = "DELETE FROM t_tempsalary";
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
			// A key that is null, empty or only spaces sends the call to Insert, which assigns a
			// new key.
			if (TEMPSALARYID == null || TEMPSALARYID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// A null property leaves its column untouched; a "" property is bound as NULL and
			// clears it.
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
			// The numbered columns follow the same rule in order col00 to col59, so the SET list
			// keeps the table's column order.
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
			// The four trailing columns are checked last, matching their place after col59 in the
			// select list.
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
			// The key parameter is added last, after every SET parameter, and serves both the SET
			// and the WHERE placeholder.
			alParam.Add(Param("tempsalaryid", TEMPSALARYID));
			// Because the key is first set to itself, the SET list is never empty and every
			// optional field starts with a comma; e.g. EMPLOYEEID "E1" and COL05 "" with all else
			// null give SET tempsalaryid=@tempsalaryid,employeeid=@employeeid,col05=@col05,
			// writing col05 as NULL.
			string strUpdate = "UPDATE t_tempsalary SET tempsalaryid=@tempsalaryid" + strSet + " WHERE tempsalaryid=@tempsalaryid";
			try
			{
				// The ArrayList is copied into a typed IDataParameter array because ExecNonQuery
				// takes one.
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
			// Any existing key is overwritten by NewID, so calling Insert on a retrieved row
			// creates a second row; the new key stays in TEMPSALARYID.
			TEMPSALARYID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_tempsalary(tempsalaryid";
			string strValues = ") VALUES (@tempsalaryid";
			// The key column is always written; the other columns are added only when their
			// property is non-null.
			alParam.Add(Param("tempsalaryid", TEMPSALARYID));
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
			// Each numbered column adds its name, its placeholder and its parameter together, so
			// the three lists stay the same length.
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
			// DEPTID is the last optional column; after it the statement is closed in the
			// ExecNonQuery call.
			if (DEPTID != null)
			{
				strInsert += ",deptid";
				strValues += ",@deptid";
				alParam.Add(Param("deptid", DEPTID));
			}
			try
			{
				// e.g. with EMPLOYEEID and COL10 set and all else null, the statement is INSERT
				// INTO t_tempsalary(tempsalaryid,employeeid,col10) VALUES
				// (@tempsalaryid,@employeeid,@col10) with three parameters.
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
			// A DBNull key cell reads as "" and so also gets a key; writing it into the row makes
			// the generated key visible in the caller's view.
			if (row["tempsalaryid"] == null || row["tempsalaryid"].ToString().Length == 0)
				row["tempsalaryid"] = NewID;
			// The column list and the placeholders both come from alColumn in one order, so each
			// value lines up with its column.
			string strSql = "INSERT INTO t_tempsalary (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Cell text is trimmed before binding, so blank or all-space cells are stored as
				// NULL.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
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
				// A name the table lacks makes the column indexer yield null, so only columns
				// present in the view are kept, in AllColumns order and lower-cased to match the
				// parameter names.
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
				// The column list comes from the view's table once and serves every row of the
				// three passes.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Modified rows are written first, then added rows, then deleted ones; each pass
				// sets RowStateFilter and walks dv up to the Count for that filter.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Modified rows without a key are skipped, not inserted.
					if (dv[i]["tempsalaryid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_tempsalary SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							// All columns the view carries are written whether they changed or
							// not; e.g. with tempsalaryid and col00 present the statement is
							// UPDATE t_tempsalary SET tempsalaryid=@tempsalaryid,col00=@col00
							// WHERE tempsalaryid=@keyid.
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// @keyid holds the row's current key value and is the one extra slot
						// counted in the array size.
						parameters[alColumn.Count] = Param("keyid", dv[i]["tempsalaryid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE tempsalaryid=@keyid", parameters);
					}
				}

				// Added rows go through InsertRow, which gives each row without a key a new one
				// before writing it.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Under the Deleted filter the row view reads original values, so the removed
					// row's key is still readable; afterwards TEMPSALARYID holds the last deleted
					// key.
					IDValue = dv[i]["tempsalaryid"].ToString();
					// Delete reports its own exceptions through ProcessException and returns
					// false, and that result is not checked here, so the loop moves on to the next
					// row.
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// An exception from any pass lands here and ends the whole batch; keys InsertRow
				// already wrote into added rows remain in dv.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Runs on both paths, so dv is handed back showing its current rows rather than the
			// last pass's filter.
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
				// All rows the view exposes under its present filter are inserted, regardless of
				// row state; keys are generated only for rows whose key cell is empty.
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bInsert = true;
			}
			catch (Exception e)
			{
				// A failure on any row ends the batch here, and the method returns false.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return bInsert;
		}
	}
}
