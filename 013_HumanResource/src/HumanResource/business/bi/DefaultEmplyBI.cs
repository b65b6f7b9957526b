/*
 * Declares the two Emply id columns, both Chinese-named, as string properties.
 */
using System;
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Emply 表的列属性和基本操作
	/// </summary>
	public interface DefaultEmplyBI : BusinessInterface
	{
		string 人员ID {get; set;}
		string 卡ID {get; set;}
	}
}
