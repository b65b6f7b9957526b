/*
 * Column-name constants for a transfer-detail table. One struct holds the database column names
 * and the other holds the matching Chinese display captions. Both Columns arrays list the names in
 * the same order, so index i in one corresponds to index i in the other. The interface adds no
 * members to DefaultTransferDetailBI.
 */
using rennenex.db;
using rennenex.util;
using rennenex.business.common;

namespace humanresource.business.bi
{
	public struct TransferDetailEnColumn
	{
		public const string TRANSFERDETAILID = "transferdetailid";
		public const string TRANSFERID = "transferid";
		public const string TRANSFERITEM = "transferitem";
		public const string DBITEM = "dbitem";
		public const string BEFOREVALUE = "beforevalue";
		public const string AFTERVALUE = "aftervalue";
		public const string DESCRIPTION = "description";
		/// <summary>
		/// Keep this order in step with TransferDetailCnColumn.Columns; reorder both arrays
		/// together.
		/// </summary>
		public static readonly string[] Columns = {TRANSFERDETAILID, TRANSFERID, TRANSFERITEM, DBITEM, BEFOREVALUE, AFTERVALUE, DESCRIPTION};
	}
		
	public struct TransferDetailCnColumn
	{
		public const string TRANSFERDETAILID = "异动明细编号";
		public const string TRANSFERID = "异动编号";
		public const string TRANSFERITEM = "异动项目";
		public const string DBITEM = "数据库项目";
		public const string BEFOREVALUE = "异动前值";
		public const string AFTERVALUE = "异动后值";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = {TRANSFERDETAILID, TRANSFERID, TRANSFERITEM, DBITEM, BEFOREVALUE, AFTERVALUE, DESCRIPTION};
	}

	/// <summary>
	/// TransferDetail 业务处理逻辑接口
	/// </summary>
	public interface TransferDetailBI : DefaultTransferDetailBI
	{
	}
}
