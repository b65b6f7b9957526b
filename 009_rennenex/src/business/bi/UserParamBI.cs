/*
 * Declares the business interface for per-user parameters, where every member is keyed by both a
 * user ID and a parameter name.
 */
using System.Data.OleDb;

using rennenex.business.common;
using rennenex.db;
using rennenex.util;

namespace rennenex.business.bi
{
	public interface UserParamBI : DefaultUserParamBI
	{ 
		string QueryValueByName(string userid,string strParamName);
		bool RetrieveBy(string userid, string paramname);
		bool UpdateValue(string userid, string strParamName, string strValue); 
	}
}
