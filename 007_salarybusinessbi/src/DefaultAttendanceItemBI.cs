/*
 * String properties for t_attendanceitem: id, ITEMNAME, COLUMNNAME and DESCRIPTION, all
 * read-write.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_attendanceitem表的字段
	/// </summary>
	public interface DefaultAttendanceItemBI : BusinessInterface
	{
		string ATTENDANCEITEMID {get; set;}
		string ITEMNAME {get; set;}
		string COLUMNNAME {get; set;}
		string DESCRIPTION {get; set;}
	}
}
