/*
 * Carries one business error, its message and the operation that failed, to
 * BusinessErrorEventHandler subscribers. The constructor takes the message first and the operation
 * second.
 */
using System;

namespace rennenex.business
{
	/// <summary>
	/// 业务错误：错误信息和出错时的操作。
	/// </summary>
	public class BusinessErrorEventArgs : EventArgs
	{
		private string errMsg;
		private string operateInfo;

		public BusinessErrorEventArgs(string strErrMsg, string strOperateInfo)
		{
			errMsg = strErrMsg;
			operateInfo = strOperateInfo;
		}

		public string ErrMsg
		{
			get
			{
				return errMsg;
			}
			set
			{
				errMsg = value;
			}
		}

		public string OperateInfo
		{
			get
			{
				return operateInfo;
			}
			set
			{
				operateInfo = value;
			}
		}
	}
}
