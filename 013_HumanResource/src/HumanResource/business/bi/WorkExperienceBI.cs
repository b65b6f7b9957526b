using System.Data;
namespace humanresource.business.bi
{
	/// <summary>
	/// WorkExperienceBI 的摘要说明。
	/// </summary>
	public struct WorkExperienceEnColumn
	{		/// <summary>
		/// 工作经历编号
		/// </summary>
		public const string WORKEXPERIENCEID="workexperienceid";
		/// <summary>
		/// 员工编号
		/// </summary>
		public const string EMPLOYEEID="employeeid";
		/// <summary>
		/// 开始时间
		/// </summary>
		public const string STARTDATE="startdate";
		/// <summary>
		/// 离职时间
		/// </summary>
		public const string ENDDATE="enddate";
		/// <summary>
		/// 职务
		/// </summary>
		public const string POSITION="position";
		/// <summary>
		/// 工作单位
		/// </summary>
		public const string COMPANY="company";
		/// <summary>
		/// 离职原因
		/// </summary>
		public const string REASON="reason";
		/// <summary>
		/// 工作内容
		/// </summary>
		public const string DESCRIPTION="description";

		/// <summary>
		/// Index i here names the same column as index i in WorkExperienceCnColumn.Columns, so add,
		/// remove or reorder entries in both arrays together.
		/// </summary>
		public static readonly string[] Columns={WORKEXPERIENCEID,EMPLOYEEID,STARTDATE,ENDDATE,POSITION,COMPANY,REASON,DESCRIPTION};

		/// <summary>
		/// 工作经历表名、主键及业务对象拼写SQL用的列名
		/// </summary>
		public const string tabName="t_workexperience";
		/// <summary>
		/// The key and the lowercase aliases hold the same strings as the uppercase constants, so
		/// either spelling gives identical SQL.
		/// </summary>
		public const string IDColumn=WORKEXPERIENCEID;
		public const string workexperienceid=WORKEXPERIENCEID;
		public const string employeeid=EMPLOYEEID;
		public const string startdate=STARTDATE;
		public const string enddate=ENDDATE;
		public const string position=POSITION;
		public const string company=COMPANY;
		public const string reason=REASON;
		public const string description=DESCRIPTION;
	}
	/// <summary>
	/// Display captions. Each constant has the same name as its WorkExperienceEnColumn counterpart,
	/// so a caption is found through the English column's constant name.
	/// </summary>
	public struct WorkExperienceCnColumn
	{		/// <summary>
		/// 工作经历编号
		/// </summary>
		public const string WORKEXPERIENCEID="工作经历编号";
		/// <summary>
		/// 员工编号
		/// </summary>
		public const string EMPLOYEEID="员工编号";
		/// <summary>
		/// 开始时间
		/// </summary>
		public const string STARTDATE="开始时间";
		/// <summary>
		/// 离职时间
		/// </summary>
		public const string ENDDATE="离职时间";
		/// <summary>
		/// 职务
		/// </summary>
		public const string POSITION="职务";
		/// <summary>
		/// 工作单位
		/// </summary>
		public const string COMPANY="工作单位";
		/// <summary>
		/// 离职原因
		/// </summary>
		public const string REASON="离职原因";
		/// <summary>
		/// 工作内容
		/// </summary>
		public const string DESCRIPTION="工作内容";

		public static readonly string[] Columns={WORKEXPERIENCEID,EMPLOYEEID,STARTDATE,ENDDATE,POSITION,COMPANY,REASON,DESCRIPTION};
	}

	/// <summary>
	/// WorkExperience 业务处理逻辑接口
	/// </summary>
	public interface WorkExperienceBI : DefaultWorkExperienceBI
	{
		/// <summary>
		/// Returns the work-experience rows of one employee; employeeid is the value of the
		/// employeeid column.
		/// </summary>
		DataView QueryByEmployeeID(string employeeid);
	}
}
