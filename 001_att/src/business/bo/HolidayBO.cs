/*
 * Binds DefaultHolidayBO to the HolidayBI interface and adds no members.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 法定假日
	/// </summary>
	public class HolidayBO : DefaultHolidayBO, HolidayBI
	{
		public HolidayBO()
		{
		}
	}
}
