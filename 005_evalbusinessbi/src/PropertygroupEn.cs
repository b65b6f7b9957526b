/*
 * Holds the three property group column names as lowercase identifiers and as Chinese labels,
 * linked by identical constant names; both Columns arrays leave index 0, the PROPERTYGROUPID slot,
 * blank and fill the other two.
 */
namespace eval.business.bi
{
	#region struct PropertygroupEnColumn
    public struct PropertygroupEnColumn
    {
		public const string PROPERTYGROUPID = "propertygroupid";
		public const string GROUPNAME = "groupname";
		public const string DESCRIPTION = "description";
        public static readonly string[] Columns = {
			"", 
			"groupname", 
			"description"
			};
    }
	#endregion PropertygroupEnColumn
    public struct PropertygroupCnColumn
    {
		public const string PROPERTYGROUPID = "组编号";
		public const string GROUPNAME = "组名称";
		public const string DESCRIPTION = "备注";

        public static readonly string[] Columns = {
			"", 
			"组名称", 
			"备注"
			};
    }
}
