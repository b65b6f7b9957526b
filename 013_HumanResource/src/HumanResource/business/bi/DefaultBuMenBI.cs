using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// BuMen 表的列属性和基本操作
	/// </summary>
	public interface DefaultBuMenBI : BusinessInterface
	{
		string ID {get; set;}
	}
}
