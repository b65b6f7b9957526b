using System;
namespace hr.util
{
	/// <summary>
	/// Version 的摘要说明。
	/// </summary>
	public class Version
	{
        /// <summary>
        /// Edition codes, all sharing the eHR- prefix and the -40 suffix; the trailing comment
        /// names each edition.
        /// </summary>
        public const string ENTERPRISE = "eHR-ent-40";//企业版
        public const string PROFESSIONAL = "eHR-pro-40";//专业版
        public const string PERSONAL = "eHR-per-40";//个人版
        public const string CUSTOMER = "eHR-cus-40";//考勤专业版
        public const string BASE = "eHR-bas-40";//基本版
        public const string ATTENDANCE = "eHR-att-40";//考勤专业版
        public const string SALARY = "eHR-sal-40";//工资专业版
        public const string BLOC = "eHR-blo-40";//集团版
        public Version()
		{
		}
	
	}


}
