/*
 * Pairs each department change field's database column name with its Chinese display caption.
 * DeptChangeEnColumn holds the column names and DeptChangeCnColumn holds the captions, under the
 * same constant names. The two Columns arrays line up index by index, so Columns[i] in one struct
 * names the same field as Columns[i] in the other.
 */
using rennenex.util;
using rennenex.db;
using HumanResource.Util;

namespace humanresource.business.bi
{
	/// <summary>
	/// 部门异动信息字段
	/// </summary>
    public struct DeptChangeEnColumn
    {

        public const string DEPTCHANGEID = "deptchangeid";//部门异动编号
        public const string CHANGEDATE = "changedate";//异动日期
        public const string CHANGETYPE = "changetype";//异动类型
        public const string OPERATOR = "operator";//操作员
        public const string DEPTID = "deptid";//部门编号
        public const string DEPTNAME = "deptname";//部门名称
        public const string PARENTDEPTID = "parentdeptid";//上级部门编号
        public const string MANAGER = "manager";//部门主管
        public const string PARENTMANAGER = "parentmanager";//上级部门主管
        public const string TELEPHONE = "telephone";//电话
        public const string DESCRIPTION = "description";//备注
        public const string STATUS = "status";//状态

        /// <summary>
        /// Twelve entries, in the same order as the constants above and as
        /// DeptChangeCnColumn.Columns; a new field must go at the same position in both arrays, and
        /// both sizes must grow.
        /// </summary>
        public static readonly string[] Columns = new string[12]
        {
            "deptchangeid" , "changedate" , "changetype" , "operator" , "deptid" , "deptname" , "parentdeptid" , "manager" , "parentmanager" , "telephone" , "description" , "status" 
        };

       //添加您自己的代码，以下代码将不会被数据更改时代码生成器覆盖

       //添加您自己的代码，以上代码将不会被数据更改时代码生成器覆盖
    }
    /// <summary>
    /// 部门异动信息显示
    /// </summary>
    public struct DeptChangeCnColumn
    {

        public const string DEPTCHANGEID = "部门异动编号";//部门异动编号
        public const string CHANGEDATE = "异动日期";//异动日期
        public const string CHANGETYPE = "异动类型";//异动类型
        public const string OPERATOR = "操作员";//操作员
        public const string DEPTID = "部门编号";//部门编号
        public const string DEPTNAME = "部门名称";//部门名称
        public const string PARENTDEPTID = "上级部门编号";//上级部门编号
        public const string MANAGER = "部门主管";//部门主管
        public const string PARENTMANAGER = "上级部门主管";//上级部门主管
        public const string TELEPHONE = "电话";//电话
        public const string DESCRIPTION = "备注";//备注
        public const string STATUS = "状态";//状态

        /// <summary>
        /// Index 4 here, 部门编号, is the caption for deptid at index 4 of DeptChangeEnColumn.Columns.
        /// </summary>
        public static readonly string[] Columns = new string[12]
        {
            "部门异动编号" , "异动日期" , "异动类型" , "操作员" , "部门编号" , "部门名称" , "上级部门编号" , "部门主管" , "上级部门主管" , "电话" , "备注" , "状态" 
        };

       //添加您自己的代码，以下代码将不会被数据更改时代码生成器覆盖

       //添加您自己的代码，以上代码将不会被数据更改时代码生成器覆盖
    }
}
