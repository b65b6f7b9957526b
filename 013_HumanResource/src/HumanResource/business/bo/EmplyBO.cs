/*
 * Binds the emply behaviour of DefaultEmplyBO to the EmplyBI interface without adding or
 * overriding any member.
 */
using humanresource.business.bi;
using rennenex.business;

namespace humanresource.business.bo
{
	#region 实体 人员表
	/// <summary>
	/// EmplyBO 的摘要说明。
	/// </summary>
	/// 
	public class EmplyBO : DefaultEmplyBO, EmplyBI
	{

	#region Constructor
		public EmplyBO():base()
		{
		}
	#endregion Constructor
	}
	#endregion
}
