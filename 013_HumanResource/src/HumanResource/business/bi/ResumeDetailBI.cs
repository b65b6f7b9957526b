
namespace humanresource.business.bi
{
	/// <summary>
	/// ResumeDetail 业务处理逻辑接口
	/// </summary>
	public interface ResumeDetailBI : DefaultResumeDetailBI
	{
	}
}
