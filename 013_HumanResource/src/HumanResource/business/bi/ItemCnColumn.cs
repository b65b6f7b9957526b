/*
 * Despite the Cn suffix, every constant here has the same F-prefixed identifier value as in
 * ItemEnColumn, with UUID the only exception to the prefix. Columns holds those 23 values in
 * declaration order, so the two structs' arrays match position for position. Code that expects
 * Chinese captions from this struct gets the raw column identifiers instead.
 */
namespace humanresource.business.bi
{
	///<summary>
	/// 数据表T_ItemCn的Cn定义，包括字段作为的Cn对照
	///</summary>
	public struct ItemCnColumn
	{
		/// <summary>
		/// The constants and the Columns literals are kept separately; a change to a value here has
		/// to be repeated in the array.
		/// </summary>
		public const string FITEMID = "FItemID";// 项目ID
		public const string FITEMCLASSID = "FItemClassID";// 项目类别
		public const string FEXTERNID = "FExternID";// 外部ID
		public const string FNUMBER = "FNumber";// 项目代码
		public const string FPARENTID = "FParentID";// 上级ID
		public const string FLEVEL = "FLevel";// 级
		public const string FDETAIL = "FDetail";// 明细
		public const string FNAME = "FName";// 项目名称
		public const string FUNUSED = "FUnUsed";// 停用标识
		public const string FBRNO = "FBrNo";// 站点号
		public const string FFULLNUMBER = "FFullNumber";// 长代码
		public const string FDIFF = "FDiff";// 差异标识
		public const string FDELETED = "FDeleted";// 删除标识
		public const string FSHORTNUMBER = "FShortNumber";// 短代码
		public const string FFULLNAME = "FFullName";// 长名称
		public const string UUID = "UUID";// UUID
		/// <summary>
		/// The capitalisation differs between this value and FGrControl further down; each is kept
		/// exactly as written in both places.
		/// </summary>
		public const string FGRCOMMONID = "FGRCommonID";// 资料ID
		public const string FSYSTEMTYPE = "FSystemType";// 系统类别
		public const string FUSESIGN = "FUseSign";// 用途
		public const string FCHKUSERID = "FChkUserID";// 审核人
		public const string FACCESSORY = "FAccessory";// 附件
		public const string FGRCONTROL = "FGrControl";// 数据控制
		/// <summary>
		/// This is the last constant, and it matches the last element of Columns.
		/// </summary>
		public const string FMODIFYTIME = "FModifyTime";// 最终修改时间
	
		/// <summary>
		/// 返回数据表的所有字段中文名
		/// </summary>
		public static readonly string[] Columns = 
		{
			"FItemID",
			"FItemClassID",
			"FExternID",
			"FNumber",
			"FParentID",
			"FLevel",
			"FDetail",
			"FName",
			"FUnUsed",
			"FBrNo",
			"FFullNumber",
			"FDiff",
			"FDeleted",
			"FShortNumber",
			"FFullName",
			"UUID",
			"FGRCommonID",
			"FSystemType",
			"FUseSign",
			"FChkUserID",
			"FAccessory",
			"FGrControl",
			"FModifyTime"
		};
	}


}
