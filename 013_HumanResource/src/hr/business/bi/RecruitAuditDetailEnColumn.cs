/*
 * Field names for the recruitment audit detail record, in the same five-position order as
 * RecruitAuditDetailCnColumn.Columns. recruitauditid is the last entry in both arrays.
 */
using rennenex.business;
using rennenex.business.common;

namespace hr.business.bi
{
	public struct RecruitAuditDetailEnColumn
	{
		public const string	RECRUITAUDITDETAILID = "recruitauditdetailid";
		public const string	ITEMNAME = "itemname";
		public const string	PERFORMANCE = "performance";
		public const string	DESCRIPTION = "description";
		public const string	RECRUITAUDITID = "recruitauditid";
		public static readonly string[] Columns = new string[]{
         "recruitauditdetailid","itemname","performance","description","recruitauditid"
        };	
	}
}
