/*
 * Exposes the four t_account columns as read-write string properties on top of BusinessInterface.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_account表的字段
	/// </summary>
	public interface DefaultAccountBI : BusinessInterface
	{
		string ACCOUNTID {get; set;}
		string ACCOUNTNAME {get; set;}
		string ACCOUNTSTATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
