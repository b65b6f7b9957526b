/*
 * Adds a parameterless query to the province record that returns its cities as a DataView.
 */
using System.Data;

using rennenex.business.bidao;  
using rennenex.business.common;



namespace rennenex.business.bi
{
	/// <summary>
	/// ProvinceBI 的摘要说明。
	/// </summary>
	public interface ProvinceBI: DefaultProvinceBI, BusinessInterface, BaseBI
	{
		DataView GetCities();
	}
}
