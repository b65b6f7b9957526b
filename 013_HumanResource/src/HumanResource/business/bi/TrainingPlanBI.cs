
namespace humanresource.business.bi
{
	/// <summary>
	/// TrainingPlan 业务处理逻辑接口
	/// </summary>
	public interface TrainingPlanBI : DefaultTrainingPlanBI
	{
	}
}
