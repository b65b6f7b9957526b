
namespace humanresource.business.bi
{
	/// <summary>
	/// Parttimejob 业务处理逻辑接口
	/// </summary>
	public interface ParttimejobBI : DefaultParttimejobBI
	{
	}
}
