using rennenex.db;
using rennenex.util;
using rennenex.business;
using rennenex.business.util;
using humanresource.business;
using humanresource.business.bi;
using humanresource.business.bo;

namespace humanresource.business.bo
{
	/// <summary>
	/// Description for the BO class of businessentity RewardType
	/// </summary>
	public class RewardTypeBO:DefaultRewardTypeBO,RewardTypeBI
	{
		/// <summary>
		/// All behaviour comes from DefaultRewardTypeBO. This class only adds the RewardTypeBI
		/// interface.
		/// </summary>
		public RewardTypeBO()
		{

		}
	}
}
