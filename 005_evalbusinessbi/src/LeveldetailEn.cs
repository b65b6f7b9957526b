/*
 * Gives the five level detail columns twice, with LeveldetailEnColumn as lowercase identifiers and
 * LeveldetailCnColumn as Chinese labels under the same constant names, each with a Columns array
 * ordered like its constants.
 */
namespace eval.business.bi
{
	#region struct LeveldetailEnColumn
    public struct LeveldetailEnColumn
    {
		public const string LEVELDETAILID = "leveldetailid";
		public const string LEVELGROUPID = "levelgroupid";
		public const string LEVELDETAILNAME = "leveldetailname";
		public const string DESCRIPTION = "description";
		public const string LEVEVALUE = "levevalue";

        /// <summary>
        /// Indices 2 to 4 are filled here, while the Cn array fills 0, 2 and 3.
        /// </summary>
        public static readonly string[] Columns = {
			"", 
			"", 
			"leveldetailname", 
			"description", 
			"levevalue"
			};
    }
	#endregion LeveldetailEnColumn
    public struct LeveldetailCnColumn
    {
		public const string LEVELDETAILID = "标准编号";
		public const string LEVELGROUPID = "组编号";
		public const string LEVELDETAILNAME = "标准内容";
		public const string DESCRIPTION = "备注";
		public const string LEVEVALUE = "标准值";

        public static readonly string[] Columns = {
			"标准编号", 
			"", 
			"标准内容", 
			"备注", 
			""
			};
    }
}
