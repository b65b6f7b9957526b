/*
 * Checks user logins against u_user and answers permission checks for the logged-in user's role.
 * Login must succeed first: it stores userid, roleid and username, which ChangePassword,
 * AccessModule and AccessProcess then use. Login and ChangePassword both verify the password
 * through CheckUser.
 */
using System;
using System.Data;

using rennenex.business.bi;
using rennenex.db;
using rennenex.util.security;

namespace rennenex.business.bo
{
	/// <summary>
	/// 用户登录：按用户名和密码（u_user）登录，修改密码，查询角色的模块和功能权限。
	/// 密码加密保存在 encodepwd；encodepwd 为空的用户按 password 列的明文比较。
	/// </summary>
	public class LoginBO : LoginBI
	{
		private string userid;
		private string username;
		private string roleid;

		public string Userid
		{
			get
			{
				return userid;
			}
			set
			{
				userid = value;
			}
		}

		public string Username
		{
			get
			{
				return username;
			}
			set
			{
				username = value;
			}
		}

		public string RoleID
		{
			get
			{
				return roleid;
			}
			set
			{
				roleid = value;
			}
		}

		private static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			// Only null becomes DBNull; an empty string is passed as is.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		/// <summary>
		/// 用户名和密码正确时返回该用户（userid、roleid），否则返回 null。
		/// </summary>
		private object[] CheckUser(string strUsername, string strPassword)
		{
			object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT userid,roleid,password,encodepwd FROM u_user WHERE username=@username", new IDataParameter[]{CreateParameter("@username", strUsername)});
			if (rObj == null)
			{
				// An unknown user gives null, just like a wrong password, so callers cannot tell
				// the two apart.
				return null;
			}
			// A null password is compared as an empty string.
			string pwd = strPassword == null ? "" : strPassword;
			// A NULL encodepwd reads as "" through DBNull.ToString, so such users are checked
			// against the plain password column.
			string encodepwd = rObj[3].ToString();
			if (encodepwd.Length != 0)
			{
				// The stored value is decoded and compared by exact, case-sensitive string
				// equality.
				return DESCryptoService.Decode(encodepwd) == pwd ? rObj : null;
			}
			return rObj[2].ToString() == pwd ? rObj : null;
		}

		public bool Login(string strUsername, string strPassword)
		{
			object[] rObj = CheckUser(strUsername, strPassword);
			if (rObj == null)
			{
				return false;
			}
			userid = rObj[0].ToString();
			roleid = rObj[1].ToString();
			username = strUsername;
			return true;
		}

		/// <summary>
		/// 修改当前用户的密码，原密码不对时抛出 BusinessException。
		/// </summary>
		public void ChangePassword(string strOrgPassword, string strNewPassword)
		{
			if (CheckUser(username, strOrgPassword) == null)
			{
				throw new BusinessException("原密码不正确！");
			}
			// Stores the encoded new password and sets password to NULL, so from now on this user
			// is checked only through encodepwd. It relies on username and userid set by Login.
			DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_user SET encodepwd=@encodepwd,password=NULL WHERE userid=@userid", new IDataParameter[]{CreateParameter("@encodepwd", DESCryptoService.Encode(strNewPassword == null ? "" : strNewPassword)), CreateParameter("@userid", userid)});
		}

		/// <summary>
		/// 当前用户的角色能否访问模块（按模块名）：能访问返回 1，否则返回 0。
		/// </summary>
		public int AccessModule(string strModule)
		{
			// A module matches by either its modulename or its enmodulename.
			object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT COUNT(*) FROM u_rolemodule a JOIN u_module b ON a.moduleid=b.moduleid WHERE a.roleid=@roleid AND (b.modulename=@module OR b.enmodulename=@module)", new IDataParameter[]{CreateParameter("@roleid", roleid), CreateParameter("@module", strModule)});
			// Any positive count grants access, and the answer is returned as 1 or 0.
			return Convert.ToInt32(rObj[0]) > 0 ? 1 : 0;
		}

		/// <summary>
		/// 当前用户的角色能否执行功能（按功能名）：能执行返回 1，否则返回 0。
		/// </summary>
		public int AccessProcess(string strProcess)
		{
			object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord("SELECT COUNT(*) FROM u_roleprocess a JOIN u_process b ON a.processid=b.processid WHERE a.roleid=@roleid AND b.processname=@process", new IDataParameter[]{CreateParameter("@roleid", roleid), CreateParameter("@process", strProcess)});
			return Convert.ToInt32(rObj[0]) > 0 ? 1 : 0;
		}
	}
}
