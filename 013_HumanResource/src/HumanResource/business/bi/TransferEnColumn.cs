/*
 * English column names for staff transfer records as constants, most of them pairing an old value
 * with a new one, such as olddeptid and newdeptid, plus the transfer id, employee, date, type and
 * description.
 */
namespace humanresource.business.bi
{
	public struct TransferEnColumn
	{
		public const string TRANSFERID="transferid";
		public const string EMPLOYEEID="employeeid";
		public const string TRANSFERDATE="transferdate";
		public const string OLDDEPTID="olddeptid";
		public const string OLDDEPTNAME="olddeptname";
		public const string OLDPOSITION="oldposition";
		public const string NEWDEPTID="newdeptid";
		public const string NEWDEPTNAME="newdeptname";
		public const string NEWPOSITION="newposition";
		/// <summary>
		/// Its counterpart in TransferCnColumn is labelled as the transfer reason.
		/// </summary>
		public const string DESCRIPTION="description";
		public const string TRANSFERTYPE="transfertype";
		public const string OLDPOSITIONPAY="oldpositionpay";
		public const string NEWPOSITIONPAY="newpositionpay";
		public const string OLDBASESALARY="oldbasesalary";
		public const string OLDBASESALARYFACTOR="oldbasesalaryfactor";
		public const string OLDPOSITIONFACTOR="oldpositionfactor";
		public const string NEWBASESALARY="newbasesalary";
		public const string NEWBASESALARYFACTOR="newbasesalaryfactor";
		public const string NEWPOSITIONFACTOR="newpositionfactor";
		public const string OLDEMPLOYEESTATUS="oldemployeestatus";
		public const string OLDEMPLOYEETYPE="oldemployeetype";
		public const string OLDPOSITIONTYPE="oldpositiontype";
		public const string NEWEMPLOYEESTATUS="newemployeestatus";
		public const string NEWEMPLOYEETYPE="newemployeetype";
		public const string NEWPOSITIONTYPE="newpositiontype";
		/// <summary>
		/// The 25 names keep the order of the constants above and of TransferCnColumn.Columns, so a
		/// shared index pairs each name with its Chinese label; keep both arrays in step when
		/// columns change.
		/// </summary>
		public static readonly string[] Columns=new string[]{"transferid","employeeid","transferdate","olddeptid","olddeptname","oldposition","newdeptid","newdeptname","newposition","description","transfertype","oldpositionpay","newpositionpay","oldbasesalary","oldbasesalaryfactor","oldpositionfactor","newbasesalary","newbasesalaryfactor","newpositionfactor","oldemployeestatus","oldemployeetype","oldpositiontype","newemployeestatus","newemployeetype","newpositiontype"};
	}
}
