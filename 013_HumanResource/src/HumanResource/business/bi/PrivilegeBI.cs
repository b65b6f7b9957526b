using System.Data;
using rennenex.business.common;

namespace humanresource.business.bi
{
	/// <summary>
	/// No description was provided for the model 'Privilege'
	/// </summary>
	public interface PrivilegeBI : DefaultPrivilegeBI
	{
		bool CanAccessByDeptpositionid(string deptpositionid, string deptid);
		bool CanAccessByUserid(string userid, string deptid);
		string GetDeptConditionByUserID(string userid);
		DataView QueryDeptByUserID(string userid);
	}

	/// <summary>
	/// This provides the field names of 'Privilege' in English through getting from 'PrivilegeEnColumn.cs'.
	/// </summary>
	public struct PrivilegeEnColumn
	{
		public const string PRIVILEGEID = "privilegeid";
		public const string DEPTPOSITIONID = "deptpositionid";
		public const string DEPTID = "deptid";
		public const string USERID = "userid";

		/// <summary>
		/// These are the four field names, in the same order as PrivilegeCnColumn.Columns; change
		/// both arrays together.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{"privilegeid","deptpositionid","deptid","userid"};

	}

	/// <summary>
	/// This provides the field names of 'Privilege' in Chienese through getting from 'PrivilegeCnColumn.cs'.
	/// </summary>
	public struct PrivilegeCnColumn
	{
		/// <summary>
		/// These are display captions for the Privilege fields, matched by constant name to
		/// PrivilegeEnColumn.
		/// </summary>
		public const string PRIVILEGEID = "职权范围编号";
		public const string DEPTPOSITIONID = "部门职务编号";
		public const string DEPTID = "部门编号";
		public const string USERID = "用户编号";

		/// <summary>
		/// Index i here captions the field at index i of PrivilegeEnColumn.Columns.
		/// </summary>
		public static readonly string[] Columns = new string[]
			{"职权范围编号","部门职务编号","部门编号","用户编号"};
	}
}
