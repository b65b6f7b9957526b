/*
 * An ApplicationException for a failed business operation, optionally wrapping the exception that
 * caused it.
 */
using System;

namespace rennenex.business
{
	/// <summary>
	/// 业务操作失败。
	/// </summary>
	public class BusinessException : ApplicationException
	{
		public BusinessException(string strMessage) : base(strMessage)
		{
		}

		public BusinessException(string strMessage, Exception inner) : base(strMessage, inner)
		{
		}
	}
}
