/*
 * Defines two parallel sets of column names for the monthly attendance report table. In one struct
 * the identifying, status and remark labels are written in Chinese; in the other the matching
 * labels are lower-case ASCII identifiers. Each struct exposes the names twice, as an ordered
 * static array and as one string constant per column, and a column's constant and array entry hold
 * the same text. Position i in one array and position i in the other describe the same column, so
 * a name is translated by finding its index in one array and reading the other. The generic att
 * and attstring columns carry identical text in both structs.
 */
namespace att.business.bi
{
	using selbezo.AI.DataAccess;
	using selbezo.BI;
	
	/// <summary>
	/// Holds 107 column names. The first five entries and the status and remark entries use Chinese
	/// text; the other 100 are the generic names att00 to att59 and attstring00 to attstring39.
	/// </summary>
	public struct AttMonthReportCnColumn
	{
		/// <summary>
		/// The order here is the column order, not alphabetical. The five identifying columns sit
		/// at indexes 0 to 4, then att00 to att49 at 5 to 54, and attstring00 to attstring09 at 55
		/// to 64. 状态 is at 65 and 备注 at 66, followed by att50 to att59 at 67 to 76 and attstring10
		/// to attstring39 at 77 to 106. Inserting or moving an entry shifts every later index and
		/// breaks the pairing with AttMonthReportEnColumn.Columns, so any change has to be made at
		/// the same position in both arrays.
		/// </summary>
		public  readonly static string[] Columns = new string[]{
			"月报表编号",
			"员工编号",
			"报表月份",
			"开始日期",
			"结束日期",
			"att00",
			"att01",
			"att02",
			"att03",
			"att04",
			"att05",
			"att06",
			"att07",
			"att08",
			"att09",
			"att10",
			"att11",
			"att12",
			"att13",
			"att14",
			"att15",
			"att16",
			"att17",
			"att18",
			"att19",
			"att20",
			"att21",
			"att22",
			"att23",
			"att24",
			"att25",
			"att26",
			"att27",
			"att28",
			"att29",
			"att30",
			"att31",
			"att32",
			"att33",
			"att34",
			"att35",
			"att36",
			"att37",
			"att38",
			"att39",
			"att40",
			"att41",
			"att42",
			"att43",
			"att44",
			"att45",
			"att46",
			"att47",
			"att48",
			"att49",
			"attstring00",
			"attstring01",
			"attstring02",
			"attstring03",
			"attstring04",
			"attstring05",
			"attstring06",
			"attstring07",
			"attstring08",
			"attstring09",
			"状态",
			"备注",
			"att50",
			"att51",
			"att52",
			"att53",
			"att54",
			"att55",
			"att56",
			"att57",
			"att58",
			"att59",
			"attstring10",
			"attstring11",
			"attstring12",
			"attstring13",
			"attstring14",
			"attstring15",
			"attstring16",
			"attstring17",
			"attstring18",
			"attstring19",
			"attstring20",
			"attstring21",
			"attstring22",
			"attstring23",
			"attstring24",
			"attstring25",
			"attstring26",
			"attstring27",
			"attstring28",
			"attstring29",
			"attstring30",
			"attstring31",
			"attstring32",
			"attstring33",
			"attstring34",
			"attstring35",
			"attstring36",
			"attstring37",
			"attstring38",
			"attstring39"};
		
		/// <summary>
		/// Each constant below repeats the array entry at a fixed index, here index 0. Code that
		/// names a column through a constant does not depend on the array order, while code that
		/// walks the array does.
		/// </summary>
		public const string ATTMONTHREPORTID = "月报表编号";

		public const string EMPLOYEEID = "员工编号";

		public const string WORKMONTH = "报表月份";

		public const string STARTDATE = "开始日期";

		public const string ENDDATE = "结束日期";

		/// <summary>
		/// ATT00 through ATT49 sit at array indexes 5 to 54, so for N below 50 the index of attN is
		/// N plus 5; att17, for example, is at 22.
		/// </summary>
		public const string ATT00 = "att00";

		public const string ATT01 = "att01";

		public const string ATT02 = "att02";

		public const string ATT03 = "att03";

		public const string ATT04 = "att04";

		public const string ATT05 = "att05";

		public const string ATT06 = "att06";

		public const string ATT07 = "att07";

		public const string ATT08 = "att08";

