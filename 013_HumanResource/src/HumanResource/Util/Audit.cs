/*
 * String constants naming audit-related settings, with a Types array grouping some of them.
 */
namespace HumanResource.Util
{
	public class Audit
	{
        public const string RewardAudit = "奖罚需要审核";
        public const string DimissionEmployeeState = "复职是否新增编号";
        public const string linklodging = "离职是否关联住宿";
        public const string TransferAudit = "异动需要审核";
		/// <summary>
		/// Excludes DimissionEmployeeState and linklodging.
		/// </summary>
		public static readonly string[] Types = new string[] { RewardAudit, TransferAudit };

		public Audit()
		{
		}
	}
}
