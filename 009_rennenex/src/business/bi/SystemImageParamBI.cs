/*
 * Declares the business interface for system parameters whose values are byte arrays, read and
 * updated by parameter name.
 */
using System.Data.OleDb;

using rennenex.business.common;
using rennenex.db;
using rennenex.util;

namespace rennenex.business.bi
{
	public interface SystemImageParamBI : DefaultSystemImageParamBI
	{ 
		byte[] QueryValueByName(string strParamName);
		bool UpdateValue(string strParamName,byte[] imgarray);
		byte[] Image{get;set;}
	} 

}
