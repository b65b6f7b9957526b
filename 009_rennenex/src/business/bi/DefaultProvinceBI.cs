/*
 * Declares a province record that holds only an id and a name, both strings.
 */
using rennenex.business.bidao;  
using rennenex.business.common;

namespace rennenex.business.bi
{
	/// <summary>
	/// DefaultProvinceBI 的摘要说明。
	/// </summary>
	public interface DefaultProvinceBI: BusinessInterface, BaseBI
	{
		string PROVINCEID {get;set;}
		string PROVINCENAME {get;set;}

	}
}
