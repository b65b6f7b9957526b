/*
 * Adjusts a stored resource quantity by id. BorrowRes subtracts the amount and ReturnRes adds it,
 * each by parsing QUANTITY as a decimal and then calling Update. Both return false when the record
 * is missing or QUANTITY is empty.
 */
using rennenex.business.common;
using rennenex.business;
using rennenex.util;
using rennenex.util.system;
using humanresource.business.bi;
using humanresource.business.bo;
using static humanresource.business.ABusinessFactory;

namespace humanresource.business.bo
{
	public class ResBO : DefaultResBO, ResBI
	{
		public bool BorrowRes(string resid,decimal amount)
		{
			IDValue=resid;
			if(Retrieve())
			{
				if(QUANTITY.Length>0)
				{
					QUANTITY=(decimal.Parse(QUANTITY)-amount).ToString();
					return Update();
				}
			}
			return false;
		}
		public bool ReturnRes(string resid,decimal amount)
		{
			IDValue=resid;
			if(Retrieve())
			{
				if(QUANTITY.Length>0)
				{
					QUANTITY=(decimal.Parse(QUANTITY)+amount).ToString();
					return Update();
				}
			}
			return false;
		}
	}
}
