
namespace hr.business.bi
{
	/// <summary>
	/// RecruitPlanDetail 业务处理逻辑接口
	/// </summary>
	public interface RecruitPlanDetailBI : DefaultRecruitPlanDetailBI
	{
	}
}
