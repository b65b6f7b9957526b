/*
 * Declares the eleven reward-and-penalty fields as lowercase keys in RewardEnColumn and as Chinese
 * captions in RewardCnColumn. Each struct has a Columns array, and both arrays use one shared
 * order. The RewardBI interface adds a custom-column lookup and a query by employee id, both
 * returning a DataView.
 */
using System.Data;
using System;
 
  
namespace humanresource.business.bi
{
	#region 字段列表
 	public struct RewardEnColumn
	{										
		public const string  REWARDID ="rewardid";
		public const string  EMPLOYEEID ="employeeid";
		public const string  REWARDTYPE ="rewardtype";
		public const string  AMOUNT ="amount";
		public const string  REWARDDATE="rewarddate";
		public const string  ISPAYED="ispayed";
		public const string  DESCRIPTION="description";
		public const string  REWARDNO="rewardno";
		public const string  REWARDITEMS="rewarditems";
		//增加单据状态和审核人
		public const string  STATUS="status";
		/// <summary>
		/// STATUS and AUDITOR come at the end of the array, after REWARDITEMS, in both structs.
		/// </summary>
		public const string  AUDITOR="auditor";
		public static readonly String[] Columns={REWARDID,EMPLOYEEID,REWARDTYPE,AMOUNT,REWARDDATE,ISPAYED,DESCRIPTION,REWARDNO,REWARDITEMS,STATUS,AUDITOR};
	}

	public struct RewardCnColumn
	{
		public const string  REWARDID="奖罚编号";
		public const string  EMPLOYEEID="员工编号";
		public const string  REWARDTYPE="奖罚类型";
		public const string  AMOUNT="金额";
		public const string  REWARDDATE="日期";
		public const string  ISPAYED="是否已付";
		public const string  DESCRIPTION="备注";
		public const string REWARDITEMS = "奖罚项目";
		//增加单据状态和审核人
		public const string STATUS = "状态";
		public const string AUDITOR = "审核人";
		/// <summary>
		/// REWARDNO is declared last here but placed eighth in Columns below, matching its slot in
		/// RewardEnColumn.Columns. The array order, not the declaration order, is what pairs keys
		/// with captions.
		/// </summary>
		public const string REWARDNO = "奖罚单号";
		public static readonly String[] Columns={REWARDID,EMPLOYEEID,REWARDTYPE,AMOUNT,REWARDDATE,ISPAYED,DESCRIPTION,REWARDNO,REWARDITEMS,STATUS,AUDITOR};
	}
	#endregion

	/// <summary>
	/// Reward 业务处理逻辑接口
	/// </summary>
	public interface RewardBI : DefaultRewardBI
	{
		/// <summary>
		/// 取得自定义信息
		/// </summary>
		/// <returns></returns>
		DataView GetRewardCustomerColumns();

		/// <summary>
		/// 检索当前业务实体类自身对象，与当前的对象必须匹配， 可能返回多条记录
		/// (返回多条记录)
		/// </summary>
		DataView QueryByEmployeeID(string employeeid);
	}
}
