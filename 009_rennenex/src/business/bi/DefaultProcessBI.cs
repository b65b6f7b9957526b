/*
 * Declares a process record placed under one module by MODULEID, with a name and a description,
 * all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultProcessBI.
	/// </summary>
	public interface DefaultProcessBI:BusinessInterface, BaseBI
	{
		string PROCESSID {get;set;}
		string MODULEID {get;set;}
		string PROCESSNAME {get;set;}
		string DESCRIPTION {get;set;}

	}
}
