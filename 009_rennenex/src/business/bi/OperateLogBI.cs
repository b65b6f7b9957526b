/*
 * Adds operation-log lookups keyed by module name, process name and key value. They return every
 * matching entry as a DataView, or the last operating user as a string.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for OperateLogBI.
	/// </summary>
	public interface OperateLogBI:DefaultOperateLogBI, BusinessInterface,BaseBI
	{
		DataView QueryBy(string modulename,string processname,string keyvalue);
		string GetLastOperateUserBy(string modulename,string processname,string keyvalue);
    }
}
