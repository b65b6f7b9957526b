using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 加班类型
	/// </summary>
	public class OvertimeTypeBO : DefaultOvertimeTypeBO, OvertimeTypeBI
	{
		/// <summary>
		/// Adds nothing of its own; all behaviour comes from DefaultOvertimeTypeBO.
		/// </summary>
		public OvertimeTypeBO()
		{
		}
	}
}