		public const string ATT09 = "att09";

		public const string ATT10 = "att10";

		public const string ATT11 = "att11";

		public const string ATT12 = "att12";

		public const string ATT13 = "att13";

		public const string ATT14 = "att14";

		public const string ATT15 = "att15";

		public const string ATT16 = "att16";

		public const string ATT17 = "att17";

		public const string ATT18 = "att18";

		public const string ATT19 = "att19";

		public const string ATT20 = "att20";

		public const string ATT21 = "att21";

		public const string ATT22 = "att22";

		public const string ATT23 = "att23";

		public const string ATT24 = "att24";

		public const string ATT25 = "att25";

		public const string ATT26 = "att26";

		public const string ATT27 = "att27";

		public const string ATT28 = "att28";

		public const string ATT29 = "att29";

		public const string ATT30 = "att30";

		public const string ATT31 = "att31";

		public const string ATT32 = "att32";

		public const string ATT33 = "att33";

		public const string ATT34 = "att34";

		public const string ATT35 = "att35";

		public const string ATT36 = "att36";

		public const string ATT37 = "att37";

		public const string ATT38 = "att38";

		public const string ATT39 = "att39";

		public const string ATT40 = "att40";

		public const string ATT41 = "att41";

		public const string ATT42 = "att42";

		public const string ATT43 = "att43";

		public const string ATT44 = "att44";

		public const string ATT45 = "att45";

		public const string ATT46 = "att46";

		public const string ATT47 = "att47";

		public const string ATT48 = "att48";

		public const string ATT49 = "att49";

		/// <summary>
		/// ATTSTRING00 through ATTSTRING09 occupy indexes 55 to 64, directly after att49. The
		/// attstring numbering starts here at 00 and continues at ATTSTRING10 only after the second
		/// block of att columns.
		/// </summary>
		public const string ATTSTRING00 = "attstring00";

		public const string ATTSTRING01 = "attstring01";

		public const string ATTSTRING02 = "attstring02";

		public const string ATTSTRING03 = "attstring03";

		public const string ATTSTRING04 = "attstring04";

		public const string ATTSTRING05 = "attstring05";

		public const string ATTSTRING06 = "attstring06";

		public const string ATTSTRING07 = "attstring07";

		public const string ATTSTRING08 = "attstring08";

		public const string ATTSTRING09 = "attstring09";

		/// <summary>
		/// STATUS and DESCRIPTION fall at indexes 65 and 66, between attstring09 and att50 rather
		/// than at the end, so past this point the att and attstring numbers alone no longer
		/// predict an index.
		/// </summary>
		public const string STATUS = "状态";

		public const string DESCRIPTION = "备注";

		/// <summary>
		/// ATT50 through ATT59 are at indexes 67 to 76. That is twelve positions past where N plus
		/// 5 would put them, because the ten attstring entries plus STATUS and DESCRIPTION come
		/// first; att53, for instance, is at 70, not 58.
		/// </summary>
		public const string ATT50 = "att50";

		public const string ATT51 = "att51";

		public const string ATT52 = "att52";

		public const string ATT53 = "att53";

		public const string ATT54 = "att54";

		public const string ATT55 = "att55";

		public const string ATT56 = "att56";

		public const string ATT57 = "att57";

		public const string ATT58 = "att58";

		public const string ATT59 = "att59";

		/// <summary>
		/// ATTSTRING10 through ATTSTRING39 fill indexes 77 to 106, the end of the array, so here
		/// the index of attstringN is N plus 67. attstring39 at 106 is the last of the 107 entries.
		/// </summary>
		public const string ATTSTRING10 = "attstring10";

		public const string ATTSTRING11 = "attstring11";

		public const string ATTSTRING12 = "attstring12";

		public const string ATTSTRING13 = "attstring13";

		public const string ATTSTRING14 = "attstring14";

		public const string ATTSTRING15 = "attstring15";

		public const string ATTSTRING16 = "attstring16";

		public const string ATTSTRING17 = "attstring17";

		public const string ATTSTRING18 = "attstring18";

		public const string ATTSTRING19 = "attstring19";

		public const string ATTSTRING20 = "attstring20";

		public const string ATTSTRING21 = "attstring21";

		public const string ATTSTRING22 = "attstring22";

		public const string ATTSTRING23 = "attstring23";

		public const string ATTSTRING24 = "attstring24";

