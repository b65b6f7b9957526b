namespace hr.business.bi
{
	///<summary>
	/// 数据表RecruitapplyCn的Cn定义，包括字段作为的Cn对照
	///</summary>
	public struct RecruitApplyCnColumn
	{
		/// <summary>
		/// Each caption here is in the same position as its column in RecruitApplyEnColumn.Columns.
		/// Reordering one array without the other pairs captions with the wrong columns.
		/// </summary>
		public const string RECRUITAPPLYID = "招人申请编号";// 主键
		public const string DEPTPOSITIONID = "部门岗位编号";// 部门岗位编号
		public const string RECRUITCOUNT = "增补名额";// 增补名额
		public const string RECRUITREASON = "增补理由";// 增补理由
		public const string STARTDATE = "希望到岗日期";// 希望到岗日期
		public const string SEX = "性别";// 性别
		public const string MARRIAGE = "婚姻";// 婚姻
		public const string AGEFROM = "年龄从";// 年龄从
		public const string AGETO = "年龄到";// 年龄到
		public const string DEGREE = "学历";// 学历
		public const string MAJOR = "专业";// 专业
		public const string LANGUAGE = "外文";// 外文
		public const string LANGUAGELEVEL = "外文程度";// 外文程度
		public const string COMPUTERLEVEL = "计算机程度";// 计算机程度
		public const string EXPERIENCE = "一般经验";// 一般经验
		public const string RELATEDEXPERIENCE = "相关经验";// 相关经验
		public const string CHARACTER = "性格";// 性格
		public const string TECHNICAL = "技能";// 技能
		public const string OTHERS = "特殊要求";// 特殊要求
		public const string STATUS = "当前状态";// 当前状态
		public const string DESCRIPTION = "备注";// 备注
		/// <summary>
		/// The caption here is the wording for a validity period, while the trailing comment gives
		/// it as a date. Columns repeats the caption text exactly.
		/// </summary>
		public const string VALIDDATE = "有效期限";// 有效日期
	
		/// <summary>
		/// 返回数据表的所有字段中文名
		/// </summary>
		public static readonly string[] Columns = 
		{
			"招人申请编号",
			"部门岗位编号",
			"增补名额",
			"增补理由",
			"希望到岗日期",
			"性别",
			"婚姻",
			"年龄从",
			"年龄到",
			"学历",
			"专业",
			"外文",
			"外文程度",
			"计算机程度",
			"一般经验",
			"相关经验",
			"性格",
			"技能",
			"特殊要求",
			"当前状态",
			"备注",
			"有效期限"
		};
	}

}
