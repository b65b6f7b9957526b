/*
 * Holds the column-name vocabulary for three tables: training plans, recommendation registrations
 * and position levels. Each table gets a pair of structs. One gives the database column names and
 * the other gives Chinese display captions, under constants with matching names. Each struct's
 * Columns array lists its constants in a fixed order, and each pair of arrays uses the same order,
 * so index i in the English array and index i in the Chinese array describe the same column. The
 * structs hold no instance data; they serve only as holders of constants and static arrays.
 */
using System.Data.SqlClient;
using rennenex.db;
using rennenex.business.common;

namespace humanresource.business.bi
{ 
	#region 结构定义：培训计划表字段名称数组	
	/// <summary>
	/// 培训计划表字段名称数组
	/// </summary>
	public struct TrainingPlanEnColumn
	{	
		/// <summary>
		/// These constants are the exact database column names for the training plan table. Code
		/// that reads or writes those columns by name has to match this spelling, including the
		/// spelling used for the fees column.
		/// </summary>
		public const string TRAININGPLANID = "trainingplanid";
		public const string STARTDATE = "startdate";
		public const string ENDDATE = "enddate";
        public const string STARTTIME = "starttime";
        public const string ENDTIME = "endtime";
		public const string COURSENAME= "coursename";
		public const string TRAININGTYPE = "trainingtype";
		public const string TRAININGMODE = "trainingmode";
		public const string TRAININGORG = "trainingorg";
		public const string TEACHER = "teacher";
		public const string TRAININGPLACE = "trainingplace";
		public const string PURPOSE = "purpose";
		public const string TRANINGFEES="traningfees";
		public const string DESCRIPTION="description";
        public const string PLANSTATUS = "planstatus";
        public const string AUDITOR = "auditor";
        public const string AUDITDATE = "auditdate";
        public const string ISSTAY = "isstay";
        public const string STAYDATE = "staydate";

		/// <summary>
		/// Lists all 19 column names in the same order as TrainingPlanCnColumn.Columns, so index 12
		/// in both arrays pairs the fees column with its Chinese caption. Reordering one array
		/// without the other would put the wrong caption on a column.
		/// </summary>
		static public readonly string[] Columns = { 
				TRAININGPLANID,
                STARTDATE,
                ENDDATE,
                STARTTIME,
                ENDTIME,
                COURSENAME,
                TRAININGTYPE,
                TRAININGMODE,
                TRAININGORG,
                TEACHER,
                TRAININGPLACE,
                PURPOSE,
                TRANINGFEES,
                DESCRIPTION,
                PLANSTATUS,
                AUDITOR,
                AUDITDATE,
                ISSTAY,
                STAYDATE
				};
	}

	/// <summary>
	/// 培训计划表中文字段名称数组
	/// </summary>
	public struct TrainingPlanCnColumn
	{   
		/// <summary>
		/// Chinese captions for the same columns, under the same constant names as
		/// TrainingPlanEnColumn, so one name selects the matching entry in either struct.
		/// </summary>
		public const string TRAININGPLANID = "培训计划编号";
		public const string STARTDATE = "开始日期";
		public const string ENDDATE = "结束日期";
        public const string STARTTIME = "开始时间";
        public const string ENDTIME = "结束时间";
		public const string COURSENAME= "课程名称";
		public const string TRAININGTYPE = "培训类型";
		public const string TRAININGMODE = "培训形式";
		public const string TRAININGORG = "培训机构";
		public const string TEACHER = "培训导师";
		public const string TRAININGPLACE = "培训地址";
		public const string PURPOSE = "培训目的";
		public const string TRANINGFEES="培训费用";
		public const string DESCRIPTION="备注";
        public const string PLANSTATUS = "状态";
        public const string AUDITOR = "审核人";
        public const string AUDITDATE = "审核日期";
        public const string ISSTAY = "是否服务";
        public const string STAYDATE = "服务期限";
		/// <summary>
		/// Holds the same 19 entries in the same order as the English array, so the two arrays can
		/// be paired by index.
		/// </summary>
		static public readonly string[] Columns = { 
				TRAININGPLANID,
                STARTDATE,
                ENDDATE,
                STARTTIME,
				ENDTIME,
                COURSENAME,
                TRAININGTYPE,
                TRAININGMODE,
                TRAININGORG,
                TEACHER,
                TRAININGPLACE,
                PURPOSE,
                TRANINGFEES,
                DESCRIPTION,
                PLANSTATUS,
                AUDITOR,
                AUDITDATE,
                ISSTAY,
                STAYDATE
				};
	}

