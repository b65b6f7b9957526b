/*
 * Repeats the eleven lowercase department field-name constants and their ordered array under a
 * second type name, so either type can supply the names.
 */
namespace humanresource.business.bi
{
	public struct SyrarelDepartsEnColumn
	{
		public const string DEPART_ID="depart_id";
		public const string INSIDE_ID="inside_id";
		public const string DEPART_NAME="depart_name";
		public const string MANAGER1="manager1";
		public const string JOB_ID1="job_id1";
		public const string MANAGER2="manager2";
		public const string JOB_ID2="job_id2";
		public const string EMP_PREFIX="emp_prefix";
		public const string PLAN_NUM="plan_num";
		public const string LINKTEL="linktel";
		public const string REMARK="remark";

		/// <summary>
		/// Keeps the eleven names in the same order as the constants, for code that needs to walk
		/// them in a fixed sequence.
		/// </summary>
		public static readonly string[] Columns = new string[] {DEPART_ID,INSIDE_ID,DEPART_NAME,MANAGER1,JOB_ID1,MANAGER2,JOB_ID2,EMP_PREFIX,PLAN_NUM,LINKTEL,REMARK};

	}

}
