/*
 * Declares four string properties: key, ATTLEAVETYPE, TIMERATIO and DESCRIPTION, each held as a
 * string.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 请假类型的字段接口
	/// </summary>
	public interface DefaultAttLeaveTypeBI : BusinessInterface ,BaseBI
	{
		string ATTLEAVETYPEID{set;get;}
		string ATTLEAVETYPE{set;get;}
		string TIMERATIO{set;get;}
		string DESCRIPTION{set;get;}
	}
}
