
namespace hr.business.bi
{
	/// <summary>
	/// RecruitAuditDetail 业务处理逻辑接口
	/// </summary>
	public interface RecruitAuditDetailBI : DefaultRecruitAuditDetailBI
	{
	}
}
