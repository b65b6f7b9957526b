/*
 * Declares a department record contract as seven read-write string properties on
 * BusinessInterface, with no query methods of its own.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultDepartmentBI : BusinessInterface
	{
		string DEPTID {get; set;}
		string DEPTNAME {get; set;}
		string PARENTDEPTID {get; set;}
		string MANAGER {get; set;}
		string TELEPHONE {get; set;}
		string DESCRIPTION {get; set;}
		string STATUS {get; set;}
	}
}
