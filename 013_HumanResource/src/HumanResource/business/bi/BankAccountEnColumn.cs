/*
 * Holds the database column names of the bank account table as constants, plus a Columns array
 * listing the same five names in the same order.
 */
using rennenex.util;
using rennenex.db;
using HumanResource.Util;

namespace humanresource.business.bi
{
	/// <summary>
	/// 银行账户信息字段
	/// </summary>
    public struct BankAccountEnColumn
    {

        public const string BANKACCOUNTID = "bankaccountid";//编号
        public const string EMPLOYEEID = "employeeid";//员工编号
        public const string ACCOUNTNO = "accountno";//账号
        public const string BANKNAME = "bankname";//开户行
        public const string ACCOUTNAME = "accoutname";//户名

        /// <summary>
        /// These literals repeat the constants instead of referencing them, so renaming a field
        /// means changing both places.
        /// </summary>
        public static readonly string[] Columns = new string[5]
        {
            "bankaccountid" , "employeeid" , "accountno" , "bankname" , "accoutname" 
        };

       //添加您自己的代码，以下代码将不会被数据更改时代码生成器覆盖

       //添加您自己的代码，以上代码将不会被数据更改时代码生成器覆盖
    }
}
