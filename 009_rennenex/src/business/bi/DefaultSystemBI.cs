/*
 * Declares a system record with names, a description, a manager, and start and end dates, the
 * dates being strings like every other field.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultSystemBI.
	/// </summary>
	public interface DefaultSystemBI:BusinessInterface, BaseBI
	{
		string SYSTEMID {get;set;}
		string SYSTEMNAME {get;set;}
		string CHINESENAME {get;set;}
		string DESCRIPTION {get;set;}
		string STARTDATE {get;set;}
		string ENDDATE {get;set;}
		string MANAGER {get;set;}

	}
}
