/*
 * Maps one row of table t_attmonthreport onto an object of string properties and runs its reads
 * and writes through DBAccessFactory.GetDBAccess(null). Three lists share one 107-column order:
 * arrColumns holds the database names, arrCaptions the display captions, and GetValues/SetValues
 * the property values, so index i means the same column in each. The single-record methods
 * Retrieve, Update, Insert and Delete use the properties, with ATTMONTHREPORTID as the key, while
 * the condition methods put the caller's WHERE text into the SQL. UpdateRows and InsertRows write
 * a DataView's pending rows inside one transaction. The query and write methods catch exceptions
 * from their database work and pass them to ProcessException, which raises FireBusinessError
 * (wired to Log.AddLog by the constructor), so callers get false, null or -1 instead of an
 * exception.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 考勤月报(t_attmonthreport)的基本业务对象
	/// </summary>
	public class DefaultAttMonthReportBO : att.business.bi.DefaultAttMonthReportBI
	{
		#region 基本业务方法
		/// <summary>
		/// Key of the current record; the ATTMONTHREPORTID and IDValue properties both read and
		/// write this one field.
		/// </summary>
		private string attmonthreportid;
		private string employeeid;
		private string workmonth;
		private string startdate;
		private string enddate;
		/// <summary>
		/// att00 to att49 hold column values as strings; SetValues fills them with ToString of
		/// whatever the database returned, so no type is checked here.
		/// </summary>
		private string att00;
		private string att01;
		private string att02;
		private string att03;
		private string att04;
		private string att05;
		private string att06;
		private string att07;
		private string att08;
		private string att09;
		private string att10;
		private string att11;
		private string att12;
		private string att13;
		private string att14;
		private string att15;
		private string att16;
		private string att17;
		private string att18;
		private string att19;
		private string att20;
		private string att21;
		private string att22;
		private string att23;
		private string att24;
		private string att25;
		private string att26;
		private string att27;
		private string att28;
		private string att29;
		private string att30;
		private string att31;
		private string att32;
		private string att33;
		private string att34;
		private string att35;
		private string att36;
		private string att37;
		private string att38;
		private string att39;
		private string att40;
		private string att41;
		private string att42;
		private string att43;
		private string att44;
		private string att45;
		private string att46;
		private string att47;
		private string att48;
		private string att49;
		/// <summary>
		/// attstring00 to attstring09 come next in the column order, before status and description,
		/// and that order is the same in arrColumns, arrCaptions, GetValues and SetValues.
		/// </summary>
		private string attstring00;
		private string attstring01;
		private string attstring02;
		private string attstring03;
		private string attstring04;
		private string attstring05;
		private string attstring06;
		private string attstring07;
		private string attstring08;
		private string attstring09;
		/// <summary>
		/// status and description sit between attstring09 and att50, at indexes 65 and 66 of every
		/// column list; moving them in one list but not the others would shift each later column.
		/// </summary>
		private string status;
		private string description;
		/// <summary>
		/// att50 to att59 take indexes 67 to 76 in the column lists.
		/// </summary>
		private string att50;
		private string att51;
		private string att52;
		private string att53;
		private string att54;
		private string att55;
		private string att56;
		private string att57;
		private string att58;
		private string att59;
		/// <summary>
		/// attstring10 to attstring39 take the last indexes, 77 to 106; attstring39 at 106 gives
		/// 107 columns in all.
		/// </summary>
		private string attstring10;
		private string attstring11;
		private string attstring12;
		private string attstring13;
		private string attstring14;
		private string attstring15;
		private string attstring16;
		private string attstring17;
		private string attstring18;
		private string attstring19;
		private string attstring20;
		private string attstring21;
		private string attstring22;
		private string attstring23;
		private string attstring24;
		private string attstring25;
		private string attstring26;
		private string attstring27;
		private string attstring28;
		private string attstring29;
		private string attstring30;
		private string attstring31;
		private string attstring32;
		private string attstring33;
		private string attstring34;
		private string attstring35;
		private string attstring36;
		private string attstring37;
		private string attstring38;
		private string attstring39;

		/// <summary>
		/// One-use key for the next Insert: the NewID getter returns it once and then clears it.
		/// </summary>
		private string newid;

		/// <summary>
		/// Defaults to true, so QueryByCondition sets the captions from arrCaptions unless a caller
		/// turns this off.
		/// </summary>
		private bool bChinese = true;

		/// <summary>
		/// 字段名
		/// </summary>
		private static readonly string[] arrColumns = new string[] {
			AttMonthReportEnColumn.ATTMONTHREPORTID,
			AttMonthReportEnColumn.EMPLOYEEID,
			AttMonthReportEnColumn.WORKMONTH,
			AttMonthReportEnColumn.STARTDATE,
			AttMonthReportEnColumn.ENDDATE,
			AttMonthReportEnColumn.ATT00,
			AttMonthReportEnColumn.ATT01,
			AttMonthReportEnColumn.ATT02,
			AttMonthReportEnColumn.ATT03,
			AttMonthReportEnColumn.ATT04,
			AttMonthReportEnColumn.ATT05,
			AttMonthReportEnColumn.ATT06,
			AttMonthReportEnColumn.ATT07,
			AttMonthReportEnColumn.ATT08,
			AttMonthReportEnColumn.ATT09,
			AttMonthReportEnColumn.ATT10,
			AttMonthReportEnColumn.ATT11,
			AttMonthReportEnColumn.ATT12,
			AttMonthReportEnColumn.ATT13,
			AttMonthReportEnColumn.ATT14,
			AttMonthReportEnColumn.ATT15,
			AttMonthReportEnColumn.ATT16,
			AttMonthReportEnColumn.ATT17,
			AttMonthReportEnColumn.ATT18,
			AttMonthReportEnColumn.ATT19,
			AttMonthReportEnColumn.ATT20,
			AttMonthReportEnColumn.ATT21,
			AttMonthReportEnColumn.ATT22,
			AttMonthReportEnColumn.ATT23,
			AttMonthReportEnColumn.ATT24,
			AttMonthReportEnColumn.ATT25,
			AttMonthReportEnColumn.ATT26,
			AttMonthReportEnColumn.ATT27,
			AttMonthReportEnColumn.ATT28,
			AttMonthReportEnColumn.ATT29,
			AttMonthReportEnColumn.ATT30,
			AttMonthReportEnColumn.ATT31,
			AttMonthReportEnColumn.ATT32,
			AttMonthReportEnColumn.ATT33,
			AttMonthReportEnColumn.ATT34,
			AttMonthReportEnColumn.ATT35,
			AttMonthReportEnColumn.ATT36,
			AttMonthReportEnColumn.ATT37,
			AttMonthReportEnColumn.ATT38,
			AttMonthReportEnColumn.ATT39,
			AttMonthReportEnColumn.ATT40,
			AttMonthReportEnColumn.ATT41,
			AttMonthReportEnColumn.ATT42,
			AttMonthReportEnColumn.ATT43,
			AttMonthReportEnColumn.ATT44,
			AttMonthReportEnColumn.ATT45,
			AttMonthReportEnColumn.ATT46,
			AttMonthReportEnColumn.ATT47,
			AttMonthReportEnColumn.ATT48,
			AttMonthReportEnColumn.ATT49,
			AttMonthReportEnColumn.ATTSTRING00,
			AttMonthReportEnColumn.ATTSTRING01,
			AttMonthReportEnColumn.ATTSTRING02,
			AttMonthReportEnColumn.ATTSTRING03,
			AttMonthReportEnColumn.ATTSTRING04,
			AttMonthReportEnColumn.ATTSTRING05,
			AttMonthReportEnColumn.ATTSTRING06,
			AttMonthReportEnColumn.ATTSTRING07,
			AttMonthReportEnColumn.ATTSTRING08,
			AttMonthReportEnColumn.ATTSTRING09,
			AttMonthReportEnColumn.STATUS,
			AttMonthReportEnColumn.DESCRIPTION,
			AttMonthReportEnColumn.ATT50,
			AttMonthReportEnColumn.ATT51,
			AttMonthReportEnColumn.ATT52,
			AttMonthReportEnColumn.ATT53,
			AttMonthReportEnColumn.ATT54,
			AttMonthReportEnColumn.ATT55,
			AttMonthReportEnColumn.ATT56,
			AttMonthReportEnColumn.ATT57,
			AttMonthReportEnColumn.ATT58,
			AttMonthReportEnColumn.ATT59,
			AttMonthReportEnColumn.ATTSTRING10,
			AttMonthReportEnColumn.ATTSTRING11,
			AttMonthReportEnColumn.ATTSTRING12,
			AttMonthReportEnColumn.ATTSTRING13,
			AttMonthReportEnColumn.ATTSTRING14,
			AttMonthReportEnColumn.ATTSTRING15,
			AttMonthReportEnColumn.ATTSTRING16,
			AttMonthReportEnColumn.ATTSTRING17,
			AttMonthReportEnColumn.ATTSTRING18,
			AttMonthReportEnColumn.ATTSTRING19,
			AttMonthReportEnColumn.ATTSTRING20,
			AttMonthReportEnColumn.ATTSTRING21,
			AttMonthReportEnColumn.ATTSTRING22,
			AttMonthReportEnColumn.ATTSTRING23,
			AttMonthReportEnColumn.ATTSTRING24,
			AttMonthReportEnColumn.ATTSTRING25,
			AttMonthReportEnColumn.ATTSTRING26,
			AttMonthReportEnColumn.ATTSTRING27,
			AttMonthReportEnColumn.ATTSTRING28,
			AttMonthReportEnColumn.ATTSTRING29,
			AttMonthReportEnColumn.ATTSTRING30,
			AttMonthReportEnColumn.ATTSTRING31,
			AttMonthReportEnColumn.ATTSTRING32,
			AttMonthReportEnColumn.ATTSTRING33,
			AttMonthReportEnColumn.ATTSTRING34,
			AttMonthReportEnColumn.ATTSTRING35,
			AttMonthReportEnColumn.ATTSTRING36,
			AttMonthReportEnColumn.ATTSTRING37,
			AttMonthReportEnColumn.ATTSTRING38,
			AttMonthReportEnColumn.ATTSTRING39
		};

		/// <summary>
		/// 字段中文名
		/// </summary>
		private static readonly string[] arrCaptions = new string[] {
			AttMonthReportCnColumn.ATTMONTHREPORTID,
			AttMonthReportCnColumn.EMPLOYEEID,
			AttMonthReportCnColumn.WORKMONTH,
			AttMonthReportCnColumn.STARTDATE,
			AttMonthReportCnColumn.ENDDATE,
			AttMonthReportCnColumn.ATT00,
			AttMonthReportCnColumn.ATT01,
			AttMonthReportCnColumn.ATT02,
			AttMonthReportCnColumn.ATT03,
			AttMonthReportCnColumn.ATT04,
			AttMonthReportCnColumn.ATT05,
			AttMonthReportCnColumn.ATT06,
			AttMonthReportCnColumn.ATT07,
			AttMonthReportCnColumn.ATT08,
			AttMonthReportCnColumn.ATT09,
			AttMonthReportCnColumn.ATT10,
			AttMonthReportCnColumn.ATT11,
			AttMonthReportCnColumn.ATT12,
			AttMonthReportCnColumn.ATT13,
			AttMonthReportCnColumn.ATT14,
			AttMonthReportCnColumn.ATT15,
			AttMonthReportCnColumn.ATT16,
			AttMonthReportCnColumn.ATT17,
			AttMonthReportCnColumn.ATT18,
			AttMonthReportCnColumn.ATT19,
			AttMonthReportCnColumn.ATT20,
			AttMonthReportCnColumn.ATT21,
			AttMonthReportCnColumn.ATT22,
			AttMonthReportCnColumn.ATT23,
			AttMonthReportCnColumn.ATT24,
			AttMonthReportCnColumn.ATT25,
			AttMonthReportCnColumn.ATT26,
			AttMonthReportCnColumn.ATT27,
			AttMonthReportCnColumn.ATT28,
			AttMonthReportCnColumn.ATT29,
			AttMonthReportCnColumn.ATT30,
			AttMonthReportCnColumn.ATT31,
			AttMonthReportCnColumn.ATT32,
			AttMonthReportCnColumn.ATT33,
			AttMonthReportCnColumn.ATT34,
			AttMonthReportCnColumn.ATT35,
			AttMonthReportCnColumn.ATT36,
			AttMonthReportCnColumn.ATT37,
			AttMonthReportCnColumn.ATT38,
			AttMonthReportCnColumn.ATT39,
			AttMonthReportCnColumn.ATT40,
			AttMonthReportCnColumn.ATT41,
			AttMonthReportCnColumn.ATT42,
			AttMonthReportCnColumn.ATT43,
			AttMonthReportCnColumn.ATT44,
			AttMonthReportCnColumn.ATT45,
			AttMonthReportCnColumn.ATT46,
			AttMonthReportCnColumn.ATT47,
			AttMonthReportCnColumn.ATT48,
			AttMonthReportCnColumn.ATT49,
			AttMonthReportCnColumn.ATTSTRING00,
			AttMonthReportCnColumn.ATTSTRING01,
			AttMonthReportCnColumn.ATTSTRING02,
			AttMonthReportCnColumn.ATTSTRING03,
			AttMonthReportCnColumn.ATTSTRING04,
			AttMonthReportCnColumn.ATTSTRING05,
			AttMonthReportCnColumn.ATTSTRING06,
			AttMonthReportCnColumn.ATTSTRING07,
			AttMonthReportCnColumn.ATTSTRING08,
			AttMonthReportCnColumn.ATTSTRING09,
			AttMonthReportCnColumn.STATUS,
			AttMonthReportCnColumn.DESCRIPTION,
			AttMonthReportCnColumn.ATT50,
			AttMonthReportCnColumn.ATT51,
			AttMonthReportCnColumn.ATT52,
			AttMonthReportCnColumn.ATT53,
			AttMonthReportCnColumn.ATT54,
			AttMonthReportCnColumn.ATT55,
			AttMonthReportCnColumn.ATT56,
			AttMonthReportCnColumn.ATT57,
			AttMonthReportCnColumn.ATT58,
			AttMonthReportCnColumn.ATT59,
			AttMonthReportCnColumn.ATTSTRING10,
			AttMonthReportCnColumn.ATTSTRING11,
			AttMonthReportCnColumn.ATTSTRING12,
			AttMonthReportCnColumn.ATTSTRING13,
			AttMonthReportCnColumn.ATTSTRING14,
			AttMonthReportCnColumn.ATTSTRING15,
			AttMonthReportCnColumn.ATTSTRING16,
			AttMonthReportCnColumn.ATTSTRING17,
			AttMonthReportCnColumn.ATTSTRING18,
			AttMonthReportCnColumn.ATTSTRING19,
			AttMonthReportCnColumn.ATTSTRING20,
			AttMonthReportCnColumn.ATTSTRING21,
			AttMonthReportCnColumn.ATTSTRING22,
			AttMonthReportCnColumn.ATTSTRING23,
			AttMonthReportCnColumn.ATTSTRING24,
			AttMonthReportCnColumn.ATTSTRING25,
			AttMonthReportCnColumn.ATTSTRING26,
			AttMonthReportCnColumn.ATTSTRING27,
			AttMonthReportCnColumn.ATTSTRING28,
			AttMonthReportCnColumn.ATTSTRING29,
			AttMonthReportCnColumn.ATTSTRING30,
			AttMonthReportCnColumn.ATTSTRING31,
			AttMonthReportCnColumn.ATTSTRING32,
			AttMonthReportCnColumn.ATTSTRING33,
			AttMonthReportCnColumn.ATTSTRING34,
			AttMonthReportCnColumn.ATTSTRING35,
			AttMonthReportCnColumn.ATTSTRING36,
			AttMonthReportCnColumn.ATTSTRING37,
			AttMonthReportCnColumn.ATTSTRING38,
			AttMonthReportCnColumn.ATTSTRING39
		};

		/// <summary>
		/// Raised by ProcessException with the error message and the operation text.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		#region 构造函数
		/// <summary>
		/// A new object holds only null properties; Retrieve or the setters must fill it before
		/// Update or Delete can act on a record.
		/// </summary>
		public DefaultAttMonthReportBO()
		{
			// Subscribing here gives the event a handler when ProcessException invokes it, and
			// that handler logs each failure.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		#endregion

		/// <summary>
		/// 处理在中间层发生的异常
		/// </summary>
		/// <param name="strOperateInfo">发生异常时的操作</param>
		/// <param name="strErrMsg">异常信息</param>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// Each catch block in this class calls this with a fixed operation text and the
			// exception message; the handlers run on the calling thread before the method returns
			// its failure value.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// 处理错误的方法
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only ErrMsg goes to the log; the operation text in e is not written by this handler.
			Log.AddLog(e.ErrMsg);
		}

		#region 属性区

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTMONTHREPORTID
		/// </summary>
		public string ATTMONTHREPORTID
		{
			// Setting this selects which row Retrieve, Update and Delete act on; Insert replaces
			// it with a NewID value.
			get{ return attmonthreportid; }
			set{ attmonthreportid = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=EMPLOYEEID
		/// </summary>
		public string EMPLOYEEID
		{
			get{ return employeeid; }
			set{ employeeid = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=WORKMONTH
		/// </summary>
		public string WORKMONTH
		{
			get{ return workmonth; }
			set{ workmonth = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=STARTDATE
		/// </summary>
		public string STARTDATE
		{
			get{ return startdate; }
			set{ startdate = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ENDDATE
		/// </summary>
		public string ENDDATE
		{
			get{ return enddate; }
			set{ enddate = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT00
		/// </summary>
		public string ATT00
		{
			// The ATT and ATTSTRING properties below pass values straight to their fields; null
			// marks a column that Update and Insert leave out, while an empty string is written as
			// NULL.
			get{ return att00; }
			set{ att00 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT01
		/// </summary>
		public string ATT01
		{
			get{ return att01; }
			set{ att01 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT02
		/// </summary>
		public string ATT02
		{
			get{ return att02; }
			set{ att02 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT03
		/// </summary>
		public string ATT03
		{
			get{ return att03; }
			set{ att03 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT04
		/// </summary>
		public string ATT04
		{
			get{ return att04; }
			set{ att04 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT05
		/// </summary>
		public string ATT05
		{
			get{ return att05; }
			set{ att05 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT06
		/// </summary>
		public string ATT06
		{
			get{ return att06; }
			set{ att06 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT07
		/// </summary>
		public string ATT07
		{
			get{ return att07; }
			set{ att07 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT08
		/// </summary>
		public string ATT08
		{
			get{ return att08; }
			set{ att08 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT09
		/// </summary>
		public string ATT09
		{
			get{ return att09; }
			set{ att09 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT10
		/// </summary>
		public string ATT10
		{
			get{ return att10; }
			set{ att10 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT11
		/// </summary>
		public string ATT11
		{
			get{ return att11; }
			set{ att11 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT12
		/// </summary>
		public string ATT12
		{
			get{ return att12; }
			set{ att12 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT13
		/// </summary>
		public string ATT13
		{
			get{ return att13; }
			set{ att13 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT14
		/// </summary>
		public string ATT14
		{
			get{ return att14; }
			set{ att14 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT15
		/// </summary>
		public string ATT15
		{
			get{ return att15; }
			set{ att15 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT16
		/// </summary>
		public string ATT16
		{
			get{ return att16; }
			set{ att16 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT17
		/// </summary>
		public string ATT17
		{
			get{ return att17; }
			set{ att17 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT18
		/// </summary>
		public string ATT18
		{
			get{ return att18; }
			set{ att18 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT19
		/// </summary>
		public string ATT19
		{
			get{ return att19; }
			set{ att19 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT20
		/// </summary>
		public string ATT20
		{
			get{ return att20; }
			set{ att20 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT21
		/// </summary>
		public string ATT21
		{
			get{ return att21; }
			set{ att21 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT22
		/// </summary>
		public string ATT22
		{
			get{ return att22; }
			set{ att22 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT23
		/// </summary>
		public string ATT23
		{
			get{ return att23; }
			set{ att23 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT24
		/// </summary>
		public string ATT24
		{
			get{ return att24; }
			set{ att24 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT25
		/// </summary>
		public string ATT25
		{
			get{ return att25; }
			set{ att25 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT26
		/// </summary>
		public string ATT26
		{
			get{ return att26; }
			set{ att26 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT27
		/// </summary>
		public string ATT27
		{
			get{ return att27; }
			set{ att27 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT28
		/// </summary>
		public string ATT28
		{
			get{ return att28; }
			set{ att28 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT29
		/// </summary>
		public string ATT29
		{
			get{ return att29; }
			set{ att29 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT30
		/// </summary>
		public string ATT30
		{
			get{ return att30; }
			set{ att30 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT31
		/// </summary>
		public string ATT31
		{
			get{ return att31; }
			set{ att31 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT32
		/// </summary>
		public string ATT32
		{
			get{ return att32; }
			set{ att32 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT33
		/// </summary>
		public string ATT33
		{
			get{ return att33; }
			set{ att33 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT34
		/// </summary>
		public string ATT34
		{
			get{ return att34; }
			set{ att34 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT35
		/// </summary>
		public string ATT35
		{
			get{ return att35; }
			set{ att35 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT36
		/// </summary>
		public string ATT36
		{
			get{ return att36; }
			set{ att36 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT37
		/// </summary>
		public string ATT37
		{
			get{ return att37; }
			set{ att37 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT38
		/// </summary>
		public string ATT38
		{
			get{ return att38; }
			set{ att38 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT39
		/// </summary>
		public string ATT39
		{
			get{ return att39; }
			set{ att39 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT40
		/// </summary>
		public string ATT40
		{
			get{ return att40; }
			set{ att40 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT41
		/// </summary>
		public string ATT41
		{
			get{ return att41; }
			set{ att41 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT42
		/// </summary>
		public string ATT42
		{
			get{ return att42; }
			set{ att42 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT43
		/// </summary>
		public string ATT43
		{
			get{ return att43; }
			set{ att43 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT44
		/// </summary>
		public string ATT44
		{
			get{ return att44; }
			set{ att44 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT45
		/// </summary>
		public string ATT45
		{
			get{ return att45; }
			set{ att45 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT46
		/// </summary>
		public string ATT46
		{
			get{ return att46; }
			set{ att46 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT47
		/// </summary>
		public string ATT47
		{
			get{ return att47; }
			set{ att47 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT48
		/// </summary>
		public string ATT48
		{
			get{ return att48; }
			set{ att48 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT49
		/// </summary>
		public string ATT49
		{
			get{ return att49; }
			set{ att49 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING00
		/// </summary>
		public string ATTSTRING00
		{
			get{ return attstring00; }
			set{ attstring00 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING01
		/// </summary>
		public string ATTSTRING01
		{
			get{ return attstring01; }
			set{ attstring01 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING02
		/// </summary>
		public string ATTSTRING02
		{
			get{ return attstring02; }
			set{ attstring02 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING03
		/// </summary>
		public string ATTSTRING03
		{
			get{ return attstring03; }
			set{ attstring03 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING04
		/// </summary>
		public string ATTSTRING04
		{
			get{ return attstring04; }
			set{ attstring04 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING05
		/// </summary>
		public string ATTSTRING05
		{
			get{ return attstring05; }
			set{ attstring05 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING06
		/// </summary>
		public string ATTSTRING06
		{
			get{ return attstring06; }
			set{ attstring06 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING07
		/// </summary>
		public string ATTSTRING07
		{
			get{ return attstring07; }
			set{ attstring07 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING08
		/// </summary>
		public string ATTSTRING08
		{
			get{ return attstring08; }
			set{ attstring08 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING09
		/// </summary>
		public string ATTSTRING09
		{
			get{ return attstring09; }
			set{ attstring09 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=STATUS
		/// </summary>
		public string STATUS
		{
			// STATUS and DESCRIPTION follow the same null and empty-string rules as the other
			// properties.
			get{ return status; }
			set{ status = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=DESCRIPTION
		/// </summary>
		public string DESCRIPTION
		{
			get{ return description; }
			set{ description = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT50
		/// </summary>
		public string ATT50
		{
			get{ return att50; }
			set{ att50 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT51
		/// </summary>
		public string ATT51
		{
			get{ return att51; }
			set{ att51 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT52
		/// </summary>
		public string ATT52
		{
			get{ return att52; }
			set{ att52 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT53
		/// </summary>
		public string ATT53
		{
			get{ return att53; }
			set{ att53 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT54
		/// </summary>
		public string ATT54
		{
			get{ return att54; }
			set{ att54 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT55
		/// </summary>
		public string ATT55
		{
			get{ return att55; }
			set{ att55 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT56
		/// </summary>
		public string ATT56
		{
			get{ return att56; }
			set{ att56 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT57
		/// </summary>
		public string ATT57
		{
			get{ return att57; }
			set{ att57 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT58
		/// </summary>
		public string ATT58
		{
			get{ return att58; }
			set{ att58 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT59
		/// </summary>
		public string ATT59
		{
			get{ return att59; }
			set{ att59 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING10
		/// </summary>
		public string ATTSTRING10
		{
			get{ return attstring10; }
			set{ attstring10 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING11
		/// </summary>
		public string ATTSTRING11
		{
			get{ return attstring11; }
			set{ attstring11 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING12
		/// </summary>
		public string ATTSTRING12
		{
			get{ return attstring12; }
			set{ attstring12 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING13
		/// </summary>
		public string ATTSTRING13
		{
			get{ return attstring13; }
			set{ attstring13 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING14
		/// </summary>
		public string ATTSTRING14
		{
			get{ return attstring14; }
			set{ attstring14 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING15
		/// </summary>
		public string ATTSTRING15
		{
			get{ return attstring15; }
			set{ attstring15 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING16
		/// </summary>
		public string ATTSTRING16
		{
			get{ return attstring16; }
			set{ attstring16 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING17
		/// </summary>
		public string ATTSTRING17
		{
			get{ return attstring17; }
			set{ attstring17 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING18
		/// </summary>
		public string ATTSTRING18
		{
			get{ return attstring18; }
			set{ attstring18 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING19
		/// </summary>
		public string ATTSTRING19
		{
			get{ return attstring19; }
			set{ attstring19 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING20
		/// </summary>
		public string ATTSTRING20
		{
			get{ return attstring20; }
			set{ attstring20 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING21
		/// </summary>
		public string ATTSTRING21
		{
			get{ return attstring21; }
			set{ attstring21 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING22
		/// </summary>
		public string ATTSTRING22
		{
			get{ return attstring22; }
			set{ attstring22 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING23
		/// </summary>
		public string ATTSTRING23
		{
			get{ return attstring23; }
			set{ attstring23 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING24
		/// </summary>
		public string ATTSTRING24
		{
			get{ return attstring24; }
			set{ attstring24 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING25
		/// </summary>
		public string ATTSTRING25
		{
			get{ return attstring25; }
			set{ attstring25 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING26
		/// </summary>
		public string ATTSTRING26
		{
			get{ return attstring26; }
			set{ attstring26 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING27
		/// </summary>
		public string ATTSTRING27
		{
			get{ return attstring27; }
			set{ attstring27 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING28
		/// </summary>
		public string ATTSTRING28
		{
			get{ return attstring28; }
			set{ attstring28 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING29
		/// </summary>
		public string ATTSTRING29
		{
			get{ return attstring29; }
			set{ attstring29 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING30
		/// </summary>
		public string ATTSTRING30
		{
			get{ return attstring30; }
			set{ attstring30 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING31
		/// </summary>
		public string ATTSTRING31
		{
			get{ return attstring31; }
			set{ attstring31 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING32
		/// </summary>
		public string ATTSTRING32
		{
			get{ return attstring32; }
			set{ attstring32 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING33
		/// </summary>
		public string ATTSTRING33
		{
			get{ return attstring33; }
			set{ attstring33 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING34
		/// </summary>
		public string ATTSTRING34
		{
			get{ return attstring34; }
			set{ attstring34 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING35
		/// </summary>
		public string ATTSTRING35
		{
			get{ return attstring35; }
			set{ attstring35 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING36
		/// </summary>
		public string ATTSTRING36
		{
			get{ return attstring36; }
			set{ attstring36 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING37
		/// </summary>
		public string ATTSTRING37
		{
			get{ return attstring37; }
			set{ attstring37 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING38
		/// </summary>
		public string ATTSTRING38
		{
			get{ return attstring38; }
			set{ attstring38 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTSTRING39
		/// </summary>
		public string ATTSTRING39
		{
			get{ return attstring39; }
			set{ attstring39 = value; }
		}

		#endregion

		/// <summary>
		/// 在Query返回的DataView中，是否将英文列名转换为中文
		/// </summary>
		public bool IsShowChineseColumnName
		{
			// Affects only the DataColumn.Caption values QueryByCondition sets; the column names
			// stay in English either way, so code that indexes the view by name still works.
			get{ return bChinese; }
			set{ bChinese=value; }
		}

		/// <summary>
		/// 当前数据记录对象的关键字值
		/// </summary>
		public string IDValue
		{
			// Another name for ATTMONTHREPORTID; UpdateRows sets it before each Delete, so after a
			// batch it holds the key of the last deleted row.
			get{ return attmonthreportid; }
			set{ attmonthreportid = value; }
		}

		/// <summary>
		/// 生成新的主键id
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// With no preset value, each read calls GetNewId for the table, so reading NewID
				// twice makes two requests.
				if(newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_attmonthreport");
				else
				{
					// A preset value is returned once and then cleared. For example, NewID = "A"
					// makes the next read return "A" and the read after that call GetNewId.
					string strTemp = newid;
					newid=null;
					return strTemp;
				}
			}
			// Lets a caller choose the key the next Insert will use, since Insert always reads
			// NewID.
			set{ newid = value; }
		}

		/// <summary>
		/// 当前属性值，次序同字段名
		/// </summary>
		private string[] GetValues()
		{
			// Index i here must match arrColumns[i], because Update and Insert pair values[i] with
			// arrColumns[i] when they build SQL; values are read through the properties, so null
			// stays null.
			return new string[] {
				ATTMONTHREPORTID,
				EMPLOYEEID,
				WORKMONTH,
				STARTDATE,
				ENDDATE,
				ATT00,
				ATT01,
				ATT02,
				ATT03,
				ATT04,
				ATT05,
				ATT06,
				ATT07,
				ATT08,
				ATT09,
				ATT10,
				ATT11,
				ATT12,
				ATT13,
				ATT14,
				ATT15,
				ATT16,
				ATT17,
				ATT18,
				ATT19,
				ATT20,
				ATT21,
				ATT22,
				ATT23,
				ATT24,
				ATT25,
				ATT26,
				ATT27,
				ATT28,
				ATT29,
				ATT30,
				ATT31,
				ATT32,
				ATT33,
				ATT34,
				ATT35,
				ATT36,
				ATT37,
				ATT38,
				ATT39,
				ATT40,
				ATT41,
				ATT42,
				ATT43,
				ATT44,
				ATT45,
				ATT46,
				ATT47,
				ATT48,
				ATT49,
				ATTSTRING00,
				ATTSTRING01,
				ATTSTRING02,
				ATTSTRING03,
				ATTSTRING04,
				ATTSTRING05,
				ATTSTRING06,
				ATTSTRING07,
				ATTSTRING08,
				ATTSTRING09,
				STATUS,
				DESCRIPTION,
				ATT50,
				ATT51,
				ATT52,
				ATT53,
				ATT54,
				ATT55,
				ATT56,
				ATT57,
				ATT58,
				ATT59,
				ATTSTRING10,
				ATTSTRING11,
				ATTSTRING12,
				ATTSTRING13,
				ATTSTRING14,
				ATTSTRING15,
				ATTSTRING16,
				ATTSTRING17,
				ATTSTRING18,
				ATTSTRING19,
				ATTSTRING20,
				ATTSTRING21,
				ATTSTRING22,
				ATTSTRING23,
				ATTSTRING24,
				ATTSTRING25,
				ATTSTRING26,
				ATTSTRING27,
				ATTSTRING28,
				ATTSTRING29,
				ATTSTRING30,
				ATTSTRING31,
				ATTSTRING32,
				ATTSTRING33,
				ATTSTRING34,
				ATTSTRING35,
				ATTSTRING36,
				ATTSTRING37,
				ATTSTRING38,
				ATTSTRING39
			};
		}

		/// <summary>
		/// 由查询到的一条记录设置属性值
		/// </summary>
		private void SetValues(object[] values)
		{
			// Expects values in arrColumns order, as Retrieve selects them, with at least 107
			// entries; DBNull.ToString() gives an empty string, so a NULL column becomes "" here
			// instead of null.
			ATTMONTHREPORTID=values[0].ToString();
			EMPLOYEEID=values[1].ToString();
			WORKMONTH=values[2].ToString();
			STARTDATE=values[3].ToString();
			ENDDATE=values[4].ToString();
			ATT00=values[5].ToString();
			ATT01=values[6].ToString();
			ATT02=values[7].ToString();
			ATT03=values[8].ToString();
			ATT04=values[9].ToString();
			ATT05=values[10].ToString();
			ATT06=values[11].ToString();
			ATT07=values[12].ToString();
			ATT08=values[13].ToString();
			ATT09=values[14].ToString();
			ATT10=values[15].ToString();
			ATT11=values[16].ToString();
			ATT12=values[17].ToString();
			ATT13=values[18].ToString();
			ATT14=values[19].ToString();
			ATT15=values[20].ToString();
			ATT16=values[21].ToString();
			ATT17=values[22].ToString();
			ATT18=values[23].ToString();
			ATT19=values[24].ToString();
			ATT20=values[25].ToString();
			ATT21=values[26].ToString();
			ATT22=values[27].ToString();
			ATT23=values[28].ToString();
			ATT24=values[29].ToString();
			ATT25=values[30].ToString();
			ATT26=values[31].ToString();
			ATT27=values[32].ToString();
			ATT28=values[33].ToString();
			ATT29=values[34].ToString();
			ATT30=values[35].ToString();
			ATT31=values[36].ToString();
			ATT32=values[37].ToString();
			ATT33=values[38].ToString();
			ATT34=values[39].ToString();
			ATT35=values[40].ToString();
			ATT36=values[41].ToString();
			ATT37=values[42].ToString();
			ATT38=values[43].ToString();
			ATT39=values[44].ToString();
			ATT40=values[45].ToString();
			ATT41=values[46].ToString();
			ATT42=values[47].ToString();
			ATT43=values[48].ToString();
			ATT44=values[49].ToString();
			ATT45=values[50].ToString();
			ATT46=values[51].ToString();
			ATT47=values[52].ToString();
			ATT48=values[53].ToString();
			ATT49=values[54].ToString();
			ATTSTRING00=values[55].ToString();
			ATTSTRING01=values[56].ToString();
			ATTSTRING02=values[57].ToString();
			ATTSTRING03=values[58].ToString();
			ATTSTRING04=values[59].ToString();
			ATTSTRING05=values[60].ToString();
			ATTSTRING06=values[61].ToString();
			ATTSTRING07=values[62].ToString();
			ATTSTRING08=values[63].ToString();
			ATTSTRING09=values[64].ToString();
			// Indexes 65 and 66 follow ATTSTRING09, as in arrColumns.
			STATUS=values[65].ToString();
			DESCRIPTION=values[66].ToString();
			ATT50=values[67].ToString();
			ATT51=values[68].ToString();
			ATT52=values[69].ToString();
			ATT53=values[70].ToString();
			ATT54=values[71].ToString();
			ATT55=values[72].ToString();
			ATT56=values[73].ToString();
			ATT57=values[74].ToString();
			ATT58=values[75].ToString();
			ATT59=values[76].ToString();
			ATTSTRING10=values[77].ToString();
			ATTSTRING11=values[78].ToString();
			ATTSTRING12=values[79].ToString();
			ATTSTRING13=values[80].ToString();
			ATTSTRING14=values[81].ToString();
			ATTSTRING15=values[82].ToString();
			ATTSTRING16=values[83].ToString();
			ATTSTRING17=values[84].ToString();
			ATTSTRING18=values[85].ToString();
			ATTSTRING19=values[86].ToString();
			ATTSTRING20=values[87].ToString();
			ATTSTRING21=values[88].ToString();
			ATTSTRING22=values[89].ToString();
			ATTSTRING23=values[90].ToString();
			ATTSTRING24=values[91].ToString();
			ATTSTRING25=values[92].ToString();
			ATTSTRING26=values[93].ToString();
			ATTSTRING27=values[94].ToString();
			ATTSTRING28=values[95].ToString();
			ATTSTRING29=values[96].ToString();
			ATTSTRING30=values[97].ToString();
			ATTSTRING31=values[98].ToString();
			ATTSTRING32=values[99].ToString();
			ATTSTRING33=values[100].ToString();
			ATTSTRING34=values[101].ToString();
			ATTSTRING35=values[102].ToString();
			ATTSTRING36=values[103].ToString();
			ATTSTRING37=values[104].ToString();
			ATTSTRING38=values[105].ToString();
			// The last index, 106, must match the last entry of arrColumns; a record with fewer
			// entries throws IndexOutOfRangeException, which Retrieve catches.
			ATTSTRING39=values[106].ToString();
		}

		/// <summary>
		/// 生成参数，空串作为null
		/// </summary>
		private static IDataParameter CreateParameter(string strName,object objValue)
		{
			// A new parameter comes from the factory on each call; the name gets an "@" prefix so
			// it matches the placeholders the SQL builders write, such as "@att05".
			IDataParameter param = DBAccessFactory.GetDBAccess(null).CreateParameter(0);
			param.ParameterName = "@" + strName;
			// null, DBNull and any value whose text is empty all become DBNull. For example "" and
			// an empty DataRow cell are stored as NULL, while "0" and " " keep their values.
			param.Value = (objValue == null || objValue == DBNull.Value || objValue.ToString().Length == 0) ? DBNull.Value : objValue;
			return param;
		}

		/// <summary>
		/// 通过条件查询数据
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>DataView表</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dvSet = null;

			try
			{
				// Selects the 107 columns in arrColumns order; strWhere is put into the SQL as
				// written, and null or empty means no WHERE clause, so the whole table is
				// returned.
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_attmonthreport";

				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				dvSet = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL,"t_attmonthreport");
				// Looks up each column by its English name and sets only the Caption, using the
				// arrCaptions entry at the same index.
				if(this.IsShowChineseColumnName)
				{
					for(int i=0;i<arrColumns.Length;i++)
						dvSet.Table.Columns[arrColumns[i]].Caption=arrCaptions[i];
				}
			}
			catch(Exception e)
			{
				// If the query fails, dvSet stays null. If the caption loop fails after the query,
				// the view already fetched is still returned, with only part of its captions set.
				ProcessException("查询记录失败",e.Message);
			}
			return dvSet;
		}

		/// <summary>
		/// 通过关键字查询某一条数据
		/// </summary>
		/// <returns>是否查询到数据</returns>
		public virtual bool Retrieve()
		{
			bool bRetrieved=false;

			try
			{
				// Reads the row whose key equals the current ATTMONTHREPORTID, passed as a
				// parameter and not spliced into the text.
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_attmonthreport WHERE attmonthreportid=@attmonthreportid";

				// An empty or null key becomes DBNull through CreateParameter, and under SQL rules
				// "attmonthreportid = NULL" matches no row, so Retrieve returns false.
				Object[] objRecord = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("attmonthreportid",ATTMONTHREPORTID)});

				// With no matching record the properties keep their old values; only a found
				// record overwrites all 107 of them through SetValues.
				if(objRecord != null)
				{
					SetValues(objRecord);
					bRetrieved=true;
				}
			}
			catch(Exception e)
			{
				// Errors return false, the same as "not found", so a false result alone can't tell
				// the two apart.
				ProcessException("读取记录失败",e.Message);
			}
			return bRetrieved;
		}

		/// <summary>
		/// 对符合条件的记录进行计数
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>符合条件的记录数目</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				// Uses the same WHERE rule as QueryByCondition: strWhere is added as written, and
				// null or empty counts every row.
				string strSQL = "SELECT COUNT(*) FROM t_attmonthreport";

				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				Object[] objCount = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);

				// The first field is turned to text and then parsed, so any numeric type the
				// provider returns for COUNT(*) is accepted.
				if (objCount != null)
					return Convert.ToInt32(objCount[0].ToString());
			}
			catch(Exception e)
			{
				ProcessException("统计记录失败",e.Message);
			}
			// -1 is returned for a query error or a null record, which keeps failure apart from a
			// true count of 0.
			return -1;
		}

		/// <summary>
		/// 删除当前属性指定的记录
		/// </summary>
		/// <returns>删除是否成功</returns>
		public virtual bool Delete()
		{
			bool bDeleted=false;

			// An empty key returns false with no database call, so a Delete on a fresh object
			// changes nothing.
			if(ATTMONTHREPORTID!=null&&ATTMONTHREPORTID.Length!=0)
			{
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery("DELETE FROM t_attmonthreport WHERE attmonthreportid=@attmonthreportid", new IDataParameter[]{CreateParameter("attmonthreportid",ATTMONTHREPORTID)});
					// True means the statement ran without an exception, not that a row was
					// removed; a key with no row still gives true.
					bDeleted=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bDeleted;
		}

		/// <summary>
		/// 删除符合条件的记录
		/// </summary>
		/// <param name="strWhere">WHERE条件</param>
		/// <returns>删除是否成功</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bDeleted=false;

			try
			{
				// With a null or empty strWhere the statement has no WHERE clause and applies to
				// every row in the table.
				string strSQL = "DELETE FROM t_attmonthreport";

				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
				// As in Delete, success means no exception was thrown; the number of affected rows
				// is not read.
				bDeleted=true;
			}
			catch(Exception e)
			{
				ProcessException("删除记录失败",e.Message);
			}
			return bDeleted;
		}

		/// <summary>
		/// 修改当前属性所指定的记录，如果没有ID，作增加操作
		/// </summary>
		/// <returns>修改是否成功</returns>
		public virtual bool Update()
		{
			// A null, empty or whitespace-only key sends the call to Insert, which assigns a key
			// from NewID.
			if(ATTMONTHREPORTID==null || ATTMONTHREPORTID.Trim().Length==0)
				return Insert();

			bool isUpdate = false;
			string[] values = GetValues();
			System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
			// Setting the key to itself starts the SET list, so each later column can simply add
			// ",name=@name".
			string strSQL = "UPDATE t_attmonthreport SET attmonthreportid=@attmonthreportid";
			// The key parameter is added first and also serves the WHERE clause, which uses the
			// same @attmonthreportid name.
			arrParams.Add(CreateParameter(arrColumns[0],values[0]));
			for(int i=1;i<arrColumns.Length;i++)
			{
				// Null properties are left out, so their columns keep their stored values. For
				// example ATT05 = null leaves att05 as it is, while ATT05 = "" sets it to NULL
				// through CreateParameter.
				if(values[i] != null)
				{
					strSQL += "," + arrColumns[i] + "=@" + arrColumns[i];
					arrParams.Add(CreateParameter(arrColumns[i],values[i]));
				}
			}
			strSQL += " WHERE attmonthreportid=@attmonthreportid";

			try
			{
				// Any exception from the statement is caught below; as with Delete, true does not
				// mean a row matched the key.
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL,(IDataParameter[])arrParams.ToArray(typeof(IDataParameter)));
				isUpdate=true;
			}
			catch(Exception e)
			{
				ProcessException("更新记录失败",e.Message);
			}
			return isUpdate;
		}

		/// <summary>
		/// 对所有修改状态的dataview中的记录进行批量修改
		/// </summary>
		/// <param name="dv">对应DataGrid控件绑定的dataview</param>
		/// <returns>成功或者失败</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			// Writes the view's modified rows, then its added rows, then its deleted rows in one
			// transaction, and commits only if all three steps finish.
			bool bUpdated=false;

			try
			{
				System.Collections.ArrayList arrColumnName=new System.Collections.ArrayList();
				// Starts at index 1 to skip the key, which each statement adds by itself;
				// DataColumnCollection returns null for a missing name, so columns the view lacks
				// are left out of every statement.
				for(int i=1;i<arrColumns.Length;i++)
				{
					if(dv.Table.Columns[arrColumns[i]]!=null)
						arrColumnName.Add(arrColumns[i]);
				}

				// updated records
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				// This filter shows only modified rows, with their current values, so the loop
				// below sends just the edited rows.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank key are skipped, since their UPDATE would have no
					// key to match.
					if(dv[i]["attmonthreportid"].ToString().Trim().Length==0)
						continue;
					// Unlike Update, every column in arrColumnName is written, so an empty cell
					// clears that column to NULL.
					string strSQL="UPDATE t_attmonthreport SET attmonthreportid=@attmonthreportid";
					IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
					arrParams[0] = CreateParameter("attmonthreportid",dv[i]["attmonthreportid"]);
					for(int j=0;j<arrColumnName.Count;j++)
					{
						strSQL += "," + arrColumnName[j] + "=@" + arrColumnName[j];
						arrParams[j+1] = CreateParameter(arrColumnName[j].ToString(),dv[i][arrColumnName[j].ToString()]);
					}
					strSQL += " WHERE attmonthreportid=@attmonthreportid";
					// No try here: an exception goes to the outer catch, which rolls back the
					// whole batch.
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL,arrParams);
				}

				// inserted records
				dv.RowStateFilter = DataViewRowState.Added;
				// One key is fetched for each added row before the loop; strIDS[i] is used only
				// when row i has no key, so a pre-keyed row leaves its fetched key unused.
				if(dv.Count>0)
				{
					string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_attmonthreport",dv.Count);
					for(int i=0;i<dv.Count;i++)
					{
						if(dv[i]["attmonthreportid"].ToString().Length==0)
							dv[i]["attmonthreportid"]=strIDS[i];
						// InsertRow writes the key and the same arrColumnName columns, so new rows
						// and updated rows cover the same set of columns.
						InsertRow(dv[i],arrColumnName);
					}
				}

				// deleted records
				dv.RowStateFilter = DataViewRowState.Deleted;
				// Deleted rows are reached through the Deleted filter, and the key is read from
				// the version kept for each deleted row.
				for(int i=0;i<dv.Count;i++)
				{
					IDValue=dv[i]["attmonthreportid"].ToString();
					// Delete catches its own exceptions and skips blank keys, so a failed delete
					// here is logged and the loop goes on; it does not reach the outer catch.
					Delete();
				}

				// The commit comes before AcceptChanges, so the row states are cleared only after
				// the database has accepted the batch.
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				dv.Table.AcceptChanges();
				bUpdated=true;
			}
			catch(Exception e)
			{
				// On rollback the table is not accepted, so its rows keep their Modified, Added
				// and Deleted states and the same view can be sent again.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("批量更新记录失败",e.Message);
			}
			// Runs on both paths to put the view back to its usual CurrentRows filter, since the
			// loops above changed it.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdated;
		}

		/// <summary>
		/// 插入dataview中的一行，主键和arrColumnName中的字段
		/// </summary>
		private void InsertRow(DataRowView drv,System.Collections.ArrayList arrColumnName)
		{
			// Builds the column list and the values list side by side. For example, with
			// arrColumnName = [employeeid, workmonth] the SQL is "INSERT INTO t_attmonthreport
			// (attmonthreportid,employeeid,workmonth) VALUES
			// (@attmonthreportid,@employeeid,@workmonth)".
			string strSQL = "INSERT INTO t_attmonthreport (attmonthreportid";
			string strSQLValue = ") VALUES (@attmonthreportid";
			IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
			// The key must already be set in drv; an empty key becomes DBNull through
			// CreateParameter.
			arrParams[0] = CreateParameter("attmonthreportid",drv["attmonthreportid"]);
			for(int j=0;j<arrColumnName.Count;j++)
			{
				strSQL += "," + arrColumnName[j];
				strSQLValue += ",@" + arrColumnName[j];
				arrParams[j+1] = CreateParameter(arrColumnName[j].ToString(),drv[arrColumnName[j].ToString()]);
			}
			// No try here: exceptions go to the calling batch method so its transaction can be
			// rolled back.
			DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL + strSQLValue + ")",arrParams);
		}

		/// <summary>
		///  插入当前属性指定的记录
		/// </summary>
		/// <returns>插入是否成功</returns>
		public virtual bool Insert()
		{
			bool bInserted=false;

			// Insert first overwrites ATTMONTHREPORTID with NewID, so a key already in the
			// property is replaced; to insert under a chosen key, assign it to NewID first.
			try
			{
				//获取并设置新ID
				ATTMONTHREPORTID=this.NewID;

				// The key has to be assigned before GetValues, because values[0] is read from
				// ATTMONTHREPORTID.
				string[] values = GetValues();
				System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
				string strSQL = "INSERT INTO t_attmonthreport (attmonthreportid";
				string strSQLValue = ") VALUES (@attmonthreportid";
				arrParams.Add(CreateParameter(arrColumns[0],values[0]));
				for(int i=1;i<arrColumns.Length;i++)
				{
					// Null properties are left out of the column list, so those columns take
					// whatever the table gives by default, while empty strings are inserted as
					// NULL.
					if(values[i] != null)
					{
						strSQL += "," + arrColumns[i];
						strSQLValue += ",@" + arrColumns[i];
						arrParams.Add(CreateParameter(arrColumns[i],values[i]));
					}
				}

				// The new key stays in ATTMONTHREPORTID whether or not this statement succeeds, so
				// a later Update on this object runs the UPDATE path.
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL + strSQLValue + ")",(IDataParameter[])arrParams.ToArray(typeof(IDataParameter)));
				bInserted=true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bInserted;
		}

		/// <summary>
		///  插入批量数据
		/// </summary>
		/// <param name="dv">带插入数据</param>
		/// <returns>插入是否成功</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bInserted=false;
			// A null or empty view returns false before any key is requested or any transaction is
			// started.
			if(dv==null||dv.Count==0)
				return false;
			try
			{
				System.Collections.ArrayList arrColumnName=new System.Collections.ArrayList();
				for(int i=1;i<arrColumns.Length;i++)
				{
					if(dv.Table.Columns[arrColumns[i]]!=null)
						arrColumnName.Add(arrColumns[i]);
				}
				// Requests one key per row in the view before the transaction starts; rows that
				// already have a key leave theirs unused.
				string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_attmonthreport",dv.Count);

				// Adds a key column to the caller's table when it is missing; its cells start as
				// DBNull, whose empty text makes the loop below assign keys.
				if(dv.Table.Columns["attmonthreportid"]==null)
					dv.Table.Columns.Add("attmonthreportid");
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				// Inserts every row the view shows, whatever its row state, unlike UpdateRows,
				// which uses only Added rows.
				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["attmonthreportid"]==null||dv[i]["attmonthreportid"].ToString().Length==0)
						dv[i]["attmonthreportid"]=strIDS[i];
					InsertRow(dv[i],arrColumnName);
				}
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// After commit, AcceptChanges marks the rows Unchanged, including the keys just
				// written into them.
				dv.Table.AcceptChanges();
				bInserted=true;
			}
			catch(Exception e)
			{
				// Rolls back the inserts; rows that got a generated key before the failure keep it
				// in the table, so a second call keeps those keys and does not assign new ones.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("批量插入记录失败",e.Message);
			}
			return bInserted;
		}

		#endregion
	}
}
