/*
 * Declares the Departs columns as string get/set properties over BusinessInterface. They use
 * underscore names, unlike most sibling interfaces.
 */
using System;
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Departs 表的列属性和基本操作
	/// </summary>
	public interface DefaultDepartsBI : BusinessInterface
	{
		string DEPART_ID {get; set;}
		string INSIDE_ID {get; set;}
		string GROUP_ID {get; set;}
		string DEPART_NAME {get; set;}
		string PRINCIPAL {get; set;}
		string EMP_PREFIX {get; set;}
	}
}
