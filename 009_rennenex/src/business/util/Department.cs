namespace rennenex.business.util
{
	/// <summary>
	/// 部门常量。
	/// </summary>
	public class Department
	{
		/// <summary>
		/// 根部门（公司）的编号，它没有上级部门。
		/// </summary>
		public const string ROOTID = "1";
	}
}
