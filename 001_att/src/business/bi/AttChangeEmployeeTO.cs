/*
 * Gives the three column names of a row that carries ATTCHANGEEMPLOYEEID, ATTCHANGEBILLID and
 * EMPLOYEEID, as Chinese label constants in one struct and lowercase Latin constants in the other,
 * each with a decoded Columns array.
 */
using System;
using System.Data.SqlTypes;

namespace att.business.bi
{
    public struct AttChangeEmployeeCnColumn
    {
		// Array containing all Columnsname.
        public static readonly string[] Columns = 
        {
            StringDecoder.Decode(""),
            StringDecoder.Decode(""),
            StringDecoder.Decode("WFTlXRZ/91M=")
        };
		public const string ATTCHANGEEMPLOYEEID = "调班登记员工编号";
        /// <summary>
        /// Equal to AttChangeBillCnColumn.ATTCHANGEBILLID, and EMPLOYEEID equals the constant of
        /// that name in AddCheckBillCnColumn and AttDailyReportCnColumn, so these names line up
        /// across the structs.
        /// </summary>
        public const string ATTCHANGEBILLID = "调班登记编号";
        public const string EMPLOYEEID = "员工编号";
    }
    public struct AttChangeEmployeeEnColumn
    {
        // Array containing all Columnsname.
        public static readonly string[] Columns = 
        {
            StringDecoder.Decode("YQB0AHQAYwBoAGEAbgBnAGUAZQBtAHAAbABvAHkAZQBlAGkAZAA="),
            StringDecoder.Decode("YQB0AHQAYwBoAGEAbgBnAGUAYgBpAGwAbABpAGQA"),
            StringDecoder.Decode("")
        };
		public const string ATTCHANGEEMPLOYEEID = "attchangeemployeeid";
        public const string ATTCHANGEBILLID = "attchangebillid";
        public const string EMPLOYEEID = "employeeid";
    }
}