		public const string ATTSTRING25 = "attstring25";

		public const string ATTSTRING26 = "attstring26";

		public const string ATTSTRING27 = "attstring27";

		public const string ATTSTRING28 = "attstring28";

		public const string ATTSTRING29 = "attstring29";

		public const string ATTSTRING30 = "attstring30";

		public const string ATTSTRING31 = "attstring31";

		public const string ATTSTRING32 = "attstring32";

		public const string ATTSTRING33 = "attstring33";

		public const string ATTSTRING34 = "attstring34";

		public const string ATTSTRING35 = "attstring35";

		public const string ATTSTRING36 = "attstring36";

		public const string ATTSTRING37 = "attstring37";

		public const string ATTSTRING38 = "attstring38";

		public const string ATTSTRING39 = "attstring39";
	}

	/// <summary>
	/// Mirrors AttMonthReportCnColumn entry for entry, with the same 107 positions in the same
	/// order and the same constant names. Only the first five entries and the status and
	/// description entries differ in text from the other struct.
	/// </summary>
	public struct AttMonthReportEnColumn
	{
		/// <summary>
		/// Index i here names the same column as index i in AttMonthReportCnColumn.Columns. For
		/// instance, index 2 is workmonth here and 报表月份 there, and index 65 is status here and 状态
		/// there. Both arrays must keep the same length and order for a lookup to work in either
		/// direction.
		/// </summary>
		public  readonly static string[] Columns = new string[]{
			"attmonthreportid",
			"employeeid",
			"workmonth",
			"startdate",
			"enddate",
			"att00",
			"att01",
			"att02",
			"att03",
			"att04",
			"att05",
			"att06",
			"att07",
			"att08",
			"att09",
			"att10",
			"att11",
			"att12",
			"att13",
			"att14",
			"att15",
			"att16",
			"att17",
			"att18",
			"att19",
			"att20",
			"att21",
			"att22",
			"att23",
			"att24",
			"att25",
			"att26",
			"att27",
			"att28",
			"att29",
			"att30",
			"att31",
			"att32",
			"att33",
			"att34",
			"att35",
			"att36",
			"att37",
			"att38",
			"att39",
			"att40",
			"att41",
			"att42",
			"att43",
			"att44",
			"att45",
			"att46",
			"att47",
			"att48",
			"att49",
			"attstring00",
			"attstring01",
			"attstring02",
			"attstring03",
			"attstring04",
			"attstring05",
			"attstring06",
			"attstring07",
			"attstring08",
			"attstring09",
			"status",
			"description",
			"att50",
			"att51",
			"att52",
			"att53",
			"att54",
			"att55",
			"att56",
			"att57",
			"att58",
			"att59",
			"attstring10",
			"attstring11",
			"attstring12",
			"attstring13",
			"attstring14",
			"attstring15",
			"attstring16",
			"attstring17",
			"attstring18",
			"attstring19",
			"attstring20",
			"attstring21",
			"attstring22",
			"attstring23",
			"attstring24",
			"attstring25",
			"attstring26",
			"attstring27",
			"attstring28",
			"attstring29",
			"attstring30",
			"attstring31",
			"attstring32",
			"attstring33",
			"attstring34",
			"attstring35",
			"attstring36",
			"attstring37",
			"attstring38",
			"attstring39"};
		
		/// <summary>
		/// Every constant in this struct holds the lower-case form of its own name, so
		/// ATTMONTHREPORTID maps to attmonthreportid. The Cn struct has a constant of the same name
		/// for each one, so code can switch between the two name sets by changing only the struct
		/// it refers to.
		/// </summary>
		public const string ATTMONTHREPORTID = "attmonthreportid";

		public const string EMPLOYEEID = "employeeid";

		public const string WORKMONTH = "workmonth";

		public const string STARTDATE = "startdate";

		public const string ENDDATE = "enddate";

		/// <summary>
		/// From ATT00 on, each value equals the Cn struct's value for the same constant, so these
		/// names read the same whichever struct supplies them.
		/// </summary>
		public const string ATT00 = "att00";

		public const string ATT01 = "att01";

		public const string ATT02 = "att02";

		public const string ATT03 = "att03";

		public const string ATT04 = "att04";

		public const string ATT05 = "att05";

		public const string ATT06 = "att06";

		public const string ATT07 = "att07";

