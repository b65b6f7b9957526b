/*
 * Adds a parameterless query to the city record that returns counties as a DataView.
 */
using System.Data;

using rennenex.business.bidao;  
using rennenex.business.common;

namespace rennenex.business.bi
{
	/// <summary>
	/// CityBI 的摘要说明。
	/// </summary>
	public interface CityBI: DefaultCityBI,BusinessInterface, BaseBI
	{
		DataView GetCounties();
	}
}
