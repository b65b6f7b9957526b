/*
 * Models one position level as strings; nothing in the interface relates BOTTOMSALARYLEVEL,
 * TOPSALARYLEVEL and BASESALARY, so any check on their order belongs to implementations.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// PositionLevel 表的列属性和基本操作
	/// </summary>
	public interface DefaultPositionLevelBI : BusinessInterface
	{
		string POSITIONLEVELID {get; set;}
		string POSITIONLEVELNAME {get; set;}
		string BOTTOMSALARYLEVEL {get; set;}
		string TOPSALARYLEVEL {get; set;}
		string BASESALARY {get; set;}
		string DESCRIPTION {get; set;}
	}
}
