using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_attendanceitem表的业务接口
	/// </summary>
	public interface AttendanceItemBI : DefaultAttendanceItemBI
	{
	}
}
