namespace HumanResource.Util
{
	/// <summary>
	/// SalaryActivityNames 的摘要说明。
	/// 薪金审核的环节名称。
	/// </summary>
	public class SalaryActivityNames
	{
		/// <summary>
		/// 主任审核
		/// </summary>
		public const string DIRECTORAUDIT = "主任审核";
		
		/// <summary>
		/// 会计审核
		/// </summary>
		public const string ACCOUNTERAUDIT = "会计审核";
		
		/// <summary>
		/// 出纳审核
		/// </summary>
		public const string RECEPTORAUDIT = "出纳审核";
		
		/// <summary>
		/// 总经理审核
		/// </summary>
		public const string MANAGERAUDIT = "总经理审核";
				
		/// <summary>
		/// Instances carry no state. Each constant's text doubles as the audit step value, so
		/// rewording one changes what callers receive.
		/// </summary>
		public SalaryActivityNames()
		{
		}
	}
}
