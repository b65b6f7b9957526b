/*
 * Lowercase English names of the nine resource columns as constants, plus a Columns array in the
 * order of ResCnColumn.Columns, so each index pairs a name with its Chinese label.
 */
namespace humanresource.business.bi
{
	public struct ResEnColumn
	{
		public const string RESID="resid";
		public const string RESNAME="resname";
		public const string RESTYPE="restype";
		public const string RESSPEC="resspec";
		public const string UNITS="units";
		public const string PRICE="price";
		public const string QUANTITY="quantity";
		public const string ISRETURN="isreturn";
		public const string DESCRIPTION="description";
		public static readonly string[] Columns=new string[]{"resid","resname","restype","resspec","units","price","quantity","isreturn","description"};
	}
}
