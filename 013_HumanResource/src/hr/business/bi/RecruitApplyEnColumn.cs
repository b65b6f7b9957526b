/*
 * Names the 22 columns of the recruit application table in lowercase. Columns lists them in
 * declaration order, matching RecruitApplyCnColumn.Columns index by index, so an English name and
 * its Chinese caption share the same position.
 */
namespace hr.business.bi
{
	///<summary>
	/// 数据表Recruitapply的枚举定义，包括字段作为的英文对照
	///</summary>
	public struct RecruitApplyEnColumn
	{
		/// <summary>
		/// The constants and the Columns literals are separate, so renaming a column means editing
		/// both.
		/// </summary>
		public const string RECRUITAPPLYID = "recruitapplyid";// 主键
		public const string DEPTPOSITIONID = "deptpositionid";// 部门岗位编号
		public const string RECRUITCOUNT = "recruitcount";// 增补名额
		public const string RECRUITREASON = "recruitreason";// 增补理由
		public const string STARTDATE = "startdate";// 希望到岗日期
		public const string SEX = "sex";// 性别
		public const string MARRIAGE = "marriage";// 婚姻
		/// <summary>
		/// The age bounds are two separate columns, each with its own position in Columns.
		/// </summary>
		public const string AGEFROM = "agefrom";// 年龄从
		public const string AGETO = "ageto";// 年龄到
		public const string DEGREE = "degree";// 学历
		public const string MAJOR = "major";// 专业
		public const string LANGUAGE = "language";// 外文
		public const string LANGUAGELEVEL = "languagelevel";// 外文程度
		public const string COMPUTERLEVEL = "computerlevel";// 计算机程度
		public const string EXPERIENCE = "experience";// 一般经验
		public const string RELATEDEXPERIENCE = "relatedexperience";// 相关经验
		public const string CHARACTER = "character";// 性格
		public const string TECHNICAL = "technical";// 技能
		public const string OTHERS = "others";// 特殊要求
		public const string STATUS = "status";// 当前状态
		public const string DESCRIPTION = "description";// 备注
		/// <summary>
		/// This is the last constant and the last Columns element, giving 22 in total.
		/// </summary>
		public const string VALIDDATE = "validdate";// 有效日期
	
		/// <summary>
		/// 返回数据表的所有字段英文名
		/// </summary>
		public static readonly string[] Columns = 
		{
			"recruitapplyid",
			"deptpositionid",
			"recruitcount",
			"recruitreason",
			"startdate",
			"sex",
			"marriage",
			"agefrom",
			"ageto",
			"degree",
			"major",
			"language",
			"languagelevel",
			"computerlevel",
			"experience",
			"relatedexperience",
			"character",
			"technical",
			"others",
			"status",
			"description",
			"validdate"
		};
	}

}
