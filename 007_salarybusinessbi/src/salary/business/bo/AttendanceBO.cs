using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_attendance表的业务对象
	/// </summary>
	public class AttendanceBO : DefaultAttendanceBO, AttendanceBI
	{
	}
}
