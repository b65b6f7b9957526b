/*
 * Defines a reward type with REWARDTYPE and REWARDITEMS strings, the same property names the
 * Reward interface carries.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// RewardType 表的列属性和基本操作
	/// </summary>
	public interface DefaultRewardTypeBI : BusinessInterface
	{
		string REWARDTYPEID {get; set;}
		string REWARDTYPE {get; set;}
		string REWARDITEMS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
