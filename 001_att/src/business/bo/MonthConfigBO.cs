/*
 * Binds DefaultMonthConfigBO to the MonthConfigBI interface and adds no members.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 多月循环设置
	/// </summary>
	public class MonthConfigBO : DefaultMonthConfigBO, MonthConfigBI
	{
		public MonthConfigBO()
		{
		}
	}
}
