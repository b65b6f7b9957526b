/*
 * Names sixteen columns in two structs, one with Chinese label constants and one with lowercase
 * Latin constants matching the member names. Each struct also has a Columns array, built once on
 * first static use by passing every entry through StringDecoder.Decode. By member name, the
 * columns cover check-in and check-out times and their start and end, ignore values for late and
 * early leaving, need-check flags, counted days and minutes, a display colour and a description.
 */
using System;
using System.Data.SqlTypes;

namespace att.business.bi
{
    /// <summary>
    /// Both Columns arrays here have sixteen entries, the same count as each struct's constants, so
    /// an index into either array runs from 0 to 15. An entry that fails to decode makes the first
    /// read of Columns throw a TypeInitializationException.
    /// </summary>
    public struct AttClassCnColumn
    {
		// Array containing all Columnsname.
        public static readonly string[] Columns = 
        {
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode("C07tc/Zl9JU="),
            StringDecoder.Decode("AF/LWX57MFL2ZfSV"),
            StringDecoder.Decode(""),
            StringDecoder.Decode("AF/LWX57AJD2ZfSV"),
            StringDecoder.Decode(""),
            StringDecoder.Decode("PmY6eZyYcoI="),
            StringDecoder.Decode("348wUv1fZXUGUnBl"),
            StringDecoder.Decode("6WUAkP1fZXUGUnBl"),
            StringDecoder.Decode("L2YmVMVfe5h+ezBS"),
            StringDecoder.Decode("L2YmVMVfe5h+ewCQ"),
            StringDecoder.Decode("oYvlXVxP5WU="),
            StringDecoder.Decode(""),
            StringDecoder.Decode("B1nobA==")
        };
		/// <summary>
		/// DESCRIPTION shares its value with the DESCRIPTION constants of AddCheckBillCnColumn and
		/// AttDailyReportCnColumn.
		/// </summary>
		public const string ATTCLASSID = "时段编号";
        public const string ATTCLASSNAME = "时段名称";
        public const string CHECKINTIME = "上班时间";
        public const string CHECKOUTTIME = "下班时间";
        public const string STARTCHECKIN = "开始签到时间";
        public const string ENDCHECKIN = "结束签到时间";
        public const string STARTCHECKOUT = "开始签退时间";
        public const string ENDCHECKOUT = "结束签退时间";
        public const string DISPLAYCOLOR = "显示颜色";
        public const string LATEIGNORE = "迟到忽略分数";
        public const string LEAVEIGNORE = "早退忽略分数";
        public const string NEEDCHECKIN = "是否必须签到";
        public const string NEEDCHECKOUT = "是否必须签退";
        public const string COUNTDAY = "计工作日";
        public const string COUNTMINUTE = "计工作分数";
        public const string DESCRIPTION = "备注";
    }
    public struct AttClassEnColumn
    {
        // Array containing all Columnsname.
        public static readonly string[] Columns = 
        {
            StringDecoder.Decode("YQB0AHQAYwBsAGEAcwBzAGkAZAA="),
            StringDecoder.Decode("YQB0AHQAYwBsAGEAcwBzAG4AYQBtAGUA"),
            StringDecoder.Decode(""),
            StringDecoder.Decode("YwBoAGUAYwBrAG8AdQB0AHQAaQBtAGUA"),
            StringDecoder.Decode(""),
            StringDecoder.Decode("ZQBuAGQAYwBoAGUAYwBrAGkAbgA="),
            StringDecoder.Decode("cwB0AGEAcgB0AGMAaABlAGMAawBvAHUAdAA="),
            StringDecoder.Decode("ZQBuAGQAYwBoAGUAYwBrAG8AdQB0AA=="),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode("YwBvAHUAbgB0AGQAYQB5AA=="),
            StringDecoder.Decode("YwBvAHUAbgB0AG0AaQBuAHUAdABlAA=="),
            StringDecoder.Decode("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA==")
        };
		/// <summary>
		/// Values are the member names in lower case, for example STARTCHECKOUT gives
		/// startcheckout. Changing a value changes every lookup that uses the constant, but only
		/// after the dependent code is recompiled.
		/// </summary>
		public const string ATTCLASSID = "attclassid";
        public const string ATTCLASSNAME = "attclassname";
        public const string CHECKINTIME = "checkintime";
        public const string CHECKOUTTIME = "checkouttime";
        public const string STARTCHECKIN = "startcheckin";
        public const string ENDCHECKIN = "endcheckin";
        public const string STARTCHECKOUT = "startcheckout";
        public const string ENDCHECKOUT = "endcheckout";
        public const string DISPLAYCOLOR = "displaycolor";
        public const string LATEIGNORE = "lateignore";
        public const string LEAVEIGNORE = "leaveignore";
        public const string NEEDCHECKIN = "needcheckin";
        public const string NEEDCHECKOUT = "needcheckout";
        public const string COUNTDAY = "countday";
        public const string COUNTMINUTE = "countminute";
        public const string DESCRIPTION = "description";
    }
}
