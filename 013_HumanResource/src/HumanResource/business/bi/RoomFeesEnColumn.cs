/*
 * Field names for the room fee record, matching RoomFeesCnColumn constant for constant and, in
 * Columns, position for position.
 */
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bi
{
	public struct RoomFeesEnColumn
	{
		public const string	ROOMFEESID = "roomfeesid";
		public const string	ROOMFEESMONTH = "roomfeesmonth";
		public const string	ROOMID = "roomid";
		public const string	WATERMETERSTART = "watermeterstart";
		public const string	WATERMETEREND = "watermeterend";
		public const string	WATERPRICE = "waterprice";
		public const string	WATERFEES = "waterfees";
		public const string	ELECMETERSTART = "elecmeterstart";
		public const string	ELECMETEREND = "elecmeterend";
		public const string	ELECPRICE = "elecprice";
		public const string	ELECFEES = "elecfees";
		public const string	MANAGEFEES = "managefees";
		public const string	ISCOUNTED = "iscounted";
		public const string	DESCRIPTION = "description";
		/// <summary>
		/// These two names are mixed case, unlike the other fourteen. Any comparison that is
		/// case-sensitive must use the literals exactly as written here.
		/// </summary>
		public const string	WATERFEESALLOWANCE = "WATERFEESallowance";
		public const string	ELECPRICESALLOWANCE = "ELECPRICESallowance";
		/// <summary>
		/// The same sixteen names in declaration order, ending with the two allowance fields, so
		/// the array lines up index for index with the Chinese labels.
		/// </summary>
		public static readonly string[] Columns = new string[]{
         "roomfeesid","roomfeesmonth","roomid","watermeterstart","watermeterend","waterprice","waterfees","elecmeterstart","elecmeterend","elecprice","elecfees","managefees","iscounted","description","WATERFEESallowance","ELECPRICESallowance"
        };	
	}
}
