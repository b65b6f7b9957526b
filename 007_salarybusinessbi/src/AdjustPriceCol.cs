/*
 * Names the three columns of the price-adjustment record table as Chinese headers and as
 * lower-case identifiers, with one Columns array per language in matching order.
 */
namespace salary.business.bi
{
	/// <summary>
	/// 调整价格记录表 - 中文列名
	/// </summary>
	public struct AdjustPriceCnColumn
	{
		/// <summary>
		/// 调整编号
		/// </summary>
		public const string ADJUSTPRICEID = "调整编号";
		/// <summary>
		/// 调整原因
		/// </summary>
		public const string ADJUSTCAUSE = "调整原因";
		/// <summary>
		/// 调整价格
		/// </summary>
		public const string ADJUSTPRICE = "调整价格";
		public static readonly string[] Columns = new string[]
		{
			AdjustPriceCnColumn.ADJUSTPRICEID,
			AdjustPriceCnColumn.ADJUSTCAUSE,
			AdjustPriceCnColumn.ADJUSTPRICE
		};
	}
	/// <summary>
	/// 调整价格记录表 - 英文列名
	/// </summary>
	public struct AdjustPriceEnColumn
	{
		public const string ADJUSTPRICEID = "adjustpriceid";
		public const string ADJUSTCAUSE = "adjustcause";
		public const string ADJUSTPRICE = "adjustprice";
		/// <summary>
		/// Has three entries: index 0 adjustpriceid, 1 adjustcause and 2 adjustprice, which line up
		/// with 调整编号, 调整原因 and 调整价格 in AdjustPriceCnColumn.Columns.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{
			AdjustPriceEnColumn.ADJUSTPRICEID,
			AdjustPriceEnColumn.ADJUSTCAUSE,
			AdjustPriceEnColumn.ADJUSTPRICE
		};
	}
}
