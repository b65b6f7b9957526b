using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 班次明细
	/// </summary>
	public class ShiftDetailBO : DefaultShiftDetailBO, ShiftDetailBI
	{
		/// <summary>
		/// Adds nothing of its own; all behaviour comes from DefaultShiftDetailBO.
		/// </summary>
		public ShiftDetailBO()
		{
		}
	}
}
