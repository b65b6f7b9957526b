using System;

namespace rennenex.flow
{
	/// <summary>
	/// 流程活动执行之前：置 Cancel 为 true 可取消该活动。
	/// </summary>
	public class BeforeActivityEventArgs : EventArgs
	{
		public string FlowID;
		public string Key;
		public string ActivityID;
		public string BeforeStatusID;
		public string AfterStatusID;
		public bool Cancel;
	}
}
