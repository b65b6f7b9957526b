/*
 * Lists the 87 column names of an AttDailyReport record, held both as constants and as a Columns
 * array of 87 entries decoded through StringDecoder.Decode when the struct's static data is first
 * used. By member name the columns fall into groups: an id, the employee, the date and the shift
 * name; five numbered in and out pairs; fifty att values and ten attstring values; status and
 * description; five numbered class slots; five numbered overtime counts; and the day of week. Most
 * values are Chinese labels, but the att and attstring groups use lowercase Latin text.
 */
using System;
using System.Data.SqlTypes;

namespace att.business.bi
{
    /// <summary>
    /// With 87 entries, a Columns index runs from 0 to 86. As in the other column structs, an entry
    /// that fails to decode makes the first read of Columns throw a TypeInitializationException,
    /// and any caller can alter the shared array through its elements.
    /// </summary>
    public struct AttDailyReportCnColumn
    {
		// Array containing all Columnsname.
        public static readonly string[] Columns = 
        {
            StringDecoder.Decode(""),
            StringDecoder.Decode("WFTlXRZ/91M="),
            StringDecoder.Decode(""),
            StringDecoder.Decode("7XMhaw=="),
            StringDecoder.Decode(""),
            StringDecoder.Decode("C07tczEA"),
            StringDecoder.Decode(""),
            StringDecoder.Decode("C07tczIA"),
            StringDecoder.Decode(""),
            StringDecoder.Decode("C07tczMA"),
            StringDecoder.Decode(""),
            StringDecoder.Decode("C07tczQA"),
            StringDecoder.Decode(""),
            StringDecoder.Decode("C07tczUA"),
            StringDecoder.Decode("YQB0AHQAMAAwAA=="),
            StringDecoder.Decode("YQB0AHQAMAAxAA=="),
            StringDecoder.Decode("YQB0AHQAMAAyAA=="),
            StringDecoder.Decode("YQB0AHQAMAAzAA=="),
            StringDecoder.Decode("YQB0AHQAMAA0AA=="),
            StringDecoder.Decode("YQB0AHQAMAA1AA=="),
            StringDecoder.Decode("YQB0AHQAMAA2AA=="),
            StringDecoder.Decode("YQB0AHQAMAA3AA=="),
            StringDecoder.Decode("YQB0AHQAMAA4AA=="),
            StringDecoder.Decode("YQB0AHQAMAA5AA=="),
            StringDecoder.Decode("YQB0AHQAMQAwAA=="),
            StringDecoder.Decode("YQB0AHQAMQAxAA=="),
            StringDecoder.Decode("YQB0AHQAMQAyAA=="),
            StringDecoder.Decode("YQB0AHQAMQAzAA=="),
            StringDecoder.Decode("YQB0AHQAMQA0AA=="),
            StringDecoder.Decode("YQB0AHQAMQA1AA=="),
            StringDecoder.Decode("YQB0AHQAMQA2AA=="),
            StringDecoder.Decode("YQB0AHQAMQA3AA=="),
            StringDecoder.Decode("YQB0AHQAMQA4AA=="),
            StringDecoder.Decode("YQB0AHQAMQA5AA=="),
            StringDecoder.Decode("YQB0AHQAMgAwAA=="),
            StringDecoder.Decode("YQB0AHQAMgAxAA=="),
            StringDecoder.Decode("YQB0AHQAMgAyAA=="),
            StringDecoder.Decode("YQB0AHQAMgAzAA=="),
            StringDecoder.Decode("YQB0AHQAMgA0AA=="),
            StringDecoder.Decode("YQB0AHQAMgA1AA=="),
            StringDecoder.Decode("YQB0AHQAMgA2AA=="),
            StringDecoder.Decode("YQB0AHQAMgA3AA=="),
            StringDecoder.Decode("YQB0AHQAMgA4AA=="),
            StringDecoder.Decode("YQB0AHQAMgA5AA=="),
            StringDecoder.Decode("YQB0AHQAMwAwAA=="),
            StringDecoder.Decode("YQB0AHQAMwAxAA=="),
            StringDecoder.Decode("YQB0AHQAMwAyAA=="),
            StringDecoder.Decode("YQB0AHQAMwAzAA=="),
            StringDecoder.Decode("YQB0AHQAMwA0AA=="),
            StringDecoder.Decode("YQB0AHQAMwA1AA=="),
            StringDecoder.Decode("YQB0AHQAMwA2AA=="),
            StringDecoder.Decode("YQB0AHQAMwA3AA=="),
            StringDecoder.Decode("YQB0AHQAMwA4AA=="),
            StringDecoder.Decode("YQB0AHQAMwA5AA=="),
            StringDecoder.Decode("YQB0AHQANAAwAA=="),
            StringDecoder.Decode("YQB0AHQANAAxAA=="),
            StringDecoder.Decode("YQB0AHQANAAyAA=="),
            StringDecoder.Decode("YQB0AHQANAAzAA=="),
            StringDecoder.Decode("YQB0AHQANAA0AA=="),
            StringDecoder.Decode("YQB0AHQANAA1AA=="),
            StringDecoder.Decode("YQB0AHQANAA2AA=="),
            StringDecoder.Decode("YQB0AHQANAA3AA=="),
            StringDecoder.Decode("YQB0AHQANAA4AA=="),
            StringDecoder.Decode("YQB0AHQANAA5AA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAAwAA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAAxAA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAAyAA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAAzAA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAA0AA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAA1AA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAA2AA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAA3AA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAA4AA=="),
            StringDecoder.Decode("YQB0AHQAcwB0AHIAaQBuAGcAMAA5AA=="),
            StringDecoder.Decode("tnIBYA=="),
            StringDecoder.Decode("B1nobA=="),
            StringDecoder.Decode("9mW1azEA"),
            StringDecoder.Decode("9mW1azIA"),
            StringDecoder.Decode("9mW1azMA"),
            StringDecoder.Decode("9mW1azQA"),
            StringDecoder.Decode("9mW1azUA"),
            StringDecoder.Decode("oYugUu1zMQA="),
            StringDecoder.Decode("oYugUu1zMgA="),
            StringDecoder.Decode("oYugUu1zMwA="),
            StringDecoder.Decode("oYugUu1zNAA="),
            StringDecoder.Decode("oYugUu1zNQA="),
            StringDecoder.Decode("H2YfZw==")
        };
		/// <summary>
		/// Constants are inlined into callers at compile time, so code in other assemblies keeps an
		/// old value until it is rebuilt, and reading one never triggers the decoding of Columns.
		/// </summary>
		public const string ATTDAILYREPORTID = "考勤日报编号";
        /// <summary>
        /// EMPLOYEEID matches the constant of that name in AddCheckBillCnColumn and
        /// AttChangeEmployeeCnColumn.
        /// </summary>
        public const string EMPLOYEEID = "员工编号";
        public const string REPORTDATE = "考勤日期";
        public const string SHIFTNAME = "班次";
        /// <summary>
        /// Each in and out value is a label followed by an unpadded number from 1 to 5. Code that
        /// forms a name at run time for slot 3 must append 3 to get 上班3, and slots 0 or 6 match no
        /// constant.
        /// </summary>
        public const string IN1 = "上班1";
        public const string OUT1 = "下班1";
        public const string IN2 = "上班2";
        public const string OUT2 = "下班2";
        public const string IN3 = "上班3";
        public const string OUT3 = "下班3";
        public const string IN4 = "上班4";
        public const string OUT4 = "下班4";
        public const string IN5 = "上班5";
        public const string OUT5 = "下班5";
        /// <summary>
        /// The att values run from att00 to att49 with a two-digit, zero-padded number, unlike the
        /// unpadded in, out, class and overtime slots. For example, index 7 formatted with "00"
        /// gives att07, while plain concatenation gives att7, which matches none of the fifty
        /// constants.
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
        /// attstring00 to attstring09 follow the same zero-padded pattern but stop at ten values,
        /// so index 10 has no constant here.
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
        /// STATUS and DESCRIPTION carry the same values as in AddCheckBillCnColumn, and DESCRIPTION
        /// also matches AttClassCnColumn.
        /// </summary>
        public const string STATUS = "状态";
        public const string DESCRIPTION = "备注";
        /// <summary>
        /// The five class slots are numbered 1 to 5, like the in and out pairs above and the
        /// overtime counts below, so slot n of each group is named by appending the same n to its
        /// label.
        /// </summary>
        public const string ATTCLASS1 = "时段1";
        public const string ATTCLASS2 = "时段2";
        public const string ATTCLASS3 = "时段3";
        public const string ATTCLASS4 = "时段4";
        public const string ATTCLASS5 = "时段5";
        /// <summary>
        /// COUNTOVERTIME1 to COUNTOVERTIME5 use the same label-plus-digit form with no padding, so
        /// index 5 gives the last one and index 0 gives none.
        /// </summary>
        public const string COUNTOVERTIME1 = "计加班1";
        public const string COUNTOVERTIME2 = "计加班2";
        public const string COUNTOVERTIME3 = "计加班3";
        public const string COUNTOVERTIME4 = "计加班4";
        public const string COUNTOVERTIME5 = "计加班5";
        /// <summary>
        /// DAYOFWEEK is the last constant, bringing the count to 87, the same as the Columns array.
        /// </summary>
        public const string DAYOFWEEK = "星期";
    }
}
