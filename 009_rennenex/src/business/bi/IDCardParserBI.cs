/*
 * Parse takes no arguments and returns only a bool. The card number goes in and the parsed fields
 * and ErrMsg come out through the string properties.
 */
namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for IDCardParserBI.
	/// </summary>
	public interface IDCardParserBI
	{
		string IDCardNo {get;set;}
		string ProvinceName {get;set;}
		string CityName {get;set;}
		string CountyName {get;set;}
		string Birthday {get;set;}
		string Sex {get;set;}
		string ErrMsg {get;set;}
		bool Parse();
	}
}
