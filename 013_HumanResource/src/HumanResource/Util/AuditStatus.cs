/*
 * Defines three audit-state labels as string constants and lists them, in that order, in Types.
 */
namespace HumanResource.Util
{
	/// <summary>
	/// AuditStatus 的摘要说明。
	/// </summary>
	public class AuditStatus
	{
		public const string INITIAL = "初始状态";
		public const string Audit = "已审核";
		public const string UnAudit = "未审核";
		public AuditStatus()
		{
		}
		public static readonly string[] Types = { INITIAL, Audit, UnAudit };
	}
}
