/*
 * Pairs each database column name of a transfer-detail record with its Chinese display label,
 * using two structs with the same constant identifiers. Their Columns arrays list the eleven
 * fields in the same order, so index i in one names the same field as index i in the other. The
 * file also declares an interface that extends DefaultTransfer1DetailBI with one extra query.
 * System.Data is imported for that query's DataView result.
 */
using System.Data;
namespace humanresource.business.bi
{
	/// <summary>
	/// 字段异动明细数据模块
	/// </summary>
	public struct Transfer1DetailEnColumn
	{
		public const string TRANSFERDETAILID = "transferdetailid";//异动明细编号
		public const string TRANSFERID = "transferid";//异动编号
		public const string ITEMTYPE = "itemtype";//异动项目
		public const string ITEMNAME = "itemname";//异动名称
		public const string ITEMENNAME = "itemenname";//字段名称
		public const string OLDVALUE = "oldvalue";//异动前默认值
		public const string NEWVALUE = "newvalue";//异动后值默认值
		public const string DESCRIPTION = "description";//描述
		public const string OLDDISPLAY = "olddisplay";//异动前值
		public const string NEWDISPLAY = "newdisplay";//异动后值
		public const string EMPLOYEEID = "employeeid";//员工编号
		/// <summary>
		/// Order must stay in step with Transfer1DetailCnColumn.Columns, since the two arrays are
		/// matched by position.
		/// </summary>
		public static readonly string[] Columns = new string[]{ TRANSFERDETAILID, 
																  TRANSFERID, 
																  ITEMTYPE, 
																  ITEMNAME,
																  ITEMENNAME,																  
																  OLDVALUE,
																  NEWVALUE, 
																  DESCRIPTION,
																  OLDDISPLAY,
																  NEWDISPLAY,
																  EMPLOYEEID };
		
	}

	/// <summary>
	/// Chinese label for every field, under the same identifier as its English counterpart.
	/// </summary>
	public struct Transfer1DetailCnColumn
	{
		public const string TRANSFERDETAILID = "异动明细编号";//异动明细编号
		public const string TRANSFERID = "异动编号";//异动编号
		public const string ITEMTYPE = "异动项目";//异动项目
		public const string ITEMNAME = "异动名称";//异动名称
		public const string ITEMENNAME = "字段名称";//字段名称
		public const string OLDVALUE = "异动前默认值";//异动前默认值
		public const string NEWVALUE = "异动后值默认值";//异动后值默认值
		public const string DESCRIPTION = "描述";//描述
		public const string OLDDISPLAY = "异动前值";//异动前值
		public const string NEWDISPLAY = "异动后值";//异动后值		
		public const string EMPLOYEEID = "员工编号";//员工编号
		public static readonly string[] Columns = new string[]{ TRANSFERDETAILID, 
																  TRANSFERID, 
																  ITEMTYPE, 
																  ITEMNAME, 
																  ITEMENNAME, 
																  OLDVALUE, 
																  NEWVALUE, 
																  DESCRIPTION,
																  OLDDISPLAY,
																  NEWDISPLAY,
																  EMPLOYEEID };
	}

	/// <summary>
	/// Transfer1Detail 业务处理逻辑接口
	/// </summary>
	public interface Transfer1DetailBI : DefaultTransfer1DetailBI
	{
		/// <summary>
		/// Takes a condition string and returns matching detail rows; how the condition is applied
		/// is left to the implementing class.
		/// </summary>
		DataView QueryDetailByCondition(string strWhere);
	}
}
