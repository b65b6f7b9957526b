using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_attendance表的业务接口
	/// </summary>
	public interface AttendanceBI : DefaultAttendanceBI
	{
	}
}
