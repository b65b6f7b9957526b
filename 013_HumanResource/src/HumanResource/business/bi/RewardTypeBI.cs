/*
 * Names the four reward-type columns in English and Chinese and declares RewardTypeBI, which adds
 * no members to DefaultRewardTypeBI.
 */
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bi
{
	/// <summary>
	/// RewardTypeEnColumn 的摘要说明。
	/// 通过此类可以得到表中的每个栏位，英文名称
	/// 此类由IFramework产生
	/// </summary>
	public struct RewardTypeEnColumn
	{
		/// <summary>
		/// Columns runs rewardtypeid, rewardtype, rewarditems, description, index for index with
		/// RewardTypeCnColumn.Columns, while the constants below declare DESCRIPTION before
		/// REWARDITEMS; code that works by position must follow the array.
		/// </summary>
		public static readonly string[] Columns    =	new string[] {"rewardtypeid",
"rewardtype",
"rewarditems",
"description"};
		public const string REWARDTYPEID  = "rewardtypeid";
		public const string REWARDTYPE  = "rewardtype";
		public const string DESCRIPTION = "description";
		public const string REWARDITEMS = "rewarditems";
	}

	/// <summary>
	/// RewardTypeCnColumn 的摘要说明。
	/// 通过此类可以得到表中的每个栏位，中文名称
	/// 此类由IFramework产生
	/// </summary>
	public struct RewardTypeCnColumn
	{
		public static readonly string[] Columns    =	new string[] {"编号",
"奖罚类型",
"奖罚项目",
"描述"
};
		public const string REWARDTYPEID  = "编号";
		public const string REWARDTYPE  = "奖罚类型";
		public const string DESCRIPTION = "描述";
		public const string REWARDITEMS = "奖罚项目";
	}

	/// <summary>
	/// RewardType 业务处理逻辑接口
	/// </summary>
	public interface RewardTypeBI : DefaultRewardTypeBI
	{
	}
}
