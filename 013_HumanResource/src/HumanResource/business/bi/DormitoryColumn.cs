namespace humanresource.business.bi
{
	/// <summary>
	/// DormitoryEnColumn 的摘要说明。
	/// </summary>
	public struct DormitoryEnColumn
	{
		/// <summary>
		/// 宿舍编号
		/// </summary>
		public const string DORMITORYID="dormitoryid";
		/// <summary>
		/// 宿舍名称
		/// </summary>
		public const string DORMITORYNAME="dormitoryname";
		/// <summary>
		/// 宿舍地址
		/// </summary>
		public const string DORMITORYADDRESS="dormitoryaddress";
		/// <summary>
		/// 联系电话
		/// </summary>
		public const string TELEPHONE="telephone";
		/// <summary>
		/// 描述
		/// </summary>
		public const string DESCRIPTION="description";

		/// <summary>
		/// Column order here must match DormitoryCnColumn.Columns, since position i in one array is
		/// read as the same field as position i in the other.
		/// </summary>
		public static readonly string[] Columns=new string[]{DORMITORYID,DORMITORYNAME,DORMITORYADDRESS,TELEPHONE,DESCRIPTION};
	}
	/// <summary>
	/// DormitoryCnColumn
	/// </summary>
	public struct DormitoryCnColumn
	{
		/// <summary>
		/// 宿舍编号
		/// </summary>
		public const string DORMITORYID="宿舍编号";
		/// <summary>
		/// 宿舍名称
		/// </summary>
		public const string DORMITORYNAME="宿舍名称";
		/// <summary>
		/// 宿舍地址
		/// </summary>
		public const string DORMITORYADDRESS="宿舍地址";
		/// <summary>
		/// 联系电话
		/// </summary>
		public const string TELEPHONE="联系电话";
		/// <summary>
		/// 描述
		/// </summary>
		public const string DESCRIPTION="描述";

		/// <summary>
		/// Chinese headings in the same order as DormitoryEnColumn.Columns; reordering or adding an
		/// entry needs the same change in both arrays.
		/// </summary>
		public static readonly string[] Columns=new string[]{DORMITORYID,DORMITORYNAME,DORMITORYADDRESS,TELEPHONE,DESCRIPTION};
	}
}
