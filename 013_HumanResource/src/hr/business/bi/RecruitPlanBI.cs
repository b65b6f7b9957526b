
namespace hr.business.bi
{
	/// <summary>
	/// RecruitPlan 业务处理逻辑接口
	/// </summary>
	public interface RecruitPlanBI : DefaultRecruitPlanBI
	{
		bool Accept();
	}
}
