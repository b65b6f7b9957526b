/*
 * Declares a location record identified by code, with province, city and county names and its own
 * retrieve, update and delete. It also provides DataView lists filtered by province or city code.
 * It stands apart from BusinessInterface.
 */
using System.Data;


namespace rennenex.business.bi 
{
	/// <summary>
	/// LocationConfigBI 的摘要说明。
	/// </summary>
	public interface LocationConfigBI
	{
		string LocationCode {set;get;}
		string ProvinceName {set;get;}
		string CityName {set;get;}
		string CountyName {set;get;}

		bool Retrieve();
		bool Update();
		bool Delete();
		DataView GetLocationsByProvinceCode(string strProvinceCode);
		DataView GetLocationsByCityCode(string strCityCode);
		DataView GetAllLocations();
	}
}
