/*
 * Declares nine string properties of an AttUserInfo record, linking EMPLOYEEID to ENROLLNO and
 * CARDNO, with AMOUNT, PASSWORD, PRIVILEGE and CARDSTATUS.
 */
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤人员的字段接口
	/// </summary>
	public interface DefaultAttUserInfoBI : BusinessInterface ,BaseBI
	{
		string ATTUSERINFOID{set;get;}
		string EMPLOYEEID{set;get;}
		string ENROLLNO{set;get;}
		string CARDNO{set;get;}
		string AMOUNT{set;get;}
		string PASSWORD{set;get;}
		string PRIVILEGE{set;get;}
		string DESCRIPTION{set;get;}
		string CARDSTATUS{set;get;}
	}
}
