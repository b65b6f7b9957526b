/*
 * Declares a department record linked to its parent department and to the parent's manager. It
 * also carries a telephone, a status and an order number, the order number being a string like
 * every other field.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultDepartmentBI.
	/// </summary>
	public interface DefaultDepartmentBI:BusinessInterface, BaseBI
	{
		string PARENTMANAGER {get;set;}
		string DEPTID {get;set;}
		string DEPTNAME {get;set;}
		string PARENTDEPTID {get;set;}
		string MANAGER {get;set;}
		string TELEPHONE {get;set;}
		string DESCRIPTION {get;set;}
		string STATUS {get;set;}
		string ORDERNUMBER {get;set;}

	}
}
