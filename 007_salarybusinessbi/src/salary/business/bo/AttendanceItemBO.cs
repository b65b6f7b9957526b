using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_attendanceitem表的业务对象
	/// </summary>
	public class AttendanceItemBO : DefaultAttendanceItemBO, AttendanceItemBI
	{
	}
}
