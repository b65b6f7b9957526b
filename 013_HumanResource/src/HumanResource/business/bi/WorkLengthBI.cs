using rennenex.business.common;

namespace humanresource.business.bi
{
	/// <summary>
	/// No description was provided for the model 'WorkLength'
	/// </summary>
	public interface WorkLengthBI : BaseBI
	{
	}

	/// <summary>
	/// This provides the field names of 'WorkLength' in English through getting from 'WorkLengthEnColumn.cs'.
	/// </summary>
	public struct WorkLengthEnColumn
	{
		/// <summary>
		/// These are the WorkLength field names as stored; WORKLENGTH names a column of the table,
		/// not the table itself.
		/// </summary>
		public const string WORKLENGTHID = "worklengthid";
		public const string EMPLOYEEID = "employeeid";
		public const string WORKTYPE = "worktype";
		public const string WORKLENGTH = "worklength";
		public const string DESCRIPTION = "description";

		/// <summary>
		/// Five fields, ordered to match WorkLengthCnColumn.Columns; keep both arrays aligned.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{"worklengthid","employeeid","worktype","worklength","description"};

	}

	/// <summary>
	/// This provides the field names of 'WorkLength' in Chienese through getting from 'WorkLengthCnColumn.cs'.
	/// </summary>
	public struct WorkLengthCnColumn
	{
		public const string WORKLENGTHID = "工龄编号";
		public const string EMPLOYEEID = "员工编号";
		public const string WORKTYPE = "工种类型";
		public const string WORKLENGTH = "工龄";
		public const string DESCRIPTION = "备注";

		/// <summary>
		/// Index i captions the field at index i of WorkLengthEnColumn.Columns.
		/// </summary>
		public static readonly string[] Columns = new string[]
			{"工龄编号","员工编号","工种类型","工龄","备注"};
	}
}
