/*
 * Gives the three columns of the piecepaymanager record twice: as database column names in
 * PiecepaymanagerEnColumn and as Chinese captions in PiecepaymanagerCnColumn, with matching
 * constant names and Columns arrays in the same order.
 */
using rennenex.util;
using rennenex.db;
using HumanResource.Util;

namespace humanresource.business.bi
{
	/// <summary>
	/// 操作员信息表字段
	/// </summary>
    public struct PiecepaymanagerEnColumn
    {

        public const string PIECEPAYMANAGERID = "piecepaymanagerid";//录入员编号
        public const string EMPLOYEENO = "employeeno";
        public const string CPASSWORD = "cpassword";

        /// <summary>
        /// The order matches PiecepaymanagerCnColumn.Columns, so index 2 pairs cpassword with 密码.
        /// </summary>
        public static readonly string[] Columns = new string[3]
        {
            "piecepaymanagerid" , "employeeno" , "cpassword" 
        };

       //添加您自己的代码，以下代码将不会被数据更改时代码生成器覆盖

       //添加您自己的代码，以上代码将不会被数据更改时代码生成器覆盖
    }
    /// <summary>
    /// 操作员信息表显示
    /// </summary>
    public struct PiecepaymanagerCnColumn
    {

        public const string PIECEPAYMANAGERID = "录入员编号";
        public const string EMPLOYEENO = "工号";
        public const string CPASSWORD = "密码";

        public static readonly string[] Columns = new string[3]
        {
            "录入员编号" , "工号" , "密码" 
        };

       //添加您自己的代码，以下代码将不会被数据更改时代码生成器覆盖

       //添加您自己的代码，以上代码将不会被数据更改时代码生成器覆盖
    }
}
