/*
 * Chinese display labels for the five recruitment audit detail fields. Columns lists them in
 * declaration order, ending with the audit record id label.
 */
using rennenex.business;
using rennenex.business.common;

namespace hr.business.bi
{
	public struct RecruitAuditDetailCnColumn
	{
		public const string	RECRUITAUDITDETAILID = "考评明细编号";
		public const string	ITEMNAME = "评分项目";
		public const string	PERFORMANCE = "成绩";
		public const string	DESCRIPTION = "备注";
		public const string	RECRUITAUDITID = "考评记录编号";
		public static readonly string[] Columns = new string[]{
         "考评明细编号","评分项目","成绩","备注","考评记录编号"
        };	
	}
}
