/*
 * Declares the dynamic flow contract: properties for flow identity, department and current status,
 * plus three events. Each event is paired with a public Fire method, so that code holding an IFlow
 * can raise the event.
 */
namespace rennenex.flow
{
	/// <summary>
	/// 动态流程接口
	/// </summary>
	public interface IFlow
	{
		event StatusChangedEventHandler OnStatusChanged;
		event BeforeActivityEventHandler OnBeforeActivity;
		/// <summary>
		/// OnAction reuses the status-changed delegate type, so FireAction takes the same
		/// StatusChangedEventArgs.
		/// </summary>
		event StatusChangedEventHandler OnAction;

		string FlowID{get;set;}
		string FlowObjectID{get;set;}
		string FlowName{get;set;}
		string DeptID{get;set;}
		string CurrentStatus{get;set;}
		#region 事件
		void FireStatusChanged(object sender, StatusChangedEventArgs e);
		void FireBeforeActivity(object sender, BeforeActivityEventArgs e);
		void FireAction(object sender, StatusChangedEventArgs e);
		#endregion
	}
}
