/*
 * Maps the monthly attendance table's columns between Chinese headers and lower-case identifiers.
 * The table has four leading key columns (record id, month, employee id, employee number), sixty
 * generic columns att00 through att59, and a trailing remark column. The Chinese constants for the
 * generic columns hold the very same att strings, so only five of the 65 columns differ between
 * the two structs. Each struct builds a Columns array of all 65 names, and both arrays use one
 * order, so an index picks the same column in either.
 */
namespace salary.business.bi
{
	/// <summary>
	/// 月考勤表 - 中文列名
	/// </summary>
	public struct AttendanceCnColumn
	{
		/// <summary>
		/// 月考勤编号
		/// </summary>
		public const string ATTENDANCEID = "月考勤编号";
		/// <summary>
		/// 月份
		/// </summary>
		public const string WORKMONTH = "月份";
		/// <summary>
		/// 员工编号
		/// </summary>
		public const string EMPLOYEEID = "员工编号";
		/// <summary>
		/// 工号
		/// </summary>
		public const string EMPLOYEENO = "工号";
		/// <summary>
		/// att00
		/// </summary>
		public const string ATT00 = "att00";
		/// <summary>
		/// att01
		/// </summary>
		public const string ATT01 = "att01";
		/// <summary>
		/// att02
		/// </summary>
		public const string ATT02 = "att02";
		/// <summary>
		/// att03
		/// </summary>
		public const string ATT03 = "att03";
		/// <summary>
		/// att04
		/// </summary>
		public const string ATT04 = "att04";
		/// <summary>
		/// att05
		/// </summary>
		public const string ATT05 = "att05";
		/// <summary>
		/// att06
		/// </summary>
		public const string ATT06 = "att06";
		/// <summary>
		/// att07
		/// </summary>
		public const string ATT07 = "att07";
		/// <summary>
		/// att08
		/// </summary>
		public const string ATT08 = "att08";
		/// <summary>
		/// att09
		/// </summary>
		public const string ATT09 = "att09";
		/// <summary>
		/// att10
		/// </summary>
		public const string ATT10 = "att10";
		/// <summary>
		/// att11
		/// </summary>
		public const string ATT11 = "att11";
		/// <summary>
		/// att12
		/// </summary>
		public const string ATT12 = "att12";
		/// <summary>
		/// att13
		/// </summary>
		public const string ATT13 = "att13";
		/// <summary>
		/// att14
		/// </summary>
		public const string ATT14 = "att14";
		/// <summary>
		/// att15
		/// </summary>
		public const string ATT15 = "att15";
		/// <summary>
		/// att16
		/// </summary>
		public const string ATT16 = "att16";
		/// <summary>
		/// att17
		/// </summary>
		public const string ATT17 = "att17";
		/// <summary>
		/// att18
		/// </summary>
		public const string ATT18 = "att18";
		/// <summary>
		/// att19
		/// </summary>
		public const string ATT19 = "att19";
		/// <summary>
		/// att20
		/// </summary>
		public const string ATT20 = "att20";
		/// <summary>
		/// att21
		/// </summary>
		public const string ATT21 = "att21";
		/// <summary>
		/// att22
		/// </summary>
		public const string ATT22 = "att22";
		/// <summary>
		/// att23
		/// </summary>
		public const string ATT23 = "att23";
		/// <summary>
		/// att24
		/// </summary>
		public const string ATT24 = "att24";
		/// <summary>
		/// att25
		/// </summary>
		public const string ATT25 = "att25";
		/// <summary>
		/// att26
		/// </summary>
		public const string ATT26 = "att26";
		/// <summary>
		/// att27
		/// </summary>
		public const string ATT27 = "att27";
		/// <summary>
		/// att28
		/// </summary>
		public const string ATT28 = "att28";
		/// <summary>
		/// att29
		/// </summary>
		public const string ATT29 = "att29";
		/// <summary>
		/// att30
		/// </summary>
		public const string ATT30 = "att30";
		/// <summary>
		/// att31
		/// </summary>
		public const string ATT31 = "att31";
		/// <summary>
		/// att32
		/// </summary>
		public const string ATT32 = "att32";
		/// <summary>
		/// att33
		/// </summary>
		public const string ATT33 = "att33";
		/// <summary>
		/// att34
		/// </summary>
		public const string ATT34 = "att34";
		/// <summary>
		/// att35
		/// </summary>
		public const string ATT35 = "att35";
		/// <summary>
		/// att36
		/// </summary>
		public const string ATT36 = "att36";
		/// <summary>
		/// att37
		/// </summary>
		public const string ATT37 = "att37";
		/// <summary>
		/// att38
		/// </summary>
		public const string ATT38 = "att38";
		/// <summary>
		/// att39
		/// </summary>
		public const string ATT39 = "att39";
		/// <summary>
		/// att40
		/// </summary>
		public const string ATT40 = "att40";
		/// <summary>
		/// att41
		/// </summary>
		public const string ATT41 = "att41";
		/// <summary>
		/// att42
		/// </summary>
		public const string ATT42 = "att42";
		/// <summary>
		/// att43
		/// </summary>
		public const string ATT43 = "att43";
		/// <summary>
		/// att44
		/// </summary>
		public const string ATT44 = "att44";
		/// <summary>
		/// att45
		/// </summary>
		public const string ATT45 = "att45";
		/// <summary>
		/// att46
		/// </summary>
		public const string ATT46 = "att46";
		/// <summary>
		/// att47
		/// </summary>
		public const string ATT47 = "att47";
		/// <summary>
		/// att48
		/// </summary>
		public const string ATT48 = "att48";
		/// <summary>
		/// att49
		/// </summary>
		public const string ATT49 = "att49";
		/// <summary>
		/// att50
		/// </summary>
		public const string ATT50 = "att50";
		/// <summary>
		/// att51
		/// </summary>
		public const string ATT51 = "att51";
		/// <summary>
		/// att52
		/// </summary>
		public const string ATT52 = "att52";
		/// <summary>
		/// att53
		/// </summary>
		public const string ATT53 = "att53";
		/// <summary>
		/// att54
		/// </summary>
		public const string ATT54 = "att54";
		/// <summary>
		/// att55
		/// </summary>
		public const string ATT55 = "att55";
		/// <summary>
		/// att56
		/// </summary>
		public const string ATT56 = "att56";
		/// <summary>
		/// att57
		/// </summary>
		public const string ATT57 = "att57";
		/// <summary>
		/// att58
		/// </summary>
		public const string ATT58 = "att58";
		/// <summary>
		/// att59
		/// </summary>
		public const string ATT59 = "att59";
		/// <summary>
		/// 备注
		/// </summary>
		public const string DESCRIPTION = "备注";
		/// <summary>
		/// Has 65 entries. The key columns fill indexes 0–3, ATTnn sits at index nn + 4 (ATT00 at
		/// 4, ATT37 at 41, ATT59 at 63) and DESCRIPTION is last at 64. Inserting a column anywhere
		/// but the end shifts every later index, so the English array must change in exactly the
		/// same way to stay paired.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{
			AttendanceCnColumn.ATTENDANCEID,
			AttendanceCnColumn.WORKMONTH,
			AttendanceCnColumn.EMPLOYEEID,
			AttendanceCnColumn.EMPLOYEENO,
			AttendanceCnColumn.ATT00,
			AttendanceCnColumn.ATT01,
			AttendanceCnColumn.ATT02,
			AttendanceCnColumn.ATT03,
			AttendanceCnColumn.ATT04,
			AttendanceCnColumn.ATT05,
			AttendanceCnColumn.ATT06,
			AttendanceCnColumn.ATT07,
			AttendanceCnColumn.ATT08,
			AttendanceCnColumn.ATT09,
			AttendanceCnColumn.ATT10,
			AttendanceCnColumn.ATT11,
			AttendanceCnColumn.ATT12,
			AttendanceCnColumn.ATT13,
			AttendanceCnColumn.ATT14,
			AttendanceCnColumn.ATT15,
			AttendanceCnColumn.ATT16,
			AttendanceCnColumn.ATT17,
			AttendanceCnColumn.ATT18,
			AttendanceCnColumn.ATT19,
			AttendanceCnColumn.ATT20,
			AttendanceCnColumn.ATT21,
			AttendanceCnColumn.ATT22,
			AttendanceCnColumn.ATT23,
			AttendanceCnColumn.ATT24,
			AttendanceCnColumn.ATT25,
			AttendanceCnColumn.ATT26,
			AttendanceCnColumn.ATT27,
			AttendanceCnColumn.ATT28,
			AttendanceCnColumn.ATT29,
			AttendanceCnColumn.ATT30,
			AttendanceCnColumn.ATT31,
			AttendanceCnColumn.ATT32,
			AttendanceCnColumn.ATT33,
			AttendanceCnColumn.ATT34,
			AttendanceCnColumn.ATT35,
			AttendanceCnColumn.ATT36,
			AttendanceCnColumn.ATT37,
			AttendanceCnColumn.ATT38,
			AttendanceCnColumn.ATT39,
			AttendanceCnColumn.ATT40,
			AttendanceCnColumn.ATT41,
			AttendanceCnColumn.ATT42,
			AttendanceCnColumn.ATT43,
			AttendanceCnColumn.ATT44,
			AttendanceCnColumn.ATT45,
			AttendanceCnColumn.ATT46,
			AttendanceCnColumn.ATT47,
			AttendanceCnColumn.ATT48,
			AttendanceCnColumn.ATT49,
			AttendanceCnColumn.ATT50,
			AttendanceCnColumn.ATT51,
			AttendanceCnColumn.ATT52,
			AttendanceCnColumn.ATT53,
			AttendanceCnColumn.ATT54,
			AttendanceCnColumn.ATT55,
			AttendanceCnColumn.ATT56,
			AttendanceCnColumn.ATT57,
			AttendanceCnColumn.ATT58,
			AttendanceCnColumn.ATT59,
			AttendanceCnColumn.DESCRIPTION
		};
	}
	/// <summary>
	/// 月考勤表 - 英文列名
	/// </summary>
	public struct AttendanceEnColumn
	{
		/// <summary>
		/// These are const, so the C# compiler copies each string into every compiled place that
		/// reads it. A changed value reaches other assemblies only after they are rebuilt. Its
		/// header 月考勤编号 is the monthly attendance record number, a different identifier from
		/// attendanceitemid in the attendance item table.
		/// </summary>
		public const string ATTENDANCEID = "attendanceid";
		/// <summary>
		/// The Chinese struct heads this column 月份 (month). It is the only date-like key among the
		/// four leading columns.
		/// </summary>
		public const string WORKMONTH = "workmonth";
		/// <summary>
		/// Uses the same identifier and the same header (员工编号) as
		/// EmployeeAccountEnColumn.EMPLOYEEID, so a lookup from header to identifier agrees across
		/// those two tables.
		/// </summary>
		public const string EMPLOYEEID = "employeeid";
		/// <summary>
		/// Headed 工号, which is also the Chinese header of AttDailyReportEnColumn.EMP_ID's column.
		/// Here it sits beside employeeid as a separate column, at index 3.
		/// </summary>
		public const string EMPLOYEENO = "employeeno";
		/// <summary>
		/// The generic columns are numbered with two zero-padded digits, so slot n is "att" plus n
		/// as two digits: slot 7 is att07 and slot 42 is att42. This keeps a plain string sort in
		/// numeric order, with att09 before att10. For all sixty, the identifier and the Chinese
		/// header are the same string.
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
		/// <summary>
		/// att09 is the last single-digit slot, at Columns index 13.
		/// </summary>
		public const string ATT09 = "att09";
		/// <summary>
		/// att10 is at index 14. Each later ten-block starts ten positions on: att20 at 24, att30
		/// at 34, att40 at 44, att50 at 54.
		/// </summary>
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
		/// <summary>
		/// att20 is the first slot of the third block of ten, at Columns index 24.
		/// </summary>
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
		/// <summary>
		/// att30 begins the second half of the sixty slots, at Columns index 34.
		/// </summary>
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
		/// <summary>
		/// att40 is at Columns index 44. Its Chinese constant is again the unchanged string att40.
		/// </summary>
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
		/// att50 begins the last block of ten, at Columns index 54.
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
		/// <summary>
		/// att59 is the highest slot, at index 63. Adding att60 would need a constant in both
		/// structs and an insertion before description in both arrays, which moves description from
		/// index 64 to 65.
		/// </summary>
		public const string ATT59 = "att59";
		/// <summary>
		/// The identifier description also appears in the account and attendance item tables, but
		/// here it is headed 备注 (remark), not 描述 or 公式. Translating it therefore requires knowing
		/// which table it came from.
		/// </summary>
		public const string DESCRIPTION = "description";
		/// <summary>
		/// Holds the same 65 names in the same order as AttendanceCnColumn.Columns. The two arrays
		/// hold identical strings at indexes 4 through 63 and differ only at 0–3 and 64.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{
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
	}
}
