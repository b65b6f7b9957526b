/*
 * Names the 23 columns of the item table by their F-prefixed identifiers, plus UUID. Columns lists
 * the same values in declaration order. ItemCnColumn carries identical values in the same order,
 * so the two arrays can be indexed side by side.
 */
namespace humanresource.business.bi
{
	///<summary>
	/// 数据表T_Item的枚举定义，包括字段作为的英文对照
	///</summary>
	public struct ItemEnColumn
	{
		/// <summary>
		/// The array below repeats these values as literals rather than referring to the constants,
		/// so the two must be edited together.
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
		/// <summary>
		/// UUID is the only identifier in this struct without the F prefix.
		/// </summary>
		public const string UUID = "UUID";// UUID
		public const string FGRCOMMONID = "FGRCommonID";// 资料ID
		public const string FSYSTEMTYPE = "FSystemType";// 系统类别
		public const string FUSESIGN = "FUseSign";// 用途
		public const string FCHKUSERID = "FChkUserID";// 审核人
		public const string FACCESSORY = "FAccessory";// 附件
		public const string FGRCONTROL = "FGrControl";// 数据控制
		/// <summary>
		/// This is the final constant, and it corresponds to the last Columns element.
		/// </summary>
		public const string FMODIFYTIME = "FModifyTime";// 最终修改时间
	
		/// <summary>
		/// 返回数据表的所有字段英文名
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
