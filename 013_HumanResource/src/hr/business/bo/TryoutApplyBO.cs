using hr.business.bi;

namespace hr.business.bo
{
	/// <summary>
	/// TryoutApplyBO 试用申请业务对象
	/// </summary>
	public class TryoutApplyBO : DefaultTryoutApplyBO, TryoutApplyBI
	{
	}
}
