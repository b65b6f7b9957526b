/*
 * Extends the recruit-apply record with workflow hooks from rennenex.flow. It declares three
 * events, a Fire* method paired with each event, the department and flow identifiers, the current
 * status, and Accept.
 */
using rennenex.flow;

namespace hr.business.bi
{
	/// <summary>
	/// RecruitApply 业务处理逻辑接口
	/// </summary>
	public interface RecruitApplyBI : DefaultRecruitApplyBI
	{
		event StatusChangedEventHandler OnStatusChanged;
		event BeforeActivityEventHandler OnBeforeActivity;
		event StatusChangedEventHandler OnAction;
		string DeptID {get; set;}
		string FlowID {get; set;}
		string FlowObjectID {get; set;}
		string FlowName {get; set;}
		string CurrentStatus {get; set;}
		void FireStatusChanged(object sender, StatusChangedEventArgs e);
		void FireBeforeActivity(object sender, BeforeActivityEventArgs e);
		void FireAction(object sender, StatusChangedEventArgs e);
		bool Accept();
	}
}
