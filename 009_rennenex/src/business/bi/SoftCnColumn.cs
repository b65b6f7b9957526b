/*
 * Chinese labels for the soft id, name and description, listed in Columns in that order.
 */
namespace rennenex.business.bi
{
    public struct SoftCnColumn
    {
		public const string SOFTID = "软件编号";
		public const string SOFTNAME = "软件名称";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns={SOFTID,SOFTNAME,DESCRIPTION};
    }
}
