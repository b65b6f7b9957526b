/*
 * Lower-case English names for the seventeen lodging fields, one constant each, in the same order
 * as the Chinese labels in LodgingCnColumn.
 */
namespace humanresource.business.bi {
	public struct LodgingEnColumn {
		public const string BEDID = "bedid";
		public const string DORMITORYNAME = "dormitoryname";
		public const string DORMITORYADDRESS = "dormitoryaddress";
		public const string TELEPHONE = "telephone";
		public const string ROOMNO = "roomno";
		public const string BEDNO = "bedno";
		public const string BEDSTATUS = "bedstatus";
		public const string STARTDATE = "startdate";
		public const string EMPLOYEENO = "employeeno";
		public const string EMPLOYEENAME = "employeename";
		public const string EMPLOYEEID = "employeeid";
		public const string DEPTID = "deptid";
		public const string HONOR = "honor";
		public const string EQUIPMENT = "equipment";
		public const string DESCRIPTION = "description";
		public const string ROOMID = "roomid";
		public const string DEPTNAME = "deptname";

		/// <summary>
		/// Names like these are matched exactly against DataView column names; the education object
		/// filters EducationEnColumn.Columns this way to decide what gets written.
		/// </summary>
		public static readonly string[] Columns = new string[]{BEDID,DORMITORYNAME,DORMITORYADDRESS,TELEPHONE,ROOMNO,BEDNO,BEDSTATUS,STARTDATE,EMPLOYEENO,EMPLOYEENAME,EMPLOYEEID,DEPTID,HONOR,EQUIPMENT,DESCRIPTION,ROOMID,DEPTNAME};
	} /*Columns*/
}
