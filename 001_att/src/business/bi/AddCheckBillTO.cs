/*
 * Holds two structs with the same seventeen constant names: one gives each column a Chinese label
 * and the other a lowercase Latin name matching the member name. Each struct also exposes a static
 * Columns array. That array is filled by passing every entry through StringDecoder.Decode when the
 * struct's static data is first used. Neither struct has instance state, so only their static
 * members carry meaning.
 */
using System;
using System.Data.SqlTypes;

namespace att.business.bi
{
    /// <summary>
    /// Columns has seventeen entries, as many as the constants below. If any entry is not valid
    /// Base64, Decode throws a FormatException inside the type initializer, which surfaces as a
    /// TypeInitializationException on the first read of Columns. The array object is shared by all
    /// callers, so writing to one of its elements changes it for everyone.
    /// </summary>
    public struct AddCheckBillCnColumn
    {
		// Array containing all Columnsname.
        public static readonly string[] Columns = 
        {
            StringDecoder.Decode("ZYh+exZ/91M="),
            StringDecoder.Decode("WFTlXRZ/91M="),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode("B1nobA=="),
            StringDecoder.Decode("tnIBYA=="),
            StringDecoder.Decode(""),
            StringDecoder.Decode("")
        };
		/// <summary>
		/// Constants are copied into calling code at compile time, so a changed value reaches other
		/// assemblies only once they are rebuilt, and reading a constant never runs the Columns
		/// initializer.
		/// </summary>
		public const string ADDCHECKBILLID = "补签编号";
        public const string EMPLOYEEID = "员工编号";
        public const string CHECKDATE = "补签日期";
        public const string CHECKTIME1 = "补签时间1";
        public const string CHECKTIME2 = "补签时间2";
        public const string CHECKTIME3 = "补签时间3";
        public const string CHECKTIME4 = "补签时间4";
        public const string CHECKTIME5 = "补签时间5";
        public const string CHECKTIME6 = "补签时间6";
        public const string CHECKTIME7 = "补签时间7";
        public const string CHECKTIME8 = "补签时间8";
        public const string CHECKTIME9 = "补签时间9";
        public const string CHECKTIME10 = "补签时间10";
        public const string DESCRIPTION = "备注";
        public const string STATUS = "状态";
        public const string AUDITOR = "审核人";
        public const string ADDCHECKTYPE = "补签类型";
    }
    public struct AddCheckBillEnColumn
    {
        // Array containing all Columnsname.
        public static readonly string[] Columns = 
        {
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode("YwBoAGUAYwBrAGQAYQB0AGUA"),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUAMQA="),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUAMgA="),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUAMwA="),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUANAA="),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUANQA="),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUANgA="),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUANwA="),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUAOAA="),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUAOQA="),
            StringDecoder.Decode("YwBoAGUAYwBrAHQAaQBtAGUAMQAwAA=="),
            StringDecoder.Decode("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA=="),
            StringDecoder.Decode("cwB0AGEAdAB1AHMA"),
            StringDecoder.Decode("YQB1AGQAaQB0AG8AcgA="),
            StringDecoder.Decode("YQBkAGQAYwBoAGUAYwBrAHQAeQBwAGUA")
        };
		/// <summary>
		/// Each value is its member name in lower case, for example CHECKTIME10 becomes
		/// checktime10; the ten CHECKTIME slots are numbered 1 to 10, with no zero and no padding.
		/// </summary>
		public const string ADDCHECKBILLID = "addcheckbillid";
        public const string EMPLOYEEID = "employeeid";
        public const string CHECKDATE = "checkdate";
        public const string CHECKTIME1 = "checktime1";
        public const string CHECKTIME2 = "checktime2";
        public const string CHECKTIME3 = "checktime3";
        public const string CHECKTIME4 = "checktime4";
        public const string CHECKTIME5 = "checktime5";
        public const string CHECKTIME6 = "checktime6";
        public const string CHECKTIME7 = "checktime7";
        public const string CHECKTIME8 = "checktime8";
        public const string CHECKTIME9 = "checktime9";
        public const string CHECKTIME10 = "checktime10";
        public const string DESCRIPTION = "description";
        public const string STATUS = "status";
        public const string AUDITOR = "auditor";
        public const string ADDCHECKTYPE = "addchecktype";
    }
}
