/*
 * Declares an operation log entry naming the module and process, an id value, and the date and
 * user, all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultOperateLogBI.
	/// </summary>
	public interface DefaultOperateLogBI:BusinessInterface, BaseBI
	{
		string OPERATELOGID {get;set;}
		string MODULENAME {get;set;}
		string PROCESSNAME {get;set;}
		string IDVALUE {get;set;}
		string OPERATEDATE {get;set;}
		string OPERATEUSER {get;set;}

	}
}
