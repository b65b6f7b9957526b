/*
 * Defines six column names twice, once as Chinese labels and once as lowercase Latin names
 * matching the member names. Each struct holds them both as constants and as a Columns array that
 * StringDecoder.Decode fills on first static use.
 */
using System;
using System.Data.SqlTypes;

namespace att.business.bi
{
    public struct AttChangeBillCnColumn
    {
		// Array containing all Columnsname.
        public static readonly string[] Columns = 
        {
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode("tnIBYA=="),
            StringDecoder.Decode("")
        };
		/// <summary>
		/// ATTCHANGEBILLID has the same value as the constant of that name in
		/// AttChangeEmployeeCnColumn, and STATUS and AUDITOR match those in AddCheckBillCnColumn,
		/// so code keyed on either struct reaches the same column.
		/// </summary>
		public const string ATTCHANGEBILLID = "调班登记编号";
        public const string CHANGEBILLNO = "调班单号";
        public const string CHANGETYPE = "调班类型";
        public const string REASON = "调班原因";
        public const string STATUS = "状态";
        public const string AUDITOR = "审核人";
    }
    public struct AttChangeBillEnColumn
    {
        // Array containing all Columnsname.
        public static readonly string[] Columns = 
        {
            StringDecoder.Decode("YQB0AHQAYwBoAGEAbgBnAGUAYgBpAGwAbABpAGQA"),
            StringDecoder.Decode("YwBoAGEAbgBnAGUAYgBpAGwAbABuAG8A"),
            StringDecoder.Decode("YwBoAGEAbgBnAGUAdAB5AHAAZQA="),
            StringDecoder.Decode(""),
            StringDecoder.Decode("cwB0AGEAdAB1AHMA"),
            StringDecoder.Decode("YQB1AGQAaQB0AG8AcgA=")
        };
		public const string ATTCHANGEBILLID = "attchangebillid";
        public const string CHANGEBILLNO = "changebillno";
        public const string CHANGETYPE = "changetype";
        public const string REASON = "reason";
        public const string STATUS = "status";
        public const string AUDITOR = "auditor";
    }
}
