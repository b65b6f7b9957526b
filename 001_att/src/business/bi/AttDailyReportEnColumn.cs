namespace att.business.bi
{
	///<summary>
	/// 表[AttDailyReport]的英文类型值对象的字段名集。
	///</summary>
	public struct AttDailyReportEnColumn
	{
		public const string ATTDAILYREPORTID = "attdailyreportid" ;
		public const string EMPLOYEEID = "employeeid" ;
		public const string REPORTDATE = "reportdate" ;
		public const string SHIFTNAME = "shiftname" ;
		public const string IN1 = "in1" ;
		public const string OUT1 = "out1" ;
		public const string IN2 = "in2" ;
		public const string OUT2 = "out2" ;
		public const string IN3 = "in3" ;
		public const string OUT3 = "out3" ;
		public const string IN4 = "in4" ;
		public const string OUT4 = "out4" ;
		public const string IN5 = "in5" ;
		public const string OUT5 = "out5" ;
		public const string ATT00 = "att00" ;
		public const string ATT01 = "att01" ;
		public const string ATT02 = "att02" ;
		public const string ATT03 = "att03" ;
		public const string ATT04 = "att04" ;
		public const string ATT05 = "att05" ;
		public const string ATT06 = "att06" ;
		public const string ATT07 = "att07" ;
		public const string ATT08 = "att08" ;
		public const string ATT09 = "att09" ;
		public const string ATT10 = "att10" ;
		public const string ATT11 = "att11" ;
		public const string ATT12 = "att12" ;
		public const string ATT13 = "att13" ;
		public const string ATT14 = "att14" ;
		public const string ATT15 = "att15" ;
		public const string ATT16 = "att16" ;
		public const string ATT17 = "att17" ;
		public const string ATT18 = "att18" ;
		public const string ATT19 = "att19" ;
		public const string ATT20 = "att20" ;
		public const string ATT21 = "att21" ;
		public const string ATT22 = "att22" ;
		public const string ATT23 = "att23" ;
		public const string ATT24 = "att24" ;
		public const string ATT25 = "att25" ;
		public const string ATT26 = "att26" ;
		public const string ATT27 = "att27" ;
		public const string ATT28 = "att28" ;
		public const string ATT29 = "att29" ;
		public const string ATT30 = "att30" ;
		public const string ATT31 = "att31" ;
		public const string ATT32 = "att32" ;
		public const string ATT33 = "att33" ;
		public const string ATT34 = "att34" ;
		public const string ATT35 = "att35" ;
		public const string ATT36 = "att36" ;
		public const string ATT37 = "att37" ;
		public const string ATT38 = "att38" ;
		public const string ATT39 = "att39" ;
		public const string ATT40 = "att40" ;
		public const string ATT41 = "att41" ;
		public const string ATT42 = "att42" ;
		public const string ATT43 = "att43" ;
		public const string ATT44 = "att44" ;
		public const string ATT45 = "att45" ;
		public const string ATT46 = "att46" ;
		public const string ATT47 = "att47" ;
		public const string ATT48 = "att48" ;
		public const string ATT49 = "att49" ;
		public const string ATTSTRING00 = "attstring00" ;
		public const string ATTSTRING01 = "attstring01" ;
		public const string ATTSTRING02 = "attstring02" ;
		public const string ATTSTRING03 = "attstring03" ;
		public const string ATTSTRING04 = "attstring04" ;
		public const string ATTSTRING05 = "attstring05" ;
		public const string ATTSTRING06 = "attstring06" ;
		public const string ATTSTRING07 = "attstring07" ;
		public const string ATTSTRING08 = "attstring08" ;
		public const string ATTSTRING09 = "attstring09" ;
		public const string STATUS = "status" ;
		public const string DESCRIPTION = "description" ;
		public const string ATTCLASS1 = "attclass1" ;	
		public const string ATTCLASS2 = "attclass2" ;
		public const string ATTCLASS3 = "attclass3" ;
		public const string ATTCLASS4 = "attclass4" ;
		public const string ATTCLASS5 = "attclass5" ;
		public const string COUNTOVERTIME1 = "countovertime1" ;
		public const string COUNTOVERTIME2 = "countovertime2" ;
		public const string COUNTOVERTIME3 = "countovertime3" ;
		public const string COUNTOVERTIME4 = "countovertime4" ;
		public const string COUNTOVERTIME5 = "countovertime5" ;
		public const string DAYOFWEEK = "dayofweek";
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attdailyreportid] 考勤日报编号 */
			AttDailyReportEnColumn.ATTDAILYREPORTID,
			/* 1 [employeeid] 员工编号 */
			AttDailyReportEnColumn.EMPLOYEEID,
			/* 2 [reportdate] 当日日期 */
			AttDailyReportEnColumn.REPORTDATE,
			/* 3 [shiftname] 班次名 */
			AttDailyReportEnColumn.SHIFTNAME,
			/* 4 [in1] 上班1时间 */
			AttDailyReportEnColumn.IN1,
			/* 5 [out1] 下班1时间 */
			AttDailyReportEnColumn.OUT1,
			/* 6 [in2] 上班2时间 */
			AttDailyReportEnColumn.IN2,
			/* 7 [out2] 下班2时间 */
			AttDailyReportEnColumn.OUT2,
			/* 8 [in3] 上班3时间 */
			AttDailyReportEnColumn.IN3,
			/* 9 [out3] 下班3时间 */
			AttDailyReportEnColumn.OUT3,
			/* 10 [in4] 上班4时间 */
			AttDailyReportEnColumn.IN4,
			/* 11 [out4] 下班4时间 */
			AttDailyReportEnColumn.OUT4,
			/* 12 [in5] 上班5时间 */
			AttDailyReportEnColumn.IN5,
			/* 13 [out5] 下班5时间 */
			AttDailyReportEnColumn.OUT5,
			/* 14 [att00] 考勤内容00 */
			AttDailyReportEnColumn.ATT00,
			/* 15 [att01] 考勤内容01 */
			AttDailyReportEnColumn.ATT01,
			/* 16 [att02] 考勤内容02 */
			AttDailyReportEnColumn.ATT02,
			/* 17 [att03] 考勤内容03 */
			AttDailyReportEnColumn.ATT03,
			/* 18 [att04] 考勤内容04 */
			AttDailyReportEnColumn.ATT04,
			/* 19 [att05] 考勤内容05 */
			AttDailyReportEnColumn.ATT05,
			/* 20 [att06] 考勤内容06 */
			AttDailyReportEnColumn.ATT06,
			/* 21 [att07] 考勤内容07 */
			AttDailyReportEnColumn.ATT07,
			/* 22 [att08] 考勤内容08 */
			AttDailyReportEnColumn.ATT08,
			/* 23 [att09] 考勤内容09 */
			AttDailyReportEnColumn.ATT09,
			/* 24 [att10] 考勤内容10 */
			AttDailyReportEnColumn.ATT10,
			/* 25 [att11] 考勤内容11 */
			AttDailyReportEnColumn.ATT11,
			/* 26 [att12] 考勤内容12 */
			AttDailyReportEnColumn.ATT12,
			/* 27 [att13] 考勤内容13 */
			AttDailyReportEnColumn.ATT13,
			/* 28 [att14] 考勤内容14 */
			AttDailyReportEnColumn.ATT14,
			/* 29 [att15] 考勤内容15 */
			AttDailyReportEnColumn.ATT15,
			/* 30 [att16] 考勤内容16 */
			AttDailyReportEnColumn.ATT16,
			/* 31 [att17] 考勤内容17 */
			AttDailyReportEnColumn.ATT17,
			/* 32 [att18] 考勤内容18 */
			AttDailyReportEnColumn.ATT18,
			/* 33 [att19] 考勤内容19 */
			AttDailyReportEnColumn.ATT19,
			/* 34 [att20] 考勤内容20 */
			AttDailyReportEnColumn.ATT20,
			/* 35 [att21] 考勤内容21 */
			AttDailyReportEnColumn.ATT21,
			/* 36 [att22] 考勤内容22 */
			AttDailyReportEnColumn.ATT22,
			/* 37 [att23] 考勤内容23 */
			AttDailyReportEnColumn.ATT23,
			/* 38 [att24] 考勤内容24 */
			AttDailyReportEnColumn.ATT24,
			/* 39 [att25] 考勤内容25 */
			AttDailyReportEnColumn.ATT25,
			/* 40 [att26] 考勤内容26 */
			AttDailyReportEnColumn.ATT26,
			/* 41 [att27] 考勤内容27 */
			AttDailyReportEnColumn.ATT27,
			/* 42 [att28] 考勤内容28 */
			AttDailyReportEnColumn.ATT28,
			/* 43 [att29] 考勤内容29 */
			AttDailyReportEnColumn.ATT29,
			/* 44 [att30] 考勤内容30 */
			AttDailyReportEnColumn.ATT30,
			/* 45 [att31] 考勤内容31 */
			AttDailyReportEnColumn.ATT31,
			/* 46 [att32] 考勤内容32 */
			AttDailyReportEnColumn.ATT32,
			/* 47 [att33] 考勤内容33 */
			AttDailyReportEnColumn.ATT33,
			/* 48 [att34] 考勤内容34 */
			AttDailyReportEnColumn.ATT34,
			/* 49 [att35] 考勤内容35 */
			AttDailyReportEnColumn.ATT35,
			/* 50 [att36] 考勤内容36 */
			AttDailyReportEnColumn.ATT36,
			/* 51 [att37] 考勤内容37 */
			AttDailyReportEnColumn.ATT37,
			/* 52 [att38] 考勤内容38 */
			AttDailyReportEnColumn.ATT38,
			/* 53 [att39] 考勤内容39 */
			AttDailyReportEnColumn.ATT39,
			/* 54 [att40] 考勤内容40 */
			AttDailyReportEnColumn.ATT40,
			/* 55 [att41] 考勤内容41 */
			AttDailyReportEnColumn.ATT41,
			/* 56 [att42] 考勤内容42 */
			AttDailyReportEnColumn.ATT42,
			/* 57 [att43] 考勤内容43 */
			AttDailyReportEnColumn.ATT43,
			/* 58 [att44] 考勤内容44 */
			AttDailyReportEnColumn.ATT44,
			/* 59 [att45] 考勤内容45 */
			AttDailyReportEnColumn.ATT45,
			/* 60 [att46] 考勤内容46 */
			AttDailyReportEnColumn.ATT46,
			/* 61 [att47] 考勤内容47 */
			AttDailyReportEnColumn.ATT47,
			/* 62 [att48] 考勤内容48 */
			AttDailyReportEnColumn.ATT48,
			/* 63 [att49] 考勤内容49 */
			AttDailyReportEnColumn.ATT49,
			/* 64 [attstring00] 考勤内容字串00 */
			AttDailyReportEnColumn.ATTSTRING00,
			/* 65 [attstring01] 考勤内容字串01 */
			AttDailyReportEnColumn.ATTSTRING01,
			/* 66 [attstring02] 考勤内容字串02 */
			AttDailyReportEnColumn.ATTSTRING02,
			/* 67 [attstring03] 考勤内容字串03 */
			AttDailyReportEnColumn.ATTSTRING03,
			/* 68 [attstring04] 考勤内容字串04 */
			AttDailyReportEnColumn.ATTSTRING04,
			/* 69 [attstring05] 考勤内容字串05 */
			AttDailyReportEnColumn.ATTSTRING05,
			/* 70 [attstring06] 考勤内容字串06 */
			AttDailyReportEnColumn.ATTSTRING06,
			/* 71 [attstring07] 考勤内容字串07 */
			AttDailyReportEnColumn.ATTSTRING07,
			/* 72 [attstring08] 考勤内容字串08 */
			AttDailyReportEnColumn.ATTSTRING08,
			/* 73 [attstring09] 考勤内容字串09 */
			AttDailyReportEnColumn.ATTSTRING09,
			/* 74 [status] 状态 */
			AttDailyReportEnColumn.STATUS,
			/* 75 [description] 备注 */
			AttDailyReportEnColumn.DESCRIPTION,
			/* 76 [attclass1] 考勤类1 */
			AttDailyReportEnColumn.ATTCLASS1,
			/* 77 [attclass2] 考勤类2 */
			AttDailyReportEnColumn.ATTCLASS2,
			/* 78 [attclass3] 考勤类3 */
			AttDailyReportEnColumn.ATTCLASS3,
			/* 79 [attclass4] 考勤类4 */
			AttDailyReportEnColumn.ATTCLASS4,
			/* 80 [attclass5] 考勤类5 */
			AttDailyReportEnColumn.ATTCLASS5,
			/* 81 [countovertime1] 加班时间1 */
			AttDailyReportEnColumn.COUNTOVERTIME1,
			/* 82 [countovertime2] 加班时间2 */
			AttDailyReportEnColumn.COUNTOVERTIME2,
			/* 83 [countovertime3] 加班时间3 */
			AttDailyReportEnColumn.COUNTOVERTIME3,
			/* 84 [countovertime4] 加班时间4 */
			AttDailyReportEnColumn.COUNTOVERTIME4,
			/* 85 [countovertime5] 加班时间5 */
			AttDailyReportEnColumn.COUNTOVERTIME5,
			/* 86 [dayofweek] 星期 */
			AttDailyReportEnColumn.DAYOFWEEK
		};
	}
}
