/*
 * Moves a user's plaintext password into encrypted form using DESCryptoService.
 */
using System;

using rennenex.business.bi;
using rennenex.util.security;

namespace rennenex.business.bo
{
	/// <summary>
	/// 用户。
	/// </summary>
	public class UserBO : DefaultUserBO, UserBI
	{
		/// <summary>
		/// 把当前用户的明文密码加密保存到 encodepwd，并清除明文。
		/// </summary>
		public bool SetPwdEncrypted()
		{
			// Reloads the record first; if the load fails, the result is false.
			if (!Retrieve())
			{
				return false;
			}
			// An empty password writes nothing and still returns true.
			if (PASSWORD != null && PASSWORD.Length != 0)
			{
				ENCODEPWD = DESCryptoService.Encode(PASSWORD);
				PASSWORD = "";
				return Update();
			}
			return true;
		}
	}
}
