/*
 * Lists the three level group columns as lowercase identifiers in LevelgroupEnColumn and as
 * Chinese labels in LevelgroupCnColumn; each Columns array keeps constant order, and only the
 * description slot is filled in both.
 */
namespace eval.business.bi
{
	#region struct LevelgroupEnColumn
    public struct LevelgroupEnColumn
    {
		public const string LEVELGROUPID = "levelgroupid";
		public const string LEVELGROUPNAME = "levelgroupname";
		public const string DESCRIPTION = "description";

        public static readonly string[] Columns = {
			"", 
			"", 
			"description"
			};
    }
	#endregion LevelgroupEnColumn
    public struct LevelgroupCnColumn
    {
		public const string LEVELGROUPID = "组编号";
		public const string LEVELGROUPNAME = "组名称";
		public const string DESCRIPTION = "备注";

        public static readonly string[] Columns = {
			"", 
			"组名称", 
			"备注"
			};
    }
}
