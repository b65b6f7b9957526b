/*
 * Names the twenty-one recruitment-request columns in English and Chinese and declares
 * RecruitListBI, which adds no members to DefaultRecruitListBI.
 */
using rennenex.business;
using rennenex.business.common;

namespace hr.business.bi
{
	/// <summary>
	/// RecruitListEnColumn 的摘要说明。
	/// 通过此类可以得到表中的每个栏位，英文名称
	/// 此类由IFramework产生
	/// </summary>
	public struct RecruitListEnColumn
	{
		/// <summary>
		/// Both Columns arrays hold twenty-one names in the same order, so one index pairs a column
		/// with its caption, e.g. index 7 is agefrom with 年龄从 and index 8 is ageto with 年龄到.
		/// </summary>
		public static readonly string[] Columns    =	new string[] {"recruitlistid",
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
"validdate",
"netjobno"};
		public const string RECRUITLISTID  = "recruitlistid";
		public const string DEPTPOSITIONID  = "deptpositionid";
		/// <summary>
		/// RECRUITCOUNT and RECRUITREASON hold the number of extra staff requested and the reason
		/// for the request, going by their captions 增补名额 and 增补理由.
		/// </summary>
		public const string RECRUITCOUNT  = "recruitcount";
		public const string RECRUITREASON  = "recruitreason";
		public const string STARTDATE  = "startdate";
		public const string SEX  = "sex";
		public const string MARRIAGE  = "marriage";
		/// <summary>
		/// AGEFROM and AGETO name the two ends of the wanted age range as separate columns.
		/// </summary>
		public const string AGEFROM  = "agefrom";
		public const string AGETO  = "ageto";
		public const string DEGREE  = "degree";
		public const string MAJOR  = "major";
		public const string LANGUAGE  = "language";
		public const string LANGUAGELEVEL  = "languagelevel";
		public const string COMPUTERLEVEL  = "computerlevel";
		public const string EXPERIENCE  = "experience";
		public const string RELATEDEXPERIENCE  = "relatedexperience";
		/// <summary>
		/// "character" is a reserved word in standard SQL, so SQL built from this name may need it
		/// quoted.
		/// </summary>
		public const string CHARACTER  = "character";
		public const string TECHNICAL  = "technical";
		public const string OTHERS  = "others";
		public const string VALIDDATE  = "validdate";
		/// <summary>
		/// NETJOBNO is the last entry in both arrays, at index 20.
		/// </summary>
		public const string NETJOBNO = "netjobno";
	}

	/// <summary>
	/// RecruitListCnColumn 的摘要说明。
	/// 通过此类可以得到表中的每个栏位，中文名称
	/// 此类由IFramework产生
	/// </summary>
	public struct RecruitListCnColumn
	{
		public static readonly string[] Columns    =	new string[] {"招聘编号",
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
"语言",
"语言程度",
"计算机程度",
"一般经验",
"相关经验",
"性格",
"技能",
"特殊要求",
"招聘有效期限",
"网络编号"};
		/// <summary>
		/// Chinese captions, each paired with the English constant of the same name in
		/// RecruitListEnColumn.
		/// </summary>
		public const string RECRUITLISTID  = "招聘编号";
		public const string DEPTPOSITIONID  = "部门岗位编号";
		public const string RECRUITCOUNT  = "增补名额";
		public const string RECRUITREASON  = "增补理由";
		public const string STARTDATE  = "希望到岗日期";
		public const string SEX  = "性别";
		public const string MARRIAGE  = "婚姻";
		public const string AGEFROM  = "年龄从";
		public const string AGETO  = "年龄到";
		public const string DEGREE  = "学历";
		public const string MAJOR  = "专业";
		public const string LANGUAGE  = "语言";
		public const string LANGUAGELEVEL  = "语言程度";
		public const string COMPUTERLEVEL  = "计算机程度";
		public const string EXPERIENCE  = "一般经验";
		public const string RELATEDEXPERIENCE  = "相关经验";
		public const string CHARACTER  = "性格";
		public const string TECHNICAL  = "技能";
		public const string OTHERS  = "特殊要求";
		public const string VALIDDATE  = "招聘有效期限";
		public const string NETJOBNO = "网络编号";
	}

	/// <summary>
	/// RecruitList 业务处理逻辑接口
	/// </summary>
	public interface RecruitListBI : DefaultRecruitListBI
	{
	}
}
