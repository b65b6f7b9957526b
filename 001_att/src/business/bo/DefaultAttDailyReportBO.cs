/*
 * Maps one row of t_attdailyreport, 87 columns all held as strings, onto properties and moves it
 * between the database and either this object or a bound DataView. The key attdailyreportid sits
 * at index 0 of arrColumns, arrCaptions, GetValues and SetValues. The other 86 positions must stay
 * aligned across all four lists, because SQL text, parameter names and captions are produced by
 * walking them by index. Retrieve loads the properties for the current key, and Update writes them
 * back or hands off to Insert when the key is blank. UpdateRows and InsertRows push a grid's
 * changes through InsertRow and Delete between BeginTransaction and EndTransaction. Caught
 * database failures go to ProcessException, whose event logs the message, and the methods signal
 * failure with false, null or -1.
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
	/// 考勤日报(t_attdailyreport)的基本业务对象
	/// </summary>
	public class DefaultAttDailyReportBO : att.business.bi.DefaultAttDailyReportBI
	{
		#region 基本业务方法
		/// <summary>
		/// Key field. IDValue aliases it, and a null, empty or whitespace value sends Update down
		/// the Insert path, which replaces it with a new key.
		/// </summary>
		private string attdailyreportid;
		private string employeeid;
		private string reportdate;
		private string shiftname;
		private string in1;
		private string out1;
		private string in2;
		private string out2;
		private string in3;
		private string out3;
		private string in4;
		private string out4;
		private string in5;
		private string out5;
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
		private string status;
		private string description;
		private string attclass1;
		private string attclass2;
		private string attclass3;
		private string attclass4;
		private string attclass5;
		private string countovertime1;
		private string countovertime2;
		private string countovertime3;
		private string countovertime4;
		private string countovertime5;
		private string dayofweek;

		/// <summary>
		/// Preset key for the next Insert. It is consumed by a single read of NewID and reset to
		/// null, so it never applies to two rows.
		/// </summary>
		private string newid;

		/// <summary>
		/// True by default, so every QueryByCondition call labels its columns with the arrCaptions
		/// texts unless a caller switches this off.
		/// </summary>
		private bool bChinese = true;

		/// <summary>
		/// 字段名
		/// </summary>
		private static readonly string[] arrColumns = new string[] {
			AttDailyReportEnColumn.ATTDAILYREPORTID,
			AttDailyReportEnColumn.EMPLOYEEID,
			AttDailyReportEnColumn.REPORTDATE,
			AttDailyReportEnColumn.SHIFTNAME,
			AttDailyReportEnColumn.IN1,
			AttDailyReportEnColumn.OUT1,
			AttDailyReportEnColumn.IN2,
			AttDailyReportEnColumn.OUT2,
			AttDailyReportEnColumn.IN3,
			AttDailyReportEnColumn.OUT3,
			AttDailyReportEnColumn.IN4,
			AttDailyReportEnColumn.OUT4,
			AttDailyReportEnColumn.IN5,
			AttDailyReportEnColumn.OUT5,
			AttDailyReportEnColumn.ATT00,
			AttDailyReportEnColumn.ATT01,
			AttDailyReportEnColumn.ATT02,
			AttDailyReportEnColumn.ATT03,
			AttDailyReportEnColumn.ATT04,
			AttDailyReportEnColumn.ATT05,
			AttDailyReportEnColumn.ATT06,
			AttDailyReportEnColumn.ATT07,
			AttDailyReportEnColumn.ATT08,
			AttDailyReportEnColumn.ATT09,
			AttDailyReportEnColumn.ATT10,
			AttDailyReportEnColumn.ATT11,
			AttDailyReportEnColumn.ATT12,
			AttDailyReportEnColumn.ATT13,
			AttDailyReportEnColumn.ATT14,
			AttDailyReportEnColumn.ATT15,
			AttDailyReportEnColumn.ATT16,
			AttDailyReportEnColumn.ATT17,
			AttDailyReportEnColumn.ATT18,
			AttDailyReportEnColumn.ATT19,
			AttDailyReportEnColumn.ATT20,
			AttDailyReportEnColumn.ATT21,
			AttDailyReportEnColumn.ATT22,
			AttDailyReportEnColumn.ATT23,
			AttDailyReportEnColumn.ATT24,
			AttDailyReportEnColumn.ATT25,
			AttDailyReportEnColumn.ATT26,
			AttDailyReportEnColumn.ATT27,
			AttDailyReportEnColumn.ATT28,
			AttDailyReportEnColumn.ATT29,
			AttDailyReportEnColumn.ATT30,
			AttDailyReportEnColumn.ATT31,
			AttDailyReportEnColumn.ATT32,
			AttDailyReportEnColumn.ATT33,
			AttDailyReportEnColumn.ATT34,
			AttDailyReportEnColumn.ATT35,
			AttDailyReportEnColumn.ATT36,
			AttDailyReportEnColumn.ATT37,
			AttDailyReportEnColumn.ATT38,
			AttDailyReportEnColumn.ATT39,
			AttDailyReportEnColumn.ATT40,
			AttDailyReportEnColumn.ATT41,
			AttDailyReportEnColumn.ATT42,
			AttDailyReportEnColumn.ATT43,
			AttDailyReportEnColumn.ATT44,
			AttDailyReportEnColumn.ATT45,
			AttDailyReportEnColumn.ATT46,
			AttDailyReportEnColumn.ATT47,
			AttDailyReportEnColumn.ATT48,
			AttDailyReportEnColumn.ATT49,
			AttDailyReportEnColumn.ATTSTRING00,
			AttDailyReportEnColumn.ATTSTRING01,
			AttDailyReportEnColumn.ATTSTRING02,
			AttDailyReportEnColumn.ATTSTRING03,
			AttDailyReportEnColumn.ATTSTRING04,
			AttDailyReportEnColumn.ATTSTRING05,
			AttDailyReportEnColumn.ATTSTRING06,
			AttDailyReportEnColumn.ATTSTRING07,
			AttDailyReportEnColumn.ATTSTRING08,
			AttDailyReportEnColumn.ATTSTRING09,
			AttDailyReportEnColumn.STATUS,
			AttDailyReportEnColumn.DESCRIPTION,
			AttDailyReportEnColumn.ATTCLASS1,
			AttDailyReportEnColumn.ATTCLASS2,
			AttDailyReportEnColumn.ATTCLASS3,
			AttDailyReportEnColumn.ATTCLASS4,
			AttDailyReportEnColumn.ATTCLASS5,
			AttDailyReportEnColumn.COUNTOVERTIME1,
			AttDailyReportEnColumn.COUNTOVERTIME2,
			AttDailyReportEnColumn.COUNTOVERTIME3,
			AttDailyReportEnColumn.COUNTOVERTIME4,
			AttDailyReportEnColumn.COUNTOVERTIME5,
			AttDailyReportEnColumn.DAYOFWEEK
		};

		/// <summary>
		/// 字段中文名
		/// </summary>
		private static readonly string[] arrCaptions = new string[] {
			AttDailyReportCnColumn.ATTDAILYREPORTID,
			AttDailyReportCnColumn.EMPLOYEEID,
			AttDailyReportCnColumn.REPORTDATE,
			AttDailyReportCnColumn.SHIFTNAME,
			AttDailyReportCnColumn.IN1,
			AttDailyReportCnColumn.OUT1,
			AttDailyReportCnColumn.IN2,
			AttDailyReportCnColumn.OUT2,
			AttDailyReportCnColumn.IN3,
			AttDailyReportCnColumn.OUT3,
			AttDailyReportCnColumn.IN4,
			AttDailyReportCnColumn.OUT4,
			AttDailyReportCnColumn.IN5,
			AttDailyReportCnColumn.OUT5,
			AttDailyReportCnColumn.ATT00,
			AttDailyReportCnColumn.ATT01,
			AttDailyReportCnColumn.ATT02,
			AttDailyReportCnColumn.ATT03,
			AttDailyReportCnColumn.ATT04,
			AttDailyReportCnColumn.ATT05,
			AttDailyReportCnColumn.ATT06,
			AttDailyReportCnColumn.ATT07,
			AttDailyReportCnColumn.ATT08,
			AttDailyReportCnColumn.ATT09,
			AttDailyReportCnColumn.ATT10,
			AttDailyReportCnColumn.ATT11,
			AttDailyReportCnColumn.ATT12,
			AttDailyReportCnColumn.ATT13,
			AttDailyReportCnColumn.ATT14,
			AttDailyReportCnColumn.ATT15,
			AttDailyReportCnColumn.ATT16,
			AttDailyReportCnColumn.ATT17,
			AttDailyReportCnColumn.ATT18,
			AttDailyReportCnColumn.ATT19,
			AttDailyReportCnColumn.ATT20,
			AttDailyReportCnColumn.ATT21,
			AttDailyReportCnColumn.ATT22,
			AttDailyReportCnColumn.ATT23,
			AttDailyReportCnColumn.ATT24,
			AttDailyReportCnColumn.ATT25,
			AttDailyReportCnColumn.ATT26,
			AttDailyReportCnColumn.ATT27,
			AttDailyReportCnColumn.ATT28,
			AttDailyReportCnColumn.ATT29,
			AttDailyReportCnColumn.ATT30,
			AttDailyReportCnColumn.ATT31,
			AttDailyReportCnColumn.ATT32,
			AttDailyReportCnColumn.ATT33,
			AttDailyReportCnColumn.ATT34,
			AttDailyReportCnColumn.ATT35,
			AttDailyReportCnColumn.ATT36,
			AttDailyReportCnColumn.ATT37,
			AttDailyReportCnColumn.ATT38,
			AttDailyReportCnColumn.ATT39,
			AttDailyReportCnColumn.ATT40,
			AttDailyReportCnColumn.ATT41,
			AttDailyReportCnColumn.ATT42,
			AttDailyReportCnColumn.ATT43,
			AttDailyReportCnColumn.ATT44,
			AttDailyReportCnColumn.ATT45,
			AttDailyReportCnColumn.ATT46,
			AttDailyReportCnColumn.ATT47,
			AttDailyReportCnColumn.ATT48,
			AttDailyReportCnColumn.ATT49,
			AttDailyReportCnColumn.ATTSTRING00,
			AttDailyReportCnColumn.ATTSTRING01,
			AttDailyReportCnColumn.ATTSTRING02,
			AttDailyReportCnColumn.ATTSTRING03,
			AttDailyReportCnColumn.ATTSTRING04,
			AttDailyReportCnColumn.ATTSTRING05,
			AttDailyReportCnColumn.ATTSTRING06,
			AttDailyReportCnColumn.ATTSTRING07,
			AttDailyReportCnColumn.ATTSTRING08,
			AttDailyReportCnColumn.ATTSTRING09,
			AttDailyReportCnColumn.STATUS,
			AttDailyReportCnColumn.DESCRIPTION,
			AttDailyReportCnColumn.ATTCLASS1,
			AttDailyReportCnColumn.ATTCLASS2,
			AttDailyReportCnColumn.ATTCLASS3,
			AttDailyReportCnColumn.ATTCLASS4,
			AttDailyReportCnColumn.ATTCLASS5,
			AttDailyReportCnColumn.COUNTOVERTIME1,
			AttDailyReportCnColumn.COUNTOVERTIME2,
			AttDailyReportCnColumn.COUNTOVERTIME3,
			AttDailyReportCnColumn.COUNTOVERTIME4,
			AttDailyReportCnColumn.COUNTOVERTIME5,
			AttDailyReportCnColumn.DAYOFWEEK
		};

		/// <summary>
		/// Raised only through ProcessException. Because the constructor subscribes
		/// OnFireBusinessError, every raised error is logged before any other subscriber sees it.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		#region 构造函数
		public DefaultAttDailyReportBO()
		{
			// Subscribing here, before any other code can run, means FireBusinessError always has
			// at least this handler, so ProcessException can invoke it without a null check.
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
			// The message is passed first and the operation text second, matching the
			// BusinessErrorEventArgs constructor order. Only ErrMsg is written to the log by the
			// handler below.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// 处理错误的方法
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Logs only the error text. The operation label passed to ProcessException is not part
			// of this log entry.
			Log.AddLog(e.ErrMsg);
		}

		#region 属性区

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTDAILYREPORTID
		/// </summary>
		public string ATTDAILYREPORTID
		{
			get{ return attdailyreportid; }
			set{ attdailyreportid = value; }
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
		/// DB属性映射，FIELDNAME=REPORTDATE
		/// </summary>
		public string REPORTDATE
		{
			get{ return reportdate; }
			set{ reportdate = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=SHIFTNAME
		/// </summary>
		public string SHIFTNAME
		{
			get{ return shiftname; }
			set{ shiftname = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=IN1
		/// </summary>
		public string IN1
		{
			// IN1 through OUT5 are ten fields that alternate IN and OUT and fill positions 4 to 13
			// in arrColumns, GetValues and SetValues. A new column must be inserted at the same
			// position in all three.
			get{ return in1; }
			set{ in1 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=OUT1
		/// </summary>
		public string OUT1
		{
			get{ return out1; }
			set{ out1 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=IN2
		/// </summary>
		public string IN2
		{
			get{ return in2; }
			set{ in2 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=OUT2
		/// </summary>
		public string OUT2
		{
			get{ return out2; }
			set{ out2 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=IN3
		/// </summary>
		public string IN3
		{
			get{ return in3; }
			set{ in3 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=OUT3
		/// </summary>
		public string OUT3
		{
			get{ return out3; }
			set{ out3 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=IN4
		/// </summary>
		public string IN4
		{
			get{ return in4; }
			set{ in4 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=OUT4
		/// </summary>
		public string OUT4
		{
			get{ return out4; }
			set{ out4 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=IN5
		/// </summary>
		public string IN5
		{
			get{ return in5; }
			set{ in5 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=OUT5
		/// </summary>
		public string OUT5
		{
			get{ return out5; }
			set{ out5 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATT00
		/// </summary>
		public string ATT00
		{
			// ATT00 through ATT49 fill positions 14 to 63, fifty consecutive entries. Shifting one
			// of them in a single list would misassign every later value on Retrieve.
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
			// ATTSTRING00 through ATTSTRING09 fill positions 64 to 73.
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
			// STATUS is position 74 and DESCRIPTION position 75. Like every property here it is a
			// plain string, so no format or range is checked before it reaches the database.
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
		/// DB属性映射，FIELDNAME=ATTCLASS1
		/// </summary>
		public string ATTCLASS1
		{
			// ATTCLASS1 through ATTCLASS5 fill positions 76 to 80.
			get{ return attclass1; }
			set{ attclass1 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTCLASS2
		/// </summary>
		public string ATTCLASS2
		{
			get{ return attclass2; }
			set{ attclass2 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTCLASS3
		/// </summary>
		public string ATTCLASS3
		{
			get{ return attclass3; }
			set{ attclass3 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTCLASS4
		/// </summary>
		public string ATTCLASS4
		{
			get{ return attclass4; }
			set{ attclass4 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=ATTCLASS5
		/// </summary>
		public string ATTCLASS5
		{
			get{ return attclass5; }
			set{ attclass5 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=COUNTOVERTIME1
		/// </summary>
		public string COUNTOVERTIME1
		{
			// COUNTOVERTIME1 through COUNTOVERTIME5 fill positions 81 to 85.
			get{ return countovertime1; }
			set{ countovertime1 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=COUNTOVERTIME2
		/// </summary>
		public string COUNTOVERTIME2
		{
			get{ return countovertime2; }
			set{ countovertime2 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=COUNTOVERTIME3
		/// </summary>
		public string COUNTOVERTIME3
		{
			get{ return countovertime3; }
			set{ countovertime3 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=COUNTOVERTIME4
		/// </summary>
		public string COUNTOVERTIME4
		{
			get{ return countovertime4; }
			set{ countovertime4 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=COUNTOVERTIME5
		/// </summary>
		public string COUNTOVERTIME5
		{
			get{ return countovertime5; }
			set{ countovertime5 = value; }
		}

		/// <summary>
		/// DB属性映射，FIELDNAME=DAYOFWEEK
		/// </summary>
		public string DAYOFWEEK
		{
			// DAYOFWEEK is the last column, position 86, which is why SetValues reads values[86]
			// and needs a record of at least 87 entries.
			get{ return dayofweek; }
			set{ dayofweek = value; }
		}

		#endregion

		/// <summary>
		/// 在Query返回的DataView中，是否将英文列名转换为中文
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get{ return bChinese; }
			set{ bChinese=value; }
		}

		/// <summary>
		/// 当前数据记录对象的关键字值
		/// </summary>
		public string IDValue
		{
			// Shares attdailyreportid with ATTDAILYREPORTID. UpdateRows sets it for each deleted
			// row before calling Delete, so after a batch this object holds the last deleted key.
			get{ return attdailyreportid; }
			set{ attdailyreportid = value; }
		}

		/// <summary>
		/// 生成新的主键id
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// With no preset, each read calls GetNewId for t_attdailyreport, so reading NewID
				// twice yields two keys. With a preset, the preset is returned and the field is
				// cleared first.
				if(newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_attdailyreport");
				else
				{
					string strTemp = newid;
					newid=null;
					return strTemp;
				}
			}
			set{ newid = value; }
		}

		/// <summary>
		/// 当前属性值，次序同字段名
		/// </summary>
		private string[] GetValues()
		{
			// Builds a fresh array in arrColumns order on each call. Update and Insert read
			// values[i] beside arrColumns[i], so an entry out of place here sends one property's
			// value under another column's parameter name.
			return new string[] {
				ATTDAILYREPORTID,
				EMPLOYEEID,
				REPORTDATE,
				SHIFTNAME,
				IN1,
				OUT1,
				IN2,
				OUT2,
				IN3,
				OUT3,
				IN4,
				OUT4,
				IN5,
				OUT5,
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
				ATTCLASS1,
				ATTCLASS2,
				ATTCLASS3,
				ATTCLASS4,
				ATTCLASS5,
				COUNTOVERTIME1,
				COUNTOVERTIME2,
				COUNTOVERTIME3,
				COUNTOVERTIME4,
				COUNTOVERTIME5,
				DAYOFWEEK
			};
		}

		/// <summary>
		/// 由查询到的一条记录设置属性值
		/// </summary>
		private void SetValues(object[] values)
		{
			// Each index matches the SELECT list that Retrieve builds from arrColumns. A DBNull
			// cell becomes "" through ToString, so after a successful Retrieve every one of the 87
			// properties is non-null, and a following Update writes all columns.
			ATTDAILYREPORTID=values[0].ToString();
			EMPLOYEEID=values[1].ToString();
			REPORTDATE=values[2].ToString();
			SHIFTNAME=values[3].ToString();
			IN1=values[4].ToString();
			OUT1=values[5].ToString();
			IN2=values[6].ToString();
			OUT2=values[7].ToString();
			IN3=values[8].ToString();
			OUT3=values[9].ToString();
			IN4=values[10].ToString();
			OUT4=values[11].ToString();
			IN5=values[12].ToString();
			OUT5=values[13].ToString();
			ATT00=values[14].ToString();
			ATT01=values[15].ToString();
			ATT02=values[16].ToString();
			ATT03=values[17].ToString();
			ATT04=values[18].ToString();
			ATT05=values[19].ToString();
			ATT06=values[20].ToString();
			ATT07=values[21].ToString();
			ATT08=values[22].ToString();
			ATT09=values[23].ToString();
			ATT10=values[24].ToString();
			ATT11=values[25].ToString();
			ATT12=values[26].ToString();
			ATT13=values[27].ToString();
			ATT14=values[28].ToString();
			ATT15=values[29].ToString();
			ATT16=values[30].ToString();
			ATT17=values[31].ToString();
			ATT18=values[32].ToString();
			ATT19=values[33].ToString();
			ATT20=values[34].ToString();
			ATT21=values[35].ToString();
			ATT22=values[36].ToString();
			ATT23=values[37].ToString();
			ATT24=values[38].ToString();
			ATT25=values[39].ToString();
			ATT26=values[40].ToString();
			ATT27=values[41].ToString();
			ATT28=values[42].ToString();
			ATT29=values[43].ToString();
			ATT30=values[44].ToString();
			ATT31=values[45].ToString();
			ATT32=values[46].ToString();
			ATT33=values[47].ToString();
			ATT34=values[48].ToString();
			ATT35=values[49].ToString();
			ATT36=values[50].ToString();
			ATT37=values[51].ToString();
			ATT38=values[52].ToString();
			ATT39=values[53].ToString();
			ATT40=values[54].ToString();
			ATT41=values[55].ToString();
			ATT42=values[56].ToString();
			ATT43=values[57].ToString();
			ATT44=values[58].ToString();
			ATT45=values[59].ToString();
			ATT46=values[60].ToString();
			ATT47=values[61].ToString();
			ATT48=values[62].ToString();
			ATT49=values[63].ToString();
			ATTSTRING00=values[64].ToString();
			ATTSTRING01=values[65].ToString();
			ATTSTRING02=values[66].ToString();
			ATTSTRING03=values[67].ToString();
			ATTSTRING04=values[68].ToString();
			ATTSTRING05=values[69].ToString();
			ATTSTRING06=values[70].ToString();
			ATTSTRING07=values[71].ToString();
			ATTSTRING08=values[72].ToString();
			ATTSTRING09=values[73].ToString();
			STATUS=values[74].ToString();
			DESCRIPTION=values[75].ToString();
			ATTCLASS1=values[76].ToString();
			ATTCLASS2=values[77].ToString();
			ATTCLASS3=values[78].ToString();
			ATTCLASS4=values[79].ToString();
			ATTCLASS5=values[80].ToString();
			COUNTOVERTIME1=values[81].ToString();
			COUNTOVERTIME2=values[82].ToString();
			COUNTOVERTIME3=values[83].ToString();
			COUNTOVERTIME4=values[84].ToString();
			COUNTOVERTIME5=values[85].ToString();
			// values[86] is the final entry. A record shorter than 87 entries throws here, and
			// Retrieve catches and reports that as a read failure.
			DAYOFWEEK=values[86].ToString();
		}

		/// <summary>
		/// 生成参数，空串作为null
		/// </summary>
		private static IDataParameter CreateParameter(string strName,object objValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess(null).CreateParameter(0);
			// Prefixing @ gives the placeholder form used in the SQL text, so for the key,
			// arrColumns[0] has to read attdailyreportid to match the literal @attdailyreportid in
			// Update and Insert.
			param.ParameterName = "@" + strName;
			// Empty text is treated as no value: "" and null both bind DBNull, so a report field
			// cannot be stored as an empty string through this class, only as NULL.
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
				// Selects all 87 columns in arrColumns order. A non-empty strWhere is appended as
				// it is after WHERE, and null or "" returns every row.
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_attdailyreport";

				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				dvSet = DBAccessFactory.GetDBAccess(null).QueryDataView(strSQL,"t_attdailyreport");
				if(this.IsShowChineseColumnName)
				{
					// Captions are matched by index, so arrCaptions[i] labels arrColumns[i].
					// Column names are left unchanged, and the rest of this class keeps addressing
					// columns by them.
					for(int i=0;i<arrColumns.Length;i++)
						dvSet.Table.Columns[arrColumns[i]].Caption=arrCaptions[i];
				}
			}
			catch(Exception e)
			{
				ProcessException("查询记录失败",e.Message);
			}
			// Null when QueryDataView failed. If only a caption assignment threw, the fetched view
			// is returned with the captions set so far.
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
				string strSQL = "SELECT " + string.Join(",", arrColumns) + " FROM t_attdailyreport WHERE attdailyreportid=@attdailyreportid";

				// Only the key property is sent. The other 86 properties are ignored until
				// SetValues overwrites them.
				Object[] objRecord = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("attdailyreportid",ATTDAILYREPORTID)});

				if(objRecord != null)
				{
					// SetValues overwrites every property, including the key, with the stored
					// values. A null record leaves the object untouched and returns false.
					SetValues(objRecord);
					bRetrieved=true;
				}
			}
			catch(Exception e)
			{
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
				string strSQL = "SELECT COUNT(*) FROM t_attdailyreport";

				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				Object[] objCount = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);

				// A null record falls through to -1 along with exceptions. Example: a condition
				// matching no rows still yields a record whose value converts to 0.
				if (objCount != null)
					return Convert.ToInt32(objCount[0].ToString());
			}
			catch(Exception e)
			{
				ProcessException("统计记录失败",e.Message);
			}
			return -1;
		}

		/// <summary>
		/// 删除当前属性指定的记录
		/// </summary>
		/// <returns>删除是否成功</returns>
		public virtual bool Delete()
		{
			bool bDeleted=false;

			// No key means no statement: the method returns false silently, without calling
			// ProcessException.
			if(ATTDAILYREPORTID!=null&&ATTDAILYREPORTID.Length!=0)
			{
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery("DELETE FROM t_attdailyreport WHERE attdailyreportid=@attdailyreportid", new IDataParameter[]{CreateParameter("attdailyreportid",ATTDAILYREPORTID)});
					// Reported as success once the statement executes without an exception, even
					// if no row carried that key.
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
				string strSQL = "DELETE FROM t_attdailyreport";

				// A null or empty condition leaves the statement without WHERE, so every daily
				// report row is removed.
				if(strWhere != null && strWhere.Length != 0)
					strSQL += " WHERE " + strWhere;

				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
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
			// A whitespace-only key counts as blank here, although Delete treats the same key as
			// present because it checks only Length.
			if(ATTDAILYREPORTID==null || ATTDAILYREPORTID.Trim().Length==0)
				return Insert();

			bool isUpdate = false;
			string[] values = GetValues();
			System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
			// The SET list opens with the key assigned to itself so later columns can each start
			// with a comma. The one key parameter fills both @attdailyreportid placeholders.
			string strSQL = "UPDATE t_attdailyreport SET attdailyreportid=@attdailyreportid";
			arrParams.Add(CreateParameter(arrColumns[0],values[0]));
			for(int i=1;i<arrColumns.Length;i++)
			{
				// Null properties are skipped, so their stored values survive, while "" is written
				// as NULL. Example: an object with only EMPLOYEEID and REPORTDATE set updates just
				// those two columns plus the key.
				if(values[i] != null)
				{
					strSQL += "," + arrColumns[i] + "=@" + arrColumns[i];
					arrParams.Add(CreateParameter(arrColumns[i],values[i]));
				}
			}
			strSQL += " WHERE attdailyreportid=@attdailyreportid";

			try
			{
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
			bool bUpdated=false;

			try
			{
				System.Collections.ArrayList arrColumnName=new System.Collections.ArrayList();
				// Index 0 is skipped because the key is bound separately. Only columns that exist
				// in the view's table are written, so missing report columns are left as stored.
				for(int i=1;i<arrColumns.Length;i++)
				{
					if(dv.Table.Columns[arrColumns[i]]!=null)
						arrColumnName.Add(arrColumns[i]);
				}

				// updated records
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				// Only rows whose current values differ from their originals are visited in this
				// pass, and each one is matched on its current key.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for(int i=0;i<dv.Count;i++)
				{
					// Rows whose key is empty or whitespace are skipped, since no existing record
					// can be addressed with them.
					if(dv[i]["attdailyreportid"].ToString().Trim().Length==0)
						continue;
					string strSQL="UPDATE t_attdailyreport SET attdailyreportid=@attdailyreportid";
					IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
					arrParams[0] = CreateParameter("attdailyreportid",dv[i]["attdailyreportid"]);
					for(int j=0;j<arrColumnName.Count;j++)
					{
						strSQL += "," + arrColumnName[j] + "=@" + arrColumnName[j];
						arrParams[j+1] = CreateParameter(arrColumnName[j].ToString(),dv[i][arrColumnName[j].ToString()]);
					}
					strSQL += " WHERE attdailyreportid=@attdailyreportid";
					// Every listed column is sent for each modified row, including unchanged ones,
					// and empty cells become NULL.
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL,arrParams);
				}

				// inserted records
				dv.RowStateFilter = DataViewRowState.Added;
				if(dv.Count>0)
				{
					// Fetches exactly as many keys as there are added rows. Example: three added
					// rows, one already keyed, take strIDS[0] and strIDS[2] for the other two, and
					// strIDS[1] goes unused.
					string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_attdailyreport",dv.Count);
					for(int i=0;i<dv.Count;i++)
					{
						// Assigning the key keeps the row in Added state, so it stays in the
						// filtered view and the index i remains valid for InsertRow.
						if(dv[i]["attdailyreportid"].ToString().Length==0)
							dv[i]["attdailyreportid"]=strIDS[i];
						InsertRow(dv[i],arrColumnName);
					}
				}

				// deleted records
				dv.RowStateFilter = DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					// Deleted rows expose their original values through this view, which provides
					// the key of a row no longer in the current data.
					IDValue=dv[i]["attdailyreportid"].ToString();
					// Delete handles its own exceptions, so a failed delete is logged and the loop
					// continues to the next row and to EndTransaction(true).
					Delete();
				}

				// Reached only if every UPDATE and INSERT above ran without throwing.
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// Clears the row states after the database work, so the same changes are not sent
				// twice by a second call.
				dv.Table.AcceptChanges();
				bUpdated=true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("批量更新记录失败",e.Message);
			}
			// Resets the filter on both success and failure. Without this, the bound grid would
			// keep showing only deleted rows.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdated;
		}

		/// <summary>
		/// 插入dataview中的一行，主键和arrColumnName中的字段
		/// </summary>
		private void InsertRow(DataRowView drv,System.Collections.ArrayList arrColumnName)
		{
			// Column list and VALUES list grow together, one column and one placeholder per listed
			// name. Example: with EMPLOYEEID and STATUS present, three columns and three
			// placeholders are sent, key first.
			string strSQL = "INSERT INTO t_attdailyreport (attdailyreportid";
			string strSQLValue = ") VALUES (@attdailyreportid";
			IDataParameter[] arrParams = new IDataParameter[arrColumnName.Count+1];
			arrParams[0] = CreateParameter("attdailyreportid",drv["attdailyreportid"]);
			for(int j=0;j<arrColumnName.Count;j++)
			{
				strSQL += "," + arrColumnName[j];
				strSQLValue += ",@" + arrColumnName[j];
				arrParams[j+1] = CreateParameter(arrColumnName[j].ToString(),drv[arrColumnName[j].ToString()]);
			}
			// Exceptions are not caught here, so they reach the catch in UpdateRows or InsertRows.
			DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL + strSQLValue + ")",arrParams);
		}

		/// <summary>
		///  插入当前属性指定的记录
		/// </summary>
		/// <returns>插入是否成功</returns>
		public virtual bool Insert()
		{
			// The key is always replaced by NewID first, so calling Insert on a loaded object
			// writes a second row with a new key.
			bool bInserted=false;

			try
			{
				//获取并设置新ID
				ATTDAILYREPORTID=this.NewID;

				string[] values = GetValues();
				System.Collections.ArrayList arrParams = new System.Collections.ArrayList();
				string strSQL = "INSERT INTO t_attdailyreport (attdailyreportid";
				string strSQLValue = ") VALUES (@attdailyreportid";
				arrParams.Add(CreateParameter(arrColumns[0],values[0]));
				// Null properties are left out of the column list so the table's defaults apply,
				// and "" is still sent as NULL.
				for(int i=1;i<arrColumns.Length;i++)
				{
					if(values[i] != null)
					{
						strSQL += "," + arrColumns[i];
						strSQLValue += ",@" + arrColumns[i];
						arrParams.Add(CreateParameter(arrColumns[i],values[i]));
					}
				}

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
			// A null or empty view returns false before any key is fetched or anything is logged.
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
				// One key per row is requested before the transaction, whether or not the row
				// already carries a key.
				string [] strIDS=DBAccessFactory.GetDBAccess(null).GetNewIds("t_attdailyreport",dv.Count);

				// A view lacking the key column gets a new, empty one. Its cells read as DBNull
				// with empty text, so each row then takes strIDS[i].
				if(dv.Table.Columns["attdailyreportid"]==null)
					dv.Table.Columns.Add("attdailyreportid");
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				for(int i=0;i<dv.Count;i++)
				{
					// A missing cell reads as DBNull rather than null, so the length test is what
					// catches unkeyed rows. Rows that already carry a key keep it.
					if(dv[i]["attdailyreportid"]==null||dv[i]["attdailyreportid"].ToString().Length==0)
						dv[i]["attdailyreportid"]=strIDS[i];
					InsertRow(dv[i],arrColumnName);
				}
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				// The rows become Unchanged, so passing the same view to UpdateRows afterwards
				// does not insert them again.
				dv.Table.AcceptChanges();
				bInserted=true;
			}
			catch(Exception e)
			{
				// Reached after any exception in the batch. AcceptChanges is skipped, so the rows
				// keep their pending state.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("批量插入记录失败",e.Message);
			}
			return bInserted;
		}

		#endregion
	}
}
