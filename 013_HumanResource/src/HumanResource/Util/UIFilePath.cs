/*
 * Holds string constants only: UI page paths relative to some base folder, try-out web address
 * prefixes, the three employee state labels and one custom column title. Nothing here does any
 * work at run time; callers combine these values with their own data.
 */
using System;

namespace HumanResource.Util
{
	/// <summary>
	/// 多国语言UI文件名定义
	/// </summary>
public class UIFilePath
{
	/// <summary>
	/// Each path starts with a backslash and has no drive or root folder, so joining it to a base
	/// directory by plain concatenation needs a base without a trailing separator.
	/// </summary>
	public const string MAINUI="\\ui\\index.htm";
	public const string FLOWUI="\\ui\\liucheng.htm";
	public const string RECRUITUI="\\ui\\zhaopin.htm";
	public const string EMPLOYEEUI="\\ui\\danan.htm";
	public const string SALARYUI="\\ui\\kaoqingongzi.htm";
	public const string LOGISTICSUI="\\ui\\houqin.htm";
	public const string ORGANIZATIONUI="\\ui\\zuzhi.htm";
	public const string SYSTEMINFOUI="\\ui\\xitong.htm";
	public const string BASEINFOUI="\\ui\\jichuxinxi.htm";
	public const string PERFORMANCEUI="\\ui\\kaohe.htm"; 
	public const string CUSTOMFLOWUI="\\ui\\shenpi.htm";
	public const string TRAININGUI="\\ui\\peixun.htm";
	public const string INSURANCEUI="\\ui\\baoxian.htm";

	/// <summary>
	/// Three of these four prefixes end with a Version= query key that waits for a value;
	/// TRYOUTLOGINUI1 ends at a folder instead.
	/// </summary>
	public const string TRYOUTMAINUI1= @"http://www.vendor.example/hrSys/ehr.cn/User/SoftTryout/?Version=";
	public const string TRYOUTMAINUI = @"http://www.vendor.example/hrSys/ehr.cn/User/SoftTryout/index.asp?Version=";
	public const string TRYOUTLOGINUI= @"http://www.vendor.example/hrSys/ehr.cn/user/softtryout/index.asp?Version=";
	public const string TRYOUTLOGINUI1 = @"http://www.vendor.example/hrSys/ehr.cn/USER/SOFTTRYOUT/";
}

	/// <summary>
	/// 自定义的属性值的定义
	/// </summary>
	public struct EmployeeState
	{
		public const string DIMISSED = "离职"; 
		public const string CURRENT = "正式"; 
		public const string TRYOUT = "试用"; 
		/// <summary>
		/// Lists the labels as CURRENT, TRYOUT, DIMISSED, not in declaration order; the field is
		/// readonly but its elements can still be reassigned.
		/// </summary>
		public static readonly string[] States = new string[]{CURRENT,TRYOUT,DIMISSED};
	}
	/// <summary>
	/// CustomerColumnNames Title 的摘要说明。
	/// </summary>
	public class CustomerColumnNames
	{
		//试用期限
		public const string TRYOUTENDDATE = "转正日期";
	}
}
