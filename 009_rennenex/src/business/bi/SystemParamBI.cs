/*
 * Declares the business interface for string-valued system parameters, which are read and updated
 * by parameter name.
 */
using System.Data.OleDb;

using rennenex.business.common;
using rennenex.db;
using rennenex.util;

namespace rennenex.business.bi
{
	public interface SystemParamBI : DefaultSystemParamBI
	{ 
		string QueryValueByName(string strParamName);
		bool UpdateValue(string strParamName, string strValue);
	} 

}
