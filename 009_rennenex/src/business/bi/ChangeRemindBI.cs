using System.Data;

using rennenex.business.common;
using rennenex.business.bidao;  

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for ChangeRemindBI.
	/// </summary>
	public interface ChangeRemindBI:DefaultChangeRemindBI,BusinessInterface,BaseBI
	{
		/// <summary>
		/// Lists remind entries filtered by the USERID field.
		/// </summary>
		DataView QueryByUserID(string userid);
	}
}
