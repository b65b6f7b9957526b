/*
 * Declares the Dormitory columns as string get/set properties over BusinessInterface. Lodging
 * repeats the name, address, telephone and description names.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Dormitory 表的列属性和基本操作
	/// </summary>
	public interface DefaultDormitoryBI : BusinessInterface
	{
		string DORMITORYID {get; set;}
		string DORMITORYNAME {get; set;}
		string DORMITORYADDRESS {get; set;}
		string TELEPHONE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