	#endregion


	#region 结构定义：推荐登记表数组	
	/// <summary>
	/// 推荐登记表数组
	/// </summary>
	public struct RecommendEnColumn
	{	
		/// <summary>
		/// Column names for the recommendation table; going by their Chinese captions,
		/// RECOMMENDEEID and RECOMMENDERID hold employee numbers.
		/// </summary>
		public const string RECOMMENDID = "recommendid";
		public const string RECOMMENDEEID = "recommendeeid";
		public const string RECOMMENDERID = "recommenderid";
		public const string RECOMMENDERNAME = "recommendername";			
		public const string TELEPHONE = "telephone";
		public const string ADDRESS = "address";
		public const string DESCRIPTION = "description";

		/// <summary>
		/// Seven names, in the order that RecommendCnColumn.Columns mirrors.
		/// </summary>
		static public readonly string[] Columns = { 
							RECOMMENDID,
							RECOMMENDEEID,
							RECOMMENDERID,
							RECOMMENDERNAME,	
							TELEPHONE,
							ADDRESS,
							DESCRIPTION
				};
	}

	/// <summary>
	/// 推荐登记表中文字段名称数组
	/// </summary>
	public struct RecommendCnColumn
	{   
		public const string RECOMMENDID = "推荐编号";
		public const string RECOMMENDEEID = "被推荐人员工编号";
		public const string RECOMMENDERID = "推荐人员工编号";
		public const string RECOMMENDERNAME = "推荐人姓名";	
		public const string TELEPHONE = "联系电话";
		public const string ADDRESS = "联系地址";
		public const string DESCRIPTION = "描述";

		/// <summary>
		/// Index-aligned with RecommendEnColumn.Columns; index 3 pairs the recommender name column
		/// with its caption.
		/// </summary>
		static public readonly string[] Columns = { 
							RECOMMENDID,
							RECOMMENDEEID,
							RECOMMENDERID,
							RECOMMENDERNAME,	
							TELEPHONE,
							ADDRESS,
							DESCRIPTION
				};
	}

	#endregion

	#region 结构定义：岗级设置表字段名称数组	
	/// <summary>
	/// 薪金等级表字段名称数组
	/// </summary>
	public struct PositionLevelEnColumn
	{	
		/// <summary>
		/// Column names for the position level table; going by the Chinese captions, the bottom and
		/// top salary level columns bound the salary grades that a position level covers.
		/// </summary>
		public const string POSITIONLEVELID = "positionlevelid";
		public const string POSITIONLEVELNAME = "positionlevelname";
		public const string BOTTOMSALARYLEVEL = "bottomsalarylevel";
		public const string TOPSALARYLEVEL = "topsalarylevel";
		public const string BASESALARY = "basesalary";
		public const string DESCRIPTION = "description";

		/// <summary>
		/// Six names whose order must match PositionLevelCnColumn.Columns.
		/// </summary>
		static public readonly string[] Columns = { 
				POSITIONLEVELID,
				POSITIONLEVELNAME,
				BOTTOMSALARYLEVEL,
				TOPSALARYLEVEL,
				BASESALARY,
				DESCRIPTION
				};
	}

	/// <summary>
	/// 薪金等级表中文字段名称数组
	/// </summary>
	public struct PositionLevelCnColumn
 	{   
		public const string POSITIONLEVELID = "岗级编号";
		public const string POSITIONLEVELNAME = "岗级名称";
		public const string BOTTOMSALARYLEVEL = "薪级下限";
		public const string TOPSALARYLEVEL = "薪级上限";
		public const string BASESALARY = "基本工资参考";
		public const string DESCRIPTION = "备注";

		/// <summary>
		/// Index-aligned with PositionLevelEnColumn.Columns, six entries.
		/// </summary>
		static public readonly string[] Columns = { 
				POSITIONLEVELID,
				POSITIONLEVELNAME,
				BOTTOMSALARYLEVEL,
				TOPSALARYLEVEL,
				BASESALARY,
				DESCRIPTION
				};
	}

	#endregion
}
