
namespace hr.business.bi
{
	/// <summary>
	/// RecruitAudit 业务处理逻辑接口
	/// </summary>
	public interface RecruitAuditBI : DefaultRecruitAuditBI
	{
		bool Accept();
	}
}
