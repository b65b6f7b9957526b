/*
 * Declares a city record that holds only an id and a name, both strings.
 */
using System.ComponentModel; using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	public interface DefaultCityBI:BusinessInterface, BaseBI
	{
		string CITYID {get;set;}
		string CITYNAME {get;set;}

	}
}
