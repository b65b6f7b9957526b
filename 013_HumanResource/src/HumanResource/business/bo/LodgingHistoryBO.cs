/*
 * Adds no members: all behaviour comes from DefaultLodginghistoryBO, and the class also implements
 * LodgingHistoryBI.
 */
using rennenex.db;
using rennenex.business;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// Summary description for LodgingHistoryBO.
	/// </summary>
	public class LodgingHistoryBO : DefaultLodginghistoryBO, LodgingHistoryBI
	{
		public LodgingHistoryBO()
		{

		}
	}
}
