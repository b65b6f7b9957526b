/*
 * Carries the flow, object key, activity and reached status as public strings.
 */
using System;

namespace rennenex.flow
{
	/// <summary>
	/// 流程对象的状态已改变：哪个流程、哪个对象、经过哪个活动、到了哪个状态。
	/// </summary>
	public class StatusChangedEventArgs : EventArgs
	{
		public string FlowID;
		public string Key;
		public string ActivityID;
		public string StatusID;
	}
}
