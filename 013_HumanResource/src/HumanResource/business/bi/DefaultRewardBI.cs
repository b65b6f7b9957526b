/*
 * Holds one reward row for an EMPLOYEEID; AMOUNT, REWARDDATE, ISPAYED and STATUS are strings, and
 * REWARDTYPE and REWARDITEMS reuse the property names of the RewardType interface.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Reward 表的列属性和基本操作
	/// </summary>
	public interface DefaultRewardBI : BusinessInterface
	{
		string REWARDID {get; set;}
		string EMPLOYEEID {get; set;}
		string REWARDTYPE {get; set;}
		string AMOUNT {get; set;}
		string REWARDDATE {get; set;}
		string ISPAYED {get; set;}
		string DESCRIPTION {get; set;}
		string REWARDNO {get; set;}
		string REWARDITEMS {get; set;}
		string STATUS {get; set;}
		string AUDITOR {get; set;}
	}
}