		public const string ATT08 = "att08";

		public const string ATT09 = "att09";

		public const string ATT10 = "att10";

		public const string ATT11 = "att11";

		public const string ATT12 = "att12";

		public const string ATT13 = "att13";

		public const string ATT14 = "att14";

		public const string ATT15 = "att15";

		public const string ATT16 = "att16";

		public const string ATT17 = "att17";

		public const string ATT18 = "att18";

		public const string ATT19 = "att19";

		public const string ATT20 = "att20";

		public const string ATT21 = "att21";

		public const string ATT22 = "att22";

		public const string ATT23 = "att23";

		public const string ATT24 = "att24";

		public const string ATT25 = "att25";

		public const string ATT26 = "att26";

		public const string ATT27 = "att27";

		public const string ATT28 = "att28";

		public const string ATT29 = "att29";

		public const string ATT30 = "att30";

		public const string ATT31 = "att31";

		public const string ATT32 = "att32";

		public const string ATT33 = "att33";

		public const string ATT34 = "att34";

		public const string ATT35 = "att35";

		public const string ATT36 = "att36";

		public const string ATT37 = "att37";

		public const string ATT38 = "att38";

		public const string ATT39 = "att39";

		public const string ATT40 = "att40";

		public const string ATT41 = "att41";

		public const string ATT42 = "att42";

		public const string ATT43 = "att43";

		public const string ATT44 = "att44";

		public const string ATT45 = "att45";

		public const string ATT46 = "att46";

		public const string ATT47 = "att47";

		public const string ATT48 = "att48";

		public const string ATT49 = "att49";

		public const string ATTSTRING00 = "attstring00";

		public const string ATTSTRING01 = "attstring01";

		public const string ATTSTRING02 = "attstring02";

		public const string ATTSTRING03 = "attstring03";

		public const string ATTSTRING04 = "attstring04";

		public const string ATTSTRING05 = "attstring05";

		public const string ATTSTRING06 = "attstring06";

		public const string ATTSTRING07 = "attstring07";

		public const string ATTSTRING08 = "attstring08";

		public const string ATTSTRING09 = "attstring09";

		/// <summary>
		/// STATUS and DESCRIPTION, at indexes 65 and 66, are the only entries after the first five
		/// whose text differs from the Cn struct.
		/// </summary>
		public const string STATUS = "status";

		public const string DESCRIPTION = "description";

		public const string ATT50 = "att50";

		public const string ATT51 = "att51";

		public const string ATT52 = "att52";

		public const string ATT53 = "att53";

		public const string ATT54 = "att54";

		public const string ATT55 = "att55";

		public const string ATT56 = "att56";

		public const string ATT57 = "att57";

		public const string ATT58 = "att58";

		public const string ATT59 = "att59";

		public const string ATTSTRING10 = "attstring10";

		public const string ATTSTRING11 = "attstring11";

		public const string ATTSTRING12 = "attstring12";

		public const string ATTSTRING13 = "attstring13";

		public const string ATTSTRING14 = "attstring14";

		public const string ATTSTRING15 = "attstring15";

		public const string ATTSTRING16 = "attstring16";

		public const string ATTSTRING17 = "attstring17";

		public const string ATTSTRING18 = "attstring18";

		public const string ATTSTRING19 = "attstring19";

		public const string ATTSTRING20 = "attstring20";

		public const string ATTSTRING21 = "attstring21";

		public const string ATTSTRING22 = "attstring22";

		public const string ATTSTRING23 = "attstring23";

		public const string ATTSTRING24 = "attstring24";

		public const string ATTSTRING25 = "attstring25";

		public const string ATTSTRING26 = "attstring26";

		public const string ATTSTRING27 = "attstring27";

		public const string ATTSTRING28 = "attstring28";

		public const string ATTSTRING29 = "attstring29";

		public const string ATTSTRING30 = "attstring30";

		public const string ATTSTRING31 = "attstring31";

		public const string ATTSTRING32 = "attstring32";

		public const string ATTSTRING33 = "attstring33";

		public const string ATTSTRING34 = "attstring34";

		public const string ATTSTRING35 = "attstring35";

		public const string ATTSTRING36 = "attstring36";

		public const string ATTSTRING37 = "attstring37";

		public const string ATTSTRING38 = "attstring38";

		public const string ATTSTRING39 = "attstring39";
	}
}
